/*
 * Adds a project tree entry that reads its header and icon from resources and whose CreateDialog
 * makes a legs and lanes dialog.
 */
using System.Windows;
using System.Windows.Media;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.UI.Windows;

namespace AlroVex.SI.UI.ProjectTree
{
    /// <summary>
    /// Project tree entry that opens the legs and lanes dialog.
    /// </summary>
    internal class TreeItemLegsLanesDialog : TreeItemDialogBase
    {
        public TreeItemLegsLanesDialog()
        {
            // If a key is not found, or its resource is not a string or an ImageSource, the
            // property is set to null and no exception is raised.
            Header = Application.Current.TryFindResource("dialogTitleLegsLanes") as string;
            LeftImageSource = Application.Current.TryFindResource("imageIntersectionDataInputIcon") as ImageSource;
        }

        public override MasterSiteBasedDialog CreateDialog()
        {
            // Returns a new dialog each time.
            return new LegsAndLanesDialog();
        }
    }
}

/*
 * Adds a project tree entry that takes its title and icon from application resources and creates a
 * freeway dialog when asked.
 */
using System.Windows;
using System.Windows.Media;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.UI.Windows;

namespace AlroVex.SI.UI.ProjectTree
{
    /// <summary>
    /// Project tree entry that opens the freeway dialog.
    /// </summary>
    internal class TreeItemFreewayDialog : TreeItemDialogBase
    {
        public TreeItemFreewayDialog()
        {
            // Both lookups go through TryFindResource and `as`, so absent or mistyped resources
            // give null values instead of an exception.
            Header = Application.Current.TryFindResource("dialogTitleFreeway") as string;
            LeftImageSource = Application.Current.TryFindResource("imageFreewaySignalisedIcon") as ImageSource;
        }

        public override MasterSiteBasedDialog CreateDialog()
        {
            // Builds a new dialog for each call.
            return new FreewayDialog();
        }
    }
}

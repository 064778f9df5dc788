/*
 * Adds a project tree entry that reads its header and icon from resources and builds a phasing and
 * timing dialog through CreateDialog.
 */
using System.Windows;
using System.Windows.Media;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.UI.Windows;

namespace AlroVex.SI.UI.ProjectTree
{
    /// <summary>
    /// Project tree entry that opens the phasing and timing dialog.
    /// </summary>
    internal class TreeItemPhasingTimingDialog : TreeItemDialogBase
    {
        public TreeItemPhasingTimingDialog()
        {
            // Absent or wrongly typed resources leave Header or LeftImageSource null instead of
            // throwing during construction.
            Header = Application.Current.TryFindResource("dialogTitlePhasingTiming") as string;
            LeftImageSource = Application.Current.TryFindResource("imageSignalIcon") as ImageSource;
        }

        public override MasterSiteBasedDialog CreateDialog()
        {
            // Each call yields a fresh dialog.
            return new PhasingTimingDialog();
        }
    }
}

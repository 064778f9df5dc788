/*
 * Adds a project tree entry that reads its header and icon from resources and produces a new gap
 * acceptance dialog through CreateDialog.
 */
using System.Windows;
using System.Windows.Media;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.UI.Windows;

namespace AlroVex.SI.UI.ProjectTree
{
    /// <summary>
    /// Project tree entry that opens the gap acceptance dialog.
    /// </summary>
    internal class TreeItemGapAcceptanceDialog : TreeItemDialogBase
    {
        public TreeItemGapAcceptanceDialog()
        {
            Header = Application.Current.TryFindResource("dialogTitleGapAcceptance") as string;
            // This icon key is shared with the vehicle definitions entry. A missing or mistyped
            // resource leaves the value null.
            LeftImageSource = Application.Current.TryFindResource("imageMovementsGrayInputIcon") as ImageSource;
        }

        public override MasterSiteBasedDialog CreateDialog()
        {
            // Each call constructs a separate dialog.
            return new GapAcceptanceDialog();
        }
    }
}

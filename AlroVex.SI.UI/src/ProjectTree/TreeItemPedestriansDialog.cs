/*
 * Adds a project tree entry that reads its header and icon from resources and creates a pedestrian
 * movements dialog on request.
 */
using System.Windows;
using System.Windows.Media;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.UI.Windows;

namespace AlroVex.SI.UI.ProjectTree
{
    /// <summary>
    /// Project tree entry that opens the pedestrian movements dialog.
    /// </summary>
    internal class TreeItemPedestriansDialog : TreeItemDialogBase
    {
        public TreeItemPedestriansDialog()
        {
            // TryFindResource combined with `as` turns a missing or wrongly typed resource into
            // null rather than an error.
            Header = Application.Current.TryFindResource("dialogTitlePedestrians") as string;
            LeftImageSource = Application.Current.TryFindResource("imagePedestrianSignalisedIcon") as ImageSource;
        }

        public override MasterSiteBasedDialog CreateDialog()
        {
            // Returns a new dialog instance on each call.
            return new PedestrianMovementsDialog();
        }
    }
}

/*
 * Adds a project tree entry that reads its header and icon from resources and creates a vehicle
 * definitions and path data dialog when requested.
 */
using System.Windows;
using System.Windows.Media;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.UI.Windows;

namespace AlroVex.SI.UI.ProjectTree
{
    /// <summary>
    /// Project tree entry that opens the vehicle definitions and path data dialog.
    /// </summary>
    internal class TreeItemVehicleDefinitionsPathDataDialog : TreeItemDialogBase
    {
        public TreeItemVehicleDefinitionsPathDataDialog()
        {
            Header = Application.Current.TryFindResource("dialogTitleVehicleDefinitionsPathData") as string;
            // Uses the same icon key as the gap acceptance entry. TryFindResource with `as` gives
            // null for a missing or mistyped resource.
            LeftImageSource = Application.Current.TryFindResource("imageMovementsGrayInputIcon") as ImageSource;
        }

        public override MasterSiteBasedDialog CreateDialog()
        {
            // The dialog class name differs from the entry's name. Each call builds a new
            // instance.
            return new VehicleDefinitionsAndPathDataDialog();
        }
    }
}

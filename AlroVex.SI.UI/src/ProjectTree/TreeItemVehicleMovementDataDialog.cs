/*
 * Project tree entry for the vehicle movement data dialog, with its header and icon read from
 * application resources; each CreateDialog call builds a new VehicleLTRMovementDataDialog.
 */
using System.Linq;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.UI.Windows;
using System;
using System.Windows.Media;
using System.Windows;
using AlroVex.SI.Data;

namespace AlroVex.SI.UI.ProjectTree
{
    class TreeItemVehicleMovementDataDialog : TreeItemDialogBase
    {
        public TreeItemVehicleMovementDataDialog()
        {
            Header = Application.Current.TryFindResource("dialogTitleVehicleMovementData") as string;
            LeftImageSource = Application.Current.TryFindResource("imageMovementsGrayInputIcon") as ImageSource;
        }

        public override MasterSiteBasedDialog CreateDialog()
        {
            return new VehicleLTRMovementDataDialog();
        }

        /// <summary>
        /// Runs the base checks first. It then throws an exception carrying the resource message
        /// when Site.SortedMovement_vehicle_ltrs holds no items.
        /// </summary>
        protected override void CheckItemsSource()
        {
            base.CheckItemsSource();
            if (Site.SortedMovement_vehicle_ltrs.Count() < 1)
                throw new Exception(Application.Current.TryFindResource("msgboxtextDialogOpenNoMovDataError") as string);
        }
    }
}

/*
 * Adds a project tree entry that opens the vehicle volumes dialog, with its header text and left
 * icon taken from application resources. Before the dialog opens, the items source must pass the
 * base checks, and the site must also have vehicle movement data.
 */
using System;
using System.Linq;
using System.Windows.Media;
using AlroVex.SI.UI.Windows;
using System.Windows;
using AlroVex.SI.UI.Controls;
using System.Windows.Media.Animation;


namespace AlroVex.SI.UI.ProjectTree
{
    internal class TreeItemVehicleVolumesDialog : TreeItemDialogBase
    {
        public TreeItemVehicleVolumesDialog()
        {
            Header = Application.Current.TryFindResource("dialogTitleVehicleVolumes") as String;
            LeftImageSource = Application.Current.TryFindResource("imageMovementsGreenInputIcon") as ImageSource;
        }

        public override MasterSiteBasedDialog CreateDialog()
        {
            return new VehicleVolumesDialog();
        }

        protected override void CheckItemsSource()
        {
            base.CheckItemsSource();
            // Opening is refused with an exception carrying resource text when
            // SortedMovement_vehicle_ods_exists is empty.
            if (Site.SortedMovement_vehicle_ods_exists.Count() < 1)
                throw new Exception(Application.Current.TryFindResource("msgboxtextDialogOpenNoMovDataError") as String);
        }
    }
}

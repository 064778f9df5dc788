/*
 * Project tree entry for the roundabout metering dialog: the constructor takes its title and left
 * icon from application resources, and CreateDialog supplies a new RoundaboutMeteringSignalsDialog
 * bound to it.
 */
using System.Windows;
using System.Windows.Media;
using AlroVex.SI.UI.Classes;
using AlroVex.SI.UI.Windows;
using Image = System.Windows.Controls.Image;
using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.ProjectTree {
    class TreeItemRoundaboutMeteringSignalsDialog : TreeItemDialogBase {

        public TreeItemRoundaboutMeteringSignalsDialog() {
            // From TreeItemDialogBase
            Header = Application.Current.TryFindResource("dialogTitleRoundaboutMetering") as string;
            // TryFindResource with an as cast leaves the value null if the resource is missing or
            // of another type.
            LeftImageSource = Application.Current.TryFindResource("imageRoundaboutMeteringInputIcon") as ImageSource;
        }

        // From TreeItemDialogBase
        public override MasterSiteBasedDialog CreateDialog() {

            // Return the dialog bound to this tree item
            return new RoundaboutMeteringSignalsDialog();
        }
    }
}

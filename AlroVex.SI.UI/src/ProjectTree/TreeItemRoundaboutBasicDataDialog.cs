using System.Windows;
using System.Windows.Media;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.UI.Windows;

namespace AlroVex.SI.UI.ProjectTree {
    /// <summary>
    /// Project tree item that opens the basic roundabout data dialog (the data of each roundabout leg).
    /// </summary>
    internal class TreeItemRoundaboutBasicDataDialog : TreeItemDialogBase {

        public TreeItemRoundaboutBasicDataDialog() {
            this.Header = Application.Current.TryFindResource("dialogTitleRoundaboutBasicData") as string;
            this.LeftImageSource = Application.Current.TryFindResource("imageRoundaboutInputIcon") as ImageSource;
        }

        public override MasterSiteBasedDialog CreateDialog() {
            return new RoundaboutBasicDataDialog();
        }
    }
}//::EOF

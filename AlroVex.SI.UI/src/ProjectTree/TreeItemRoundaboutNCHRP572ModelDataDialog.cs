using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using AlroVex.SI.Data;
using AlroVex.SI.UI;
using AlroVex.SI.UI.Windows;
using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.ProjectTree {
    /// <summary>
    /// Project tree item that opens the NCHRP model data dialog.
    /// </summary>
    internal class TreeItemRoundaboutNCHRP572ModelDataDialog : TreeItemDialogBase {

        /// <summary>
        /// Initializes a new instance of the TreeItemRoundaboutNCHRP572ModelDataDialog class.
        /// </summary>
        public TreeItemRoundaboutNCHRP572ModelDataDialog() {
            // Header and icon come from application resources. A missing key yields null instead
            // of an exception.
            this.Header = Application.Current.TryFindResource("dialogTitleNCHRPModelData") as string;
            this.LeftImageSource = Application.Current.TryFindResource("imageRoundaboutInputIcon") as ImageSource;
        }

        /// <summary>
        /// Creates the dialog corresponding to this tree item.
        /// </summary>
        public override MasterSiteBasedDialog CreateDialog() {
            // Returns a new dialog on every call; nothing is cached here.
            return new NCHRPModelDataDialog();
        }
    }
}//::EOF

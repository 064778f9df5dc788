using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using AlroVex.SI.Data;
using AlroVex.SI.UI;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.UI.Windows;

namespace AlroVex.SI.UI.ProjectTree {
    /// <summary>
    /// Project tree item that opens the advanced model settings dialog.
    /// </summary>
    internal class TreeItemAdvancedModelSettingsDialog : TreeItemDialogBase {
        /// <summary>
        /// Initializes a new instance of the TreeItemAdvancedModelSettingsDialog class.
        /// </summary>
        public TreeItemAdvancedModelSettingsDialog() {
            // Header and icon come from application resources. A missing key yields null, so the
            // item shows no text or icon rather than throwing.
            this.Header = Application.Current.TryFindResource("dialogTitleAdvancedModelSettings") as string;
            this.LeftImageSource = Application.Current.TryFindResource("imageModelSettingsDataInputIcon") as ImageSource;
        }

        /// <summary>
        /// Creates the dialog corresponding to this tree item.
        /// </summary>
        public override MasterSiteBasedDialog CreateDialog() {
            // Returns a new dialog on every call; nothing is cached here.
            return new AdvancedModelSettingsDialog();
        }
    }
}//::EOF

using System.Windows;
namespace AlroVex.SI.UI.ProjectTree {
    /// <summary>
    /// Represents a TreeView item displaying LV/HV/Ped plan
    /// </summary>
    public class TreeItemLVHVPedFlowDisplay : TreeItemTabContentBase {
        #region Constructor

        /// <summary>
        /// Creates a TreeView item displaying LV/HV/Ped plan
        /// </summary>
        public TreeItemLVHVPedFlowDisplay() {
            // Header and icon come from application-wide resources and are null if a key is
            // missing.
            Header = Application.Current.TryFindResource("tabTitleLVHVPedFlows") as string;
            LeftImageSource = Application.Current.TryFindResource("imageMovementsGreenIcon") as System.Windows.Media.ImageSource;
        }

        #endregion

        /// <summary>
        /// A new tab item is created on every call; nothing is cached.
        /// </summary>
        public override UI.Controls.SiteBasedTabItem CreateTabContent() {
            return new UI.TabItems.LVHVPedFlowDisplayTabItem();
        }
    }
}

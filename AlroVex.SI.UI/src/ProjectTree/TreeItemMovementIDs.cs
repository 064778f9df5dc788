/*
 * Project tree leaf for movement IDs: its header and gray movements icon come from application
 * resources, and each CreateTabContent call returns a new movement IDs tab item.
 */
using System.Windows;

namespace AlroVex.SI.UI.ProjectTree
{
    class TreeItemMovementIDs : TreeItemTabContentBase
    {
        #region Constructor
        public TreeItemMovementIDs()
        {
            Header = Application.Current.TryFindResource("tabTitleMovementIDs") as string;
            LeftImageSource = Application.Current.TryFindResource("imageMovementsGrayIcon") as System.Windows.Media.ImageSource;
        }
        #endregion

        #region Public methods
        public override Controls.SiteBasedTabItem CreateTabContent()
        {
            return new TabItems.MovementIDsTabItem();
        }
        #endregion
    }
}

/*
 * Builds the movement-displays folder node of the project tree. On request it adds one group node
 * per entry in SIResourceManager.SortedMovementDisplayGroups, keeping that collection's order.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using AlroVex.SI.Resources;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.UI.TabItems;

namespace AlroVex.SI.UI.ProjectTree {
    class TreeItemMovementDisplays : TreeItemSiteBase, ITreeItemParent {
        public TreeItemMovementDisplays()
            : base() {

            this.Header = Application.Current.TryFindResource ("nodeMovementDisplays") as string;

            this.LeftImageSource = Application.Current.TryFindResource ("imageFolderIcon") as ImageSource;
        }


        #region ITreeItemParent Members

        public void CreateChildTreeItems() {

            TreeItemMovementDisplayGroup tis;

            foreach (var group in SIResourceManager.SortedMovementDisplayGroups) {

                // Each group node holds its group object and shows the group's name as its header
                // text.
                tis = new TreeItemMovementDisplayGroup();
                tis.Group = group;
                tis.Header = group.Name;
                Items.Add(tis);
			}

		}

		#endregion
	}
}

using System;
using System.Windows;
using System.Windows.Controls;
using AlroVex.SI.Data;
using AlroVex.SI.Resources;
using System.Windows.Media;

namespace AlroVex.SI.UI.ProjectTree
{
    /// <summary>
    /// Movement display group tree item.
    /// </summary>
    class TreeItemMovementDisplayGroup : TreeItemSiteBase, ITreeItemParent
    {
        private MovementDisplayGroup _group;

        /// <summary>
        /// Initialises a new instance.
        /// </summary>
        public TreeItemMovementDisplayGroup()
        {
            LeftImageSource = Application.Current.TryFindResource("imageFolderIcon") as ImageSource;
        }

        /// <summary>
        /// Group of movement displays.
        /// </summary>
        public MovementDisplayGroup Group
        {
            get { return _group; }
            set { _group = value; }
        }

        /// <summary>
        /// Create output child tree items.
        /// </summary>
        public void CreateChildTreeItems()
        {
            // A group must be set before creating children; otherwise an exception is thrown with
            // no message.
            if (Group == null) throw new Exception();

            // One child item per display, in the group's sorted order, titled with the display
            // title.
            foreach (var subGroup in Group.SortedMovementDisplays)
            {
                var item = new TreeItemMovementDisplayOutput();
                item.Display = subGroup;
                ((HeaderedItemsControl)item).Header = subGroup.Title;

                Items.Add(item);
            }
        }
    }
}

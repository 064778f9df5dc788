/*
 * Builds the project-tree folder node for data summaries, with header text and folder icon from
 * application resources, and adds three fixed child nodes on request.
 */
using System.Windows;
using System.Windows.Media;
using AlroVex.SI.Resources;

namespace AlroVex.SI.UI.ProjectTree {
    /// <summary>
    /// Item in the project tree for the data summaries.
    /// </summary>
    class TreeItemDataSummary : TreeItemSiteBase, ITreeItemParent {

        public TreeItemDataSummary() {
            Header = Application.Current.TryFindResource ("nodeDataSummary") as string;
            LeftImageSource = Application.Current.TryFindResource ("imageFolderIcon") as ImageSource;
        }

        /// <summary>
        /// Children are added in a fixed order: volume summary, movement IDs, then input report.
        /// </summary>
        public void CreateChildTreeItems() {
            Items.Add (new TreeItemVolumeSummary ());
            Items.Add (new TreeItemMovementIDs ());
            Items.Add (new TreeItemInputReport ());
        }

    }
}

/*
 * Project tree folder node for flow displays, with caption and folder icon looked up in
 * application resources. CreateChildTreeItems adds three flow display children, and a fourth,
 * roundabout one only when the site is a roundabout.
 */
using System.Windows.Media;
using AlroVex.SI.UI.Controls;
using Application = System.Windows.Application;

namespace AlroVex.SI.UI.ProjectTree
{
    internal class TreeItemFlowDisplays : TreeItemSiteBase, ITreeItemParent
    {
        public TreeItemFlowDisplays()
        {
            // TryFindResource returns null for a missing key, which leaves the header or icon null
            // instead of throwing.
            Header = Application.Current.TryFindResource("nodeFlowDisplays") as string;
            LeftImageSource = Application.Current.TryFindResource("imageFolderIcon") as ImageSource;
        }


        #region Implementation of ITreeItemParent

        public void CreateChildTreeItems()
        {
            Items.Add(new TreeItemTotalsFlowDisplay());
            Items.Add(new TreeItemLVHVPedFlowDisplay());
            Items.Add(new TreeItemApproachExitFlowDisplay());
            if (Site.IsRoundabout)
                Items.Add(new TreeItemRoundaboutFlowDisplay());
        }

        #endregion
    }
}

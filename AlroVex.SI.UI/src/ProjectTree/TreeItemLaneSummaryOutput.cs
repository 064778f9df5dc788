/*
 * Project tree node for lane summary output: its header and icon are looked up by key in
 * application resources and stay null when a key is missing, and each CreateTabContent call builds
 * a new LaneSummaryTabItem.
 */
using System.Windows;

using AlroVex.SI.UI.Controls;
using AlroVex.SI.UI.TabItems;
using System.Windows.Media;

namespace AlroVex.SI.UI.ProjectTree
{
    internal class TreeItemLaneSummaryOutput : TreeItemTabContentBase
    {

        public TreeItemLaneSummaryOutput()
        {
            Header = Application.Current.TryFindResource("tabTitleLaneSummary") as string;
            LeftImageSource = Application.Current.TryFindResource("imageTableGreenOutputIcon") as ImageSource;
        }

        public override SiteBasedTabItem CreateTabContent()
        {
            return new LaneSummaryTabItem();
        }

    }
}

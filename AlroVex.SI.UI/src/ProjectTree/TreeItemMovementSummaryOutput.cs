/*
 * Project tree entry for the movement summary. It takes its header and output icon from
 * application resources, setting LeftImageSource directly without rescaling, and opens a new
 * MovementSummaryTabItem as its tab.
 */
using System.Windows;
using System.Windows.Media;

using Syncfusion.Windows.Tools.Controls;

using AlroVex.SI.Data;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.UI.TabItems;

namespace AlroVex.SI.UI.ProjectTree
{
    class TreeItemMovementSummaryOutput : TreeItemTabContentBase
    {
        public TreeItemMovementSummaryOutput()
        {
            Header = Application.Current.TryFindResource("tabTitleMovementSummary") as string;
            LeftImageSource = (Application.Current.TryFindResource("imageTableGreenOutputIcon") as ImageSource);

        }

        public override SiteBasedTabItem CreateTabContent()
        {
            return new MovementSummaryTabItem();
        }
    }
}

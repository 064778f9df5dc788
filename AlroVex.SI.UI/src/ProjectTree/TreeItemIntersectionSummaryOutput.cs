/*
 * Project tree node for the intersection summary output. Its caption and icon come from
 * application resources, and CreateTabContent builds a new IntersectionSummaryTabItem on every
 * call.
 */
using System.Windows.Media;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.UI.TabItems;
using Application = System.Windows.Application;

namespace AlroVex.SI.UI.ProjectTree
{
    internal class TreeItemIntersectionSummaryOutput : TreeItemTabContentBase
    {
        public TreeItemIntersectionSummaryOutput()
        {
            // A missing resource key yields a null header or icon rather than an exception.
            Header = Application.Current.TryFindResource("tabTitleIntersectionSummary") as string;
            LeftImageSource = Application.Current.TryFindResource("imageTableGreenOutputIcon") as ImageSource;
        }

        #region Implementation of TreeItemTabContentBase<Site,SiteBasedTabItem>

        public override SiteBasedTabItem CreateTabContent()
        {
            return new IntersectionSummaryTabItem();
        }

        #endregion
    }
}

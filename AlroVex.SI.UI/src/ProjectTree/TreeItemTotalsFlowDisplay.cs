/*
 * Project tree entry for totals flows. The constructor takes its header text and icon from
 * application resources, and CreateTabContent returns a new TotalsFlowDisplayTabItem on every
 * call.
 */
using System.Windows;
using System.Windows.Media;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.UI.TabItems;

namespace AlroVex.SI.UI.ProjectTree
{
    public class TreeItemTotalsFlowDisplay : TreeItemTabContentBase
    {
        #region Initialisation

        public TreeItemTotalsFlowDisplay()
        {
            Header = Application.Current.TryFindResource("tabTitleTotalsFlows") as string;
            LeftImageSource = Application.Current.TryFindResource("imageMovementsGreenIcon") as ImageSource;
        }

        public override SiteBasedTabItem CreateTabContent()
        {
            return new TotalsFlowDisplayTabItem();
        }

        #endregion
    }
}

/*
 * Project tree entry for approach and exit flows. The constructor takes its header text and icon
 * from application resources, and CreateTabContent returns a new ApproachExitFlowDisplayTabItem on
 * every call.
 */
using System.Windows;
using System.Windows.Media;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.UI.TabItems;

namespace AlroVex.SI.UI.ProjectTree
{
    public class TreeItemApproachExitFlowDisplay : TreeItemTabContentBase
    {
        #region Initialisation

        public TreeItemApproachExitFlowDisplay()
        {
            Header = Application.Current.TryFindResource("tabTitleApproachExitFlows") as string;
            LeftImageSource = Application.Current.TryFindResource("imageMovementsGreenIcon") as ImageSource;
        }

        public override SiteBasedTabItem CreateTabContent()
        {
            return new ApproachExitFlowDisplayTabItem();
        }

        #endregion
    }
}

/*
 * Adds a project tree entry that takes its header and icon from resources and produces a
 * roundabout flow display tab through CreateTabContent.
 */
using System.Windows;
using System.Windows.Media;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.UI.TabItems;

namespace AlroVex.SI.UI.ProjectTree
{
    /// <summary>
    /// Project tree entry that opens the roundabout flow display tab.
    /// </summary>
    public class TreeItemRoundaboutFlowDisplay : TreeItemTabContentBase
    {
        public TreeItemRoundaboutFlowDisplay()
        {
            // If a resource is not found, or is not a string or an ImageSource, the property
            // becomes null and no exception is thrown.
            Header = Application.Current.TryFindResource("tabTitleRoundaboutFlows") as string;
            LeftImageSource = Application.Current.TryFindResource("imageMovementsGreenIcon") as ImageSource;
        }

        public override SiteBasedTabItem CreateTabContent()
        {
            // Every call creates a separate tab item.
            return new RoundaboutFlowDisplayTabItem();
        }
    }
}

/*
 * A project tree node with a localised header and icon; each call to CreateTabContent returns a
 * new volume summary tab rather than reusing an earlier one.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.UI.TabItems;

namespace AlroVex.SI.UI.ProjectTree
{
    class TreeItemVolumeSummary : TreeItemTabContentBase
    {
        public TreeItemVolumeSummary()
        {
            Header = Application.Current.TryFindResource("tabTitleVolumeSummary") as string;
            LeftImageSource = Application.Current.TryFindResource("imageMovementsGreenIcon") as ImageSource;
        }

        public override SiteBasedTabItem CreateTabContent()
        {
            return new VolumeSummaryTabItem();
        }
    }
}

/*
 * Project tree node for graph output: its header and icon are looked up by key in application
 * resources and stay null when a key is missing, and each CreateTabContent call builds a new
 * GraphTabItem.
 */
using System.Windows;

using AlroVex.SI.UI.Controls;
using AlroVex.SI.UI.TabItems;
using System.Windows.Media;

namespace AlroVex.SI.UI.ProjectTree
{
    public class TreeItemGraphs : TreeItemTabContentBase
    {

        public TreeItemGraphs()
        {
            Header = Application.Current.TryFindResource("nodeGraphs") as string;
            LeftImageSource = Application.Current.TryFindResource("imageGraphOutputIcon") as ImageSource;
        }

        public override SiteBasedTabItem CreateTabContent()
        {
            return new GraphTabItem();
        }

    }
}

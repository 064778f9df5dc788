/*
 * Project-tree entry whose header and icon come from application resources (null when a key is
 * missing), and which returns a new geometry layout tab each time content is requested.
 */
namespace AlroVex.SI.UI.ProjectTree
{
    using System.Windows;
    using System.Windows.Media;
    using AlroVex.SI.UI.Controls;
    using AlroVex.SI.UI.TabItems;

    internal class TreeItemGeometryLayout : TreeItemTabContentBase
    {
        public TreeItemGeometryLayout()
        {
            Header = Application.Current.TryFindResource("tabTitleGeometryLayout") as string;
            LeftImageSource = Application.Current.TryFindResource("imageIntersectionIcon") as ImageSource;
        }

        public override SiteBasedTabItem CreateTabContent()
        {
            return new NewGeometryLayoutTabItem();
        }
    }
}

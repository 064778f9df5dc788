/*
 * Adds a project tree entry that takes its header and icon from resources and builds a detailed
 * output tab through CreateTabContent.
 */
using System.Windows;
using System.Windows.Media;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.UI.TabItems;

namespace AlroVex.SI.UI.ProjectTree
{
    /// <summary>
    /// Project tree entry that opens the detailed output tab.
    /// </summary>
    public class TreeItemDetailedOutput : TreeItemTabContentBase
    {
        public TreeItemDetailedOutput()
        {
            // A missing key, or a resource of the wrong type, leaves Header or LeftImageSource
            // null instead of raising an exception.
            Header = Application.Current.TryFindResource("tabTitleDetailedOutput") as string;
            LeftImageSource = Application.Current.TryFindResource("imageTableGreenOutputIcon") as ImageSource;
        }

        public override SiteBasedTabItem CreateTabContent()
        {
            // Returns a new tab item on every call.
            return new DetailedOutputTabItem();
        }
    }
}

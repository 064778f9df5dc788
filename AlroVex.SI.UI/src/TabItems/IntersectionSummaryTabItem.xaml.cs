/*
 * A tab item that adds no code of its own beyond its base class and its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

using AlroVex.SI.Resources;
using AlroVex.SI.Graphics;

using AlroVex.SI.UI.Controls;



namespace AlroVex.SI.UI.TabItems
{
    public partial class IntersectionSummaryTabItem : OutputsetBasedTabItem
    {
        public IntersectionSummaryTabItem()
        {
            // Loads the XAML half of this partial class; without it the tab shows none of its
            // declared content.
            InitializeComponent();
        }

    }
}

/*
 * Code-behind for the lane summary tab: it only loads its markup, and all other behaviour comes
 * from the OutputsetBasedTabItem base.
 */
using System.Windows;
using AlroVex.SI.Data;
using AlroVex.SI.UI.Controls;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using AlroVex.SI.UI;
using System.Windows.Forms;
using System.Data.Linq.Mapping;
using System.Data.Linq;

namespace AlroVex.SI.UI.TabItems
{
    /// <summary>
    /// Interaction logic for LaneSummaryTabItem.xaml
    /// </summary>
    public partial class LaneSummaryTabItem : OutputsetBasedTabItem
    {
        public LaneSummaryTabItem()
        {
            // Builds the elements declared in the XAML, so it must run before any of them is used.
            InitializeComponent();
        }
    }
}

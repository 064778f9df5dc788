using System.Windows;
using AlroVex.SI.Convert.Graph;
using AlroVex.SI.Data;
using AlroVex.SI.UI.Controls;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using ucdArrowLib;
using AlroVex.SI.UI;
using System.Windows.Forms;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using AlroVex.Graphics.Layout.New;
using AlroVex.Graphics.Layout.New.IntersectionMovementLib;

namespace AlroVex.SI.UI.TabItems
{
    /// <summary>
    /// Interaction logic for LaneSummaryTabItem.xaml
    /// </summary>
    public partial class LaneSummaryTabItem : OutputsetBasedTabItem
    {
        /// <summary>
        /// The report layout and its named tables, rows and columns are all defined in XAML; this
        /// class adds no behaviour beyond the base tab item.
        /// </summary>
        public LaneSummaryTabItem()
        {
            InitializeComponent();
        }
    }
}

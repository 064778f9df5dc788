/*
 * Code-behind that only builds the tab from its markup, adding nothing to the
 * OutputsetBasedTabItem base.
 */
using System.Windows;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.Data;

namespace AlroVex.SI.UI.TabItems
{
    public partial class PhasingSummaryTabItem : OutputsetBasedTabItem
    {
        #region Constructor
        public PhasingSummaryTabItem()
        {
            InitializeComponent();
        }
        #endregion
    }
}

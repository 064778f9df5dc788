/*
 * Defines a site-based tab whose behaviour here is limited to building its markup-declared content
 * when the tab is constructed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using AlroVex.SI.Convert.SI3X;
using AlroVex.SI.Data;
using AlroVex.SI.Resources;
using AlroVex.SI.UI.Controls;
namespace AlroVex.SI.UI.TabItems
{
    // Standard report showing input data in MIMEVIA INTERSECTION.

    #region Public Classes

    public partial class InputReportTabItem : SiteBasedTabItem
    {
        public InputReportTabItem()
        {
            // InitializeComponent builds the controls declared in the paired XAML, so named
            // elements stay null until it has run.
            InitializeComponent();
        }
    }

    #endregion
}

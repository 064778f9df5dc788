using System.Windows;

using AlroVex.SI.Data;
using AlroVex.SI.Linq;
using AlroVex.SI.Export.Ctrc;
using AlroVex.SI.Export.DocumentModal;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.Reports;
using AlroVex.SI.UI.GraphicsLayout.Base;
using AlroVex.SI.UI.GraphicsLayout.New;

using GLDC = AlroVex.SI.UI.GraphicsLayout.New.GlobalDrawingConstants;

namespace AlroVex.SI.UI.TabItems
{
    /// <summary>
    /// Code for the Movement Summary Report tab
    /// </summary>
    public partial class MovementSummaryTabItem : OutputsetBasedTabItem
    {
        /// <summary>
        /// All report tables, columns and named runs are declared in XAML; InitializeComponent must
        /// run before any code fills them.
        /// </summary>
        public MovementSummaryTabItem()
        {
            InitializeComponent();
        }
    }
}

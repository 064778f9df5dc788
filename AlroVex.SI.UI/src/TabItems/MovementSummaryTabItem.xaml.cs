using System.Windows;

using AlroVex.SI.Data;
using AlroVex.SI.UI.Controls;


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

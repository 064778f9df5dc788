using System.Windows;
using System.Windows.Input;
using AlroVex.SI.Data;
using AlroVex.SI.Resources;
using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.TabItems
{
    /// <summary>
    /// Summary description for MovementIDsTabItem.
    /// </summary>
    public partial class MovementIDsTabItem
    {
        /// <summary>
        /// Initializes a new instance of the MovementIDsTabItem class.
        /// </summary>
        public MovementIDsTabItem()
        {
            InitializeComponent();   
        }

        /// <summary>
        /// Focuses on this TabItem, and displays it.
        /// </summary>
        public override void FocusOnContent()
        {
            // Focus moves only while the tab is shown. Otherwise the call does nothing.
            if (IsVisible)
                FocusManager.SetFocusedElement(Application.Current.MainWindow, display);
        }

        /// <summary>
        /// Handles the GotFocus event of the Grid control.
        /// </summary>
        private void Grid_GotFocus(object sender, RoutedEventArgs e)
        {
            // Any focus landing in the grid is handed on to the movement ID display.
            FocusOnContent();
        }
    }
}

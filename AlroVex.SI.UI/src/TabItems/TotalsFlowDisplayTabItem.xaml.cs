/*
 * Hosts the totals flow display in a tab and keeps keyboard focus on it. Focus moves to the
 * display only while the tab is visible, and focus reaching the grid is sent there too.
 */
using System.Windows;
using System.Windows.Input;
using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.TabItems {

    public partial class TotalsFlowDisplayTabItem : OutputsetBasedTabItem {

        public TotalsFlowDisplayTabItem() {
            InitializeComponent();
        }

        public override void FocusOnContent() {
            if (this.IsVisible) {
                FocusManager.SetFocusedElement(Application.Current.MainWindow, display);
            }
        }

        private void Grid_GotFocus(object sender, RoutedEventArgs e) {
            FocusOnContent();
        }

    } // End of class
} // End of namespace

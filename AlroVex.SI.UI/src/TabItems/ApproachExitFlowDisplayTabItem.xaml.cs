/*
 * Tab page whose grid hands any focus it gains on to the display element, so the main window's
 * logical focus ends up on that content.
 */
using System.Windows;
using System.Windows.Input;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.Data;

namespace AlroVex.SI.UI.TabItems
{
    public partial class ApproachExitFlowDisplayTabItem : OutputsetBasedTabItem
    {
        #region Constructor

        public ApproachExitFlowDisplayTabItem()
        {
            InitializeComponent();
        }
        #endregion

        #region Focus
        public override void FocusOnContent()
        {
            // A hidden tab does nothing here, leaving the main window's focus where it is.
            if (IsVisible)
            {
                FocusManager.SetFocusedElement(Application.Current.MainWindow, display);
            }
        }

        private void Grid_GotFocus(object sender, RoutedEventArgs e)
        {
            FocusOnContent();
        }
        #endregion
    }
}

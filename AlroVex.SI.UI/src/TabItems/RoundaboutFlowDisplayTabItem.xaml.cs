/*
 * Tab page that passes focus from its grid to the display element, making display the main
 * window's focused element.
 */
using System.Windows;
using System.Windows.Input;
using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.TabItems
{
    public partial class RoundaboutFlowDisplayTabItem : OutputsetBasedTabItem
    {
        #region Constructor
        public RoundaboutFlowDisplayTabItem()
        {
            InitializeComponent();
        }
        #endregion

        #region Focus
        public override void FocusOnContent()
        {
            // The visibility check keeps a tab that is not shown from taking focus in the main
            // window.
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

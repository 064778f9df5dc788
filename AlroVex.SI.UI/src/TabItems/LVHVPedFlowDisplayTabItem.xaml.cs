using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AlroVex.SI.Convert.SI3X;
using AlroVex.SI.Data;
using AlroVex.SI.Graphics.Layout.New;
using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.TabItems
{
    /// <summary>
    /// Interaction logic for LvHvPedFlowDisplayTabItem.xaml
    /// </summary>
    public partial class LVHVPedFlowDisplayTabItem :	OutputsetBasedTabItem
    {
		/// <summary>
		/// Constructor.
		/// </summary>
		public LVHVPedFlowDisplayTabItem()
        {
			InitializeComponent();
		}

		/// <summary>
		/// Sets the focus on the window content
		/// </summary>
		public override void FocusOnContent()
		{
			// Focus is only moved while the tab is visible, so a hidden tab never pulls the main
			// window's focus onto its display.
			if (IsVisible) { FocusManager.SetFocusedElement(Application.Current.MainWindow, display); }
		}

		/// <summary>
		/// Any focus landing in the grid is passed on to the display control, so keyboard input
		/// always reaches the flow display.
		/// </summary>
		private void Grid_GotFocus(object sender, RoutedEventArgs e) { FocusOnContent(); }
    }
}

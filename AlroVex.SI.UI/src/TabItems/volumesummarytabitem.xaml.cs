/*
 * Code-behind for a site-based volume summary tab whose copy and print commands both treat the
 * display element as a picture. Focus entering the grid is handed on to display through
 * FocusOnContent, so the keyboard lands on the content.
 */
using System.Data.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.Data;
using AlroVex.SI.Resources;
using AlroVex.SI.UI.Classes;

namespace AlroVex.SI.UI.TabItems
{
  /// <summary>
  /// Interaction logic for VolumeSummaryTabItem.xaml
  /// </summary>
  public partial class VolumeSummaryTabItem : SiteBasedTabItem
  {
    #region Constructors ...........................................................................
    public VolumeSummaryTabItem()
    {
      InitializeComponent();
    }
    #endregion

    #region Command handlers .............................................................................
    public override void FocusOnContent()
    {
      // Does nothing while the tab is hidden; otherwise makes display the focused element in the
      // main window's focus scope.
      if (this.IsVisible) FocusManager.SetFocusedElement(Application.Current.MainWindow, display);
    }

    private void commandCopy_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      // Puts a bitmap rendering of display on the clipboard, not its underlying data.
      ClipboardEngine.ClipboardCopyFrameworkVisualAsBitmap(display);
    }

    private void commandPrint_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      // Prints the display as a picture, as Copy copies it.
      PrinterEngine.PrintFrameworkVisual(display);
    }

    /// <summary>
    /// Any focus arriving anywhere in the grid is redirected to display, except while the tab is
    /// not visible.
    /// </summary>
    private void Grid_GotFocus(object sender, RoutedEventArgs e)
    {
      FocusOnContent();
    }
    #endregion


  }
}

/*
 * Code-behind for the roundabout metering analysis tab; it only loads its XAML layout, and all
 * other behaviour comes from OutputsetBasedTabItem.
 */
using System.Windows;
using System.Windows.Controls;
using AlroVex.SI.Resources;
using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.TabItems
{
  /// <summary>
  /// Interaction logic for RoundaboutMeteringAnalysisTabItem.xaml
  /// </summary>
  public partial class RoundaboutMeteringAnalysisTabItem : OutputsetBasedTabItem
  {

    public RoundaboutMeteringAnalysisTabItem()
    {
      InitializeComponent();
    }



  }


}

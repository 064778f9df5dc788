using System.Windows;

namespace AlroVex.SI.UI.Controls
{
    /// <summary>
    /// Display of the totals of the vehicle and pedestrian flows of each movement; its template draws them.
    /// </summary>
    public class TotalsFlowDisplay : Display
    {
        static TotalsFlowDisplay()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TotalsFlowDisplay), new FrameworkPropertyMetadata(typeof(TotalsFlowDisplay)));
        }
    }
}

/*
 * Display control with no added behaviour; its static constructor only makes WPF apply the default
 * style keyed by this type.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Runtime.CompilerServices;

namespace AlroVex.SI.UI.Controls
{
    public class RoundaboutFlowDisplay : Display
    {
        static RoundaboutFlowDisplay()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RoundaboutFlowDisplay), new FrameworkPropertyMetadata(typeof(RoundaboutFlowDisplay)));
        }
    }
}

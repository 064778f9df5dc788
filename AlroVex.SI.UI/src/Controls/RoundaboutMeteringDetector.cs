/*
 * Declares a selector-based WPF control whose static constructor points its default style key at
 * its own type, so the theme style defined for it applies.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlroVex.SI.UI.Controls
{
    public class RoundaboutMeteringDetector : SelectorElement
    {
        static RoundaboutMeteringDetector()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(RoundaboutMeteringDetector),
                                                                      new FrameworkPropertyMetadata(typeof(RoundaboutMeteringDetector)));
        }

        public RoundaboutMeteringDetector()
        {
        }
    }
}

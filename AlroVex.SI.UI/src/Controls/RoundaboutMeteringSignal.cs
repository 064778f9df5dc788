using System.Windows;

namespace AlroVex.SI.UI.Controls
{
    /// <summary>
    /// An UI selector for a radio button group of Roundabout Metering Signal<br/>
    /// - Metering Rates of Departure (veh/sec)
    /// </summary>
    public class RoundaboutMeteringSignal : SelectorElement
    {
        /// <summary>
        /// Points the default style key at this type, so the theme style for this control is used
        /// instead of the base one.
        /// </summary>
        static RoundaboutMeteringSignal()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RoundaboutMeteringSignal), new FrameworkPropertyMetadata(typeof(RoundaboutMeteringSignal)));
        }
        
        /// <summary>
        /// Initialize the instance.
        /// </summary>
        public RoundaboutMeteringSignal()
            : base()
        {
        }
    }
}

/*
 * A display for pedestrian flow whose static constructor points WPF's default style lookup at this
 * type, so its appearance comes entirely from a theme style keyed by it.
 */
using System.Windows;
using AlroVex.SI.Data;
using AlroVex.SI.Resources;

namespace AlroVex.SI.UI.Controls
{
    /// <summary>
    /// Pedestrian flow. 
    /// </summary>
    public class LVHVPedFlowDisplay : Display
    {
        /// <summary>
        /// Initialises static resources.
        /// </summary>
        static LVHVPedFlowDisplay()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(LVHVPedFlowDisplay), new FrameworkPropertyMetadata(typeof(LVHVPedFlowDisplay)));
        }
    }
}

using System.Windows;
using System.Windows.Controls;
using AlroVex.SI.Data;

namespace AlroVex.SI.UI.Controls {
    /// <summary>
    /// Implements a display of approach and exit flows.
    /// </summary>
    public class ApproachExitFlowDisplay : Display {
        /// <summary>
        /// Initializes the ApproachExitFlowDisplay class.
        /// </summary>
        static ApproachExitFlowDisplay() {
            // Points the default style key at this type, so a theme style for
            // ApproachExitFlowDisplay replaces the base Display style.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ApproachExitFlowDisplay),
                new FrameworkPropertyMetadata(typeof(ApproachExitFlowDisplay)));
        }
    }
}//::EOF

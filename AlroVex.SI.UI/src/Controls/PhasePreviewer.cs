using System.Windows;
using System.Windows.Controls;

namespace AlroVex.SI.UI.Controls
{
    /// <summary>
    /// One phase of a sequence inside the SequencePreviewer, shown through its template with the
    /// Phase as DataContext; it owns the phase commands that the previewer handles.
    /// </summary>
    public class PhasePreviewer : Control
    {
        static PhasePreviewer()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PhasePreviewer),
                new FrameworkPropertyMetadata(typeof(PhasePreviewer)));
        }
    }
}

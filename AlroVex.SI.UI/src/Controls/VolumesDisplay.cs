using System.Windows;

namespace AlroVex.SI.UI.Controls
{
    /// <summary>
    /// Display of the input volumes of each movement; its template draws them.
    /// </summary>
    public class VolumesDisplay : Display
    {
        static VolumesDisplay()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(VolumesDisplay), new FrameworkPropertyMetadata(typeof(VolumesDisplay)));
        }
    }
}

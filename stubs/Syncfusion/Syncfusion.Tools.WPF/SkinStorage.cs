// Stand-in for the vendor's skin store (Syncfusion.Tools.WPF). The stand-in controls have one look,
// plain WPF, so there is no other visual style to apply.

using System.Windows;

namespace Syncfusion.Windows.Shared
{
    public static class SkinStorage
    {
        /// <summary>
        /// Accepts a visual style name; the stand-in controls keep their one plain WPF look.
        /// </summary>
        public static void SetVisualStyle(DependencyObject element, string style)
        {
        }
    }
}

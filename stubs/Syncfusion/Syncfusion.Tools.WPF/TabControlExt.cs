// Stand-in for the vendor's extended tab control (Syncfusion.Tools.WPF): the application uses it as
// a plain WPF tab control.

using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
    public class TabControlExt : TabControl
    {
    }

    public class TabItemExt : TabItem
    {
    }
}

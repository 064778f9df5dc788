/*
 * WPF user control whose visuals come entirely from its paired XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlroVex.SI.Graphics.Layout.New.Arrows
{
    public partial class LeftThroughArrow : UserControl
    {
        public LeftThroughArrow()
        {
            // Loads the XAML-declared visual tree into this control.
            InitializeComponent();
        }
    }
}

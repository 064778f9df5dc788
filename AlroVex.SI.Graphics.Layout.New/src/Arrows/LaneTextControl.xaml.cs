using System.Windows;

namespace AlroVex.SI.Graphics.Layout.New.Arrows
{
    /// <summary>
    /// Shows one line of text scaled to the control's size (LaneText places it beside a lane).
    /// </summary>
    public partial class LaneTextControl
    {
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(LaneTextControl), new PropertyMetadata(string.Empty));

        public LaneTextControl()
        {
            InitializeComponent();
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
    }
}

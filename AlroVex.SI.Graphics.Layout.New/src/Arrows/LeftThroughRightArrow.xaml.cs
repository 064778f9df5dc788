namespace AlroVex.SI.Graphics.Layout.New.Arrows
{
    /// <summary>
    /// Lane arrow drawn by LeftThroughRightArrow.xaml.
    /// </summary>
    public partial class LeftThroughRightArrow
    {
        public LeftThroughRightArrow()
        {
            InitializeComponent();
        }
    }
}

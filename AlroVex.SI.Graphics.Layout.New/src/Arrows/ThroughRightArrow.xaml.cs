namespace AlroVex.SI.Graphics.Layout.New.Arrows
{
    /// <summary>
    /// Lane arrow drawn by ThroughRightArrow.xaml.
    /// </summary>
    public partial class ThroughRightArrow
    {
        public ThroughRightArrow()
        {
            InitializeComponent();
        }
    }
}

namespace AlroVex.SI.Graphics.Layout.New.Arrows
{
    /// <summary>
    /// Lane arrow drawn by LeftRightArrow.xaml.
    /// </summary>
    public partial class LeftRightArrow
    {
        public LeftRightArrow()
        {
            InitializeComponent();
        }
    }
}

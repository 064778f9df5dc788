namespace AlroVex.SI.Graphics.Layout.New.Arrows
{
    /// <summary>
    /// The north arrow of the layout pictures, drawn by NorthArrow.xaml.
    /// </summary>
    public partial class NorthArrow
    {
        public NorthArrow()
        {
            InitializeComponent();
        }
    }
}

namespace AlroVex.SI.Graphics.Layout.New.Arrows
{
    /// <summary>
    /// Lógica de interacción para ThroughArrow.xaml
    /// </summary>
    public partial class ThroughArrow
    {
        /// <summary>
        /// The arrow's shape comes from the markup file; this partial class only supplies
        /// construction.
        /// </summary>
        public ThroughArrow()
        {
            // InitializeComponent loads the markup; skipping it leaves the arrow without visuals.
            InitializeComponent();
        }
    }
}

namespace AlroVex.SI.Graphics.Layout.New.Arrows
{
    /// <summary>
    /// Lógica de interacción para RightArrow.xaml
    /// </summary>
    public partial class RightArrow
    {
        public RightArrow()
        {
            // Loads RightArrow.xaml; without this call the control draws nothing.
            InitializeComponent();
        }
    }
}

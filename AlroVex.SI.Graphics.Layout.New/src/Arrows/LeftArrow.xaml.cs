namespace AlroVex.SI.Graphics.Layout.New.Arrows
{
    /// <summary>
    /// Lógica de interacción para LeftArrow.xaml
    /// </summary>
    public partial class LeftArrow
    {
        public LeftArrow()
        {
            // Loads LeftArrow.xaml; without this call the control draws nothing.
            InitializeComponent();
        }
    }
}

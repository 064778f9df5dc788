using System.Windows;

namespace AlroVex.SI.UI.Windows
{
    /// <summary>
    /// Interaction logic and properties for ImportProgressDialog.xaml
    /// </summary>
    public partial class ImportProgressDialog : Window
    {
        /// <summary>
        /// Finish is the default button and Cancel the cancel button, so Enter and Escape reach
        /// them without code here.
        /// </summary>
        public ImportProgressDialog()
        {
            InitializeComponent();
        }
    }
}

/*
 * Displays the About window and opens a clicked link's text through the shell with its default
 * handler.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using AlroVex.SI.UI.Classes;

namespace AlroVex.SI.UI.Windows
{
    /// <summary>
    /// Interaction logic for HelpAboutDialog.xaml
    /// </summary>
    public partial class HelpAboutDialog : Window
    {
        #region Constructor

        public HelpAboutDialog()
        {
            InitializeComponent();
        }

        #endregion

        #region Event handlers

        private void runLink_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var url = string.Format("http://{0}", (sender as Run).Text);
            Process.Start(new ProcessStartInfo(url));
            e.Handled = true;
        }

        #endregion
    }
}

/*
 * Shows the user's saved templates, keeping only sites flagged as user sites whose model signature
 * matches the current user options. The user can delete the selected template from the shared
 * repository collection. Closing with OK submits the template changes with false and refreshes the
 * main window's template views. Cancel submits them with true. When a bound value changes, the
 * filtered view is refreshed so edited items are filtered again.
 */
using AlroVex.SI.Resources;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using AlroVex.SI.UI.Classes;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.Localisation;

namespace AlroVex.SI.UI.Windows
{
    /// <summary>
    /// Interaction logic for ManageTemplatesDialog.xaml
    /// </summary>
    public partial class ManageTemplatesDialog : GeneralPurposeModelDialog
    {
        public ManageTemplatesDialog()
        {
            InitializeComponent();
        }

        private void commandOk_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The dialog is closed before the pending template changes are submitted and the main
            // window's template views are refreshed.
            Close();
            SIResourceManager.SubmitUserTemplateChanges(false);

            (Application.Current.MainWindow as MainWindow).RefreshTemplateCollectionViewSources();
        }

        private void commandCancel_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Close();
            // The same submit call that OK makes with false is made here with true.
            SIResourceManager.SubmitUserTemplateChanges(true);
        }

        private void cvsUserTemplates_Filter(object sender, FilterEventArgs e)
        {
            Repository_site site = e.Item as Repository_site;
            // A user site saved under a different model signature is hidden, as is any site not
            // flagged as a user site.
            e.Accepted = (site.User_site && site.Model_signature == UserSettingsManager.UserOptions.Model_signature);
        }

        private void commandDeleteTemplate_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // The null check covers a command query that arrives before the named list box exists.
            e.CanExecute = listboxUserTemplates != null && listboxUserTemplates.SelectedItem != null;
        }

        private void commandDeleteTemplate_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The template is removed from the shared RepositorySites collection, not only from
            // this dialog's view.
            SIResourceManager.RepositorySites.Remove(listboxUserTemplates.SelectedItem as Repository_site);
        }

        /// <summary>
        /// Refreshing the view runs cvsUserTemplates_Filter again, so an item whose user flag or
        /// signature was just edited can drop out of the list.
        /// </summary>
        private void dialog_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            (FindResource("cvsUserTemplates") as CollectionViewSource).View.Refresh();
        }
    }
}

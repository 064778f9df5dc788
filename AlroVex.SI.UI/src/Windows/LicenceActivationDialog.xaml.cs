/*
 * Activates a licence online or offline through a wizard dialog. The activation-method radio
 * buttons choose which entry page follows the method page. Showing the offline page fills in two
 * codes from SILicenseManager. Reaching the status page runs the chosen activation with that
 * page's fields and shows a happy or sad image. On failure it also shows the error text and
 * enables Back to the entry page used.
 */
using System;
using System.Data.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.Licensing;

namespace AlroVex.SI.UI.Windows
{
    public partial class LicenceActivationDialog : GeneralPurposeModelDialog
    {

        public LicenceActivationDialog()
        {
            InitializeComponent();
        }

        private void commandCancel_Executed(object sender,
                                            ExecutedRoutedEventArgs e)
        {
            this.Close();
        }

        private void radiobuttonOnlineActivation_Checked(object sender,
                                                         RoutedEventArgs e)
        {
            // Checking a radio button rewires the method page so that Next leads to the matching
            // entry page.
            wizPageActivationMethod.NextPage = wizPageOnlineActivation;
        }

        private void radiobuttonOfflineActivation_Checked(object sender,
                                                          RoutedEventArgs e)
        {
            wizPageActivationMethod.NextPage = wizPageOfflineActivation;
        }

        private void wizPageActivationStatus_Selected(object sender,
                                                      RoutedEventArgs e)
        {
            // Read once here so that the catch block returns to the same entry page the activation
            // used; IsChecked is a nullable bool, so null counts as offline.
            bool activateOnline = radiobuttonOnlineActivation.IsChecked == true;

            try
            {
                    // change the cursor to the wait cursor
                Mouse.OverrideCursor = Cursors.Wait;

                // Activate the correct licence
                if (activateOnline)
                {
                    // Int32.Parse throws on empty or non-numeric text, and that exception is
                    // caught and shown the same way as a failed activation.
                    SILicenseManager.ActivateOnline(Int32.Parse(textboxLicenseIDOnline.Text),
                                                passwordboxLicensePasswordOnline.Password);
                }
                else
                {
                    // The two code boxes hold the values filled in by
                    // wizPageOfflineActivation_Selected when the offline page was shown.
                    SILicenseManager.ActivateOffline(Int32.Parse(textboxCustomerID.Text),
                                                     Int32.Parse(textboxLicenseID.Text),
                                                     textboxName.Text,
                                                     textboxOrganisation.Text,
                                                     Int32.Parse(textboxCode1.Text),
                                                     Int32.Parse(textboxCode2.Text),
                                                     Int32.Parse(textboxRegCode1.Text),
                                                     0);
                }

                // On success, Display the happpy face
                textblockSuccessText.Visibility = Visibility.Visible;
                imageStatus.Source = Application.Current.TryFindResource("Happy") as ImageSource;
                stackpanelErrorCondition.Visibility = Visibility.Hidden;

            }
            catch (Exception ex)
            {
                // On failure, display the sad face
                textblockSuccessText.Visibility = Visibility.Hidden;
                imageStatus.Source = Application.Current.TryFindResource("Sad") as ImageSource;
                stackpanelErrorCondition.Visibility = Visibility.Visible;
                // Back is enabled only on failure, pointing at the page the user typed into so
                // they can correct the fields and retry.
                wizPageActivationStatus.BackVisible = true;
                wizPageActivationStatus.PreviousPage = activateOnline
                                                           ? wizPageOnlineActivation
                                                           : wizPageOfflineActivation;
                textblockExceptionText.Text = ex.Message;
            }
            finally
            {
                // Restore cursor
                Mouse.OverrideCursor = null;
            }

        }

        private void wizPageOfflineActivation_Selected(object sender, 
                                                       RoutedEventArgs e)
        {
            // Refilled each time the page is selected, so the boxes show the values
            // SILicenseManager reports at that moment.
            textboxCode1.Text = SILicenseManager.SessionCode.ToString();
            textboxCode2.Text = SILicenseManager.ComputerNo.ToString();
        }

    }

}

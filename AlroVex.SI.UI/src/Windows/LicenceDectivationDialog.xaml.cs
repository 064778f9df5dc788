/*
 * Code-behind for a wizard dialog that deactivates the licence online when its status page is
 * selected. On success it shows the success text and the "Happy" image; on failure it shows the
 * "Sad" image, the exception message and the page's back button. The cancel command closes the
 * dialog.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Syncfusion.Windows.Tools.Controls;
using AlroVex.SI.Licensing;
using AlroVex.SI.UI.Controls;
using System.Windows.Controls;
using Application = System.Windows.Application;

namespace AlroVex.SI.UI.Windows
{

    public partial class LicenceDectivationDialog : GeneralPurposeModelDialog
    {

        public LicenceDectivationDialog()
        {

            InitializeComponent();

        }

        private void commandCancel_Executed(object sender, ExecutedRoutedEventArgs e)
        {

            Close();

        }

        private void wizPageDectivationStatus_Selected(object sender, RoutedEventArgs e)
        {

            try
            {

                // The wait cursor is cleared in finally, so it never stays stuck after
                // deactivation throws.
                Mouse.OverrideCursor = Cursors.Wait;
                SILicenseManager.DeactivateOnline();
                textblockSuccessText.Visibility = Visibility.Visible;
                // If the resource is missing or is not an ImageSource, this yields null and the
                // image shows nothing.
                imageStatus.Source = Application.Current.TryFindResource("Happy") as System.Windows.Media.ImageSource;
                stackpanelErrorCondition.Visibility = Visibility.Collapsed;

            }
            catch (Exception exception)
            {
                
                textblockSuccessText.Visibility = Visibility.Collapsed;
                imageStatus.Source = Application.Current.TryFindResource("Sad") as System.Windows.Media.ImageSource;
                stackpanelErrorCondition.Visibility = Visibility.Visible;
                // Back is enabled only on failure.
                wizPageDectivationStatus.BackVisible = true;
                textblockExceptionText.Text = exception.Message;

            }
            finally
            {

                Mouse.OverrideCursor = null;

            }

        }

    }

}

/*
 * Runs a wizard that moves a license to or from removable media without a network connection. The
 * user picks one of three operations with radio buttons, and each Checked handler only points the
 * transfer page's NextPage at the matching drive page. When a drive page is selected, its combo
 * box is filled with the removable drives present at that moment. Before the status page opens,
 * the Selecting handler finds the chosen drive by name and cancels navigation if the drive is
 * unusable. The Selected handler then calls the matching SILicenseManager method with the drive's
 * root path and shows success, or the exception message.
 */
using System;
using System.IO;
using System.Printing;
using System.Windows;
using System.Windows.Input;
using Syncfusion.Windows.Tools.Controls;
using AlroVex.SI.Licensing;
using AlroVex.SI.UI.Controls;
using System.Linq;

namespace AlroVex.SI.UI.Windows
{
    public partial class OfflineLicenseTransferDialog : GeneralPurposeModelDialog
    {
        #region Constructors

        public OfflineLicenseTransferDialog()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        private void commandCancel_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Close();
        }

        private void radiobuttonInitialiseMedia_Checked(object sender, RoutedEventArgs e)
        {
            // Nothing runs here. The choice only decides which page the wizard's Next button moves
            // to, so changing the radio button later simply reroutes navigation.
            wizPageTransfer.NextPage = wizPageInitialiseMedia;
        }

        private void radiobuttonTransferLicenseToMedia_Checked(object sender, RoutedEventArgs e)
        {
            wizPageTransfer.NextPage = wizPageTransferLicenseToMedia;
        }

        private void radiobuttonTransferLicenseFromMedia_Checked(object sender, RoutedEventArgs e)
        {
            wizPageTransfer.NextPage = wizPageTransferLicenseFromMedia;
        }

        private void wizPageInitialiseMedia_Selected(object sender, RoutedEventArgs e)
        {
            // The drive list is rebuilt each time the page is selected, so media inserted after
            // the dialog opened still appears. GetDrives runs now, but the removable-drive filter
            // is applied only when the combo box enumerates the sequence.
            comboboxRemovableDevicesInitialise.ItemsSource =
                DriveInfo.GetDrives().Where(i => i.DriveType == DriveType.Removable);
        }

        private void wizPageTransferLicenseToMedia_Selected(object sender, RoutedEventArgs e)
        {
            comboboxRemovableDevicesTransferTo.ItemsSource = 
                DriveInfo.GetDrives().Where(i => i.DriveType == DriveType.Removable);
        }

        private void wizPageTransferLicenseFromMedia_Selected(object sender, RoutedEventArgs e)
        {
            comboboxRemovableDevicesTransferFrom.ItemsSource =
                DriveInfo.GetDrives().Where(i => i.DriveType == DriveType.Removable);
        }

        /// <summary>
        /// Runs before the status page is entered. Setting e.Cancel keeps the wizard on the current
        /// page, so the operation in the Selected handler starts only after these checks pass.
        /// </summary>
        private void wizPageTransferOperationStatus_Selecting(object sender, CancelRoutedEventArgs e)
        {
            // Check the drive selected for the operation to be performed
            if (radiobuttonInitialiseMedia.IsChecked == true)
            {
                // The drive is matched by comparing DriveInfo.Name with the combo box text, for
                // example "E:\". Empty or typed text that matches no drive gives null and the
                // error below.
                var drive = DriveInfo.GetDrives().FirstOrDefault(i => i.Name == comboboxRemovableDevicesInitialise.Text);
                if (drive == null)
                {
                    MessageBox.Show(TryFindResource("msgboxtextNoDeviceSelectedError") as string,
                        TryFindResource("msgboxtextErrorCaption") as string, MessageBoxButton.OK, MessageBoxImage.Error);
                    e.Cancel = true;
                    return;
                }
                else if (!drive.IsReady)
                {
                    // A drive letter that exists but has no medium inserted reports IsReady as
                    // false. The message is formatted with the drive name.
                    MessageBox.Show(string.Format(TryFindResource("msgboxtextInsertMediaWarning") as string, drive.Name),
                        TryFindResource("msgboxtextWarningCaption") as string, MessageBoxButton.OK, MessageBoxImage.Warning);
                    e.Cancel = true;
                    return;
                }
                // Check the drive is empty
                else if (drive.RootDirectory.GetFileSystemInfos().Length > 0)
                { 
                    MessageBox.Show(string.Format(TryFindResource("msgboxtextMediaNotEmptyWarning") as string, drive.Name),
                        TryFindResource("msgboxtextWarningCaption") as string, MessageBoxButton.OK, MessageBoxImage.Warning);
                    e.Cancel = true;
                    return;
                }
            }
            else if (radiobuttonTransferLicenseToMedia.IsChecked == true)
            {
                var drive = DriveInfo.GetDrives().FirstOrDefault(i => i.Name == comboboxRemovableDevicesTransferTo.Text);
                if (drive == null)
                {
                    MessageBox.Show(TryFindResource("msgboxtextNoDeviceSelectedError") as string,
                        TryFindResource("msgboxtextErrorCaption") as string, MessageBoxButton.OK, MessageBoxImage.Error);
                    e.Cancel = true;
                    return;
                }
                else if (!drive.IsReady)
                {
                    MessageBox.Show(string.Format(TryFindResource("msgboxtextInsertMediaWarning") as string, drive.Name),
                        TryFindResource("msgboxtextWarningCaption") as string, MessageBoxButton.OK, MessageBoxImage.Warning);
                    e.Cancel = true;
                    return;
                }
            }
            else if (radiobuttonTransferLicenseFromMedia.IsChecked == true)
            {
                var drive = DriveInfo.GetDrives().FirstOrDefault(i => i.Name == comboboxRemovableDevicesTransferFrom.Text);
                if (drive == null)
                {
                    MessageBox.Show(TryFindResource("msgboxtextNoDeviceSelectedError") as string,
                        TryFindResource("msgboxtextErrorCaption") as string, MessageBoxButton.OK, MessageBoxImage.Error);
                    e.Cancel = true;
                    return;
                }
                else if (!drive.IsReady)
                {
                    MessageBox.Show(string.Format(TryFindResource("msgboxtextInsertMediaWarning") as string, drive.Name),
                        TryFindResource("msgboxtextWarningCaption") as string, MessageBoxButton.OK, MessageBoxImage.Warning);
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// The drive is resolved again by name rather than reused from the Selecting handler. Any
        /// exception raised from here to the end of the try block is shown on the status page
        /// instead of propagating.
        /// </summary>
        private void wizPageTransferOperationStatus_Selected(object sender, RoutedEventArgs e)
        {
            try
            {
                if (radiobuttonInitialiseMedia.IsChecked.Value == true)
                {
                    var drive = DriveInfo.GetDrives().FirstOrDefault(i => i.Name == comboboxRemovableDevicesInitialise.Text);
                    // Each branch passes the root directory's full path, for example "E:\", and
                    // not the DriveInfo itself.
                    SILicenseManager.InitiateSingleLicenseTransferToRemovableDevice(drive.RootDirectory.FullName);
                }
                else if (radiobuttonTransferLicenseToMedia.IsChecked.Value == true)
                {
                    var drive = DriveInfo.GetDrives().FirstOrDefault(i => i.Name == comboboxRemovableDevicesTransferTo.Text);
                    SILicenseManager.TransferSingleLicenseToRemovableDevice(drive.RootDirectory.FullName);
                }
                else if (radiobuttonTransferLicenseFromMedia.IsChecked.Value == true)
                {
                    var drive = DriveInfo.GetDrives().FirstOrDefault(i => i.Name == comboboxRemovableDevicesTransferFrom.Text);
                    SILicenseManager.TransferSingleLicenseFromRemovableDevice(drive.RootDirectory.FullName);
                }

                // No errors - show success message
                textblockSuccessText.Visibility = Visibility.Visible;
                imageStatus.Source = Application.Current.TryFindResource("Happy") as System.Windows.Media.ImageSource;
                stackpanelErrorCondition.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                // Any exception from resolving the drive or from the license call switches the
                // page to its failure view. Its Message is copied into the error text block.
                textblockSuccessText.Visibility = Visibility.Collapsed;
                imageStatus.Source = Application.Current.TryFindResource("Sad") as System.Windows.Media.ImageSource;
                stackpanelErrorCondition.Visibility = Visibility.Visible;
                textblockExceptionText.Text = ex.Message;
            }
        }


        #endregion
    }
}

/*
 * Holds licensing settings and status as WPF dependency properties on a UIElement, so XAML can
 * bind to them and handlers can listen for two bubbling routed events. Changing any of the three
 * settable properties writes the new value to the registry through SILicenseManager. Changing
 * LicensingMethod also cancels the license acquisition worker, resets the license file and opens
 * the file that matches the new method. The floating folder and the custom file are read only at
 * that moment, so they must be set before the method is switched to Floating or Custom. The status
 * properties have getters only, and nothing in this class assigns them.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using AlroVex.Licensing;

namespace AlroVex.SI.Licensing
{
    /// <summary>
    /// Derives from UIElement because AddHandler, RemoveHandler and bubbling routed events are
    /// defined there, not on a plain DependencyObject.
    /// </summary>
    public class LicenseManagerSingleton : UIElement
    {

        #region Routed event

        /// <summary>
        /// Add and remove forward to the element's routed event handler store instead of a delegate
        /// field, so subscribers are kept per routed event and are run when LicensingErrorEvent is
        /// raised on this element.
        /// </summary>
        public event RoutedEventHandler LicensingError
        {
            add { AddHandler(LicensingErrorEvent, value); }
            remove { RemoveHandler(LicensingErrorEvent, value); }
        }

        /// <summary>
        /// Follows the same pattern as LicensingError, with handlers stored against
        /// LicensingMessageEvent.
        /// </summary>
        public event RoutedEventHandler LicensingMessage
        {
            add { AddHandler(LicensingMessageEvent, value); }
            remove { RemoveHandler(LicensingMessageEvent, value); }
        }

        #endregion


        #region Settable dependency properties

        /// <summary>
        /// WPF calls the change callback only when the effective value changes, so leaving the
        /// default of 0, or setting 0 explicitly, does not touch the registry or the license file.
        /// </summary>
        public static readonly DependencyProperty LicensingMethodProperty =
                DependencyProperty.Register("LicensingMethod", typeof(int), typeof(LicenseManagerSingleton),
                    new UIPropertyMetadata(0, LicensingMethodPropertyChanged));
        public int LicensingMethod
        {
            get { return (int)GetValue(LicensingMethodProperty); }
            set { SetValue(LicensingMethodProperty, value); }
        }

        /// <summary>
        /// WPF has already stored the new value when this runs, so the switch below, which reads
        /// LicensingMethod from the instance, sees args.NewValue.
        /// </summary>
        static void LicensingMethodPropertyChanged(
               DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            // Any exception from the steps below is caught and discarded, so a failure in one step
            // skips the remaining steps and the setter still returns normally.
            try
            {
                if (args.NewValue == args.OldValue)
                    return;

                // Every real change runs these steps in this order: cancel the acquisition worker,
                // reset the license file, store the new method in the registry, then open the file
                // the new method calls for.
                SILicenseManager.CancelLicenseAcquisitionBackgroundWorker();

                SILicenseManager.ResetLicenseFile();

                SILicenseManager.WriteLicensingMethodToRegistry((int)args.NewValue);

                // The int is cast to the enum, so a value that matches none of the three cases
                // falls to default, and after the reset above no file is opened.
                switch ((enumSSLicensingMethod)(obj as LicenseManagerSingleton).LicensingMethod)
                {
                    case enumSSLicensingMethod.Fixed:
                        // Fixed opens a license file without taking a path from this element,
                        // unlike the other two cases.
                        SILicenseManager.OpenFixedLicenseFile();
                        break;
                    case enumSSLicensingMethod.Floating:
                        // The folder is read as it stands now. For example, if
                        // FloatingLicenseFolder is still empty when the method becomes Floating,
                        // the worker is cancelled, the file is reset and the registry is written,
                        // but nothing is opened, and setting the folder afterwards only writes the
                        // registry.
                        string folder = (obj as LicenseManagerSingleton).FloatingLicenseFolder;
                        if (!string.IsNullOrEmpty(folder))
                            SILicenseManager.OpenFloatingLicenseFile(folder);
                        break;
                    case enumSSLicensingMethod.Custom:
                        // Custom follows the same rule: a null or empty CustomLicenseFile opens no
                        // file, and a later change to CustomLicenseFile by itself does not open
                        // it.
                        string file = (obj as LicenseManagerSingleton).CustomLicenseFile;
                        if (!string.IsNullOrEmpty(file))
                            SILicenseManager.OpenCustomLicenseFile(file);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// The default is an empty string, which the LicensingMethod callback treats as no folder
        /// and skips opening.
        /// </summary>
        public static readonly DependencyProperty FloatingLicenseFolderProperty =
                DependencyProperty.Register("FloatingLicenseFolder", typeof(string), typeof(LicenseManagerSingleton),
                                            new UIPropertyMetadata(string.Empty, FloatingLicenseFolderPropertyChanged));
        public string FloatingLicenseFolder
        {
            get { return (string)GetValue(FloatingLicenseFolderProperty); }
            set { SetValue(FloatingLicenseFolderProperty, value); }
        }

        /// <summary>
        /// This callback only persists the folder. It neither reopens the floating license file nor
        /// cancels acquisition, even when LicensingMethod is already Floating.
        /// </summary>
        static void FloatingLicenseFolderPropertyChanged(
               DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            if (args.NewValue != args.OldValue)
            {
                // Write floating license folder to registry
                SILicenseManager.WriteFloatingLicenseFolderToRegistry((string)args.NewValue);
            }
        }

        public static readonly DependencyProperty CustomLicenseFileProperty =
            DependencyProperty.Register("CustomLicenseFile", typeof(string), typeof(LicenseManagerSingleton),
                                        new UIPropertyMetadata(string.Empty, CustomLicenseFilePropertyChanged));
        public string CustomLicenseFile
        {
            get { return (string)GetValue(CustomLicenseFileProperty); }
            set { SetValue(CustomLicenseFileProperty, value); }
        }

        /// <summary>
        /// Like the folder callback, this only persists the path; the custom license file is opened
        /// only from the LicensingMethod callback.
        /// </summary>
        static void CustomLicenseFilePropertyChanged(
               DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            if (args.NewValue != args.OldValue)
            {
                // Write custom license file to registry
                SILicenseManager.WriteCustomLicenseFileToRegistry((string)args.NewValue);
            }
        }

        /// <summary>
        /// These flags are computed from LicensingMethod and are not dependency properties, so they
        /// raise no change notification, and a binding to them is not refreshed when
        /// LicensingMethod changes.
        /// </summary>
        public bool IsFloatingLicense
        {
            get { return LicensingMethod == (int)enumSSLicensingMethod.Floating; }
        }

        public bool IsFixedLicense
        {
            get { return LicensingMethod == (int)enumSSLicensingMethod.Fixed; }
        }

        public bool IsCustomLicense
        {
            get { return LicensingMethod == (int)enumSSLicensingMethod.Custom; }
        }

        #endregion


        #region Read-Only dependency properties

        /// <summary>
        /// The status values from here on are ordinary registered dependency properties exposed
        /// through getters only. Each reads its metadata default (false, 0 or an empty string)
        /// until SetValue is called on its public static field.
        /// </summary>
        public static readonly DependencyProperty IsLicensedProperty =
            DependencyProperty.Register("IsLicensed", typeof(bool), typeof(LicenseManagerSingleton),
                                        new UIPropertyMetadata(false));
        public bool IsLicensed
        {
            get { return (bool)GetValue(IsLicensedProperty); }
        }

        public static readonly DependencyProperty IsTrialProperty =
            DependencyProperty.Register("IsTrial", typeof(bool), typeof(LicenseManagerSingleton),
                                        new UIPropertyMetadata(false));
        public bool IsTrial
        {
            get { return (bool)GetValue(IsTrialProperty); }
        }

        public static readonly DependencyProperty TrialDaysRemainingProperty =
            DependencyProperty.Register("TrialDaysRemaining", typeof(int), typeof(LicenseManagerSingleton),
                                        new UIPropertyMetadata(0));
        public int TrialDaysRemaining
        {
            get { return (int)GetValue(TrialDaysRemainingProperty); }
        }

        public static readonly DependencyProperty IsRegisteredProperty =
            DependencyProperty.Register("IsRegistered", typeof(bool), typeof(LicenseManagerSingleton),
                                        new UIPropertyMetadata(false));
        public bool IsRegistered
        {
            get { return (bool)GetValue(IsRegisteredProperty); }
        }

        public static readonly DependencyProperty IsActivatedOnlineProperty =
            DependencyProperty.Register("IsActivatedOnline", typeof(bool), typeof(LicenseManagerSingleton),
                                        new UIPropertyMetadata(false));
        public bool IsActivatedOnline
        {
            get { return (bool)GetValue(IsActivatedOnlineProperty); }
        }

        public static readonly DependencyProperty LicensingErrorCodeProperty =
            DependencyProperty.Register("LicensingErrorCode", typeof(int), typeof(LicenseManagerSingleton),
                                        new UIPropertyMetadata(0));
        public int LicensingErrorCode
        {
            get { return (int)GetValue(LicensingErrorCodeProperty); }
        }

        public static readonly DependencyProperty LicensingErrorTextProperty =
            DependencyProperty.Register("LicensingErrorText", typeof(string), typeof(LicenseManagerSingleton),
                                        new UIPropertyMetadata(string.Empty));
        public string LicensingErrorText
        {
            get { return (string)GetValue(LicensingErrorTextProperty); }
        }

        /// <summary>
        /// The text of the latest licensing error or message, which the notification balloon shows.
        /// </summary>
        public static readonly DependencyProperty LicensingMessageTextProperty =
            DependencyProperty.Register("LicensingMessageText", typeof(string), typeof(LicenseManagerSingleton),
                                        new UIPropertyMetadata(string.Empty));
        public string LicensingMessageText
        {
            get { return (string)GetValue(LicensingMessageTextProperty); }
        }

        public static readonly DependencyProperty LicensingStatusTextProperty =
            DependencyProperty.Register("LicensingStatusText", typeof(string), typeof(LicenseManagerSingleton),
                                        new UIPropertyMetadata(string.Empty));
        public string LicensingStatusText
        {
            get { return (string)GetValue(LicensingStatusTextProperty); }
        }

        public static readonly DependencyProperty LicenseIDProperty =
            DependencyProperty.Register("LicenseID", typeof(int), typeof(LicenseManagerSingleton),
                                        new UIPropertyMetadata(0));
        public int LicenseID
        {
            get { return (int)GetValue(LicenseIDProperty); }
        }

        public static readonly DependencyProperty CustomerIDProperty =
            DependencyProperty.Register("CustomerID", typeof(int), typeof(LicenseManagerSingleton),
                                        new UIPropertyMetadata(0));
        public int CustomerID
        {
            get { return (int)GetValue(CustomerIDProperty); }
        }

        public static readonly DependencyProperty CompanyNameProperty =
            DependencyProperty.Register("CompanyName", typeof(string), typeof(LicenseManagerSingleton),
                                        new UIPropertyMetadata(string.Empty));
        public string CompanyName
        {
            get { return (string)GetValue(CompanyNameProperty); }
        }

        public static readonly DependencyProperty LicenseTypeProperty =
            DependencyProperty.Register("LicenseType", typeof(int), typeof(LicenseManagerSingleton),
                                        new UIPropertyMetadata(0));
        public int LicenseType
        {
            get { return (int)GetValue(LicenseTypeProperty); }
        }

        public static readonly DependencyProperty LicenseTypeTextProperty =
            DependencyProperty.Register("LicenseTypeText", typeof(string), typeof(LicenseManagerSingleton),
                                        new UIPropertyMetadata(string.Empty));
        public string LicenseTypeText
        {
            get { return (string)GetValue(LicenseTypeTextProperty); }
        }

        public static readonly DependencyProperty IsFloatingLicenseAcquiredProperty =
            DependencyProperty.Register("IsFloatingLicenseAcquired", typeof(bool), typeof(LicenseManagerSingleton),
                                        new UIPropertyMetadata(false));
        public bool IsFloatingLicenseAcquired
        {
            get { return (bool)GetValue(IsFloatingLicenseAcquiredProperty); }
        }

        public static readonly DependencyProperty IsAcquiringFloatingLicenseProperty =
            DependencyProperty.Register("IsAcquiringFloatingLicense", typeof(bool), typeof(LicenseManagerSingleton),
                                        new UIPropertyMetadata(false));
        public bool IsAcquiringFloatingLicense
        {
            get { return (bool)GetValue(IsAcquiringFloatingLicenseProperty); }
        }

        #endregion


        /// <summary>
        /// With bubble routing, once the event is raised on this element it travels up through the
        /// element's ancestors, so a parent can handle it without subscribing to this element.
        /// </summary>
        public static readonly RoutedEvent LicensingErrorEvent =
            EventManager.RegisterRoutedEvent("LicensingError",
                RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(LicenseManagerSingleton));

        /// <summary>
        /// Registered the same way as LicensingErrorEvent with RoutedEventHandler, so handlers
        /// receive RoutedEventArgs, which carries no error or message details of its own.
        /// </summary>
        public static readonly RoutedEvent LicensingMessageEvent =
            EventManager.RegisterRoutedEvent("LicensingMessage",
                RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(LicenseManagerSingleton));

    }

}

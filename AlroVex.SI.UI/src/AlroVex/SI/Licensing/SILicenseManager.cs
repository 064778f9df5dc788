using System;
using System.ComponentModel;
using System.Windows;
using Microsoft.Win32;
using AlroVex.Licensing;
using AlroVex.SI.Resources;

namespace AlroVex.SI.Licensing
{
    /// <summary>
    /// The application's gateway to its licence. The licence is opened and watched by SILicensing,
    /// as it is for the API, and every change is copied into the one LicenseManagerSingleton that
    /// the UI reads. Called on the UI thread.
    /// </summary>
    public static class SILicenseManager
    {
        private static LicenseManagerSingleton _instance = null;

        /// <summary>
        /// True while the values just read from the registry are copied into the singleton, whose
        /// change handlers would otherwise write them back.
        /// </summary>
        private static bool _isinitialising = false;

        /// <summary>
        /// Created on first use: reads the registry and opens the licence by the method set there.
        /// </summary>
        public static LicenseManagerSingleton Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new LicenseManagerSingleton();

                    SILicensing.SetupLicensing();
                    SILicensing.FloatingLicenseAcquisitionProgressChanged += FloatingLicenseAcquisitionProgressChanged;
                    SILicensing.ReadRegistryData();

                    try
                    {
                        _isinitialising = true;
                        _instance.FloatingLicenseFolder = SILicensing.FloatingLicenseFolder;
                        _instance.CustomLicenseFile = SILicensing.CustomLicenseFile;
                        // Opens the licence for every method but Fixed, the default value, whose
                        // setting raises no change.
                        _instance.LicensingMethod = (int)SILicensing.LicensingMethod;
                    }
                    finally
                    {
                        _isinitialising = false;
                    }

                    if (_instance.IsFixedLicense)
                        OpenFixedLicenseFile();
                }
                return _instance;
            }
        }

        public static int SessionCode { get { return SILicensing.LicenseFile.TCSessionCode; } }

        public static int ComputerNo { get { return SILicensing.LicenseFile.CPCompNo; } }

        /// <summary>
        /// Activates the fixed licence, which holds a single licence, with the program's version.
        /// </summary>
        public static void ActivateOnline(int licenseid, string password)
        {
            SILicensing.LicenseFile.ActivateOnline(licenseid, password, typeof(SILicenseManager).Assembly.GetName().Version.ToString(), ALROVEXLicense.ACTIVATION_FLAG_SINGLE);
            UpdateLicensingStatus();
        }

        public static void ActivateOffline(int customerid, int licenseid, string name, string organisation, int sessioncode, int computerno, int regcode1, int regcode2)
        {
            SILicensing.LicenseFile.ActivateOffline(customerid, licenseid, name, organisation, sessioncode, computerno, regcode1, regcode2);
            UpdateLicensingStatus();
        }

        public static void DeactivateOnline()
        {
            SILicensing.LicenseFile.DeactivateOnline();
            UpdateLicensingStatus();
        }

        public static void OpenFixedLicenseFile()
        {
            SILicensing.OpenFixedLicenseFile();
            UpdateLicensingStatus();
        }

        /// <summary>
        /// Remembers the folder, then stops any search and searches it for a free floating licence.
        /// </summary>
        public static void OpenFloatingLicenseFile(string folder)
        {
            Instance.FloatingLicenseFolder = folder;
            SILicensing.CancelLicenseAcquisitionBackgroundWorker();
            SILicensing.ResetLicenseFile();
            SILicensing.OpenFloatingLicenseFile(folder);
            UpdateLicensingStatus();
        }

        /// <summary>
        /// Remembers the file and opens it as the licence.
        /// </summary>
        public static void OpenCustomLicenseFile(string file)
        {
            Instance.CustomLicenseFile = file;
            SILicensing.OpenCustomLicenseFile(file);
            UpdateLicensingStatus();
        }

        public static void ResetLicenseFile()
        {
            SILicensing.ResetLicenseFile();
            UpdateLicensingStatus();
        }

        public static void CancelLicenseAcquisitionBackgroundWorker()
        {
            SILicensing.CancelLicenseAcquisitionBackgroundWorker();
        }

        public static void WriteLicensingMethodToRegistry(int method)
        {
            WriteToRegistry("LicensingMethod", method.ToString());
        }

        public static void WriteFloatingLicenseFolderToRegistry(string folder)
        {
            WriteToRegistry("FloatingLicenseFolder", folder);
        }

        public static void WriteCustomLicenseFileToRegistry(string file)
        {
            WriteToRegistry("CustomLicenseFile", file);
        }

        /// <summary>
        /// On the computer that is to receive the licence: prepares the empty device.
        /// </summary>
        public static void InitiateSingleLicenseTransferToRemovableDevice(string path)
        {
            CheckTransfer(SILicensing.LicenseFile.TransferInitialise(path));
        }

        /// <summary>
        /// On the licensed computer: moves its licence onto the prepared device.
        /// </summary>
        public static void TransferSingleLicenseToRemovableDevice(string path)
        {
            CheckTransfer(SILicensing.LicenseFile.TransferOut(path));
        }

        /// <summary>
        /// On the receiving computer: takes the licence from the device.
        /// </summary>
        public static void TransferSingleLicenseFromRemovableDevice(string path)
        {
            CheckTransfer(SILicensing.LicenseFile.TransferIn(path));
        }

        /// <summary>
        /// A transfer step returns 1 when done; otherwise the licence file's error text is thrown.
        /// </summary>
        private static void CheckTransfer(int result)
        {
            UpdateLicensingStatus();

            if (result != 1)
                throw new Exception(SILicensing.LicenseFile.LastErrorString);
        }

        /// <summary>
        /// Values are written as strings to the key that ReadRegistryData reads.
        /// </summary>
        private static void WriteToRegistry(string name, string value)
        {
            if (_isinitialising)
                return;

            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(SILicensing.SI5_REGISTRY_KEY))
            {
                key.SetValue(name, value);
            }
        }

        private static void UpdateLicensingStatus()
        {
            ALROVEXLicense license = SILicensing.LicenseFile;

            _instance.SetValue(LicenseManagerSingleton.IsLicensedProperty, SILicensing.IsLicensed);
            _instance.SetValue(LicenseManagerSingleton.IsTrialProperty, license.IsDemo);
            _instance.SetValue(LicenseManagerSingleton.IsActivatedOnlineProperty, license.IsActivatedOnline);
            // Reports show who the program is licensed to, or that it is unlicensed.
            _instance.SetValue(LicenseManagerSingleton.LicensingStatusTextProperty, SILicensing.IsLicensed
                ? license.RegUser + ", " + license.RegCompany
                : SIResourceManager.GetStringResource("reportUnlicensedTrialVersion"));
        }

        /// <summary>
        /// Runs on the UI thread, which started the worker, after SILicensing has updated
        /// IsLicensed. Errors and changes of the floating licence are announced to the UI.
        /// </summary>
        private static void FloatingLicenseAcquisitionProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            UpdateLicensingStatus();

            switch ((enumSIFloatingLicenseAcquisitionStates)e.ProgressPercentage)
            {
                case enumSIFloatingLicenseAcquisitionStates.LicenseError:
                    _instance.SetValue(LicenseManagerSingleton.LicensingErrorTextProperty, e.UserState as string);
                    _instance.SetValue(LicenseManagerSingleton.LicensingMessageTextProperty, e.UserState as string);
                    _instance.RaiseEvent(new RoutedEventArgs(LicenseManagerSingleton.LicensingErrorEvent));
                    break;

                case enumSIFloatingLicenseAcquisitionStates.LicenseAcquired:
                case enumSIFloatingLicenseAcquisitionStates.LicenseLost:
                    _instance.SetValue(LicenseManagerSingleton.LicensingMessageTextProperty, e.UserState as string);
                    _instance.RaiseEvent(new RoutedEventArgs(LicenseManagerSingleton.LicensingMessageEvent));
                    break;
            }
        }
    }
}

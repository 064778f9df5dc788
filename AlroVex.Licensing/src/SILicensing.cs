/*
 * Holds the program's single licence as static state: ReadRegistryData loads the settings, and
 * AcquireLicense opens a locked (fixed) file, a custom file, or starts a background search for a
 * floating licence. Every open first calls ResetLicenseFile, which closes the previous licence
 * object, replaces it and clears IsLicensed. IsLicensed is then set again by the licence's
 * StatusChanged handler, or by the worker's LicenseAcquired progress report. SetupLicensing must
 * run once before a floating search, because it wires the worker's handlers.
 */
using System;
using System.IO;
using System.Text;
using Microsoft.Win32;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using AlroVex.SI.Resources;

namespace AlroVex.Licensing
{
    /// <summary>
    /// The program's licence, shared by the application (SILicenseManager) and the API
    /// (SIAPIBootstrapper): reads the installation settings from the registry and obtains one
    /// licence by the configured method, keeping IsLicensed current.
    /// </summary>
    public static class SILicensing
    {
        /// <summary>
        /// The installation's key under HKEY_LOCAL_MACHINE, read here and written by the
        /// application when the licensing settings change.
        /// </summary>
        public static readonly string SI5_REGISTRY_KEY = @"Software\MIMEVIA SOLUTIONS\MIMEVIA INTERSECTION 5.0";
        /// <summary>
        /// Password given to every licence file before it is named, for all three licensing
        /// methods.
        /// </summary>
        private static readonly string SI5_LICENSE_PASSWORD = "<LICENSE_FILE_PASSWORD>";
        private static readonly string SI5_FLOATING_LICENSE_FILE_FILTER = "EVMEVIK_v5_lic_floating_*.lf";
        private static readonly string SI5_FLOATING_LICENSE_SEMAPHORE_PREFIX = "sema";
        /// <summary>
        /// Appended to a floating licence file's name without its extension to give that file's
        /// semaphore folder.
        /// </summary>
        private static readonly string SI5_FLOATING_LICENSE_FOLDER_SUFFIX = "_sema\\";
        /// <summary>
        /// In milliseconds. The waits below sleep in 500 ms steps so cancellation is noticed within
        /// half a second; 120 steps make 60 seconds.
        /// </summary>
        private static readonly int THREAD_SLEEP_INTERVAL = 500;
        private static readonly int FLOATING_LICENSE_MONITOR_INTERVAL_COUNT = 120;
        private static readonly int FLOATING_LICENSE_ACQUISITION_INTERVAL_COUNT = 120;
        private static readonly BackgroundWorker _backgroundworkFloatingLicenseAcquisition = new BackgroundWorker();

        /// <summary>
        /// Replaced by each ResetLicenseFile, including from the worker thread as it tries each
        /// floating file, so it can change while a floating search runs.
        /// </summary>
        static ALROVEXLicense _licensefile = null;

        private static string _resource_database_folder = string.Empty;
        private static string _custom_license_file = string.Empty;
        private static string _fixed_license_file = string.Empty;
        private static string _floating_license_folder = string.Empty;

        /// <summary>
        /// The folder to search once the cancelled worker has stopped, or null.
        /// </summary>
        private static string _pending_floating_license_folder = null;

        private static enumSSLicensingMethod _licensing_method = enumSSLicensingMethod.SSLicensingMethodLocked;

        /// <summary>
        /// Cleared by every reset; set by StatusChanged (not expired and not demo) or by a
        /// LicenseAcquired report.
        /// </summary>
        private static bool _islicensed = false;

        /// <summary>
        /// Maps a local drive name such as "Z:" to the network path it is connected to; it returns
        /// 0 on success.
        /// </summary>
        [DllImport("mpr.dll", SetLastError = true)]
        static extern UInt32 WNetGetConnection(string lpLocalName, StringBuilder lpRemoteName, ref Int32 lpnLength);

        /// <summary>
        /// Each call subscribes the handlers again, so calling it twice would run every handler
        /// twice per event.
        /// </summary>
        public static void SetupLicensing()
        {
            ResetLicenseFile();
            
            _backgroundworkFloatingLicenseAcquisition.WorkerReportsProgress = true;
            _backgroundworkFloatingLicenseAcquisition.WorkerSupportsCancellation = true;
            _backgroundworkFloatingLicenseAcquisition.DoWork += _backgroundworkFloatingLicenseAcquisition_DoWork;
            _backgroundworkFloatingLicenseAcquisition.RunWorkerCompleted += _backgroundworkFloatingLicenseAcquisition_RunWorkerCompleted;
            _backgroundworkFloatingLicenseAcquisition.ProgressChanged += _backgroundworkFloatingLicenseAcquisition_ProgressChanged;
        }

        /// <summary>
        /// A path that Uri reads as UNC comes back unchanged; anything else, including a path Uri
        /// cannot parse, falls into the catch and is rebuilt from its mapped drive. Example:
        /// "Z:\Licences" with Z: mapped to "\\srv\share" gives drive "Z:", folder "Licences" and
        /// the result "\\srv\share\Licences".
        /// </summary>
        private static string GetUNCPath(string path)
        {
            try
            {
                var uri = new Uri(path);
                if (uri.IsUnc)
                    return path;
                else
                    throw new Exception();
            }
            catch (Exception)
            {
                string drive = Path.GetPathRoot(path).Replace("\\", "");
                string folder = path.Replace(Path.GetPathRoot(path), "");
                Int32 length = 256;
                StringBuilder sb = new StringBuilder(length);
                uint result = WNetGetConnection(drive, sb, ref length);

                // A drive that is not a network connection gives a non-zero result, and the
                // exception ends the worker's current attempt as a LicenseError.
                if (result != 0)
                    throw new Win32Exception();
                else
                    return Path.Combine(sb.ToString(), folder);
            }
        }

        /// <summary>
        /// Any failure, including a missing key or a missing FloatingLicenseFolder value, is
        /// rethrown to the caller with the earlier fields already overwritten.
        /// </summary>
        public static void ReadRegistryData()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(SI5_REGISTRY_KEY))
            {
                try
                {
                    int val = 0;

                    _resource_database_folder = (string)key.GetValue("ResourceDatabaseFolder");

                    _custom_license_file = (string)key.GetValue("CustomLicenseFile");
                    _fixed_license_file = (string)key.GetValue("FixedLicenseFile");
                    _floating_license_folder = (string)key.GetValue("FloatingLicenseFolder");

                    if (_floating_license_folder.EndsWith(@"\\"))
                        _floating_license_folder = _floating_license_folder.Substring(0, _floating_license_folder.Length - 1);
                    
                    var licensingmethodText = (string)key.GetValue("LicensingMethod");
                    // A missing or non-numeric value leaves val at 0, so the method becomes the
                    // enumSSLicensingMethod member with value 0.
                    int.TryParse(licensingmethodText, out val);

                    _licensing_method = (enumSSLicensingMethod)val;
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// Teardown errors of the old licence are swallowed so a fresh object is always attempted,
        /// and the finally clears IsLicensed even if construction fails.
        /// </summary>
        public static void ResetLicenseFile()
        {
            try
            {
                if (_licensefile != null)
                {
                    try
                    {
                        // Detached first so closing the old file raises nothing into these
                        // handlers.
                        _licensefile.StatusChanged -= _licensefile_StatusChanged;
                        _licensefile.Error -= _licensefile_Error;

                        if (_licensefile.IsLFOpen)
                        {
                            // A floating licence releases its seat only while SemTest still
                            // reports it held (1).
                            if ((_licensefile.LicenseType == enumSSLicenseType.SSLicenseTypeFloating) && (_licensefile.SemTest() == 1))
                                _licensefile.SemClose();

                            _licensefile.LFClose();
                        }
                    }
                    catch { }
                }

                _licensefile = new ALROVEXLicense();

                _licensefile.EZTrial = false;
                _licensefile.UseEZTrigger = false;

                _licensefile.StatusChanged += _licensefile_StatusChanged;
                _licensefile.Error += _licensefile_Error;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                _islicensed = false;
            }
        }

        /// <summary>
        /// LFName is assigned last because the code reads the open's result right after it, so the
        /// password, EZ trial settings and read-only flag must already be in place.
        /// </summary>
        public static void OpenFixedLicenseFile()
        {
            ResetLicenseFile();

            _licensefile.LFPassword = SI5_LICENSE_PASSWORD;
            _licensefile.EZTrial = true;
            _licensefile.UseEZTrigger = true;
            _licensefile.LFOpenFlags = SKCLNET.SKLFOPENFLAGS.SKLFReadOnly;
            _licensefile.LFName = FixedLicenseFile;
        }

        /// <summary>
        /// Failures never reach the caller: an error number other than 1, or an undetectable or
        /// floating licence type, resets the licence, leaving IsLicensed false.
        /// </summary>
        public static void OpenCustomLicenseFile(string file)
        {
            try
            {
                ResetLicenseFile();

                _licensefile.UseEZTrigger = false;
                _licensefile.EZTrial = false;
                _licensefile.LFPassword = SI5_LICENSE_PASSWORD;
                _licensefile.LFName = file;

                if (_licensefile.LastErrorNumber != 1)
                    throw new Exception(_licensefile.LastErrorString);

                if ((_licensefile.LicenseType == enumSSLicenseType.SSLicenseTypeUndetectable) || (_licensefile.LicenseType == enumSSLicenseType.SSLicenseTypeFloating))
                    throw new Exception();
            }
            catch (Exception)
            {
                ResetLicenseFile();
            }
        }

        /// <summary>
        /// Starts the worker that searches the folder for a free floating licence. While a
        /// cancelled worker is still stopping, the search starts once it has stopped.
        /// </summary>
        public static void OpenFloatingLicenseFile(string folder)
        {
            // While the worker runs, only the last folder passed is kept; RunWorkerCompleted
            // starts the search for it.
            if (_backgroundworkFloatingLicenseAcquisition.IsBusy == false)
                _backgroundworkFloatingLicenseAcquisition.RunWorkerAsync(folder);
            else
                _pending_floating_license_folder = folder;
        }

        public static void CancelLicenseAcquisitionBackgroundWorker()
        {
            // Cleared first so the completion of the cancelled worker does not restart a search.
            _pending_floating_license_folder = null;

            if (_backgroundworkFloatingLicenseAcquisition.IsBusy)
                _backgroundworkFloatingLicenseAcquisition.CancelAsync();
        }

        /// <summary>
        /// A licensing method other than these three opens nothing and leaves the licence as it
        /// was.
        /// </summary>
        public static void AcquireLicense()
        {
            switch (_licensing_method)
            {
                case enumSSLicensingMethod.SSLicensingMethodLocked:
                    OpenFixedLicenseFile();
                    break;
                case enumSSLicensingMethod.SSLicensingMethodFloating:
                    OpenFloatingLicenseFile(_floating_license_folder);
                    break;
                case enumSSLicensingMethod.SSLicensingMethodCustom:
                    OpenCustomLicenseFile(CustomLicenseFile);
                    break;
            }
        }

        private static void _licensefile_Error()
        {
        }

        private static void _licensefile_StatusChanged(bool startup)
        {
            // Chooses the algorithm settings from whether the licence file's drive root is
            // redirected; the two numbers are passed to the licence as they stand.
            bool isSlower = _licensefile.Redir(Path.GetPathRoot(_licensefile.LFName));

            if (isSlower == false)
            {
                _licensefile.CPAlgorithm = 65536;
                _licensefile.CPFlags = 0;
            }
            else
            {
                _licensefile.CPAlgorithm = 16;
            }

            // A non-floating licence arriving during a floating search stops the search and stays
            // unlicensed here; otherwise the licence counts only when neither expired nor a demo.
            if ((_licensefile.LicenseType != enumSSLicenseType.SSLicenseTypeFloating) && _backgroundworkFloatingLicenseAcquisition.IsBusy)
            {
                _backgroundworkFloatingLicenseAcquisition.CancelAsync();
                _islicensed = false;
            }
            else
                _islicensed = (_licensefile.IsExpired == false) && (_licensefile.IsDemo == false);
        }

        /// <summary>
        /// Only LicenseAcquired changes IsLicensed here; a loss or error has already cleared it
        /// through ResetLicenseFile on the worker thread.
        /// </summary>
        private static void _backgroundworkFloatingLicenseAcquisition_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            switch ((enumSIFloatingLicenseAcquisitionStates)e.ProgressPercentage)
            {
                case enumSIFloatingLicenseAcquisitionStates.LicenseAcquiring:
                    break;

                case enumSIFloatingLicenseAcquisitionStates.LicenseAcquired:
                    _islicensed = true;
                    break;

                case enumSIFloatingLicenseAcquisitionStates.LicenseLost:
                    break;

                case enumSIFloatingLicenseAcquisitionStates.LicenseError:
                    break;
            }
        }

        /// <summary>
        /// Runs once the worker has stopped, whether by cancellation or not, and starts any search
        /// queued while it was busy.
        /// </summary>
        private static void _backgroundworkFloatingLicenseAcquisition_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string folder = _pending_floating_license_folder;
            _pending_floating_license_folder = null;

            if (folder != null)
                OpenFloatingLicenseFile(folder);
        }

        /// <summary>
        /// Loops until cancelled: each pass tries every matching file in the folder, then waits 60
        /// seconds before trying again.
        /// </summary>
        private static void _backgroundworkFloatingLicenseAcquisition_DoWork(object sender, DoWorkEventArgs e)
        {
            while (true)
            {
                if ((sender as BackgroundWorker).CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                try
                {
                    var path = e.Argument as string;
                    (sender as BackgroundWorker).ReportProgress((int)enumSIFloatingLicenseAcquisitionStates.LicenseAcquiring, String.Empty);

                    // Resolved to UNC so it can be compared with the licence's UNCPath below.
                    var directory = new DirectoryInfo(GetUNCPath(path));

                    if (directory.Exists == false)
                        throw new Exception(SIResourceManager.GetStringResource("stringLicensingExceptionInvalidPath"));

                    FileInfo[] files = directory.GetFiles(SI5_FLOATING_LICENSE_FILE_FILTER);

                    if (files.Length == 0)
                        throw new Exception(SIResourceManager.GetStringResource("stringLicensingExceptionNoLicenseFile"));

                    foreach (FileInfo file in files)
                    {
                        ResetLicenseFile();
                        _licensefile.LFPassword = SI5_LICENSE_PASSWORD;
                        // For a file X.lf in folder F, the semaphore folder is F\X_sema\.
                        _licensefile.SemPath = Path.Combine(directory.FullName, Path.GetFileNameWithoutExtension(file.FullName) + SI5_FLOATING_LICENSE_FOLDER_SUFFIX);
                        _licensefile.SemPrefix = SI5_FLOATING_LICENSE_SEMAPHORE_PREFIX;
                        _licensefile.LFName = file.FullName;

                        // A seat counts only if the file is not expired, the semaphore opens (1)
                        // and the licence's UNCPath equals the file's full path in upper case.
                        if ((_licensefile.IsExpired == false) && (_licensefile.SemOpen() == 1) && _licensefile.UNCPath == file.FullName.ToUpper())
                        {
                            (sender as BackgroundWorker).ReportProgress((int)enumSIFloatingLicenseAcquisitionStates.LicenseAcquired, "Floating Licence Acquired");

                            // While the seat is held, SemTest is checked every 60 seconds; once it
                            // no longer returns 1, LicenseLost is reported and the remaining files
                            // are tried.
                            do
                            {
                                for (int i = 0; i < FLOATING_LICENSE_MONITOR_INTERVAL_COUNT; i++)
                                {
                                    if ((sender as BackgroundWorker).CancellationPending)
                                    {
                                        e.Cancel = true;
                                        return;
                                    }

                                    Thread.Sleep(THREAD_SLEEP_INTERVAL);
                                }
                            }
                            while (_licensefile.SemTest() == 1);

                            (sender as BackgroundWorker).ReportProgress((int)enumSIFloatingLicenseAcquisitionStates.LicenseLost, "Floating Licence Lost");
                        }
                    }

                    // Reached after every file has been tried, so every pass that gets here ends
                    // in an exception; the last file's state chooses the message, with all seats
                    // used when UsersAllowed equals SemUsed.
                    if (_licensefile.SemOpen() == 1)
                        throw new Exception(SIResourceManager.GetStringResource("stringLicensingExceptionCannotAcquireLicense"));

                    if (_licensefile.UsersAllowed == _licensefile.SemUsed)
                        throw new Exception(String.Format(SIResourceManager.GetStringResource("stringLicensingExceptionAllLicenseFilesInUse"), _licensefile.UsersAllowed));

                    throw new Exception(SIResourceManager.GetStringResource("stringLicensingExceptionCannotAcquireLicense"));
                }
                catch (Exception e1)
                {
                    // Clears IsLicensed and releases any held seat before the error is reported.
                    ResetLicenseFile();
                    (sender as BackgroundWorker).ReportProgress((int)enumSIFloatingLicenseAcquisitionStates.LicenseError, e1.Message);
                }

                // Same 60-second wait with cancellation checks before the next pass.
                for (int i = 0; i < FLOATING_LICENSE_ACQUISITION_INTERVAL_COUNT; i++)
                {
                    if ((sender as BackgroundWorker).CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    Thread.Sleep(THREAD_SLEEP_INTERVAL);
                }
            }
        }

        /// <summary>
        /// Progress of the floating licence worker: the state (enumSIFloatingLicenseAcquisitionStates)
        /// as ProgressPercentage and a message as UserState. Handlers added after SetupLicensing
        /// run after IsLicensed is updated.
        /// </summary>
        public static event ProgressChangedEventHandler FloatingLicenseAcquisitionProgressChanged
        {
            add { _backgroundworkFloatingLicenseAcquisition.ProgressChanged += value; }
            remove { _backgroundworkFloatingLicenseAcquisition.ProgressChanged -= value; }
        }

        /// <summary>
        /// Each reset replaces this object, so a caller keeping it may hold one that has been
        /// closed.
        /// </summary>
        public static ALROVEXLicense LicenseFile { get { return _licensefile; } }

        public static string ResourceDatabaseFolder { get { return _resource_database_folder; } }
        public static string CustomLicenseFile { get { return _custom_license_file; } }
        public static string FixedLicenseFile { get { return _fixed_license_file; } }
        public static string FloatingLicenseFolder { get { return _floating_license_folder; } }

        public static enumSSLicensingMethod LicensingMethod { get { return _licensing_method; } }

        public static bool IsLicensed { get { return _islicensed; } }
    }
}

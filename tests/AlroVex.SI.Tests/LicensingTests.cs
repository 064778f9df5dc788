/*
 * Checks the licence check for each licensing method by writing licence files and the
 * installation's registry values, then running SILicensing's registry read, set-up and acquisition
 * in that order. SILicensing keeps its state in static members shared by every test, so set-up
 * runs only once and the registry key is cleared after each test. Each test instance gets its own
 * temporary folder for its licence files.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using AlroVex.Licensing;
using AlroVex.SI.Resources;
using Xunit;

namespace AlroVex.SI.Tests
{
    /// <summary>
    /// The licence check as the program runs it: the installation's registry values, then
    /// SILicensing's set-up and acquisition (as SIAPIBootstrapper.Initialise and
    /// SILicenseManager.Instance do), against the licence-client stand-in, which always refuses.
    /// </summary>
    public class LicensingTests : IDisposable
    {
        /// <summary>
        /// Static because xUnit makes a new instance per test while SILicensing's state outlives
        /// it; this keeps SetupLicensing to the first Start in the process.
        /// </summary>
        private static bool _issetup = false;
        /// <summary>
        /// A fresh GUID per instance keeps tests from sharing or deleting each other's licence
        /// files.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "licensing-tests-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// A static constructor runs before any instance, so the registry location is set before
        /// the first Registry call.
        /// </summary>
        static LicensingTests()
        {
            // Under Mono the machine registry is a folder of files: the tests use their own.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "licensing-tests-registry"));
        }

        public LicensingTests()
        {
            Directory.CreateDirectory(_folder);
        }

        /// <summary>
        /// Passing false to DeleteSubKeyTree avoids an exception when the key is absent, for
        /// example if a test failed before Start wrote it.
        /// </summary>
        public void Dispose()
        {
            Registry.LocalMachine.DeleteSubKeyTree(SILicensing.SI5_REGISTRY_KEY, false);
            Directory.Delete(_folder, true);
        }

        private string FixedFile { get { return Path.Combine(_folder, "fixed.lf"); } }

        private string CustomFile { get { return Path.Combine(_folder, "custom.lf"); } }

        /// <summary>
        /// Writes the installation's values, then starts licensing as the program does.
        /// </summary>
        private void Start(enumSSLicensingMethod method, string floatingfolder)
        {
            File.WriteAllText(FixedFile, "fixed licence");
            File.WriteAllText(CustomFile, "custom licence");

            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(SILicensing.SI5_REGISTRY_KEY))
            {
                key.SetValue("ResourceDatabaseFolder", _folder);
                key.SetValue("FixedLicenseFile", FixedFile);
                key.SetValue("CustomLicenseFile", CustomFile);
                key.SetValue("FloatingLicenseFolder", floatingfolder);
                // The method is stored as the text of its enum number, not its name.
                key.SetValue("LicensingMethod", ((int)method).ToString());
            }

            // The values must be read before set-up and acquisition, which use them.
            SILicensing.ReadRegistryData();
            if (!_issetup)
                SILicensing.SetupLicensing();
            _issetup = true;
            SILicensing.AcquireLicense();
        }

        [Theory]
        [InlineData(enumSSLicensingMethod.Fixed)]
        [InlineData(enumSSLicensingMethod.Custom)]
        public void LicenceFileOpensButIsNotLicensed(enumSSLicensingMethod method)
        {
            Start(method, _folder);

            Assert.Equal(method, SILicensing.LicensingMethod);
            // Fixed and Custom each select the licence file from their own registry value.
            Assert.Equal(method == enumSSLicensingMethod.Fixed ? FixedFile : CustomFile, SILicensing.LicenseFile.LFName);
            Assert.True(SILicensing.LicenseFile.IsLFOpen);
            Assert.False(SILicensing.IsLicensed);
        }

        [Fact]
        public void FloatingLicenceReportsWhyItIsNotAcquired()
        {
            string message = null;
            // The progress handler may run off the test thread, so the event lets the test block
            // until the error state arrives.
            var reported = new ManualResetEventSlim();
            ProgressChangedEventHandler handler = (sender, e) =>
            {
                // ProgressPercentage carries the acquisition state and UserState carries the
                // message.
                if ((enumSIFloatingLicenseAcquisitionStates)e.ProgressPercentage == enumSIFloatingLicenseAcquisitionStates.LicenseError)
                {
                    message = e.UserState as string;
                    reported.Set();
                }
            };

            SILicensing.FloatingLicenseAcquisitionProgressChanged += handler;
            try
            {
                Start(enumSSLicensingMethod.Floating, @"\\licence-server\licences");
                // The 30-second bound makes a missing report fail instead of hanging the run.
                Assert.True(reported.Wait(TimeSpan.FromSeconds(30)));
            }
            finally
            {
                // The worker retries until it is cancelled.
                SILicensing.CancelLicenseAcquisitionBackgroundWorker();
                SILicensing.FloatingLicenseAcquisitionProgressChanged -= handler;
            }

            Assert.Equal(SIResourceManager.GetStringResource("stringLicensingExceptionInvalidPath"), message);
            Assert.False(SILicensing.IsLicensed);
        }

        [Fact]
        public void OfflineActivationWithAWrongCodeIsRejected()
        {
            Start(enumSSLicensingMethod.Fixed, _folder);
            ALROVEXLicense licence = SILicensing.LicenseFile;

            var e = Assert.Throws<Exception>(() => licence.ActivateOffline(1234, 5678, "User", "Company",
                licence.TCSessionCode, licence.CPCompNo, 111111, 0));

            // The rejection surfaces as a plain Exception whose message is checked exactly.
            Assert.Equal("Invalid code entered", e.Message);
            // Nothing was written: no customer, licence or user, and still not licensed.
            Assert.Equal(0, licence.CustomerID);
            Assert.Equal(0, licence.LicenseID);
            Assert.Equal(string.Empty, licence.RegUser);
            Assert.False(SILicensing.IsLicensed);
        }
    }
}

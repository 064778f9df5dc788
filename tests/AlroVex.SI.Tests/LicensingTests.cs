using System;
using System.ComponentModel;
using System.IO;
using System.Net;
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
        private static bool _issetup = false;
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "licensing-tests-" + Guid.NewGuid().ToString("N"));

        static LicensingTests()
        {
            // Under Mono the machine registry is a folder of files: the tests use their own.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "licensing-tests-registry"));
        }

        public LicensingTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Registry.LocalMachine.DeleteSubKeyTree(SILicensing.SI5_REGISTRY_KEY, false);
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Writes the installation's values, then starts licensing as the program does.
        /// </summary>
        private void Start(enumSSLicensingMethod method, string floatingfolder)
        {
            string file = Path.Combine(_folder, "licence.lf");
            File.WriteAllText(file, "licence");

            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(SILicensing.SI5_REGISTRY_KEY))
            {
                key.SetValue("ResourceDatabaseFolder", _folder);
                key.SetValue("FixedLicenseFile", file);
                key.SetValue("CustomLicenseFile", file);
                key.SetValue("FloatingLicenseFolder", floatingfolder);
                key.SetValue("LicensingMethod", ((int)method).ToString());
            }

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
            Assert.True(SILicensing.LicenseFile.IsLFOpen);
            Assert.False(SILicensing.IsLicensed);
        }

        [Fact]
        public void FloatingLicenceReportsWhyItIsNotAcquired()
        {
            string message = null;
            var reported = new ManualResetEventSlim();
            ProgressChangedEventHandler handler = (sender, e) =>
            {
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

            Assert.Equal("Invalid code entered", e.Message);
            // Nothing was written: no customer, licence or user, and still not licensed.
            Assert.Equal(0, licence.CustomerID);
            Assert.Equal(0, licence.LicenseID);
            Assert.Equal(string.Empty, licence.RegUser);
            Assert.False(SILicensing.IsLicensed);
        }

        [Fact]
        public void OnlineActivationWithTheServerUnreachableFailsAsOffline()
        {
            Start(enumSSLicensingMethod.Fixed, _folder);
            ALROVEXLicense licence = SILicensing.LicenseFile;

            // Callers tell a server that can't be reached from one that refuses by this type.
            Assert.Throws<WebException>(() => licence.ActivateOnline(5678, "password", "5.0", ALROVEXLicense.ACTIVATION_FLAG_SINGLE));
            Assert.False(licence.IsActivatedOnline);
            Assert.False(SILicensing.IsLicensed);
        }
    }
}

using System;

namespace AlroVex.Licensing
{
    /// <summary>
    /// Stored as an int in user number 3 and compared with server responses, so the values must not
    /// be renumbered.
    /// </summary>
    public enum enumSSLicenseType : int
    {
        Single = 0,
        Floating = 1,
        Unlimited = 2,
        Workshop = 3,
        Internal = 4,
        SSLicenseTypeFloating = Floating,
        /// <summary>
        /// A type that no licence is stored with, for a file whose type cannot be read.
        /// </summary>
        SSLicenseTypeUndetectable = -1
    }

    /// <summary>
    /// Starts at 1, so the 0 written by reset matches no named subtype.
    /// </summary>
    public enum enumSSLicenseSubtype : int
    {
        All = 1,
        Road = 2,
        Signalised = 3,
        RAB = 4,
        ParkingAssetManagement = 5,
        RoadSafety = 6,
        ParkingPublicSpace = 7,
        Education = 8,
        Layout = 9,
        Site = 10,
        Network = 11,
        Academic = 12,
        UnlimitedReadOnly = 13
    }

    /// <summary>
    /// The licence status the licence server reports in its info check; any other value is not
    /// activated.
    /// </summary>
    public enum enumSSLicenseStatus : int
    {
        Activated = 1
    }

    /// <summary>
    /// Read from the registry value LicensingMethod (0 when missing). The application names the
    /// values Fixed, Floating and Custom; the API names the same values SSLicensingMethod*.
    /// </summary>
    public enum enumSSLicensingMethod : int
    {
        Fixed = 0,
        Floating = 1,
        Custom = 2,
        SSLicensingMethodLocked = Fixed,
        SSLicensingMethodFloating = Floating,
        SSLicensingMethodCustom = Custom
    }
}

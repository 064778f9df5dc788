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
        Internal = 4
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
}

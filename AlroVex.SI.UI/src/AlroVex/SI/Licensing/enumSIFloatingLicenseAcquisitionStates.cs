using System.Windows;
using System.Windows.Threading;
using AlroVex.SI.Resources;

namespace AlroVex.SI.Licensing
{
    /// <summary>
    /// The states in the license acquisition process
    /// </summary>
    enum enumSIFloatingLicenseAcquisitionStates { LicenseAcquiring, LicenseAcquired, LicenseLost, LicenseError }
}

using System.Windows.Controls;

namespace AlroVex.SI.UI
{
    /// <summary>
    /// Specify the enumeration of volume entry methods
    /// </summary>
    public enum enumSIVolumeEntryMethods
    {
        /// <summary>
        /// The ways heavy vehicles can be entered in volume entry.
        /// </summary>
        SeparateLVHV, TotalVehHVPercent, TotalVehHVVeh
    }
}

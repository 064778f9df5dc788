/*
 * Declares one green period of a vehicle movement: its number, start and end phase, and opposed,
 * priority and undetected flags.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIOutputMovementVehicleLTR_GreenPeriod COM interface definition.
    /// </summary>
    [GuidAttribute("BF02984C-CFE5-43c5-A014-3D734ACF9909")]
    public interface ISIAPIOutputMovementVehicleLTR_GreenPeriod
    {
        /// <summary>
        /// Green-period number used by GetGreenPeriod and GreenPeriodExists, as distinct from its
        /// position in the collection.
        /// </summary>
        int Greenperiod { get; }
        int Start_phase { get; }
        int End_phase { get; }
        bool Opposed { get; }
        bool Priority { get; }
        bool Undetected { get; }
    }
}

/*
 * Declares one green period of a pedestrian movement: start and end phase as ints, a priority flag
 * and its green-period number.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIOutputMovementPed_GreenPeriod COM interface definition.
    /// </summary>
    [GuidAttribute("411F4ECC-261C-445e-879C-B817F5F8FD92")]
    public interface ISIAPIOutputMovementPed_GreenPeriod
    {
        int Start_phase { get; }
        int End_phase { get; }
        bool Priority { get; }
        /// <summary>
        /// Green-period number used by GetGreenPeriod and GreenPeriodExists on the collection, as
        /// distinct from its position.
        /// </summary>
        int Greenperiod { get; }
    }
}

/*
 * Declares an enumerable COM collection of a vehicle movement's green periods, with lookup by
 * position or by green-period number.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIOutputMovementVehicleLTR_GreenPeriods COM interface definition.
    /// </summary>
    [GuidAttribute("F2F372BC-0730-4b4d-992C-A698B5205ACD")]
    public interface ISIAPIOutputMovementVehicleLTR_GreenPeriods : ISIAPIEnumerable
    {
        /// <summary>
        /// The indexer is positional, while GetGreenPeriod takes a green-period number. Passing one
        /// where the other is expected can return the wrong period.
        /// </summary>
        ISIAPIOutputMovementVehicleLTR_GreenPeriod this[int index] { get; }
        ISIAPIOutputMovementVehicleLTR_GreenPeriod GetGreenPeriod(int greenperiod);
        /// <summary>
        /// Tests a green-period number before GetGreenPeriod is called with it.
        /// </summary>
        bool GreenPeriodExists(int greenperiod);
    }
}

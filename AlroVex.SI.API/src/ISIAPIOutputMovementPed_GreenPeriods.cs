/*
 * Declares an enumerable COM collection of a pedestrian movement's green periods, with lookup by
 * position or by green-period number.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIOutputMovementPed_GreenPeriods COM interface definition.
    /// </summary>
    [GuidAttribute("280FA868-188F-49b5-B191-45202394FAF1")]
    public interface ISIAPIOutputMovementPed_GreenPeriods : ISIAPIEnumerable
    {
        /// <summary>
        /// The indexer is positional, while GetGreenPeriod takes a green-period number.
        /// </summary>
        ISIAPIOutputMovementPed_GreenPeriod this[int index] { get; }
        ISIAPIOutputMovementPed_GreenPeriod GetGreenPeriod(int greenperiod);
        /// <summary>
        /// Tests a green-period number before GetGreenPeriod is called with it.
        /// </summary>
        bool GreenPeriodExists(int greenperiod);
    }
}

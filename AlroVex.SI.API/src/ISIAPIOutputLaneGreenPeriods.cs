/*
 * Declares an enumerable COM collection of a lane's green periods, with two ways to look one up.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIOutputLaneGreenPeriods COM interface definition.
    /// </summary>
    [GuidAttribute("B429829A-FEAB-44d0-877C-E0D002356F98")]
    public interface ISIAPIOutputLaneGreenPeriods : ISIAPIEnumerable
    {
        /// <summary>
        /// The indexer is positional, while GetGreenPeriod takes a green-period number. Mixing up
        /// the two ints can return a different period.
        /// </summary>
        ISIAPIOutputLaneGreenPeriod this[int index] { get; }
        ISIAPIOutputLaneGreenPeriod GetGreenPeriod(int greenperiod);
        /// <summary>
        /// Tests a green-period number before GetGreenPeriod is called with it.
        /// </summary>
        bool GreenPeriodExists(int greenperiod);
    }
}

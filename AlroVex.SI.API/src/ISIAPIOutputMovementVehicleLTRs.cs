/*
 * Declares an enumerable COM collection of vehicle movement results, addressed by origin and turn.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIOutputMovementVehicleLTRs COM interface definition.
    /// </summary>
    [GuidAttribute("52F86EB5-563B-4316-B21A-BF0D7324D9E2")]
    public interface ISIAPIOutputMovementVehicleLTRs : ISIAPIEnumerable
    {
        ISIAPIOutputMovementVehicleLTR this[int origin, int turn] { get; }
        /// <summary>
        /// Takes the same two keys as the indexer, so a caller can test a pair before reading it.
        /// </summary>
        bool MovementExists(int origin, int turn);
    }
}

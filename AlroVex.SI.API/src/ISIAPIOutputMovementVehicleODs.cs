/*
 * Declares an enumerable COM collection of origin-destination movement results, addressed by
 * origin and destination.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIOutputMovementVehicleODs COM interface definition.
    /// </summary>
    [GuidAttribute("1A710D1F-E383-4c12-AA50-74F407A037DB")]
    public interface ISIAPIOutputMovementVehicleODs : ISIAPIEnumerable
    {
        ISIAPIOutputMovementVehicleOD this[int origin, int destination] { get; }
        /// <summary>
        /// Takes the same two keys as the indexer, so a caller can test a pair before reading it.
        /// </summary>
        bool MovementExists(int origin, int destination);
    }
}

/*
 * Declares an enumerable COM collection of pedestrian movement results, addressed by origin and
 * stage.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIOutputMovementPeds COM interface definition.
    /// </summary>
    [GuidAttribute("66C53279-6BA3-4af6-9C02-388B965C4EB7")]
    public interface ISIAPIOutputMovementPeds : ISIAPIEnumerable
    {
        ISIAPIOutputMovementPed this[int origin, int stage] { get; }
        /// <summary>
        /// Takes the same two keys as the indexer, so a caller can test a pair before reading it.
        /// </summary>
        bool MovementExists(int origin, int stage);
    }
}

/*
 * Declares an enumerable COM collection of ISIAPIMovement_vehicle_od items, addressed by an origin
 * and destination pair.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIMovement_vehicle_ods COM interface definition.
    /// </summary>
    [GuidAttribute("EF60A297-B8E7-494e-BA27-81A88B11930B")]
    public interface ISIAPIMovement_vehicle_ods : ISIAPIEnumerable
    {
        //Collection accessors:
        ISIAPIMovement_vehicle_od this[int origin, int destination] { get; }
        /// <summary>
        /// Takes the same two keys as the indexer, so a caller can test a pair before reading it.
        /// </summary>
        bool MovementExists(int origin, int destination);
    }
}

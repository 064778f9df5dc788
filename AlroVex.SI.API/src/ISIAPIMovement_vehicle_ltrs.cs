/*
 * Declares an enumerable COM collection of ISIAPIMovement_vehicle_ltr items, addressed by an
 * origin and turn pair.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIMovement_vehicle_ltrs COM interface definition.
    /// </summary>
    [GuidAttribute("0DA63AC6-175A-4150-AD5A-5BF66DF6529D")]
    public interface ISIAPIMovement_vehicle_ltrs : ISIAPIEnumerable
    {
        //Collection accessors:
        ISIAPIMovement_vehicle_ltr this[int origin, int turn] { get; }
        /// <summary>
        /// Takes the same two keys as the indexer, so a caller can test a pair before reading it.
        /// </summary>
        bool MovementExists(int origin, int turn);
    }
}

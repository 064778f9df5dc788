/*
 * Declares an enumerable COM collection of lane results, addressed by orientation and lane number.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIOutputLanes COM interface definition.
    /// </summary>
    [GuidAttribute("57EC754A-F0DA-42fe-90CF-681D2832B631")]
    public interface ISIAPIOutputLanes : ISIAPIEnumerable
    {
        ISIAPIOutputLane this[int orientation, int laneno] { get; }
        /// <summary>
        /// Takes the same two keys as the indexer, so a caller can test a pair before reading it.
        /// </summary>
        bool LaneExists(int orientation, int laneno);
    }
}

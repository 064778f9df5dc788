/*
 * Declares an enumerable COM collection of leg results, keyed by orientation alone.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIOutputLegs COM interface definition.
    /// </summary>
    [GuidAttribute("4B91BFF0-C808-4fb2-B509-FE81A96D77D7")]
    public interface ISIAPIOutputLegs : ISIAPIEnumerable
    {
        ISIAPIOutputLeg this[int orientation] { get; }
        /// <summary>
        /// Takes the same key as the indexer, so a caller can test an orientation before reading
        /// it.
        /// </summary>
        bool LegExists(int orientation);
    }
}

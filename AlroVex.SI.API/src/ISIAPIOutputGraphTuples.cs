/*
 * Declares an enumerable COM collection of graph points.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIOutputGraphTuples COM interface definition.
    /// </summary>
    [GuidAttribute("0030820D-906E-4cdd-8EDA-27AB2D078021")]
    public interface ISIAPIOutputGraphTuples : ISIAPIEnumerable
    {
        /// <summary>
        /// Lookup is by position only; there is no key or existence test, unlike the keyed output
        /// collections.
        /// </summary>
        ISIAPIOutputGraphTuple this[int index] { get; }
    }
}

/*
 * Declares an enumerable COM collection of phase results.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIOutputPhases COM interface definition.
    /// </summary>
    [GuidAttribute("BB894A64-5337-4352-8EE8-FDDAE9038DC1")]
    public interface ISIAPIOutputPhases : ISIAPIEnumerable
    {
        /// <summary>
        /// Lookup is by position only, with no key or existence test.
        /// </summary>
        ISIAPIOutputPhase this[int index] { get; }
    }
}

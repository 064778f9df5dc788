/*
 * Declares the read-only result of a design-life analysis: a selected future year and an int
 * status.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIOutputAnalysis_DesignLife COM interface definition.
    /// </summary>
    [GuidAttribute("D43B152C-EBAC-41f3-9799-0BA1EFBC8E76")]
    public interface ISIAPIOutputAnalysis_DesignLife
    {
        int Selected_future_year { get; }
        /// <summary>
        /// This is an int, and the interface gives no named values for it.
        /// </summary>
        int Analysis_status { get; }
    }
}

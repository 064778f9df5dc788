/*
 * Declares the read-only signal sequence results: cycle times, lost time and ratio totals, and the
 * phases.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIOutputSequence COM interface definition.
    /// </summary>
    [GuidAttribute("BA972B64-734C-4527-9AF6-E29AB8681DB1")]
    public interface ISIAPIOutputSequence
    {
        /// <summary>
        /// The three cycle times are ints.
        /// </summary>
        int Cycle_time { get; }
        int Cycle_time_minimum { get; }
        int Cycle_time_practical { get; }
        int Adjusted_lost_time_total { get; }
        float Adjusted_flow_ratio_total { get; }
        float Reqd_green_time_ratio_total { get; }
        float Reqd_movement_time_total { get; }
        /// <summary>
        /// The phase collection is reached only through this sequence result.
        /// </summary>
        ISIAPIOutputPhases Phases { get; }
    }
}

/*
 * Declares the read-only result of a flow-scale analysis: the largest movement flow scale and an
 * int status.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIOutputAnalysis_FlowScale COM interface definition.
    /// </summary>
    [GuidAttribute("017B19FA-CE22-4ebd-A3F5-A8E79910681C")]
    public interface ISIAPIOutputAnalysis_FlowScale
    {
        float Largest_movement_flow_scale { get; }
        /// <summary>
        /// Same int status member as the design-life and sensitivity results.
        /// </summary>
        int Analysis_status { get; }
    }
}

/*
 * Declares the read-only result of a sensitivity analysis: the selected parameter scale and an int
 * status.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIOutputAnalysis_Sensitivity COM interface definition.
    /// </summary>
    [GuidAttribute("83A33814-8981-4634-B9A8-1C3C17567431")]
    public interface ISIAPIOutputAnalysis_Sensitivity
    {
        float Selected_parameter_scale { get; }
        /// <summary>
        /// Same int status member as the design-life and flow-scale results.
        /// </summary>
        int Analysis_status { get; }
    }
}

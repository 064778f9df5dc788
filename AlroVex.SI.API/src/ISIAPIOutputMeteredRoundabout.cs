/*
 * Declares read-only metered roundabout results. Four ints cross displayed and effective with red
 * and blank, and two floats follow.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIOutputMeteredRoundabout COM interface definition.
    /// </summary>
    [GuidAttribute("B47F9C1F-DC52-47e6-ABEA-67D0FC6FD172")]
    public interface ISIAPIOutputMeteredRoundabout
    {
        int Metered_displayed_red { get; }
        int Metered_displayed_blank { get; }
        int Metered_effective_red { get; }
        int Metered_effective_blank { get; }
        /// <summary>
        /// The two floats are a blank-time ratio and a controlling queue detection probability.
        /// </summary>
        float Blank_time_ratio { get; }
        float Controlling_queue_detection_probability { get; }
    }
}

/*
 * Declares the read-only results for one green period of a lane: capacity, start and end times as
 * ints, full and reduced saturation flow, and a short-lane flag.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIOutputLaneGreenPeriod COM interface definition.
    /// </summary>
    [GuidAttribute("FE5229BE-CF5A-41d9-9082-9F84ECA40FF4")]
    public interface ISIAPIOutputLaneGreenPeriod
    {
        float Capacity { get; }
        int Green_start_time { get; }
        int Green_end_time { get; }
        float Satflow_full { get; }
        float Satflow_reduced { get; }
        bool Shortlane_effect { get; }

        /// <summary>
        /// Shares its name with the greenperiod argument of
        /// ISIAPIOutputLaneGreenPeriods.GetGreenPeriod and GreenPeriodExists, which look periods up
        /// by number rather than by position.
        /// </summary>
        int GreenPeriod { get; }
    }
}

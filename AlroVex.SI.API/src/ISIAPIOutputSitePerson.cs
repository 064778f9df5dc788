/*
 * Declares the read-only site-wide person results: demand, delay, stops, travel measures and
 * operating cost.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIOutputSitePerson COM interface definition.
    /// </summary>
    [GuidAttribute("5100DA25-41C2-4773-8DC1-D875CF6B6B68")]
    public interface ISIAPIOutputSitePerson
    {
        float Demand_flow_total { get; }
        float Delay_control_average { get; }
        /// <summary>
        /// This is a worst-movement average delay, as also found on the site vehicle and pedestrian
        /// results.
        /// </summary>
        float Delay_control_average_worstmov { get; }
        float Delay_control_total { get; }
        float Stop_rate { get; }
        float Stops_total { get; }
        float Proportion_queued { get; }
        float Performance_index { get; }
        float Travel_distance_total { get; }
        float Travel_distance_average { get; }
        float Travel_time_total { get; }
        float Travel_time_average { get; }
        float Travel_speed { get; }
        /// <summary>
        /// There is no level of service, queue, fuel or emission member on person results.
        /// </summary>
        float Operating_cost_total { get; }
    }
}

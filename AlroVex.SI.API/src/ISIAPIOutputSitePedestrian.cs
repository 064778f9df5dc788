/*
 * Declares the read-only site-wide pedestrian results, including worst-movement delay and level of
 * service alongside the averages and totals.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIOutputSitePedestrian COM interface definition
    /// </summary>
    [GuidAttribute("C4311D2D-0CDB-4d15-A7EF-895DDCF2B726")]
    public interface ISIAPIOutputSitePedestrian
    {
        float Demand_flow_total { get; }
        float Delay_control_average { get; }
        float Delay_control_average_worstmov { get; }
        float Delay_control_total { get; }
        string Level_of_service { get; }
        /// <summary>
        /// The worst-movement level of service is a string, like the overall value above it.
        /// </summary>
        string Level_of_service_worstmov { get; }
        float Queue_maxback_mean { get; }
        /// <summary>
        /// Queue figures are limited to max-back means, as on the per-movement pedestrian results.
        /// </summary>
        float Queue_dist_maxback_mean { get; }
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
        /// Degree of saturation comes after the travel measures here, not next to demand as on the
        /// vehicle results.
        /// </summary>
        float Deg_satn { get; }
        float Operating_cost_total { get; }
    }
}

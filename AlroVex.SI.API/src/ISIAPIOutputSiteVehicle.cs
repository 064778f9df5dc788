/*
 * Declares the read-only site-wide vehicle results. It covers the same groups as leg results, adds
 * worst-movement and worst-lane delay, and has four level-of-service strings.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIOutputSiteVehicle COM interface definition.
    /// </summary>
    [GuidAttribute("4F3C193F-631A-414a-BD15-8351CBBFC1BF")]
    public interface ISIAPIOutputSiteVehicle
    {
        float Demand_flow_total { get; }
        float Demand_flow_LV { get; }
        float Demand_flow_HV { get; }
        float Demand_flow_HV_pct { get; }
        float Capacity_effective { get; }
        float Capacity_lane_total { get; }
        float Capacity_mov_total { get; }
        /// <summary>
        /// Degree of saturation and practical spare capacity sit between the capacity and delay
        /// members.
        /// </summary>
        float Deg_satn { get; }
        float Practical_spare_capacity { get; }
        float Delay_control_average { get; }
        float Delay_control_average_worstmov { get; }
        float Delay_control_total { get; }
        /// <summary>
        /// Worst-lane delay is given here; worst-movement delay sits two lines above.
        /// </summary>
        float Delay_control_average_worstlane { get; }
        string Level_of_service { get; }
        string Level_of_service_worstmov { get; }
        string Level_of_service_worstlane { get; }
        /// <summary>
        /// A fourth level-of-service string, based on average intersection delay, joins the
        /// overall, worst-movement and worst-lane strings.
        /// </summary>
        string Level_of_service_av_int_delay { get; }
        float Queue_cycav_mean { get; }
        float Queue_cycav_percentile { get; }
        float Queue_maxback_mean { get; }
        float Queue_maxback_percentile { get; }
        float Queue_dist_cycav_mean { get; }
        float Queue_dist_cycav_percentile { get; }
        float Queue_dist_maxback_mean { get; }
        float Queue_dist_maxback_percentile { get; }
        float Stop_rate { get; }
        float Stops_total { get; }
        float Proportion_queued { get; }
        float Performance_index { get; }
        float Travel_distance_total { get; }
        float Travel_distance_average { get; }
        float Travel_time_total { get; }
        float Travel_time_average { get; }
        float Travel_speed { get; }
        float Operating_cost_total { get; }
        float Fuel_consumption_total { get; }
        float Carbon_dioxide_total { get; }
        float Hydrocarbons_total { get; }
        float Carbon_monoxide_total { get; }
        float Nox_total { get; }
        /// <summary>
        /// The _rate members match the cost, fuel and emission _total members one-to-one.
        /// </summary>
        float Operating_cost_rate { get; }
        float Fuel_consumption_rate { get; }
        float Carbon_dioxide_rate { get; }
        float Hydrocarbons_rate { get; }
        float Carbon_monoxide_rate { get; }
        float Nox_rate { get; }
    }
}

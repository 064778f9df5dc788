/*
 * Declares the read-only results for one leg, keyed by Orientation as in ISIAPIOutputLegs. The
 * members fall into groups: demand flow split into LV and HV, capacity, degree of saturation,
 * control delay, three level-of-service strings, queues in vehicles and as distance, stops, travel
 * distance, time and speed, and cost, fuel and emission totals. Each of the cost, fuel and
 * emission totals is paired with a _rate member.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIOutputLeg COM interface definition.
    /// </summary>
    [GuidAttribute("61D022DD-2BBE-4a0a-B873-6031310C7F23")]
    public interface ISIAPIOutputLeg
    {
        int Orientation { get; }
        float Demand_flow_total { get; }
        float Demand_flow_LV { get; }
        float Demand_flow_HV { get; }
        float Demand_flow_HV_pct { get; }
        float Capacity_effective { get; }
        /// <summary>
        /// Capacity appears three ways: effective, the lane total and the movement total.
        /// </summary>
        float Capacity_lane_total { get; }
        float Capacity_mov_total { get; }
        float Deg_satn { get; }
        float Delay_control_average { get; }
        float Delay_control_total { get; }
        string Level_of_service { get; }
        /// <summary>
        /// Besides the leg's own level of service, there are strings for its worst movement and its
        /// worst lane.
        /// </summary>
        string Level_of_service_worstmov { get; }
        string Level_of_service_worstlane { get; }
        float Queue_cycav_mean { get; }
        float Queue_cycav_percentile { get; }
        float Queue_maxback_mean { get; }
        float Queue_maxback_percentile { get; }
        /// <summary>
        /// These Queue_dist members mirror the vehicle-count queue members above, with the same
        /// cycle-average, max-back, mean and percentile breakdown.
        /// </summary>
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
        /// The _rate members match the _total members above one-to-one.
        /// </summary>
        float Operating_cost_rate { get; }
        float Fuel_consumption_rate { get; }
        float Carbon_dioxide_rate { get; }
        float Hydrocarbons_rate { get; }
        float Carbon_monoxide_rate { get; }
        float Nox_rate { get; }
        /// <summary>
        /// Exiting and circulating flow appear on leg results but not on the lane or site results.
        /// </summary>
        float Exiting_flow { get; }
        float Circulating_flow { get; }
        int X1_flag { get; }
    }
}

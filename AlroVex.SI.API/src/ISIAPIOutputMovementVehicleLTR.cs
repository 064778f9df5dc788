/*
 * Declares the read-only results for one vehicle movement, identified by Origin and
 * Turndesignation, the pair ISIAPIOutputMovementVehicleLTRs indexes by. Alongside measures shared
 * with leg and site results, it adds per-person total delay, stop-line and geometric delay, queue
 * storage ratios, running and cruise speed, and a link to the movement's green periods.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIOutputMovementVehicleLTR COM interface definition.
    /// </summary>
    [GuidAttribute("83E4E5F1-578A-410b-8CC1-BFFAE5565DC4")]
    public interface ISIAPIOutputMovementVehicleLTR
    {
        float Demand_flow_total { get; }
        float Demand_flow_LV { get; }
        float Demand_flow_HV { get; }
        float Demand_flow_HV_pct { get; }
        /// <summary>
        /// The movement exposes a single Capacity_mov, where leg and site results split capacity
        /// three ways.
        /// </summary>
        float Capacity_mov { get; }
        float Deg_satn { get; }
        float Practical_spare_capacity { get; }
        float Delay_control_average { get; }
        /// <summary>
        /// Total control delay is split into vehicle and person totals, where leg and site results
        /// have one Delay_control_total.
        /// </summary>
        float Delay_control_total_veh { get; }
        float Delay_control_total_persons { get; }
        float Delay_stopline_average { get; }
        float Delay_geometric { get; }
        string Level_of_service { get; }
        float Queue_cycav_mean { get; }
        float Queue_cycav_percentile { get; }
        float Queue_maxback_mean { get; }
        float Queue_maxback_percentile { get; }
        float Queue_dist_cycav_mean { get; }
        float Queue_dist_cycav_percentile { get; }
        float Queue_dist_maxback_mean { get; }
        float Queue_dist_maxback_percentile { get; }
        /// <summary>
        /// Storage ratios exist only for max-back queues, in mean and percentile forms.
        /// </summary>
        float Queue_storageratio_maxback_mean { get; }
        float Queue_storageratio_maxback_percentile { get; }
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
        /// Running and cruise speed are given here but not on leg or site results.
        /// </summary>
        float Running_speed { get; }
        float Cruise_speed { get; }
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

        /// <summary>
        /// Green_periods is a plain int, separate from the collection at the end of the interface.
        /// </summary>
        int Green_periods { get; }
        int Origin { get; }
        /// <summary>
        /// Holds the value the parent collection takes as its turn key.
        /// </summary>
        int Turndesignation { get; }
        /// <summary>
        /// X1_flag is an int here, as on lane and leg results.
        /// </summary>
        int X1_flag { get; }
        ISIAPIOutputMovementVehicleLTR_GreenPeriods OutputMovementVehicleLTR_GreenPeriods { get; }
    }
}

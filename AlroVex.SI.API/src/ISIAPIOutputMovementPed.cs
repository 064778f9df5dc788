/*
 * Declares the read-only results for one pedestrian movement, keyed by Origin and Stage as in
 * ISIAPIOutputMovementPeds. It has no LV/HV split or emission totals, unlike vehicle movements,
 * and it links to its own green-period collection.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIOutputMovementPed COM interface definition.
    /// </summary>
    [GuidAttribute("3EEA7302-0524-4ce9-9272-735791A0F6FB")]
    public interface ISIAPIOutputMovementPed
    {
        int Origin { get; }
        /// <summary>
        /// Stage takes the place that turn holds in the vehicle movement keys.
        /// </summary>
        int Stage { get; }

        float Demand_flow_total { get; }
        float Capacity_mov { get; }
        float Deg_satn { get; }
        float Delay_control_average { get; }
        float Delay_control_total { get; }
        string Level_of_service { get; }
        float Queue_maxback_mean { get; }
        /// <summary>
        /// Queue distance is given only as a max-back mean, with no cycle-average or percentile
        /// forms.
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
        float Operating_cost_total { get; }

        /// <summary>
        /// Green_periods is an int declared beside the collection on the next line.
        /// </summary>
        int Green_periods { get; }
        ISIAPIOutputMovementPed_GreenPeriods OutputMovementPed_GreenPeriods { get; }
    }
}

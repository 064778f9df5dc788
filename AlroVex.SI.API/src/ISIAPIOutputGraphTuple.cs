/*
 * Declares one point of the output graph: an X_value followed by get-only float measures.
 */
using System.Runtime.InteropServices;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIOutputGraphTuple COM interface definition.
    /// </summary>
    [GuidAttribute("BFA26308-E9ED-42d8-8694-1CA21810E891")]
    public interface ISIAPIOutputGraphTuple
    {
        /// <summary>
        /// X_value is the one member that is not a performance measure. Most of the others share
        /// names with ISIAPIOutputSiteVehicle members.
        /// </summary>
        float X_value { get; }
        float Demand_flow_total { get; }
        float Capacity_effective { get; }
        float Deg_satn { get; }
        float Practical_spare_capacity { get; }
        float Delay_control_average { get; }
        float Stop_rate { get; }
        float Queue_maxback_percentile { get; }
        float Performance_index { get; }
        float Travel_speed { get; }
        /// <summary>
        /// Cycle_time is a float here but an int on ISIAPIOutputSequence.
        /// </summary>
        float Cycle_time { get; }
        float Fuel_consumption_total { get; }
        float Hydrocarbons_total { get; }
        float Nox_total { get; }
        float Carbon_monoxide_total { get; }
        float Carbon_dioxide_total { get; }
        float Operating_cost_total { get; }
        /// <summary>
        /// This worst-movement delay also appears on the site vehicle and pedestrian results.
        /// </summary>
        float Delay_control_average_worstmov { get; }
    }
}

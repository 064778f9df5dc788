/*
 * Declares the read-write settings of a signalised vehicle movement for COM clients. Every member
 * is a get/set property except Movement_vehicle_ltr, which is get-only and returns the related
 * ISIAPIMovement_vehicle_ltr.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// The GUID is the fixed COM interface ID. Changing it, or reordering the members below, breaks
    /// COM clients built against the current layout.
    /// </summary>
    [GuidAttribute("C8E33F39-5A20-4e43-84E9-7A82945A85AB")]
    public interface ISIAPIMovement_vehicle_ltr_signalised
    {
        float Hv_equivalent { get; set; }
        /// <summary>
        /// This flag is declared beside the float of the same base name. The interface does not
        /// itself tie the two together.
        /// </summary>
        bool Practical_degree_of_saturation_user { get; set; }
        float Practical_degree_of_saturation { get; set; }
        Int32 Coordination_type { get; set; }
        Int32 Arrival_type { get; set; }
        float Arrival_percentage { get; set; }
        bool Non_actuated { get; set; }
        bool Turn_on_red { get; set; }
        Int32 Turn_type { get; set; }
        float Turn_radius { get; set; }
        Int32 Pedestrian_effects { get; set; }
        Int32 Pedestrian_effects_extra_start_loss { get; set; }
        float Critical_gap { get; set; }
        float Followup_headway { get; set; }
        float End_departures { get; set; }
        Int32 Exit_flow { get; set; }
        /// <summary>
        /// There is no setter, so callers cannot swap the related movement through this interface.
        /// </summary>
        ISIAPIMovement_vehicle_ltr Movement_vehicle_ltr { get; }
    }
}

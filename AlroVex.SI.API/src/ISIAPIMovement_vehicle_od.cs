/*
 * Declares one origin-destination vehicle movement for COM clients. Its identity (Origin,
 * Destination, Turndesignation), Exists flag and parent Site are read-only. Demand, speed and
 * distance inputs are read-write.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIMovement_vehicle_od COM interface definition.
    /// </summary>
    [GuidAttribute("E03F85E8-6424-4577-97FD-F142B1ED40DC")]
    public interface ISIAPIMovement_vehicle_od
    {
        //OD relationship
        int Origin { get; }
        int Destination { get; }
        /// <summary>
        /// Turndesignation is read-only, like the origin and destination it sits with.
        /// </summary>
        int Turndesignation { get; }

        //Exists flag
        bool Exists { get; }

        //Parent
        ISIAPISite Site { get; }

        //Properties:
        float Volume_light { get; set; }
        float Volume_heavy { get; set; }
        float Occupancy { get; set; }
        float Growth_rate { get; set; }
        float Flow_scale { get; set; }
        float Peak_flow_factor { get; set; }
        float Approach_distance { get; set; }
        float Approach_speed { get; set; }
        /// <summary>
        /// Exit distance, negotiation distance, radius and speed each pair a _user flag with the
        /// value of the same base name. The interface itself does not link the flag to the value.
        /// </summary>
        bool Exit_distance_user { get; set; }
        float Exit_distance { get; set; }
        float Exit_speed { get; set; }
        bool Negotiation_distance_user { get; set; }
        float Negotiation_distance { get; set; }
        bool Negotiation_radius_user { get; set; }
        /// <summary>
        /// Negotiation radius has three members: the flag, this int option and the float value.
        /// </summary>
        int Negotiation_radius_option { get; set; }
        float Negotiation_radius { get; set; }
        bool Negotiation_speed_user { get; set; }
        float Negotiation_speed { get; set; }
    }
}

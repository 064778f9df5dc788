/*
 * Declares the read-write settings of a sign-controlled vehicle movement for COM clients, with a
 * get-only link to the related ISIAPIMovement_vehicle_ltr.
 */
using System;
using System.Runtime.InteropServices;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [GuidAttribute("5CEB26F0-9595-4bb4-B0E2-CD53250C186C")]
    public interface ISIAPIMovement_vehicle_ltr_signcontrolled
    {
        float Hv_equivalent { get; set; }
        bool Practical_degree_of_saturation_user { get; set; }
        float Practical_degree_of_saturation { get; set; }
        float Critical_gap { get; set; }
        float Followup_headway { get; set; }
        float Minimum_departures { get; set; }
        Int32 Exit_flow { get; set; }
        /// <summary>
        /// Sign_control is get-only, unlike the settings above it, so it cannot be changed through
        /// this interface.
        /// </summary>
        Int32 Sign_control { get; }
        ISIAPIMovement_vehicle_ltr Movement_vehicle_ltr { get; }
    }
}

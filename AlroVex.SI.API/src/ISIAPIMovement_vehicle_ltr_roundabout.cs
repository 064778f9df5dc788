/*
 * The roundabout detail of one vehicle movement: the same HV equivalent and practical degree of
 * saturation pair as the awsc detail, plus gap-acceptance values, minimum departures and an exit
 * flow.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    // API interface

    [Guid("5CB4952A-1374-4edb-8549-82E7C4E9288F")]
    public interface ISIAPIMovement_vehicle_ltr_roundabout
    {
        float Hv_equivalent { get; set; }

        bool Practical_degree_of_saturation_user { get; set; }

        float Practical_degree_of_saturation { get; set; }

        /// <summary>
        /// Declared just before the Critical_gap and Followup_headway values that it sits beside.
        /// </summary>
        bool Gap_acceptance_usergiven { get; set; }

        float Critical_gap { get; set; }

        float Followup_headway { get; set; }

        float Minimum_departures { get; set; }

        int Exit_flow { get; set; }

 // collection owner

        ISIAPIMovement_vehicle_ltr Movement_vehicle_ltr { get; }
    }
}

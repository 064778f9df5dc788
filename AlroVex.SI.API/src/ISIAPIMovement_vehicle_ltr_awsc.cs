/*
 * The awsc detail of one vehicle movement: an HV equivalent, a practical degree of saturation with
 * its _user flag, and a link back to the movement.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    // API interface

    [Guid("A8AF536F-84EC-4d0f-93A3-3E0D88765B7B")]
    public interface ISIAPIMovement_vehicle_ltr_awsc
    {
        float Hv_equivalent { get; set; }

        bool Practical_degree_of_saturation_user { get; set; }

        float Practical_degree_of_saturation { get; set; }

 // collection owner

        ISIAPIMovement_vehicle_ltr Movement_vehicle_ltr { get; }
    }
}

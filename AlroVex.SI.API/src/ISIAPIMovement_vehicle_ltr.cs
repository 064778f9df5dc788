/*
 * One vehicle movement at a site, keyed by a read-only Origin and Turn_designation. It has
 * read-only Exists, Type and Signcontrol_slip values and a settable id, queue spaces and vehicle
 * lengths for LV and HV. It links to four control-specific detail objects and to its site.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    [Guid("2E0B8A0C-47EC-4da5-9749-BF9B4C64EF22")]
    public interface ISIAPIMovement_vehicle_ltr
    {
        int Origin { get; }

        int Turn_designation { get; }

        bool Exists { get; }

        int Type { get; }

        int Signcontrol_slip { get; }

        string Movement_id { get; set; }

        float Queue_space_lv { get; set; }

        float Queue_space_hv { get; set; }

        float Vehicle_length_lv { get; set; }

        float Vehicle_length_hv { get; set; }

 // collection owners

        ISIAPIMovement_vehicle_ltr_signalised 
                Movement_vehicle_ltr_signalised { get; }

        ISIAPIMovement_vehicle_ltr_roundabout 
                Movement_vehicle_ltr_roundabout { get; }

        ISIAPIMovement_vehicle_ltr_signcontrolled 
                Movement_vehicle_ltr_signcontrolled { get; }

        ISIAPIMovement_vehicle_ltr_awsc Movement_vehicle_ltr_awsc { get; }

        ISIAPISite Site { get; }
    }
}

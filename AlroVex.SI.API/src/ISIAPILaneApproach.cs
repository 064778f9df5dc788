/*
 * One approach lane of a leg, keyed by a read-only Laneno, with editable geometry, discipline,
 * saturation flow, utilisation and capacity values, and links back to its leg and to a
 * signalised-detail object.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    // API interface

    [Guid("8F6CF524-6D4D-4885-93ED-CE1DF433E751")]
    public interface ISIAPILaneApproach
    {
        int Laneno { get; }

        float Length { get; set; }

        float Width { get; set; }

        int Shortlane_type { get; set; }

        float Grade { get; set; }

        int Discipline { get; set; }

        /// <summary>
        /// Read-only, unlike Discipline just above it.
        /// </summary>
        int LaneMovType { get; }

        int Basic_saturation_flow { get; set; }

        /// <summary>
        /// Each flag ending in _user is declared just before the value with the same stem.
        /// </summary>
        bool Utilisation_user { get; set; }

        float Utilisation { get; set; }

        bool Saturation_speed_user { get; set; }

        float Saturation_speed { get; set; }

        float Capacity_adjustment { get; set; }

// collection owner

        ISIAPILeg Leg { get; }
        
// associated object

        ISIAPILaneApproachSignalised LaneApproachSignalised { get; }
    }
}

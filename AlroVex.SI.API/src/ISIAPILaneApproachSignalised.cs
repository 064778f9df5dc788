/*
 * Signalised-only settings of one approach lane: bus, parking and free-queue counts and a
 * short-lane green flag, with a link back to the lane approach.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    // API interface

    [Guid("69AEFC49-9D49-45c6-8D72-391E77018B8F")]
    public interface ISIAPILaneApproachSignalised
    {
        /// <summary>
        /// Each *_user flag is declared just before the count with the same stem.
        /// </summary>
        bool Buses_stopping_user { get; set; }

        int Buses_stopping { get; set; }


        bool Parking_manoeuvres_user { get; set; }

        int Parking_manoeuvres { get; set; }

        bool Shortlane_green_constraint { get; set; }

        int Free_queue_left { get; set; }

        int Free_queue_through { get; set; }

        int Free_queue_right { get; set; }

// associated object

        ISIAPILaneApproach LaneApproach { get; }
    }
}

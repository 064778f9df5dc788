/*
 * One pedestrian movement at a site, keyed by a read-only Origin and Stage, with an Exists flag, a
 * settable id, and float inputs for volume, distances, speed, flow scale and growth.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    // API interface

    [Guid("5445165A-1145-46b4-B553-3E6993155D93")]
    public interface ISIAPIMovement_ped
    {
        int Origin { get; }

        int Stage { get; }

        bool Exists { get; }

// collection owner

        ISIAPISite Site { get; }

        // setter/getter properties

        string Movement_id { get; set; }

        float Volume { get; set; }

        /// <summary>
        /// Three *_user flags each sit next to the value with the same stem: practical degree of
        /// saturation, exit distance and crossing distance.
        /// </summary>
        bool Practical_degree_of_saturation_user { get; set; }
        
        float Practical_degree_of_saturation { get; set; }
        
        float Approach_distance { get; set; }

        float Peak_flow_factor { get; set; }

        float Queue_space { get; set; }
        
        float Walking_speed { get; set; }
        
        float Flow_scale { get; set; }
        
        float Growth_rate { get; set; }

        float Exit_distance { get; set; }

        bool Exit_distance_user { get; set; }

        /// <summary>
        /// Saturation_flow is the only integer among the settable values.
        /// </summary>
        int Saturation_flow { get; set; }

        bool Crossing_distance_user { get; set; }

        float Crossing_distance { get; set; }
    }
}

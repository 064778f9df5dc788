/*
 * Metering settings for a site's roundabout: the metered leg and the controlling leg, each given
 * by orientation, with setback distances, start loss and end gain, cycle-time options, and timings
 * for a blank phase and a red phase.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    // API interface

    [Guid("4588288F-417F-4801-9764-DB762660B082")]
    public interface ISIAPIMeteredRoundabout
    {
        int Metered_leg_orientation { get; set; }

        float Stopline_setback_dist { get; set; }

        int Metered_start_loss { get; set; }

        int Metered_end_gain { get; set; }

        int Controlling_leg_orientation { get; set; }    

        float Controlling_detector_setback_dist { get; set; }

        int Cycle_time_optimisation { get; set; }

        int Cycle_time_maximum { get; set; }

        int Cycle_rounding { get; set; }

        /// <summary>
        /// Optimum_cycle_time_lower_user is declared ahead of the lower, upper and increment values
        /// for the optimum cycle time.
        /// </summary>
        bool Optimum_cycle_time_lower_user { get; set; }

        int Optimum_cycle_time_lower { get; set; }

        int Optimum_cycle_time_upper { get; set; }

        int Optimum_cycle_time_inc { get; set; }

        int Cycle_time_user { get; set; }

        /// <summary>
        /// The blank and red phases have the same four integers: phase time, yellow, all-red and
        /// minimum.
        /// </summary>
        int Blank_Phase_time { get; set; }

        int Blank_Phase_Yellow { get; set; }

        int Blank_Phase_AllRed { get; set; }

        int Blank_Phase_Minimum { get; set; }

        int Red_Phase_time { get; set; }

        int Red_Phase_Yellow { get; set; }

        int Red_Phase_AllRed { get; set; }

        int Red_Phase_Minimum { get; set; }

// collection owner

        ISIAPISite Site { get; }
    }
}

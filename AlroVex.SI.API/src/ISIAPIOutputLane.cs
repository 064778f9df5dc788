/*
 * Declares the read-only results for one lane, identified by Orientation and Laneno, the same pair
 * ISIAPIOutputLanes uses as its key. Besides scalar results, it links to three ISIAPIOutputLaneLTR
 * objects (left, through and right) and to the lane's own green-period collection.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIOutputLane COM interface definition.
    /// </summary>
    [GuidAttribute("1654BDFD-FEEC-43c1-901C-4F045AE57362")]
    public interface ISIAPIOutputLane
    {
        int Orientation { get; }
        int Laneno { get; }
        float Capacity { get; }
        /// <summary>
        /// Capacity has three forms on a lane: the base value, an end-departures value and a
        /// minimum.
        /// </summary>
        float Capacity_end_deps { get; }
        float Capacity_min { get; }
        float Delay_ctrl { get; }
        float Delay_geo { get; }
        float Delay_idle { get; }
        /// <summary>
        /// Delay, queue and stop-rate members come in numbered _1 and _2 variants, alongside
        /// combined or mean forms.
        /// </summary>
        float Delay_model_1 { get; }
        float Delay_model_2 { get; }
        float Delay_n { get; }
        float Delay_q { get; }
        float Flow_total { get; }
        float Prop_queued { get; }
        float Prob_blockage { get; }
        float Queue_space { get; }
        /// <summary>
        /// Queues are given both as cycle-average and as max-back figures, each with _1, _2, mean
        /// and percentile members.
        /// </summary>
        float Queue_cycav_1 { get; }
        float Queue_cycav_2 { get; }
        float Queue_cycav_mean { get; }
        float Queue_cycav_percentile { get; }
        float Queue_maxback_1 { get; }
        float Queue_maxback_2 { get; }
        float Queue_maxback_mean { get; }
        float Queue_maxback_percentile { get; }
        float Queue_overflow { get; }
        float Satflow_basic { get; }
        /// <summary>
        /// There are three saturation-flow figures: a basic one and two variants with the scats
        /// name.
        /// </summary>
        float Satflow_scats { get; }
        float Satflow_scats_mf { get; }
        /// <summary>
        /// Shortlane_flow_moved, T2_reduced and Capacity_shortlane_affected are bools.
        /// Underutil_flag and X1_flag are ints.
        /// </summary>
        bool Shortlane_flow_moved { get; }
        float Stoprate_1 { get; }
        float Stoprate_2 { get; }
        float Stoprate_geo { get; }
        float Stoprate_overall { get; }
        float Stoprate_qmovup { get; }
        bool T2_reduced { get; }
        int Underutil_flag { get; }
        float Util_factor { get; }
        float Flow_lv { get; }
        float Flow_hv { get; }
        float Flow_hvpct { get; }
        /// <summary>
        /// Level of service is a string, not a number.
        /// </summary>
        string Level_of_service { get; }
        bool Capacity_shortlane_affected { get; }
        int X1_flag { get; }
        /// <summary>
        /// The three LTR links share one type, so a caller chooses the movement by property rather
        /// than by key.
        /// </summary>
        ISIAPIOutputLaneLTR Movement_Left { get; }
        ISIAPIOutputLaneLTR Movement_Through { get; }
        ISIAPIOutputLaneLTR Movement_Right { get; }
        /// <summary>
        /// Holds this lane's green periods; ISIAPIOutputLaneGreenPeriods documents the two ways to
        /// look them up.
        /// </summary>
        ISIAPIOutputLaneGreenPeriods OutputLaneGreenPeriods { get; }
    }
}

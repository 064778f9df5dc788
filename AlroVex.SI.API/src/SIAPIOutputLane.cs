/*
 * Gives COM clients a read-only view of one lane's computed results. All setup happens when
 * InternalOutputLane is assigned. At that point the display lane number is derived, the left,
 * through and right movement results are wrapped where the lane has them, and a fresh green-period
 * collection is built. Every other measure is read from the internal output lane at call time, so
 * InternalOutputLane must be assigned before any getter is used. The level of service is the only
 * value that is converted, from an integer into an enumSILOS name.
 */
using System;
using System.Runtime.InteropServices;

using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("DB50EFE3-6E7D-4d4f-8FF8-B53386C03FA1")]
    public sealed class SIAPIOutputLane : ISIAPIOutputLane
    {
        private Output_lane _internalOutputLane;
        /// <summary>
        /// Each movement wrapper stays null when the internal lane has no result for that movement,
        /// and the matching Movement_ getter then returns null.
        /// </summary>
        private SIAPIOutputLaneLTR _apiLaneLeft;
        private SIAPIOutputLaneLTR _apiLaneThrough;
        private SIAPIOutputLaneLTR _apiLaneRight;
        /// <summary>
        /// Replaced with a new collection on every assignment of the internal lane.
        /// </summary>
        private SIAPIOutputLaneGreenPeriods _apiLaneGPs;
        /// <summary>
        /// Cached display number; it is not recomputed if the leg's exit-lane count changes later.
        /// </summary>
        private int _laneno;

        internal Output_lane InternalOutputLane
        {
            get
            {
                return _internalOutputLane;
            }
            set
            {
                // Get the internal lane
                _internalOutputLane = value;

                // Set up lane number for the Output GUI display for compatibility with earlier versions of the program, which counts the exit lanes separately.
                // If drive on left, the lane number is unchanged, otherwise subtract the number of exit lanes.
                if (_internalOutputLane.Outputset.Site.Driveonleft) {
                    _laneno = _internalOutputLane.Laneno;
                } else {
                    // Example: drive-on-right with 3 exit lanes on the leg, internal lane 5
                    // becomes display lane 2. The site comes from the output set, but the
                    // exit-lane count comes from the lane's leg.
                    _laneno = _internalOutputLane.Laneno - _internalOutputLane.Lane.Leg.NumExitLanes;}

                // Create the LTR
                if (_internalOutputLane.Left==null) {
                    // Setting null explicitly matters on reassignment: without it, a wrapper from
                    // the previous internal lane would survive.
                    _apiLaneLeft = null;
                } else {
                    _apiLaneLeft = new SIAPIOutputLaneLTR();
                    _apiLaneLeft.InternalOutputLaneLTR = _internalOutputLane.Left;
                }

                // Create the LTR
                if (_internalOutputLane.Through==null) {
                    _apiLaneThrough = null;
                } else {
                    _apiLaneThrough = new SIAPIOutputLaneLTR();
                    _apiLaneThrough.InternalOutputLaneLTR = _internalOutputLane.Through;
                }

                // Create the LTR
                if (_internalOutputLane.Right==null) {
                    _apiLaneRight = null;
                } else {
                    _apiLaneRight = new SIAPIOutputLaneLTR();
                    _apiLaneRight.InternalOutputLaneLTR = _internalOutputLane.Right;
                }

                // Initialise the lane GP API object
                if (_apiLaneGPs != null)
                    _apiLaneGPs.InternalOutputLane = null;

                // Create the lane GP API object
                _apiLaneGPs = new SIAPIOutputLaneGreenPeriods();

                // Set the pointer to the lane GP API object
                _apiLaneGPs.InternalOutputLane = _internalOutputLane;
            }
        }

        public int Orientation
        {
            get { return _internalOutputLane.Orientation; }
        }
        public int Laneno
        {
            get { return _laneno; }
        }
        public Single Capacity
        {
            get { return _internalOutputLane.Capacity; }
        }
        public Single Capacity_end_deps
        {
            get { return _internalOutputLane.Capacity_end_deps; }
        }
        public Single Capacity_min
        {
            get { return _internalOutputLane.Capacity_min; }
        }
        public Single Delay_ctrl
        {
            get { return _internalOutputLane.Delay_ctrl; }
        }
        public Single Delay_geo
        {
            get { return _internalOutputLane.Delay_geo; }
        }
        public Single Delay_idle
        {
            get { return _internalOutputLane.Delay_idle; }
        }
        public Single Delay_model_1
        {
            get { return _internalOutputLane.Delay_model_1; }
        }
        public Single Delay_model_2
        {
            get { return _internalOutputLane.Delay_model_2; }
        }
        public Single Delay_n
        {
            get { return _internalOutputLane.Delay_n; }
        }
        public Single Delay_q
        {
            get { return _internalOutputLane.Delay_q; }
        }
        public Single Flow_total
        {
            get { return _internalOutputLane.Flow_total; }
        }
        public Single Prop_queued
        {
            get { return _internalOutputLane.Prop_queued; }
        }
        public Single Prob_blockage
        {
            get { return _internalOutputLane.Prob_blockage; }
        }
        public Single Queue_space
        {
            get { return _internalOutputLane.Queue_space; }
        }
        public Single Queue_cycav_1
        {
            get { return _internalOutputLane.Queue_cycav_1; }
        }
        public Single Queue_cycav_2
        {
            get { return _internalOutputLane.Queue_cycav_2; }
        }
        public Single Queue_cycav_mean
        {
            get { return _internalOutputLane.Queue_cycav_mean; }
        }
        public Single Queue_cycav_percentile
        {
            get { return _internalOutputLane.Queue_cycav_percentile; }
        }
        public Single Queue_maxback_1
        {
            get { return _internalOutputLane.Queue_maxback_1; }
        }
        public Single Queue_maxback_2
        {
            get { return _internalOutputLane.Queue_maxback_2; }
        }
        public Single Queue_maxback_mean
        {
            get { return _internalOutputLane.Queue_maxback_mean; }
        }
        public Single Queue_maxback_percentile
        {
            get { return _internalOutputLane.Queue_maxback_percentile; }
        }
        public Single Queue_overflow
        {
            get { return _internalOutputLane.Queue_overflow; }
        }
        public Single Satflow_basic
        {
            get { return _internalOutputLane.Satflow_basic; }
        }
        public Single Satflow_scats
        {
            get { return _internalOutputLane.Satflow_scats; }
        }
        public Single Satflow_scats_mf
        {
            get { return _internalOutputLane.Satflow_scats_mf; }
        }
        public bool Shortlane_flow_moved
        {
            get { return _internalOutputLane.Shortlane_flow_moved; }
        }
        public Single Stoprate_1
        {
            get { return _internalOutputLane.Stoprate_1; }
        }
        public Single Stoprate_2
        {
            get { return _internalOutputLane.Stoprate_2; }
        }
        public Single Stoprate_geo
        {
            get { return _internalOutputLane.Stoprate_geo; }
        }
        public Single Stoprate_overall
        {
            get { return _internalOutputLane.Stoprate_overall; }
        }
        public Single Stoprate_qmovup
        {
            get { return _internalOutputLane.Stoprate_qmovup; }
        }
        public bool T2_reduced
        {
            get { return _internalOutputLane.T2_reduced; }
        }
        public int Underutil_flag
        {
            get { return _internalOutputLane.Underutil_flag; }
        }
        public Single Util_factor
        {
            get { return _internalOutputLane.Util_factor; }
        }
        public Single Flow_lv
        {
            get { return _internalOutputLane.Flow_lv; }
        }
        public Single Flow_hv
        {
            get { return _internalOutputLane.Flow_hv; }
        }
        public Single Flow_hvpct
        {
            get { return _internalOutputLane.Flow_hvpct; }
        }
        public string Level_of_service
        {
            // Casts the stored integer to enumSILOS and returns the member's name; a value with no
            // named member comes back as its digits.
            get { return ((enumSILOS)_internalOutputLane.Level_of_service).ToString(); }
        }
        public bool Capacity_shortlane_affected
        {
            get { return _internalOutputLane.Capacity_shortlane_affected; }
        }
		public int X1_flag
		{
			get { return _internalOutputLane.X1_flag; }
		}
        /// <summary>
        /// Null when the lane has no left-movement result; the same holds for the through and right
        /// properties below.
        /// </summary>
        public ISIAPIOutputLaneLTR Movement_Left
        {
            get { return _apiLaneLeft; }
        }
        public ISIAPIOutputLaneLTR Movement_Through
        {
            get { return _apiLaneThrough; }
        }
        public ISIAPIOutputLaneLTR Movement_Right
        {
            get { return _apiLaneRight; }
        }
        /// <summary>
        /// Not null once InternalOutputLane has been assigned, because the setter always creates
        /// the collection.
        /// </summary>
        public ISIAPIOutputLaneGreenPeriods OutputLaneGreenPeriods
        {
            get { return _apiLaneGPs; }
        }
    }
}

/*
 * Wraps a metered roundabout for COM clients and routes each property to one of four internal
 * objects. These are the roundabout itself, its metered sequence, its blank phase and its red
 * phase. Assigning InternalMeteredRou caches the sequence and both phases. For that reason it must
 * come before any property access; otherwise the cached fields are null and the accessors throw
 * NullReferenceException. SetSite only records the owning API site, which the Site property hands
 * back.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// Provides an API to internal Data.Site_meteredroundabout objects.
    /// </summary>
    [Guid("B8D413C5-3D42-45c7-BB9A-F0FDAAB14B31")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public sealed class SIAPIMeteredRoundabout : ISIAPIMeteredRoundabout
    {


        // ########################################################################################################
        // Internal fields

        // Metered Roundabout, Sequence and Phase objects (private)
        private Data.Site_meteredroundabout _internalMeteredRou;
        /// <summary>
        /// Sequence holding the cycle-time settings; taken from the roundabout's MeteredSequence
        /// when InternalMeteredRou is set.
        /// </summary>
        private Data.Sequence _internalSequence;
        /// <summary>
        /// Phases whose timing values are exposed through the Blank_Phase_ and Red_Phase_
        /// properties.
        /// </summary>
        private Data.Phase _internalBlankPhase;
        private Data.Phase _internalRedPhase;
        private SIAPISite _apiSite;



        // ########################################################################################################
        // Internal properties

        // Internal source of the metered roundabout, its Sequence and Phases
        internal Data.Site_meteredroundabout InternalMeteredRou
        {
            get { return _internalMeteredRou; }
            set
            {
                _internalMeteredRou = value;
                // These three are copied once, at assignment. If the roundabout later points at a
                // different sequence or phase object, this wrapper keeps using the old ones until
                // InternalMeteredRou is assigned again.
                _internalSequence = _internalMeteredRou.MeteredSequence;
                _internalBlankPhase = _internalMeteredRou.BlankPhase;
                _internalRedPhase = _internalMeteredRou.RedPhase;
            }
        }

        // API Site containing the Sequence and static descriptors for retrieving base values
        internal void SetSite(SIAPISite site)
        {
            // Only stored, for the Site property; the timing properties do not use it.
            _apiSite = site;
        }


        // ########################################################################################################
        // API properties
        //           ReadOnly
        //           ReadWrite

        public int Metered_leg_orientation
        {
            // The leg, setback and start/end values are read from and written straight to the
            // roundabout object, with no checks made here.
            get { return _internalMeteredRou.Metered_leg_orientation; }
            set { _internalMeteredRou.Metered_leg_orientation = value; }
        }

        public float Stopline_setback_dist
        {
            get { return _internalMeteredRou.Stopline_setback_dist; }
            set { _internalMeteredRou.Stopline_setback_dist = value; }
        }

        public int Metered_start_loss
        {
            get { return _internalMeteredRou.Metered_start_loss; }
            set { _internalMeteredRou.Metered_start_loss = value; }
        }

        public int Metered_end_gain
        {
            get { return _internalMeteredRou.Metered_end_gain; }
            set { _internalMeteredRou.Metered_end_gain = value; }
        }

        public int Controlling_leg_orientation
        {
            get { return _internalMeteredRou.Controlling_leg_orientation; }
            set { _internalMeteredRou.Controlling_leg_orientation = value; }
        }

        public float Controlling_detector_setback_dist
        {
            get { return _internalMeteredRou.Controlling_detector_setback_dist; }
            set { _internalMeteredRou.Controlling_detector_setback_dist = value; }
        }

        /// <summary>
        /// From here on, the cycle-time properties read and write the cached sequence, not the
        /// roundabout object.
        /// </summary>
        public int Cycle_time_optimisation
        {
            get { return _internalSequence.Cycle_time_optimisation; }
            set { _internalSequence.Cycle_time_optimisation = value; }
        }

        public int Cycle_time_maximum
        {
            get { return _internalSequence.Cycle_time_maximum; }
            set { _internalSequence.Cycle_time_maximum = value; }
        }

        public int Cycle_rounding
        {
            get { return _internalSequence.Cycle_rounding; }
            set { _internalSequence.Cycle_rounding = value; }
        }

        /// <summary>
        /// The flag and the lower, upper and increment values are separate fields of the sequence;
        /// setting one here does not change the others.
        /// </summary>
        public Boolean Optimum_cycle_time_lower_user
        {
            get { return _internalSequence.Optimum_cycle_time_lower_user; }
            set { _internalSequence.Optimum_cycle_time_lower_user = value; }
        }

        public int Optimum_cycle_time_lower
        {
            get { return _internalSequence.Optimum_cycle_time_lower; }
            set { _internalSequence.Optimum_cycle_time_lower = value; }
        }

        public int Optimum_cycle_time_upper
        {
            get { return _internalSequence.Optimum_cycle_time_upper; }
            set { _internalSequence.Optimum_cycle_time_upper = value; }
        }

        public int Optimum_cycle_time_inc
        {
            get { return _internalSequence.Optimum_cycle_time_inc; }
            set { _internalSequence.Optimum_cycle_time_inc = value; }
        }

        public int Cycle_time_user
        {
            get { return _internalSequence.Cycle_time_user; }
            set { _internalSequence.Cycle_time_user = value; }
        }

        /// <summary>
        /// The four Blank_Phase_ properties map in turn to the blank phase's Phase_time,
        /// Yellow_time, All_red_time and Minimum_time.
        /// </summary>
        public int Blank_Phase_time
        {
            get { return _internalBlankPhase.Phase_time; }
            set { _internalBlankPhase.Phase_time = value; }
        }

        public int Blank_Phase_Yellow
        {
            get { return _internalBlankPhase.Yellow_time; }
            set { _internalBlankPhase.Yellow_time = value; }
        }

        public int Blank_Phase_AllRed
        {
            get { return _internalBlankPhase.All_red_time; }
            set { _internalBlankPhase.All_red_time = value; }
        }

        public int Blank_Phase_Minimum
        {
            get { return _internalBlankPhase.Minimum_time; }
            set { _internalBlankPhase.Minimum_time = value; }
        }

        /// <summary>
        /// Mirrors the blank-phase group, but reads and writes the red phase instead.
        /// </summary>
        public int Red_Phase_time
        {
            get { return _internalRedPhase.Phase_time; }
            set { _internalRedPhase.Phase_time = value; }
        }

        public int Red_Phase_Yellow
        {
            get { return _internalRedPhase.Yellow_time; }
            set { _internalRedPhase.Yellow_time = value; }
        }

        public int Red_Phase_AllRed
        {
            get { return _internalRedPhase.All_red_time; }
            set { _internalRedPhase.All_red_time = value; }
        }

        public int Red_Phase_Minimum
        {
            get { return _internalRedPhase.Minimum_time; }
            set { _internalRedPhase.Minimum_time = value; }
        }

        public ISIAPISite Site
        {
            // Null until SetSite has been called.
            get { return _apiSite; }
        }

    }
}

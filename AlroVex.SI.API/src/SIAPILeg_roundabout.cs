/*
 * Exposes one roundabout leg's geometry and capacity-model parameters to COM clients. Setting
 * InternalLegRoundabout also caches its LegNCHRP572 sub-record. Geometry properties pass straight
 * through to the leg record, while the six Param_ properties go through the cached sub-record.
 * When that sub-record is null, those parameters read as 0 and writes are silently dropped, so a
 * client cannot tell a missing parameter from a real zero. The parent leg wrapper is attached
 * separately via SetLeg and is only returned.
 */
using System.Runtime.InteropServices;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("944D193B-7106-4d80-B737-4C22D83EE189")]
    public sealed class SIAPILeg_roundabout : ISIAPILeg_roundabout
    {
        private Leg_roundabout _internalLegRoundabout;
        /// <summary>
        /// Snapshot of the leg's sub-record, taken when InternalLegRoundabout is set and not
        /// re-read later. A sub-record that is replaced or added on the leg afterwards is not seen
        /// here.
        /// </summary>
        private Leg_roundabout_nchrp572 _internalLegNCHRP572;
        private SIAPILeg _apiLeg;

        internal Leg_roundabout InternalLegRoundabout
        {
            get { return _internalLegRoundabout; }
            // LegNCHRP572 is read from the new value, so assigning null throws.
            set
            {
                _internalLegRoundabout = value;
                _internalLegNCHRP572 = _internalLegRoundabout.LegNCHRP572;
            }
        }

        internal void SetLeg(SIAPILeg leg) { _apiLeg = leg; }

        /// <summary>
        /// The geometry properties have no null guard and throw until InternalLegRoundabout is set.
        /// </summary>
        public float Island_diameter
        {
            get { return _internalLegRoundabout.Island_diameter; }
            set { _internalLegRoundabout.Island_diameter = value; }
        }
        public float Circulating_width
        {
            get { return _internalLegRoundabout.Circulating_width; }
            set { _internalLegRoundabout.Circulating_width = value; }
        }
        public int Num_circulating_lanes
        {
            get { return _internalLegRoundabout.Num_circulating_lanes; }
            set { _internalLegRoundabout.Num_circulating_lanes = value; }
        }
        public int Entry_circ_adj
        {
            get { return _internalLegRoundabout.Entry_circ_adj; }
            set { _internalLegRoundabout.Entry_circ_adj = value; }
        }
        public float Environment_factor
        {
            get { return _internalLegRoundabout.Environment_factor; }
            set { _internalLegRoundabout.Environment_factor = value; }
        }
        public float Param_a_singlelane
        {
            // The null-conditional access with ?? gives 0f when the sub-record is missing. The
            // other five parameters follow the same pattern.
            get { return _internalLegNCHRP572?.Param_a_singlelane ?? 0f; }
            set
            {
                // When there is no sub-record, the write is discarded rather than creating one.
                if (_internalLegNCHRP572 != null)
                {
                    _internalLegNCHRP572.Param_a_singlelane = value;
                }
            }
        }
        public float Param_b_singlelane
        {
            get { return _internalLegNCHRP572?.Param_b_singlelane ?? 0f; }
            set
            {
                if (_internalLegNCHRP572 != null)
                {
                    _internalLegNCHRP572.Param_b_singlelane = value;
                }
            }
        }
        public float Param_a_multilane_dominant
        {
            get { return _internalLegNCHRP572?.Param_a_multilane_dominant ?? 0f; }
            set
            {
                if (_internalLegNCHRP572 != null)
                {
                    _internalLegNCHRP572.Param_a_multilane_dominant = value;
                }
            }
        }
        public float Param_b_multilane_dominant
        {
            get { return _internalLegNCHRP572?.Param_b_multilane_dominant ?? 0f; }
            set
            {
                if (_internalLegNCHRP572 != null)
                {
                    _internalLegNCHRP572.Param_b_multilane_dominant = value;
                }
            }
        }
        public float Param_a_multilane_subdominant
        {
            get { return _internalLegNCHRP572?.Param_a_multilane_subdominant ?? 0f; }
            set
            {
                if (_internalLegNCHRP572 != null)
                {
                    _internalLegNCHRP572.Param_a_multilane_subdominant = value;
                }
            }
        }
        public float Param_b_multilane_subdominant
        {
            get { return _internalLegNCHRP572?.Param_b_multilane_subdominant ?? 0f; }
            set
            {
                if (_internalLegNCHRP572 != null)
                {
                    _internalLegNCHRP572.Param_b_multilane_subdominant = value;
                }
            }
        }

        /// <summary>
        /// Null until SetLeg has been called.
        /// </summary>
        public ISIAPILeg Leg { get { return _apiLeg; } }
    }
}

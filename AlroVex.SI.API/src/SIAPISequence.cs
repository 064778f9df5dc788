/*
 * Wraps one signal sequence for COM. Sequence and cycle-time settings pass straight through to the
 * Sequence record, and the actuated-signal settings pass through to the Sequence_actuatedsignal
 * that the record carries. Assigning InternalSequence captures that actuated part once, and the
 * Actuated_ properties then read and write it. When there is no actuated part, reading any
 * Actuated_ property gives 0 and writing one does nothing, so a caller cannot tell an absent
 * actuated part from a stored 0. Site returns the SIAPISite given to SetSite.
 */
using System;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("F6FAD9B1-BFA8-4080-82C7-4D14A2C4C80A")]
    public sealed class SIAPISequence : ISIAPISequence
    {
        /// <summary>
        /// Null until InternalSequence is assigned; the non-actuated members all read it and throw
        /// NullReferenceException before then.
        /// </summary>
        private Sequence _internalSequence = null;
        /// <summary>
        /// Taken from the sequence when InternalSequence is set; null when the sequence has no
        /// actuated part.
        /// </summary>
        private Sequence_actuatedsignal _internalSeqActuated = null;
        private SIAPISite _apiSite;

        #region internal properties

        internal Sequence InternalSequence
        {
            get { return _internalSequence; }
            set 
            { 
                _internalSequence = value;
                // The actuated part is read only here. If the sequence later gets a different
                // SequenceActuatedSignal, this wrapper keeps the old one until InternalSequence is
                // assigned again. A null sequence clears both fields together.
                _internalSeqActuated = _internalSequence == null ? null : _internalSequence.SequenceActuatedSignal;
            }
        }

        internal void SetSite(SIAPISite site)
        {
            _apiSite = site;
        }

        #endregion

        #region ISIAPISequence Members

        /// <summary>
        /// Sequence_id, Analyse and Name are read-only through this wrapper.
        /// </summary>
        public int Sequence_id { get { return _internalSequence.Sequence_id; } }

        public bool Analyse { get { return _internalSequence.Analyse; } }

        public string Name { get { return _internalSequence.Name; } }

        /// <summary>
        /// Returns null until SetSite is called.
        /// </summary>
        public ISIAPISite Site
        {
            get
            {
                return _apiSite;
            }
        }

        public int Cycle_time_optimisation
        {
            get
            {
                return _internalSequence.Cycle_time_optimisation;
            }
            set
            {
                _internalSequence.Cycle_time_optimisation = value;
            }
        }

        public int Cycle_time_maximum
        {
            get
            {
                return _internalSequence.Cycle_time_maximum;
            }
            set
            {
                _internalSequence.Cycle_time_maximum = value;
            }
        }

        public int Cycle_rounding
        {
            get
            {
                return _internalSequence.Cycle_rounding;
            }
            set
            {
                _internalSequence.Cycle_rounding = value;
            }
        }

        /// <summary>
        /// The lower-bound flag and value are set independently; setting Optimum_cycle_time_lower
        /// does not change Optimum_cycle_time_lower_user.
        /// </summary>
        public bool Optimum_cycle_time_lower_user
        {
            get
            {
                return _internalSequence.Optimum_cycle_time_lower_user;
            }
            set
            {
                _internalSequence.Optimum_cycle_time_lower_user = value;
            }
        }

        public int Optimum_cycle_time_lower
        {
            get
            {
                return _internalSequence.Optimum_cycle_time_lower;
            }
            set
            {
                _internalSequence.Optimum_cycle_time_lower = value;
            }
        }

        /// <summary>
        /// Lower, upper and increment are ints with no check between them here: for example, lower
        /// 120 with upper 60 is stored as given.
        /// </summary>
        public int Optimum_cycle_time_upper
        {
            get
            {
                return _internalSequence.Optimum_cycle_time_upper;
            }
            set
            {
                _internalSequence.Optimum_cycle_time_upper = value;
            }
        }

        public int Optimum_cycle_time_inc
        {
            get
            {
                return _internalSequence.Optimum_cycle_time_inc;
            }
            set
            {
                _internalSequence.Optimum_cycle_time_inc = value;
            }
        }

        /// <summary>
        /// Passed through as an int; this wrapper applies no Cycle_rounding or maximum to it.
        /// </summary>
        public int Cycle_time_user
        {
            get
            {
                return _internalSequence.Cycle_time_user;
            }
            set
            {
                _internalSequence.Cycle_time_user = value;
            }
        }

        public bool Green_split_priority
        {
            get
            {
                return _internalSequence.Green_split_priority;
            }
            set
            {
                _internalSequence.Green_split_priority = value;
            }
        }

        /// <summary>
        /// Returns 0 when the sequence has no actuated part.
        /// </summary>
        public float Actuated_Max_Major
        {
            get
            {
                if (_internalSeqActuated != null)
                {
                    return _internalSeqActuated.Vamaxg_major_mov;
                }

                return 0;
            }
            // With no actuated part the write is dropped and the value is not kept for later.
            set
            {
                if (_internalSeqActuated != null)
                {
                    _internalSeqActuated.Vamaxg_major_mov = value;
                }
            }
        }

        /// <summary>
        /// Same null handling as Actuated_Max_Major: 0 on read and no effect on write when there is
        /// no actuated part.
        /// </summary>
        public float Actuated_Max_Minor
        {
            get
            {
                if (_internalSeqActuated != null)
                {
                    return _internalSeqActuated.Vamaxg_minor_mov;
                }

                return 0;
            }
            set
            {
                if (_internalSeqActuated != null)
                {
                    _internalSeqActuated.Vamaxg_minor_mov = value;
                }
            }
        }


        /// <summary>
        /// Gap values follow the same rule: they read 0, and a write is ignored, without an
        /// actuated part.
        /// </summary>
        public float Actuated_Gap_Major
        {
            get
            {
                if (_internalSeqActuated != null)
                {
                    return _internalSeqActuated.Vagap_major_mov;
                }

                return 0;
            }
            set
            {
                if (_internalSeqActuated != null)
                {
                    _internalSeqActuated.Vagap_major_mov = value;
                }
            }
        }

        public float Actuated_Gap_Minor
        {
            get
            {
                if (_internalSeqActuated != null)
                {
                    return _internalSeqActuated.Vagap_minor_mov;
                }

                return 0;
            }
            set
            {
                if (_internalSeqActuated != null)
                {
                    _internalSeqActuated.Vagap_minor_mov = value;
                }
            }
        }

        /// <summary>
        /// Detection-zone lengths use the same guard: 0 on read and no effect on write without an
        /// actuated part.
        /// </summary>
        public float Actuated_DetZone_Major
        {
            get
            {
                if (_internalSeqActuated != null)
                {
                    return _internalSeqActuated.Eff_det_zone_length_major_mov;
                }

                return 0;
            }
            set
            {
                if (_internalSeqActuated != null)
                {
                    _internalSeqActuated.Eff_det_zone_length_major_mov = value;
                }
            }
        }

        public float Actuated_DetZone_Minor
        {
            get
            {
                if (_internalSeqActuated != null)
                {
                    return _internalSeqActuated.Eff_det_zone_length_minor_mov;
                }

                return 0;
            }
            set
            {
                if (_internalSeqActuated != null)
                {
                    _internalSeqActuated.Eff_det_zone_length_minor_mov = value;
                }
            }
        }

        #endregion

    }
}

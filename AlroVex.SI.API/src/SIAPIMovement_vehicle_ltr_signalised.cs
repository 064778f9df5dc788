/*
 * Wraps one signalised vehicle movement record for COM. Every setting is passed straight through
 * to the Movement_vehicle_ltr_signalised held in InternalMovVehLTR_Signal, with no checks or
 * conversion. The wrapper also keeps a reference to a SIAPIMovement_vehicle_ltr supplied through
 * SetMovVehLTR and hands it out through Movement_vehicle_ltr, so callers can move from these
 * signalised settings back to that movement object. The record and the reference are assigned
 * separately. Until the record is set, every member except Movement_vehicle_ltr throws
 * NullReferenceException.
 */
using System;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [System.Runtime.InteropServices.Guid("2C02FFC3-8859-4697-8830-6873A85FB3A4")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class SIAPIMovement_vehicle_ltr_signalised : ISIAPIMovement_vehicle_ltr_signalised
    {
        /// <summary>
        /// Backing record; it stays null until InternalMovVehLTR_Signal is assigned.
        /// </summary>
        private Movement_vehicle_ltr_signalised _internalMovVehLTR_Signal;

        /// <summary>
        /// Kept only for the Movement_vehicle_ltr property; no pass-through member reads it.
        /// </summary>
        private SIAPIMovement_vehicle_ltr _apiMovVehLTR;


        internal Movement_vehicle_ltr_signalised InternalMovVehLTR_Signal
        {
            get
            {
                return _internalMovVehLTR_Signal;
            }
            set
            {
                _internalMovVehLTR_Signal = value;
            }
        }

        internal void SetMovVehLTR(SIAPIMovement_vehicle_ltr movVehLTR)
        {
            _apiMovVehLTR = movVehLTR;
        }

        #region ISIAPIMovement_vehicle_ltr_signalised Members

        public float Hv_equivalent
        {
            get
            {
                return _internalMovVehLTR_Signal.Hv_equivalent;
            }
            set
            {
                _internalMovVehLTR_Signal.Hv_equivalent = value;
            }
        }

        /// <summary>
        /// The _user flag and the saturation value below are written independently; setting one
        /// leaves the other as it was.
        /// </summary>
        public bool Practical_degree_of_saturation_user
        {
            get
            {
                return _internalMovVehLTR_Signal.Practical_degree_of_saturation_user;
            }
            set
            {
                _internalMovVehLTR_Signal.Practical_degree_of_saturation_user = value;
            }
        }

        public float Practical_degree_of_saturation
        {
            get
            {
                return _internalMovVehLTR_Signal.Practical_degree_of_saturation;
            }
            set
            {
                _internalMovVehLTR_Signal.Practical_degree_of_saturation = value;
            }
        }

        /// <summary>
        /// Coordination_type, Arrival_type, Turn_type and both pedestrian-effect values are ints
        /// passed through unchanged; this wrapper does not check them against any set of allowed
        /// codes.
        /// </summary>
        public int Coordination_type
        {
            get
            {
                return _internalMovVehLTR_Signal.Coordination_type;                   
            }
            set
            {
                _internalMovVehLTR_Signal.Coordination_type = value;                
            }
        }

        public int Arrival_type
        {
            get
            {
                return _internalMovVehLTR_Signal.Arrival_type;
                  
            }
            set
            {
                _internalMovVehLTR_Signal.Arrival_type = value;                
            }
        }

        /// <summary>
        /// Stored as given; the wrapper does not limit it to any range such as 0 to 100.
        /// </summary>
        public float Arrival_percentage
        {
            get
            {
                return _internalMovVehLTR_Signal.Arrival_percentage;
            }
            set
            {                
                _internalMovVehLTR_Signal.Arrival_percentage = value;                
            }
        }

        /// <summary>
        /// Non_actuated and Turn_on_red are plain flags written straight to the record.
        /// </summary>
        public bool Non_actuated
        {
            get
            {
                return _internalMovVehLTR_Signal.Non_actuated;
            }
            set
            {
                _internalMovVehLTR_Signal.Non_actuated = value;
            }
        }

        public bool Turn_on_red
        {
            get
            {
                return _internalMovVehLTR_Signal.Turn_on_red;
            }
            set
            {
                _internalMovVehLTR_Signal.Turn_on_red = value;
            }
        }

        public int Turn_type
        {
            get
            {
                return _internalMovVehLTR_Signal.Turn_type;
                  
            }
            set
            {
                _internalMovVehLTR_Signal.Turn_type = value;                
            }
        }

        /// <summary>
        /// Float values here and below pass through without rounding or range checks, so for
        /// example a negative radius is stored as is.
        /// </summary>
        public float Turn_radius
        {
            get
            {
                return _internalMovVehLTR_Signal.Turn_radius;
            }
            set
            {
                _internalMovVehLTR_Signal.Turn_radius = value;
            }
        }

        public int Pedestrian_effects
        {
            get
            {
                return _internalMovVehLTR_Signal.Pedestrian_effects;
                  
            }
            set
            {
                _internalMovVehLTR_Signal.Pedestrian_effects = value;                
            }
        }

        public int Pedestrian_effects_extra_start_loss
        {
            get
            {
                return _internalMovVehLTR_Signal.Pedestrian_effects_extra_start_loss;
                  
            }
            set
            {
                _internalMovVehLTR_Signal.Pedestrian_effects_extra_start_loss = value;                
            }
        }

        public float Critical_gap
        {
            get
            {
                return _internalMovVehLTR_Signal.Critical_gap;
            }
            set
            {
                _internalMovVehLTR_Signal.Critical_gap = value;
            }
        }

        public float Followup_headway
        {
            get
            {
                return _internalMovVehLTR_Signal.Followup_headway;
            }
            set
            {
                _internalMovVehLTR_Signal.Followup_headway = value;
            }
        }

        public float End_departures
        {
            get
            {
                return _internalMovVehLTR_Signal.End_departures;
            }
            set
            {
                _internalMovVehLTR_Signal.End_departures = value;
            }
        }

        /// <summary>
        /// Exposed as an int and passed through unchanged.
        /// </summary>
        public int Exit_flow
        {
            get
            {
                return _internalMovVehLTR_Signal.Exit_flow;
            }
            set
            {
                _internalMovVehLTR_Signal.Exit_flow = value;
            }
        }

        /// <summary>
        /// Returns null until SetMovVehLTR has been called.
        /// </summary>
        public ISIAPIMovement_vehicle_ltr Movement_vehicle_ltr
        {
            get
            {
                return _apiMovVehLTR;
            }
        }

        #endregion
    }
}

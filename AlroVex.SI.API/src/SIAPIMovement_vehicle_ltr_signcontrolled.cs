/*
 * Wraps one sign-controlled vehicle movement record for COM. Each property reads or writes the
 * Movement_vehicle_ltr_signcontrolled held in InternalMovVehLTR_Sign directly, with no checks, and
 * Movement_vehicle_ltr hands back the SIAPIMovement_vehicle_ltr given to SetMovVehLTR. The record
 * and that reference are set separately, and every member except Movement_vehicle_ltr needs the
 * record to be assigned first or it throws NullReferenceException.
 */
using System;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [System.Runtime.InteropServices.Guid("C492421A-F666-426b-9F30-4D6DF21AAC72")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class SIAPIMovement_vehicle_ltr_signcontrolled : ISIAPIMovement_vehicle_ltr_signcontrolled
    {
        /// <summary>
        /// Null until InternalMovVehLTR_Sign is assigned.
        /// </summary>
        private Movement_vehicle_ltr_signcontrolled _internalMovVehLTR_Sign;

        /// <summary>
        /// Kept only for the Movement_vehicle_ltr property.
        /// </summary>
        private SIAPIMovement_vehicle_ltr _apiMovVehLTR;


        internal Movement_vehicle_ltr_signcontrolled InternalMovVehLTR_Sign
        {
            get
            {
                return _internalMovVehLTR_Sign;
            }
            set
            {
                _internalMovVehLTR_Sign = value;
            }
        }

        internal void SetMovVehLTR(SIAPIMovement_vehicle_ltr movVehLTR)
        {
            _apiMovVehLTR = movVehLTR;
        }

        #region ISIAPIMovement_vehicle_ltr_signcontrolled Members

        public float Hv_equivalent
        {
            get
            {
                return _internalMovVehLTR_Sign.Hv_equivalent;
            }
            set
            {                
                _internalMovVehLTR_Sign.Hv_equivalent = value;                
            }
        }

        /// <summary>
        /// The flag and the saturation value below are written independently; setting one does not
        /// change the other.
        /// </summary>
        public bool Practical_degree_of_saturation_user
        {
            get
            {
                return _internalMovVehLTR_Sign.Practical_degree_of_saturation_user;
            }
            set
            {
                _internalMovVehLTR_Sign.Practical_degree_of_saturation_user = value;
            }
        }

        public float Practical_degree_of_saturation
        {
            get
            {
                return _internalMovVehLTR_Sign.Practical_degree_of_saturation;
            }
            set
            {
                _internalMovVehLTR_Sign.Practical_degree_of_saturation = value;
            }
        }

        public float Critical_gap
        {
            get
            {
                return _internalMovVehLTR_Sign.Critical_gap;
            }
            set
            {
                _internalMovVehLTR_Sign.Critical_gap = value;
            }
        }

        public float Followup_headway
        {
            get
            {
                return _internalMovVehLTR_Sign.Followup_headway;
            }
            set
            {
                _internalMovVehLTR_Sign.Followup_headway = value; 
            }
        }

        /// <summary>
        /// Passed through as a float with no range check.
        /// </summary>
        public float Minimum_departures
        {
            get
            {
                return _internalMovVehLTR_Sign.Minimum_departures;
            }
            set
            {
                _internalMovVehLTR_Sign.Minimum_departures = value;
            }
        }

        public int Exit_flow
        {
            get 
            { 
                return _internalMovVehLTR_Sign.Exit_flow; 
            }
            set 
            { 
                _internalMovVehLTR_Sign.Exit_flow = value; 
            }
        }

        /// <summary>
        /// Sign_control is the only read-only value in this wrapper: callers can read the record's
        /// value but cannot change it from here.
        /// </summary>
        public int Sign_control
        {
            get { return _internalMovVehLTR_Sign.Sign_control; }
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

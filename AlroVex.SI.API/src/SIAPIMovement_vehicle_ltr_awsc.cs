/*
 * Exposes the additional settings of a vehicle movement as a COM wrapper, passing each value
 * straight through to the internal object. The internal object and the owning API movement are set
 * independently, through InternalMovVehLTR_Awsc and SetMovVehLTR. Until SetMovVehLTR is called,
 * Movement_vehicle_ltr returns null.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// Provides an API to internal Data.Movement_vehicle_ltr_awsc objects.
    /// </summary>
    [Guid("018E72C8-2BC1-4fa5-A3F9-01A22D153305")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public sealed class SIAPIMovement_vehicle_ltr_awsc : ISIAPIMovement_vehicle_ltr_awsc
    {

        // ########################################################################################################
        // Internal fields


        // Vehicle LTR movement and API movement
        private Data.Movement_vehicle_ltr_awsc _internalMovVehLTR_Awsc;
        /// <summary>
        /// Back-link to the API movement that owns this wrapper; null until SetMovVehLTR is called.
        /// </summary>
        private SIAPIMovement_vehicle_ltr _apiMovVehLTR = null;


        // ########################################################################################################
        // Internal properties


        // Internal movement
        internal Data.Movement_vehicle_ltr_awsc InternalMovVehLTR_Awsc
        {
            get { return _internalMovVehLTR_Awsc; }
            // Plain assignment with nothing rebuilt. If no internal object is assigned, the value
            // properties below throw NullReferenceException.
            set { _internalMovVehLTR_Awsc = value; }
        }

        // API movement
        internal void SetMovVehLTR(SIAPIMovement_vehicle_ltr movVehLTR)
        {
            _apiMovVehLTR = movVehLTR;
        }



        // ########################################################################################################
        // API properties
        //           ReadOnly
        //           ReadWrite


        public float Hv_equivalent 
        {
            get { return _internalMovVehLTR_Awsc.Hv_equivalent; }
            set { _internalMovVehLTR_Awsc.Hv_equivalent = value; }
        }

        /// <summary>
        /// The flag and the value are stored separately; setting one here leaves the other
        /// unchanged.
        /// </summary>
        public bool Practical_degree_of_saturation_user
        {
            get { return _internalMovVehLTR_Awsc.Practical_degree_of_saturation_user; }
            set { _internalMovVehLTR_Awsc.Practical_degree_of_saturation_user = value; }
        }

        public float Practical_degree_of_saturation
        {
            get { return _internalMovVehLTR_Awsc.Practical_degree_of_saturation; }
            set { _internalMovVehLTR_Awsc.Practical_degree_of_saturation = value; }
        }

	    /// <summary>
	    /// Returns whatever was passed to SetMovVehLTR, or null.
	    /// </summary>
	    public ISIAPIMovement_vehicle_ltr Movement_vehicle_ltr
	    {
	        get {return _apiMovVehLTR;}
	    }
    }
}

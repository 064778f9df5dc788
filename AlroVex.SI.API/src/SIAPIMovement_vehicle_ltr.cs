using System.Linq;
using AlroVex.SI.Data;
using System.Runtime.InteropServices;
using System;

namespace AlroVex.SI.API 
{
    /// <summary>
    /// Serves as a vehicle left-through-right stream at an intersection in a <see cref="Site"/>.
    /// </summary>
    [Guid("6E8AB5F3-8A24-4311-A067-DECD470945EB")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class SIAPIMovement_vehicle_ltr : ISIAPIMovement_vehicle_ltr 
    {
        private Movement_vehicle_ltr _internalMovVehLTR;
        // This property is used internally to enable conversion of API-object to 
        // internal object and back again.
        internal Movement_vehicle_ltr InternalMovVehLTR
        {
            get { return this._internalMovVehLTR; }
            set
            {
                // The value is dereferenced at once, so assigning null throws instead of clearing
                // the sub-objects.
                _internalMovVehLTR = value;
                // Create optional sub-objects.
                if (_internalMovVehLTR.MovementVehicleLTRSignalised == null) this._apiMovVehLTR_Signal = null;
                else
                {
                    this._apiMovVehLTR_Signal = new SIAPIMovement_vehicle_ltr_signalised();
                    // The back link is set before the internal object so that the child's parent
                    // getter is valid from the start.
                    this._apiMovVehLTR_Signal.SetMovVehLTR(this);
                    this._apiMovVehLTR_Signal.InternalMovVehLTR_Signal = _internalMovVehLTR.MovementVehicleLTRSignalised;
                }
                if (_internalMovVehLTR.MovementVehicleLTRRoundabout == null) this._apiMovVehLTR_Rou = null;
                else
                {
                    this._apiMovVehLTR_Rou = new SIAPIMovement_vehicle_ltr_roundabout();
                    this._apiMovVehLTR_Rou.SetMovVehLTR(this);
                    this._apiMovVehLTR_Rou.InternalMovVehLTR_Rou = _internalMovVehLTR.MovementVehicleLTRRoundabout;
                }
                if (_internalMovVehLTR.MovementVehicleLTRSigncontrolled == null) this._apiMovVehLTR_Sign = null;
                else
                {
                    this._apiMovVehLTR_Sign = new SIAPIMovement_vehicle_ltr_signcontrolled();
                    this._apiMovVehLTR_Sign.SetMovVehLTR(this);
                    this._apiMovVehLTR_Sign.InternalMovVehLTR_Sign = _internalMovVehLTR.MovementVehicleLTRSigncontrolled;
                }
                if (_internalMovVehLTR.MovementVehicleLTRAWSC == null) this._apiMovVehLTR_Awsc = null;
                else
                {
                    this._apiMovVehLTR_Awsc = new SIAPIMovement_vehicle_ltr_awsc();
                    this._apiMovVehLTR_Awsc.SetMovVehLTR(this);
                    this._apiMovVehLTR_Awsc.InternalMovVehLTR_Awsc = _internalMovVehLTR.MovementVehicleLTRAWSC;
                }
            }
        }

        private SIAPIMovement_vehicle_ltr_signalised _apiMovVehLTR_Signal;
        private SIAPIMovement_vehicle_ltr_roundabout _apiMovVehLTR_Rou;
        private SIAPIMovement_vehicle_ltr_signcontrolled _apiMovVehLTR_Sign;
        private SIAPIMovement_vehicle_ltr_awsc _apiMovVehLTR_Awsc;
        /// <summary>
        /// Null until SetSite is called; Site then returns null.
        /// </summary>
        private SIAPISite _apiSite;

        internal void SetSite(SIAPISite site)
        {
            _apiSite = site;
        }

        /// <summary>
        /// The origin leg of the vehicle left-through-right stream.
        /// </summary>
        public int Origin
        {
            get { return this._internalMovVehLTR.Origin; }
        }
        /// <summary>
        /// The turn designation of the vehicle left-through-right stream.
        /// </summary>
        public int Turn_designation
        {
            get { return this._internalMovVehLTR.Turn_designation; }
        }
        /// <summary>
        /// Is the <see cref="ISIAPIMovement_vehicle_ltr"/>, where a value of true indicates this <see cref="ISIAPIMovement_vehicle_ltr"/> exists.
        /// </summary>
        public bool Exists
        {
            // Inverts SoftBanned, so a soft-banned movement reports false while its object stays
            // in the collection.
            get { return !this._internalMovVehLTR.SoftBanned; }
        }
        /// <summary>
        /// Stream type for the vehicle left-through-right stream.
        /// </summary>
        public int Type
        {
            get { return this._internalMovVehLTR.Type; }
        }
        /// <summary>
        /// Permitted departures from sign-controlled stop line during signal cycle (previously Yield slip).
        /// </summary>
        public int Signcontrol_slip
        {
            get { return this._internalMovVehLTR.Signcontrol_slip; }
        }
        /// <summary>
        /// The user supplied label/name for this movement. Limited to 5 characters.
        /// </summary>
        public string Movement_id
        {
            get { return this._internalMovVehLTR.Movement_id; }
            // The stated 5-character limit is not enforced in this setter; the value is passed
            // straight through.
            set { this._internalMovVehLTR.Movement_id = value; }
        }
        /// <summary>
        /// The available queue space for a light vehicle.
        /// </summary>
        public float Queue_space_lv
        {
            get { return this._internalMovVehLTR.Queue_space_lv; }
            set { this._internalMovVehLTR.Queue_space_lv = value; }
        }
        /// <summary>
        /// The available queue space for a heavy vehicle.
        /// </summary>
        public float Queue_space_hv
        {
            get { return this._internalMovVehLTR.Queue_space_hv; }
            set { this._internalMovVehLTR.Queue_space_hv = value; }
        }
        /// <summary>
        /// The average length of a light vehicle.
        /// </summary>
        public float Vehicle_length_lv
        {
            get { return this._internalMovVehLTR.Vehicle_length_lv; }
            set { this._internalMovVehLTR.Vehicle_length_lv = value; }
        }
        /// <summary>
        /// The average length of a heavy vehicle.
        /// </summary>
        public float Vehicle_length_hv
        {
            get { return this._internalMovVehLTR.Vehicle_length_hv; }
            set { this._internalMovVehLTR.Vehicle_length_hv = value; }
        }

        /// <summary>
        /// The <see cref="ISIAPIMovement_vehicle_ltr_signalised"/> for a <see cref="Site"/> with
        /// <see cref="ISIAPIInputSite_Vehicle.Intersection_type"/> = <see cref="IntersectionTypes.Signal">IntersectionTypes.Signal</see> or
        /// <see cref="ISIAPIInputSite_Vehicle.Intersection_type"/> = <see cref="IntersectionTypes.MeteredRoundabout">IntersectionTypes.MeteredRoundabout</see>.
        /// </summary>
        public ISIAPIMovement_vehicle_ltr_signalised Movement_vehicle_ltr_signalised
        {
            get
            {
                // Null unless the internal movement has signalised data; the same applies to the
                // roundabout, sign-controlled and awsc getters below.
                return _apiMovVehLTR_Signal;
            }
        }

        /// <summary>
        /// The <see cref="ISIAPIMovement_vehicle_ltr_roundabout"/> for a <see cref="Site"/> with
        /// <see cref="ISIAPIInputSite_Vehicle.Intersection_type"/> = <see cref="IntersectionTypes.Roundabout">IntersectionTypes.Roundabout</see>.
        /// </summary>
        public ISIAPIMovement_vehicle_ltr_roundabout Movement_vehicle_ltr_roundabout
        {
            get
            {
                return _apiMovVehLTR_Rou;
            }
        }

        /// <summary>
        /// The <see cref="ISIAPIMovement_vehicle_ltr_signcontrolled"/> for a <see cref="Site"/> with
        /// <see cref="ISIAPIInputSite_Vehicle.Intersection_type"/> = <see cref="IntersectionTypes.SignControlled">IntersectionTypes.SignControlled</see>.
        /// </summary>
        public ISIAPIMovement_vehicle_ltr_signcontrolled Movement_vehicle_ltr_signcontrolled
        {
            get
            {
                return _apiMovVehLTR_Sign;
            }
        }

        /// <summary>
        /// The <see cref="ISIAPIMovement_vehicle_ltr_awsc"/> for a <see cref="Site"/> with
        /// <see cref="ISIAPIInputSite_Vehicle.Intersection_type"/> = <see cref="IntersectionTypes.TwoWayStop">IntersectionTypes.TwoWayStop</see>.
        /// </summary>
        public ISIAPIMovement_vehicle_ltr_awsc Movement_vehicle_ltr_awsc
        {
            get
            {
                return _apiMovVehLTR_Awsc;
            }
        }

        /// <summary>
        /// The <see cref="ISIAPISite"/> that contains the intersection-leg.
        /// </summary>
        public ISIAPISite Site
        {
            get
            {
                return _apiSite;
            }
        }
    }
}

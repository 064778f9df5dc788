using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// Serves as the nested parameters for an <see cref="ISIAPIInputMovementVehicleLTR"/> at a <see cref="Site"/> with
    /// <see cref="ISIAPIInputSite_Vehicle.Intersection_type"/> = <see cref="IntersectionTypes.Roundabout">IntersectionTypes.Roundabout</see>.
    /// </summary>
    [Guid("81346A54-29E9-4c9e-B382-51AF5061EBEE")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class SIAPIMovement_vehicle_ltr_roundabout : ISIAPIMovement_vehicle_ltr_roundabout
    {
        /// <summary>
        /// Every property below reads or writes through this field, so it must be set before any
        /// member is used or a null reference is thrown.
        /// </summary>
        private Data.Movement_vehicle_ltr_roundabout _internalMovVehLTR_Rou;

        internal Data.Movement_vehicle_ltr_roundabout InternalMovVehLTR_Rou
        {
            get { return this._internalMovVehLTR_Rou; }
            set { this._internalMovVehLTR_Rou = value; }
        }

        /// <summary>
        /// Called by the parent before the internal object is attached, so the back link is in
        /// place as soon as the wrapper has data.
        /// </summary>
        internal void SetMovVehLTR(SIAPIMovement_vehicle_ltr movVehLTR) { _apiMovVehLTR = movVehLTR; }

        /// <summary>
        /// Equivalent number of heavy vehicles. Applies in Unsignalised Intersections only when 
        /// requested by the user.
        /// </summary>
        public float Hv_equivalent
        {
            get { return this._internalMovVehLTR_Rou.Hv_equivalent; }
            // Setters write straight into the internal data object and do no range checking here.
            set { this._internalMovVehLTR_Rou.Hv_equivalent = value; }
        }
        /// <summary>
        /// Use the specified degree of saturation instead of the practical spare capacity.
        /// </summary>
        public bool Practical_degree_of_saturation_user
        {
            get { return this._internalMovVehLTR_Rou.Practical_degree_of_saturation_user; }
            // This flag decides whether Practical_degree_of_saturation is applied; the value is
            // stored either way.
            set { this._internalMovVehLTR_Rou.Practical_degree_of_saturation_user = value; }
        }
        /// <summary>
        /// Use the specified degree of saturation value instead of the practical spare capacity.
        /// </summary>
        public float Practical_degree_of_saturation
        {
            get { return this._internalMovVehLTR_Rou.Practical_degree_of_saturation; }
            set { this._internalMovVehLTR_Rou.Practical_degree_of_saturation = value; }
        }
        /// <summary>
        /// Use the specified critical gap values instead of the model-calculated values.
        /// </summary>
        public bool Gap_acceptance_usergiven
        {
            get { return this._internalMovVehLTR_Rou.Gap_acceptance_usergiven; }
            // This flag decides whether Critical_gap and Followup_headway are used in place of
            // model values; they are stored regardless.
            set { this._internalMovVehLTR_Rou.Gap_acceptance_usergiven = value; }
        }
        /// <summary>
        /// Critical gap.
        /// </summary>
        public float Critical_gap
        {
            get { return this._internalMovVehLTR_Rou.Critical_gap; }
            set { this._internalMovVehLTR_Rou.Critical_gap = value; }
        }
        /// <summary>
        /// Follow-up headway.
        /// </summary>
        public float Followup_headway
        {
            get { return this._internalMovVehLTR_Rou.Followup_headway; }
            set { this._internalMovVehLTR_Rou.Followup_headway = value; }
        }
        /// <summary>
        /// Minimum number of vehicles to be discharged during a queued period.
        /// </summary>
        public float Minimum_departures
        {
            get { return this._internalMovVehLTR_Rou.Minimum_departures; }
            set { this._internalMovVehLTR_Rou.Minimum_departures = value; }
        }
        /// <summary>
        /// Downstream exit approach flow rate, used in calculating capacity (veh/h).
        /// </summary>
        public int Exit_flow
        {
            get { return this._internalMovVehLTR_Rou.Exit_flow; }
            set { this._internalMovVehLTR_Rou.Exit_flow = value; }
        }

        // The parent movement of these roundabout parameters.
        private SIAPIMovement_vehicle_ltr _apiMovVehLTR;
        /// <summary>
        /// The parent <see cref="ISIAPIMovement_vehicle_ltr"/> for a <see cref="Site"/> with
        /// <see cref="ISIAPIInputSite_Vehicle.Intersection_type"/> = <see cref="IntersectionTypes.Roundabout">IntersectionTypes.Roundabout</see>.
        /// </summary>
        public ISIAPIMovement_vehicle_ltr Movement_vehicle_ltr { get { return this._apiMovVehLTR; } }
    }
}

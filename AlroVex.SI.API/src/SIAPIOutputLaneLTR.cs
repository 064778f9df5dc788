using AlroVex.SI.Data;
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// Serves as an output vehicle left-through-right stream lane in a <see cref="ISIAPIOutputLane"/>, paired with an <see cref="ISIAPIOutputMovementVehicleOD"/>.
    /// </summary>
    [Guid("83942F6D-2FE5-4268-B641-8F30A63AF6DB")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class SIAPIOutputLaneLTR : ISIAPIOutputLaneLTR
    {
        /// <summary>
        /// Every property reads through this field, so a wrapper without an internal lane throws on
        /// access.
        /// </summary>
        private Output_lane_ltr _internalOutputLaneLTR;
        // This property is used internally to enable conversion of API-object to 
        // Internal object and back again.
        internal Output_lane_ltr InternalOutputLaneLTR
        {
            get { return this._internalOutputLaneLTR; }
            set { this._internalOutputLaneLTR = value; }
        }

        /// <summary>
        /// Critical gap on lane.
        /// </summary>
        public float Crit_gap
        {
            // All members are read-only; there are no setters, since the values come from computed
            // output.
            get { return this._internalOutputLaneLTR.Crit_gap; }
        }
        /// <summary>
        /// Follow-up headway on lane.
        /// </summary>
        public float Foll_up_hdwy
        {
            get { return this._internalOutputLaneLTR.Foll_up_hdwy; }
        }
        /// <summary>
        /// Flow on lane.
        /// </summary>
        public float Flow_tlr
        {
            get { return this._internalOutputLaneLTR.Flow_tlr; }
        }
        /// <summary>
        /// A value of true indicates the model has identified a condition where the subordinate movement is treated as the dominating movement.
        /// </summary>
        public bool Subdom_eq_dom
        {
            get { return this._internalOutputLaneLTR.Subdom_eq_dom; }
        }
        /// <summary>
        /// Equal to <see cref="MIMEVIATypes.TurnDesignationTypes.Subordinate"/> if <see cref="Subdom_eq_dom"/> is true, 
        /// indicating the subordinate movement usurps the dominating movement, otherwise equal to the input turn designation.
        /// </summary>
        public int Turndesignation
        {
            // Comes from the computed output, so it can differ from the input movement's
            // Turn_designation when Subdom_eq_dom is true.
            get { return this._internalOutputLaneLTR.Turndesignation; }
        }
        /// <summary>
        /// A true value indicates a queue back from an adjoining short lane.
        /// </summary>
        public bool Shortlane_overflow
        {
            get { return this._internalOutputLaneLTR.Shortlane_overflow; }
        }
    }
}

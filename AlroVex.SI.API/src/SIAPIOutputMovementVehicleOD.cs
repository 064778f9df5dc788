/*
 * Read-only COM view of one output result for an origin–destination vehicle movement. Every
 * property reads the Output_movement_vehicle_od assigned to InternalOutputMovVehOD at the moment
 * of the call. Nothing is cached, and each getter throws NullReferenceException until that record
 * is set.
 */
using System;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [System.Runtime.InteropServices.Guid("29C418CE-AF57-4681-B5E7-3D03D76DDA8B")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class SIAPIOutputMovementVehicleOD : ISIAPIOutputMovementVehicleOD
    {
        /// <summary>
        /// Null until InternalOutputMovVehOD is assigned.
        /// </summary>
        private Output_movement_vehicle_od _internalOutputMovVehOD;

        internal Output_movement_vehicle_od InternalOutputMovVehOD
        {
            get { return _internalOutputMovVehOD; }
            set { _internalOutputMovVehOD = value; }
        }

        #region ISIAPIOutputMovementVehicleOD Members

        /// <summary>
        /// Total, light, heavy and heavy-percentage demand all come straight from the record; the
        /// wrapper does not recompute the total from the parts or the percentage from the total.
        /// </summary>
        public float Demand_flow_total
        {
            get
            {
                return _internalOutputMovVehOD.Demand_flow_total;
            }
        }

        public float Demand_flow_lv
        {
            get
            {
                return _internalOutputMovVehOD.Demand_flow_lv;
            }
        }

        public float Demand_flow_hv
        {
            get
            {
                return _internalOutputMovVehOD.Demand_flow_hv;
            }
        }

        public float Demand_flow_hv_pct
        {
            get
            {
                return _internalOutputMovVehOD.Demand_flow_hv_pct;
            }
        }

        /// <summary>
        /// Origin and Destination identify which movement this result belongs to and cannot be
        /// changed through this wrapper.
        /// </summary>
        public int Origin
        {
            get
            {
                return _internalOutputMovVehOD.Origin;
            }
        }

        public int Destination
        {
            get
            {
                return _internalOutputMovVehOD.Destination;
            }
        }
        #endregion
    }
}

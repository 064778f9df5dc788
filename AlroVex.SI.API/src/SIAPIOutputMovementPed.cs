/*
 * Presents one pedestrian movement's results from an output set to COM clients as read-only
 * values. Setting InternalOutputMovementPed also builds a new green-periods wrapper over the same
 * record. Before doing so, it clears the record of the previous wrapper, so a green-periods object
 * a client kept from before no longer points at a record. Every value property reads straight from
 * the wrapped record with no null check, so each one throws until a record is assigned.
 */
using System.Runtime.InteropServices;

using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("64150C15-71BF-4f16-90D1-0FD4190A766B")]
    public sealed class SIAPIOutputMovementPed : ISIAPIOutputMovementPed
    {
        private Output_movement_ped _internalOutputMovementPed;
        private SIAPIOutputMovementPed_GreenPeriods _apiMovPed_GPs;

        internal Output_movement_ped InternalOutputMovementPed
        {
            get { return _internalOutputMovementPed; }
            set
            {
                _internalOutputMovementPed = value;
                // The old wrapper's InternalOutputMovPed is set to null before it is replaced, so
                // it stops referring to the replaced record. Clients holding it must fetch
                // OutputMovementPed_GreenPeriods again.
                if (_apiMovPed_GPs != null)
                {
                    _apiMovPed_GPs.InternalOutputMovPed = null;
                }
                _apiMovPed_GPs = new SIAPIOutputMovementPed_GreenPeriods();
                _apiMovPed_GPs.InternalOutputMovPed = _internalOutputMovementPed;
            }
        }

        public int Origin { get { return _internalOutputMovementPed.Origin; } }
        public int Stage { get { return _internalOutputMovementPed.Stage; } }
        public float Demand_flow_total { get { return _internalOutputMovementPed.Demand_flow_total; } }
        public float Capacity_mov { get { return _internalOutputMovementPed.Capacity_mov; } }
        public float Deg_satn { get { return _internalOutputMovementPed.Deg_satn; } }
        public float Delay_control_average { get { return _internalOutputMovementPed.Delay_control_average; } }
        public float Delay_control_total { get { return _internalOutputMovementPed.Delay_control_total; } }
        /// <summary>
        /// The stored number is cast to enumSILOS and returned as the member name. A value with no
        /// matching member comes back as its digits, which is what Enum.ToString does.
        /// </summary>
        public string Level_of_service { get { return ((enumSILOS)_internalOutputMovementPed.Level_of_service).ToString(); } }
        public float Queue_maxback_mean { get { return _internalOutputMovementPed.Queue_maxback_mean; } }
        public float Queue_dist_maxback_mean { get { return _internalOutputMovementPed.Queue_dist_maxback_mean; } }
        public float Stop_rate { get { return _internalOutputMovementPed.Stop_rate; } }
        public float Stops_total { get { return _internalOutputMovementPed.Stops_total; } }
        public float Proportion_queued { get { return _internalOutputMovementPed.Proportion_queued; } }
        public float Performance_index { get { return _internalOutputMovementPed.Performance_index; } }
        public float Travel_distance_total { get { return _internalOutputMovementPed.Travel_distance_total; } }
        public float Travel_distance_average { get { return _internalOutputMovementPed.Travel_distance_average; } }
        public float Travel_time_total { get { return _internalOutputMovementPed.Travel_time_total; } }
        public float Travel_time_average { get { return _internalOutputMovementPed.Travel_time_average; } }
        public float Travel_speed { get { return _internalOutputMovementPed.Travel_speed; } }
        public float Operating_cost_total { get { return _internalOutputMovementPed.Operating_cost_total; } }
        /// <summary>
        /// This is the record's own count field. It is not computed from the green-periods wrapper,
        /// and the two are not checked against each other here.
        /// </summary>
        public int Green_periods { get { return _internalOutputMovementPed.Green_periods; } }
        public ISIAPIOutputMovementPed_GreenPeriods OutputMovementPed_GreenPeriods { get { return _apiMovPed_GPs; } }
    }
}

/*
 * Wraps one Output_movement_vehicle_ltr record for COM clients as read-only properties: demand,
 * capacity, delay, queue, stop, travel, cost and emission figures all read straight through to the
 * record. Setting the internal record also builds a fresh
 * SIAPIOutputMovementVehicleLTR_GreenPeriods collection over it, which
 * OutputMovementVehicleLTR_GreenPeriods hands out.
 */
using System;
using System.Runtime.InteropServices;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [ComVisible(true)]
    [Guid("CF9DEA1A-8791-41ea-BEB5-A44F7AC0A783")]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class SIAPIOutputMovementVehicleLTR : ISIAPIOutputMovementVehicleLTR 
    {
        /// <summary>
        /// Null until the internal setter runs; every public getter except
        /// OutputMovementVehicleLTR_GreenPeriods dereferences it and throws NullReferenceException
        /// before then.
        /// </summary>
        private Output_movement_vehicle_ltr _internalOutputMovementVehicleLTR = null;
        /// <summary>
        /// Replaced on each assignment of the internal record rather than updated in place, so a
        /// reference handed out earlier keeps pointing at the old collection object.
        /// </summary>
        private SIAPIOutputMovementVehicleLTR_GreenPeriods _apiMovVehLTR_GPs = null;

        internal Output_movement_vehicle_ltr InternalOutputMovementVehicleLTR
        {
            get
            {
                return _internalOutputMovementVehicleLTR;
            }
            set
            {
                _internalOutputMovementVehicleLTR = value;

                // The previous collection, if any, is handed a null record before a new one
                // replaces it; a caller that already obtained it keeps that old object.
                if (_apiMovVehLTR_GPs != null)
                    _apiMovVehLTR_GPs.InternalOutputMovVehLTR = null;    

                // A new collection is created even when value is null, so after the first
                // assignment the collection property never returns null.
                _apiMovVehLTR_GPs = new SIAPIOutputMovementVehicleLTR_GreenPeriods();
                _apiMovVehLTR_GPs.InternalOutputMovVehLTR = _internalOutputMovementVehicleLTR;
            }
        }

		/// <summary>
		/// Figures are passed through unchanged; no unit conversion or rounding happens in this
		/// class.
		/// </summary>
		public float Demand_flow_total { get { return _internalOutputMovementVehicleLTR.Demand_flow_total; } }
		public float Demand_flow_LV { get { return _internalOutputMovementVehicleLTR.Demand_flow_LV; } }
		public float Demand_flow_HV { get { return _internalOutputMovementVehicleLTR.Demand_flow_HV; } }
		public float Demand_flow_HV_pct { get { return _internalOutputMovementVehicleLTR.Demand_flow_HV_pct; } }
		
		public float Capacity_mov { get { return _internalOutputMovementVehicleLTR.Capacity_mov; } }
		public float Deg_satn { get { return _internalOutputMovementVehicleLTR.Deg_satn; } }
		public float Practical_spare_capacity { get { return _internalOutputMovementVehicleLTR.Practical_spare_capacity; } }

		public float Delay_control_average { get { return _internalOutputMovementVehicleLTR.Delay_control_average; } }
		public float Delay_control_total_veh { get { return _internalOutputMovementVehicleLTR.Delay_control_total_veh; } }
		public float Delay_control_total_persons { get { return _internalOutputMovementVehicleLTR.Delay_control_total_persons; } }
		public float Delay_stopline_average { get { return _internalOutputMovementVehicleLTR.Delay_stopline_average; } }
		public float Delay_geometric { get { return _internalOutputMovementVehicleLTR.Delay_geometric; } }
		/// <summary>
		/// Casting the stored code to enumSILOS and calling ToString gives the enum member name, or
		/// the plain number as text when the code matches no member.
		/// </summary>
		public string Level_of_service { get { return ((enumSILOS)_internalOutputMovementVehicleLTR.Level_of_service).ToString(); } }

		/// <summary>
		/// Queue properties come in mean and percentile pairs across plain, Queue_dist_ and
		/// Queue_storageratio_ variants; each reads its matching field as is.
		/// </summary>
		public float Queue_cycav_mean { get { return _internalOutputMovementVehicleLTR.Queue_cycav_mean; } }
		public float Queue_cycav_percentile { get { return _internalOutputMovementVehicleLTR.Queue_cycav_percentile; } }
		public float Queue_maxback_mean { get { return _internalOutputMovementVehicleLTR.Queue_maxback_mean; } }
		public float Queue_maxback_percentile { get { return _internalOutputMovementVehicleLTR.Queue_maxback_percentile; } }
		public float Queue_dist_cycav_mean { get { return _internalOutputMovementVehicleLTR.Queue_dist_cycav_mean; } }
		public float Queue_dist_cycav_percentile { get { return _internalOutputMovementVehicleLTR.Queue_dist_cycav_percentile; } }
		public float Queue_dist_maxback_mean { get { return _internalOutputMovementVehicleLTR.Queue_dist_maxback_mean; } }
		public float Queue_dist_maxback_percentile { get { return _internalOutputMovementVehicleLTR.Queue_dist_maxback_percentile; } }
		public float Queue_storageratio_maxback_mean { get { return _internalOutputMovementVehicleLTR.Queue_storageratio_maxback_mean; } }
		public float Queue_storageratio_maxback_percentile { get { return _internalOutputMovementVehicleLTR.Queue_storageratio_maxback_percentile; } }

		public float Stop_rate { get { return _internalOutputMovementVehicleLTR.Stop_rate; } }
		public float Stops_total { get { return _internalOutputMovementVehicleLTR.Stops_total; } }
		public float Proportion_queued { get { return _internalOutputMovementVehicleLTR.Proportion_queued; } }
		public float Performance_index { get { return _internalOutputMovementVehicleLTR.Performance_index; } }

		public float Travel_distance_total { get { return _internalOutputMovementVehicleLTR.Travel_distance_total; } }
		public float Travel_distance_average { get { return _internalOutputMovementVehicleLTR.Travel_distance_average; } }
		public float Travel_time_total { get { return _internalOutputMovementVehicleLTR.Travel_time_total; } }
		public float Travel_time_average { get { return _internalOutputMovementVehicleLTR.Travel_time_average; } }
		public float Travel_speed { get { return _internalOutputMovementVehicleLTR.Travel_speed; } }
        public float Running_speed { get { return _internalOutputMovementVehicleLTR.Running_speed; } }
        public float Cruise_speed { get { return _internalOutputMovementVehicleLTR.Cruise_speed; } }

		/// <summary>
		/// Totals and the matching _rate properties below are separate stored fields; no rate is
		/// computed from a total here.
		/// </summary>
		public float Operating_cost_total { get { return _internalOutputMovementVehicleLTR.Operating_cost_total; } }
		public float Fuel_consumption_total { get { return _internalOutputMovementVehicleLTR.Fuel_consumption_total; } }
		public float Carbon_dioxide_total { get { return _internalOutputMovementVehicleLTR.Carbon_dioxide_total; } }
		public float Hydrocarbons_total { get { return _internalOutputMovementVehicleLTR.Hydrocarbons_total; } }
		public float Carbon_monoxide_total { get { return _internalOutputMovementVehicleLTR.Carbon_monoxide_total; } }
		public float Nox_total { get { return _internalOutputMovementVehicleLTR.Nox_total; } }

		public float Operating_cost_rate { get { return _internalOutputMovementVehicleLTR.Operating_cost_rate; } }
		public float Fuel_consumption_rate { get { return _internalOutputMovementVehicleLTR.Fuel_consumption_rate; } }
		public float Carbon_dioxide_rate { get { return _internalOutputMovementVehicleLTR.Carbon_dioxide_rate; } }
		public float Hydrocarbons_rate { get { return _internalOutputMovementVehicleLTR.Hydrocarbons_rate; } }
		public float Carbon_monoxide_rate { get { return _internalOutputMovementVehicleLTR.Carbon_monoxide_rate; } }
		public float Nox_rate { get { return _internalOutputMovementVehicleLTR.Nox_rate; } }

		/// <summary>
		/// Green_periods is a stored value read from the record, not the Count of the green-period
		/// collection, and the two are not checked against each other.
		/// </summary>
		public int Green_periods { get { return _internalOutputMovementVehicleLTR.Green_periods; } }
		public int Origin { get { return _internalOutputMovementVehicleLTR.Origin; } }
		public int Turndesignation { get { return _internalOutputMovementVehicleLTR.Turndesignation; } }
		public int X1_flag { get { return _internalOutputMovementVehicleLTR.X1_flag; } }

        /// <summary>
        /// Returns the collection built by the setter, or null if the internal record was never
        /// assigned.
        /// </summary>
        public ISIAPIOutputMovementVehicleLTR_GreenPeriods OutputMovementVehicleLTR_GreenPeriods { get { return this._apiMovVehLTR_GPs; } }
    }
}

/*
 * Gives COM callers read-only access to the site-wide vehicle results held in one
 * Output_site_vehicle record: demand, capacity, delay, level of service, queues, stops, travel,
 * cost, fuel and emissions. Every getter reads the wrapped record at call time, so the values
 * follow that record and change if InternalOutputSiteVehicle is reassigned. Float results pass
 * through unchanged, while the four level-of-service values are turned from stored integer codes
 * into enumSILOS member names.
 */
using System;
using System.Runtime.InteropServices;
using AlroVex.SI.Data;


namespace AlroVex.SI.API
{
	/// <summary>
	/// Defines the public class 'SIAPIOutputSiteVehicle' to expose outputs for 
	/// vehicles to the API (COM Interop) interface
	/// </summary>
	[ComVisible(true),
	ClassInterface(ClassInterfaceType.None),
	Guid("C4BBAF17-680F-4389-B370-5E4B538D8D61")]
	public sealed class SIAPIOutputSiteVehicle : ISIAPIOutputSiteVehicle
	{
		private Output_site_vehicle _internalOutputSiteVehicle;
		/// <summary>
		/// Has to be assigned before use; every public getter dereferences it, so any read while it
		/// is null throws NullReferenceException.
		/// </summary>
		internal Output_site_vehicle InternalOutputSiteVehicle
		{
			get { return _internalOutputSiteVehicle; }
			set { _internalOutputSiteVehicle = value; }
		}
			
		/// <summary>
		/// Demand totals and split values are copied from the record as they are; nothing here
		/// checks that the light and heavy flows add up to the total or recomputes the percentage.
		/// </summary>
		public float Demand_flow_total { get { return _internalOutputSiteVehicle.Demand_flow_total; } }
		public float Demand_flow_LV { get { return _internalOutputSiteVehicle.Demand_flow_LV; } }
		public float Demand_flow_HV { get { return _internalOutputSiteVehicle.Demand_flow_HV; } }
		public float Demand_flow_HV_pct { get { return _internalOutputSiteVehicle.Demand_flow_HV_pct; } }
		/// <summary>
		/// Three separate capacity figures are exposed side by side; this class does not derive one
		/// from another.
		/// </summary>
		public float Capacity_effective { get { return _internalOutputSiteVehicle.Capacity_effective; } }
		public float Capacity_lane_total { get { return _internalOutputSiteVehicle.Capacity_lane_total; } }
		public float Capacity_mov_total { get { return _internalOutputSiteVehicle.Capacity_mov_total; } }
		public float Deg_satn { get { return _internalOutputSiteVehicle.Deg_satn; } }
		public float Practical_spare_capacity { get { return _internalOutputSiteVehicle.Practical_spare_capacity; } }
		public float Delay_control_average { get { return _internalOutputSiteVehicle.Delay_control_average; } }
		public float Delay_control_average_worstmov { get { return _internalOutputSiteVehicle.Delay_control_average_worstmov; } }
		public float Delay_control_total { get { return _internalOutputSiteVehicle.Delay_control_total; } }
		public float Delay_control_average_worstlane { get { return _internalOutputSiteVehicle.Delay_control_average_worstlane; } }
		/// <summary>
		/// Each level-of-service getter casts the stored int to enumSILOS and returns ToString; a
		/// code with no defined member is returned as its number in text form rather than as a
		/// name.
		/// </summary>
		public string Level_of_service { get { return ((enumSILOS)_internalOutputSiteVehicle.Level_of_service).ToString(); } }
		public string Level_of_service_worstmov { get { return ((enumSILOS)_internalOutputSiteVehicle.Level_of_service_worstmov).ToString(); } }
		public string Level_of_service_worstlane { get { return ((enumSILOS)_internalOutputSiteVehicle.Level_of_service_worstlane).ToString(); } }
		/// <summary>
		/// Unlike the other three, this grade is converted from the code stored for average
		/// intersection delay; the conversion itself is the same.
		/// </summary>
		public string Level_of_service_av_int_delay { get { return ((enumSILOS)_internalOutputSiteVehicle.Level_of_service_av_int_delay).ToString(); } }
		/// <summary>
		/// Queue values come in _mean and _percentile pairs for each queue measure, and each one is
		/// read straight from the record without being combined with the others.
		/// </summary>
		public float Queue_cycav_mean { get { return _internalOutputSiteVehicle.Queue_cycav_mean; } }
		public float Queue_cycav_percentile { get { return _internalOutputSiteVehicle.Queue_cycav_percentile; } }
		public float Queue_maxback_mean { get { return _internalOutputSiteVehicle.Queue_maxback_mean; } }
		public float Queue_maxback_percentile { get { return _internalOutputSiteVehicle.Queue_maxback_percentile; } }
		public float Queue_dist_cycav_mean { get { return _internalOutputSiteVehicle.Queue_dist_cycav_mean; } }
		public float Queue_dist_cycav_percentile { get { return _internalOutputSiteVehicle.Queue_dist_cycav_percentile; } }
		public float Queue_dist_maxback_mean { get { return _internalOutputSiteVehicle.Queue_dist_maxback_mean; } }
		public float Queue_dist_maxback_percentile { get { return _internalOutputSiteVehicle.Queue_dist_maxback_percentile; } }
		public float Stop_rate { get { return _internalOutputSiteVehicle.Stop_rate; } }
		public float Stops_total { get { return _internalOutputSiteVehicle.Stops_total; } }
		public float Proportion_queued { get { return _internalOutputSiteVehicle.Proportion_queued; } }
		public float Performance_index { get { return _internalOutputSiteVehicle.Performance_index; } }
		public float Travel_distance_total { get { return _internalOutputSiteVehicle.Travel_distance_total; } }
		public float Travel_distance_average { get { return _internalOutputSiteVehicle.Travel_distance_average; } }
		public float Travel_time_total { get { return _internalOutputSiteVehicle.Travel_time_total; } }
		public float Travel_time_average { get { return _internalOutputSiteVehicle.Travel_time_average; } }
		public float Travel_speed { get { return _internalOutputSiteVehicle.Travel_speed; } }
		public float Operating_cost_total { get { return _internalOutputSiteVehicle.Operating_cost_total; } }
		/// <summary>
		/// The fuel and emission totals here and the matching _rate properties below are
		/// independent fields of the record; this class derives no rate from a total.
		/// </summary>
		public float Fuel_consumption_total { get { return _internalOutputSiteVehicle.Fuel_consumption_total; } }
		public float Carbon_dioxide_total { get { return _internalOutputSiteVehicle.Carbon_dioxide_total; } }
		public float Hydrocarbons_total { get { return _internalOutputSiteVehicle.Hydrocarbons_total; } }
		public float Carbon_monoxide_total { get { return _internalOutputSiteVehicle.Carbon_monoxide_total; } }
		public float Nox_total { get { return _internalOutputSiteVehicle.Nox_total; } }
		public float Operating_cost_rate { get { return _internalOutputSiteVehicle.Operating_cost_rate; } }
		public float Fuel_consumption_rate { get { return _internalOutputSiteVehicle.Fuel_consumption_rate; } }
		public float Carbon_dioxide_rate { get { return _internalOutputSiteVehicle.Carbon_dioxide_rate; } }
		public float Hydrocarbons_rate { get { return _internalOutputSiteVehicle.Hydrocarbons_rate; } }
		public float Carbon_monoxide_rate { get { return _internalOutputSiteVehicle.Carbon_monoxide_rate; } }
		public float Nox_rate { get { return _internalOutputSiteVehicle.Nox_rate; } }


	}

}

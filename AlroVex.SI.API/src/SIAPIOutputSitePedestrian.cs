/*
 * Gives COM callers read-only access to site-wide pedestrian results from one
 * Output_site_pedestrian record. The numeric properties pass the stored float through unchanged.
 * The two level-of-service properties convert the stored integer code into its enumSILOS name, so
 * callers receive text instead of a number.
 */
using System;
using System.Runtime.InteropServices;
using AlroVex.SI.Data;


namespace AlroVex.SI.API
{
	/// <summary>
	/// Defines the public class 'SIAPIOutputSitePedestrian' to expose outputs for 
	/// pedestrians to the API (COM Interop) interface
	/// </summary>
	[ComVisible(true),
	ClassInterface(ClassInterfaceType.None),
	Guid("5EF13661-ABB8-4b2a-9498-9D3C81661BFB")]
	public sealed class SIAPIOutputSitePedestrian : ISIAPIOutputSitePedestrian
	{
		private Output_site_pedestrian _internalOutputSitePedestrian;
		/// <summary>
		/// Must be set before any public property is read, because every getter dereferences it
		/// without a null check.
		/// </summary>
		internal Output_site_pedestrian InternalOutputSitePedestrian
		{
			get { return _internalOutputSitePedestrian; }
			set { _internalOutputSitePedestrian = value; }
		}
			
		/// <summary>
		/// Values are returned exactly as stored; this wrapper does no unit conversion or rounding.
		/// </summary>
		public float Demand_flow_total { get { return _internalOutputSitePedestrian.Demand_flow_total; } }
		public float Delay_control_average { get { return _internalOutputSitePedestrian.Delay_control_average; } }
		public float Delay_control_average_worstmov { get { return _internalOutputSitePedestrian.Delay_control_average_worstmov; } }
		public float Delay_control_total { get { return _internalOutputSitePedestrian.Delay_control_total; } }
		/// <summary>
		/// Casting to enumSILOS and calling ToString gives the member name for a defined code; a
		/// code with no matching member comes back as its digits, because enum ToString falls back
		/// to the number.
		/// </summary>
		public string Level_of_service { get { return ((enumSILOS)_internalOutputSitePedestrian.Level_of_service).ToString(); } }
		/// <summary>
		/// Same conversion as Level_of_service, applied to the code stored for the worst movement.
		/// </summary>
		public string Level_of_service_worstmov { get { return ((enumSILOS)_internalOutputSitePedestrian.Level_of_service_worstmov).ToString(); } }
		public float Queue_maxback_mean { get { return _internalOutputSitePedestrian.Queue_maxback_mean; } }
		public float Queue_dist_maxback_mean { get { return _internalOutputSitePedestrian.Queue_dist_maxback_mean; } }
		public float Stop_rate { get { return _internalOutputSitePedestrian.Stop_rate; } }
		public float Stops_total { get { return _internalOutputSitePedestrian.Stops_total; } }
		public float Proportion_queued { get { return _internalOutputSitePedestrian.Proportion_queued; } }
		public float Performance_index { get { return _internalOutputSitePedestrian.Performance_index; } }
		public float Travel_distance_total { get { return _internalOutputSitePedestrian.Travel_distance_total; } }
		public float Travel_distance_average { get { return _internalOutputSitePedestrian.Travel_distance_average; } }
		public float Travel_time_total { get { return _internalOutputSitePedestrian.Travel_time_total; } }
		public float Travel_time_average { get { return _internalOutputSitePedestrian.Travel_time_average; } }
		public float Travel_speed { get { return _internalOutputSitePedestrian.Travel_speed; } }
		public float Deg_satn { get { return _internalOutputSitePedestrian.Deg_satn; } }
		public float Operating_cost_total { get { return _internalOutputSitePedestrian.Operating_cost_total; } }


	}

}

/*
 * Wraps a Cost data object for COM callers. Every public property except Site reads or writes the
 * matching field of the wrapped object directly, so changes land in that object with no copying or
 * validation. The owning SIAPISite creates this wrapper, calls SetSite and then assigns
 * InternalCost each time its own site data is replaced.
 */
using System;
using System.Runtime.InteropServices;
using AlroVex.SI.Data;


namespace AlroVex.SI.API
{
	/// <summary>
	/// Defines the public class 'SIAPICost' to create and access cost to the
	/// API (COM Interop) interface
	/// </summary>
	[ComVisible(true),
	ClassInterface(ClassInterfaceType.None),
	Guid("20F24B93-21BF-4de9-A3FC-ADEA23C41C52")]
	public sealed class SIAPICost : ISIAPICost
	{
		private Cost _internalCost;
		private SIAPISite _apiSite;
		/// <summary>
		/// Must be assigned before any of the Cost_Unit to Time_Value_Factor properties is used;
		/// until then each of them throws NullReferenceException.
		/// </summary>
		internal Cost InternalCost
		{
			get { return _internalCost; }
			set 
			{ 
				_internalCost = value;
			}
		}
		internal void SetSite(SIAPISite site){_apiSite = site;}
		public ISIAPISite Site{get { return _apiSite;}}
		public string Cost_Unit{get{ return _internalCost.Costunit;}set{ _internalCost.Costunit = value;}}
		public float Fuel_Pump_Price{get{ return _internalCost.Fuelpumpprice;}set{ _internalCost.Fuelpumpprice = value;}}
		public float Fuel_Resource_Cost_Factor{get{ return _internalCost.Resourcecostfactor;}set{ _internalCost.Resourcecostfactor = value;}}
		public float Ratio_Running_Fuel_Cost{get{ return _internalCost.Runcostfuelratio;}set{ _internalCost.Runcostfuelratio = value;}}
		public float Mass_LV{get{ return _internalCost.Masslv;}set{ _internalCost.Masslv = value;}}
		public float Mass_HV{get{ return _internalCost.Masshv;}set{ _internalCost.Masshv = value;}}
		public float Average_Income{get{ return _internalCost.Averageincome;}set{ _internalCost.Averageincome = value;}}
		public float Time_Value_Factor{get{ return _internalCost.Timevaluefactor;}set{ _internalCost.Timevaluefactor = value;}}
	}
}

/*
 * Gives COM callers read-only access to one green-period output record: each property returns the
 * matching field of the wrapped Output_movement_vehicle_ltr_gp unchanged, and none has a setter,
 * so output values cannot be altered through this interface.
 */
using System;
using System.Runtime.InteropServices;
using AlroVex.SI.Data;


namespace AlroVex.SI.API
{
	/// <summary>
	/// Defines the public class 'SIAPIOutputMovementVehicleLTR_GreenPeriod' to expose outputs for 
	/// movement green periods to the API (COM Interop) interface
	/// </summary>
	[ComVisible(true),
	ClassInterface(ClassInterfaceType.None),
	Guid("D8813CE6-6EB0-4e7e-B737-3845A3D07C1E")]
	public sealed class SIAPIOutputMovementVehicleLTR_GreenPeriod : ISIAPIOutputMovementVehicleLTR_GreenPeriod
	{
		private Output_movement_vehicle_ltr_gp _internalOutputMovVehLTRGP;
		/// <summary>
		/// Internal code sets this before handing the object out; reading any public property while
		/// it is null throws NullReferenceException.
		/// </summary>
		internal Output_movement_vehicle_ltr_gp InternalOutputMovVehLTRGP
		{
			get { return _internalOutputMovVehLTRGP; }
			set { _internalOutputMovVehLTRGP = value; }
		}
			
		public int Greenperiod { get { return _internalOutputMovVehLTRGP.Greenperiod; } }
		public int Start_phase { get { return _internalOutputMovVehLTRGP.Start_phase; } }
		public int End_phase { get { return _internalOutputMovVehLTRGP.End_phase; } }
		public bool Opposed { get { return _internalOutputMovVehLTRGP.Opposed; } }
		public bool Priority { get { return _internalOutputMovVehLTRGP.Priority; } }
		public bool Undetected { get { return _internalOutputMovVehLTRGP.Undetected; } }


	}

}

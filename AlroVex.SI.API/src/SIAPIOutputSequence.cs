/*
 * Exposes one output sequence to COM callers as read-only cycle-time and total values taken
 * straight from the wrapped Output_sequence, plus a Phases collection. Assigning
 * InternalOutputSequence is the only step that builds that collection, so Phases stays null until
 * the first assignment.
 */
using System;
using System.Runtime.InteropServices;
using AlroVex.SI.Data;


namespace AlroVex.SI.API
{
	/// <summary>
	/// Defines the public class 'SIAPIOutputSequence' to expose ouput sequence data to the
	/// API (COM Interop) interface
	/// </summary>
	[ComVisible(true),
	ClassInterface(ClassInterfaceType.None),
	Guid("07919C11-D6F7-445e-A580-BB0D3A60C911")]
	public sealed class SIAPIOutputSequence : ISIAPIOutputSequence
	{
		private Output_sequence _internalOutputSequence;
		private SIAPIOutputPhases _outputPhases;
		internal Output_sequence InternalOutputSequence
		{
			get { return _internalOutputSequence; }
			set
            {
                _internalOutputSequence = value;
                // The previous phases wrapper has its sequence cleared and a fresh wrapper is
                // built, so a Phases reference a caller obtained earlier is never re-pointed at
                // the new sequence.
                if (_outputPhases != null)
                    _outputPhases.InternalOutputSequence = null;
                _outputPhases = new SIAPIOutputPhases();
                _outputPhases.InternalOutputSequence = _internalOutputSequence;
            }
		}

		public int Cycle_time { get { return _internalOutputSequence.Cycle_time; } }
		public int Cycle_time_minimum { get { return _internalOutputSequence.Cycle_time_minimum; } }
		public int Cycle_time_practical { get { return _internalOutputSequence.Cycle_time_practical; } }
		public int Adjusted_lost_time_total { get { return _internalOutputSequence.Adjusted_lost_time_total; } }
		public float Adjusted_flow_ratio_total { get { return _internalOutputSequence.Adjusted_flow_ratio_total; } }
		public float Reqd_green_time_ratio_total { get { return _internalOutputSequence.Reqd_green_time_ratio_total; } }
		public float Reqd_movement_time_total { get { return _internalOutputSequence.Reqd_movement_time_total; } }
		/// <summary>
		/// Returns the wrapper built by the most recent InternalOutputSequence assignment.
		/// </summary>
		public ISIAPIOutputPhases Phases { get { return _outputPhases; } }


	}
}

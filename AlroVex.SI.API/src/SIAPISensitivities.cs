using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using AlroVex.SI.Data;


namespace AlroVex.SI.API
{
	/// <summary>
	/// Defines the public enumerator 'SIAPISensitivities' to create and access sensitivities to the
	/// API (COM Interop) interface
	/// </summary>
	[ComVisible(true),
	ClassInterface(ClassInterfaceType.None),
	Guid("4640D1F0-AE30-4a1f-9549-BBBF7355F23A")]
	public sealed class SIAPISensitivities : ISIAPISensitivities, ISIAPIEnumerable, IEnumerable
	{
		/// <summary>
		/// Null when the owning analysis has none; then the list stays empty and Select_Sensitivity
		/// throws.
		/// </summary>
		private Analysi _internalAnalysis;
		// The analysis object this sensitivities object belongs to.
		private SIAPIAnalysis _apiAnalysis;
		// A list of API sensitivity objects.
		private List<SIAPISensitivity> _apiSensitivities =
			new List<SIAPISensitivity>(); 

        /// <summary>
        /// Rebuild the API sensitivity list from all sensitivities of _internalAnalysis.
        /// </summary>
        private void CreateAPISensitivityList()
        {
			// Cleared first so a repeated call rebuilds the list rather than appending duplicates.
			_apiSensitivities.Clear();
			// Order follows SortedSensitivities, so the index and the enumerator use that order.
			foreach (var internalSensitivity in _internalAnalysis.SortedSensitivities)
			{
				var sensitivity = new SIAPISensitivity();
				sensitivity.SetAnalysis(_apiAnalysis);
				sensitivity.InternalSensitivity = internalSensitivity;
				_apiSensitivities.Add(sensitivity);
			}
		}

		/// <summary>
		/// Set the analysis object that this sensitivities object belongs to.
		/// This function will be called by the owner of this sensitivities
		/// object when this object is created.
		/// </summary>
		/// <param name="analysis"></param>
		internal void SetAnalysis(SIAPIAnalysis analysis)
		{
			_apiAnalysis = analysis;
			// Copied once at set time, so if the analysis later points at another inner object
			// this wrapper keeps the old one until SetAnalysis is called again.
			_internalAnalysis = analysis.InternalAnalysis;
			if (_internalAnalysis == null)
			{
				_apiSensitivities.Clear();
				return;
			}

			CreateAPISensitivityList();
		}
		
		/// <summary>
		/// Return the nth sensitivity object of this analysis.
		/// The sensitivity object is of type SIAPISensitivity which
		/// is exposed to the API.
		/// </summary>
		/// <param name="index">Index of the sensitivity to return.</param>
		/// <returns>The API sensitivity object.</returns>
		public ISIAPISensitivity this[int index] 
		{
			// An out-of-range index throws ArgumentOutOfRangeException from the list.
			get { return _apiSensitivities[index]; }
		}

		/// <summary>
		/// Return the sensitivity object which has Analyse set to true.
		/// </summary>
		public ISIAPISensitivity SelectedSensitivity
		{
			get
			{
				// Returns null when no sensitivity is selected; with several selected, the first
				// in sorted order wins.
				return _apiSensitivities.FirstOrDefault((i) => i.Analyse);
			}
		}

		/// <summary>
		/// Return the sensitivity object with the specified parameter.
		/// </summary>
		/// <param name="parameter">The parameter to search for.</param>
		public ISIAPISensitivity GetSensitivityByParameter (int parameter)
		{
			// Returns null when no sensitivity has that parameter.
			return _apiSensitivities.FirstOrDefault((i) => i.Parameter == parameter);
		}

		/// <summary>
		/// Sets Analyse = true for the sensitivity with parameter == param.
		/// </summary>
		/// <remarks>
		/// This function is used for converting the sensitivities and sensitivity values from user inputs.
		/// Only one sensitivity can be analysed, so any other sensitivity that has Analyse=true
		/// is deselected first.
		/// Also, this function is independent of the API sensitivity array stored in this sensitivity object.
		/// </remarks>
		public void Select_Sensitivity(int parameter)
		{
			// Works on the data objects, not the cached wrapper list; an unknown parameter or one
			// already selected changes nothing.
			var sensitivity = _internalAnalysis.Sensitivities.FirstOrDefault((i) => i.Parameter == parameter);
			if (sensitivity != null && !sensitivity.Analyse)
			{
				// Clears the others first so at most one sensitivity is left with Analyse set.
				foreach (var selected in _internalAnalysis.Sensitivities.Where((i => i.Analyse)))
				{
					selected.Analyse = false;
				}
				sensitivity.Analyse = true;
			}
		}

		/// <summary>
		/// Read-only properties
		/// </summary>
		public int Count { get { return _apiSensitivities.Count; } }

		public IEnumerator GetEnumerator()
		{
			return _apiSensitivities.GetEnumerator();
		}
	}
}

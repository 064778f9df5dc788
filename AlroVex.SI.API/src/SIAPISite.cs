/*
 * Exposes one site to COM callers and runs its processing. Assigning InternalSite rebuilds the
 * child wrappers around the new site's data, while InternalContext supplies the database context
 * that Process submits through. Process resets the error state, checks the licence, clears old
 * outputs, subscribes two handlers to the site's processing events, runs the site and then
 * re-points Outputset at the most recent output set. The handlers record warnings and failures in
 * shared fields that Process reads for its result.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using AlroVex.SI.Data;


namespace AlroVex.SI.API
{
	/// <summary>
	/// Defines the public class 'SIAPISite' to create and access sites to the
	/// API (COM Interop) interface
	/// </summary>
	[ComVisible(true),
	ClassInterface(ClassInterfaceType.None),
	Guid("878C9C78-1EFD-453d-B8E0-E4C33911497E")]
	public sealed class SIAPISite : ISIAPISite
	{
		private Site _internalsite;
		internal Site InternalSite
		{
			get { return _internalsite; }
			set
			{
				// The setter dereferences value straight away, so assigning null throws
				// NullReferenceException; each child wrapper built below receives this site
				// through SetSite before its data object is assigned.
				_internalsite = value;

                // These objects don't have setters, so they are recreated each time a new site is passed in.
				_apiLegs = new SIAPILegs();
				_apiLegs.SetSite(this);

				// The signalised, metered roundabout and freeway parts are optional: when the site
				// has none, the matching wrapper is set to null, so SiteSignalised,
				// MeteredRoundabout and Freeway return null for such sites.
				if (_internalsite.SiteSignalised == null)
					_apiSiteSignalised = null;
				else
				{
					_apiSiteSignalised = new SIAPISite_signalised();
					_apiSiteSignalised.SetSite(this);
					_apiSiteSignalised.InternalSiteSignalised = _internalsite.SiteSignalised;
				}

				if (_internalsite.SiteMeteredRoundabout == null)
					_apiMeteredRou = null;
				else
				{
					_apiMeteredRou = new SIAPIMeteredRoundabout();
					_apiMeteredRou.SetSite(this);
					_apiMeteredRou.InternalMeteredRou = _internalsite.SiteMeteredRoundabout;
				}

				if (_internalsite.Freeway == null)
					_apiFreeway = null;
				else
				{
					_apiFreeway = new SIAPIFreeway();
					_apiFreeway.SetSite(this);
					_apiFreeway.InternalFreeway = _internalsite.Freeway;
				}

				// These collection wrappers only receive the site here; no data object is passed
				// to them.
				_apiMovementVehicleODs = new SIAPIMovement_vehicle_ods();
				_apiMovementVehicleODs.SetSite(this);

				_apiMovementVehicleLTRs = new SIAPIMovement_vehicle_ltrs();
				_apiMovementVehicleLTRs.SetSite(this);

				_apiMovementPeds = new SIAPIMovement_peds();
				_apiMovementPeds.SetSite(this);

				_apiSequences = new SIAPISequences();
				_apiSequences.SetSite(this);

				_apiModelSetting = new SIAPIModelSetting();
				_apiModelSetting.SetSite(this);
				_apiModelSetting.InternalModelSetting = _internalsite.ModelSettings;

				_apiCost = new SIAPICost();
				_apiCost.SetSite(this);
				_apiCost.InternalCost = _internalsite.Cost;

				_apiAnalysis = new SIAPIAnalysis();
				_apiAnalysis.SetSite(this);
				_apiAnalysis.InternalAnalysis = _internalsite.AnalysisData;

				// The Outputset wrapper is the one created with the field and is only re-pointed,
				// never replaced, so references that callers already hold see the new site's
				// output set.
				_apiOutputset.SetSite(this);
				_apiOutputset.InternalOutputset = _internalsite.Outputset_Mostrecent;
			}
		}

		private AlroVex.SI.Data.SIProjectDB _internalcontext;
		internal AlroVex.SI.Data.SIProjectDB InternalContext
		{
			get { return _internalcontext; }
			set { _internalcontext = value; }
		}

		internal int _numErrors, _numWarnings;
		private SIAPISite_signalised _apiSiteSignalised = null;
		private SIAPILegs _apiLegs = null;
		private SIAPIMeteredRoundabout _apiMeteredRou = null;
		private SIAPIFreeway _apiFreeway = null;
		private SIAPIMovement_vehicle_ods _apiMovementVehicleODs = null;
		private SIAPIMovement_vehicle_ltrs _apiMovementVehicleLTRs = null;
		private SIAPIMovement_peds _apiMovementPeds = null;
		private SIAPISequences _apiSequences = null;
		private SIAPIModelSetting _apiModelSetting = null;
		private SIAPICost _apiCost = null;
		private SIAPIAnalysis _apiAnalysis = null;
		/// <summary>
		/// Created once with the object rather than in the InternalSite setter, so Outputset is
		/// never null, even before a site is assigned.
		/// </summary>
		private SIAPIOutputset _apiOutputset = new SIAPIOutputset();

		//Track processing errors and warnings
		private List<string> _processingWarnings = new List<string>();
		private string _processingError = string.Empty;

		/// <summary>
		/// Counts every warning event and stores an empty string when the event carries no Error,
		/// so ProcessingWarnings keeps exactly one entry per warning.
		/// </summary>
		internal void _internalsite_SIDRUNWarning(object sender, AsyncCompletedEventArgs e)
		{
			_numWarnings++;
			_processingWarnings.Add(e.Error != null ? e.Error.Message : string.Empty);
		}

		internal void _internalsite_SIDRUNSiteProcessingComplete(object sender, AsyncCompletedEventArgs e)
		{
			// Only an ESIDRUNProcessingCompletion is examined; any other Error, including null, is
			// ignored. Of those, only one whose CompletionClass equals the enum's default value
			// counts as an error and sets ProcessingError, and every other class returns without
			// changing state. A later counted completion overwrites an earlier message.
			if (e.Error is Data.SIDRUN.ESIDRUNProcessingCompletion)
			{
				var completionClass = (e.Error as Data.SIDRUN.ESIDRUNProcessingCompletion).CompletionClass;
				if (completionClass != default(Resources.enumSIResourcesSIDRUNCompletionClass))
				{
					return;
				}

				_numErrors++;
				_processingError = e.Error.Message;
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public SIAPISite()
		{ 
			// do nothing
		}

		/// <summary>
		/// Read-only graph's
		/// </summary>
		public int Site_id { get { return _internalsite.Site_id; } }
		public ISIAPISite_signalised SiteSignalised { get { return _apiSiteSignalised; } }
		public ISIAPILegs Legs { get { return _apiLegs; } }
		public ISIAPIMeteredRoundabout MeteredRoundabout { get { return _apiMeteredRou; } }
		public ISIAPIFreeway Freeway{ get { return _apiFreeway; } } 
		public ISIAPIMovement_vehicle_ods MovementVehicleODs { get { return _apiMovementVehicleODs; } }
		public ISIAPIMovement_vehicle_ltrs MovementVehicleLTRs { get { return _apiMovementVehicleLTRs; } }
		public ISIAPIMovement_peds MovementPeds { get { return _apiMovementPeds; } }
		public ISIAPISequences Sequences { get { return _apiSequences; } }
		public ISIAPIModelSetting ModelSetting { get { return _apiModelSetting; } }
		public ISIAPICost Cost { get { return _apiCost; } }
		public ISIAPIAnalysis Analysis { get { return _apiAnalysis; } }
		public ISIAPIOutputset Outputset { get { return _apiOutputset; } } 
		public string ProcessingError { get { return _processingError; } }
		public System.Collections.IEnumerable ProcessingWarnings { get { return _processingWarnings.AsEnumerable(); } }
		/// <summary>
		/// Based on the stored warning list, which Process clears at its start, so it reflects only
		/// the most recent call.
		/// </summary>
		public bool HasWarnings { get { return _processingWarnings.Count() > 0; } }

		/// <summary>
		/// Read-only properties
		/// </summary>
		public int Sitetype { get { return _internalsite.Sitetype; } }
		public int Sitecontroltype { get { return _internalsite.Sitecontroltype; } }
		public bool Driveonleft { get { return _internalsite.Driveonleft; } }
		public int Units { get { return _internalsite.Units; } }
		public bool Hcm { get { return _internalsite.Hcm; } }
		public bool Nzrule { get { return _internalsite.Nzrule; } }
		public string Modelsignature { get { return _internalsite.Modelsignature; } }
		public string ModelName { get { return _internalsite.ModelName; } }

		/// <summary>
		/// Read-write properties
		/// </summary>
		public string Name { get { return _internalsite.Name; } set { _internalsite.Name = value; } }
		public string Description { get { return _internalsite.Description; } set { _internalsite.Description = value; } }
		public string Title { get { return _internalsite.Title; } set { _internalsite.Title = value; } }
		public string Intersectionid { get { return _internalsite.Intersectionid; } set { _internalsite.Intersectionid = value; } }
		public int Unittimeforvolumes { get { return _internalsite.Unittimeforvolumes; } set { _internalsite.Unittimeforvolumes = value; } }
		public int Peakflowperiod { get { return _internalsite.Peakflowperiod; } set { _internalsite.Peakflowperiod = value; } }

		/// <summary>
		/// Process the site
		/// </summary>
		/// <returns>True if site was processed without errors, false is errors occurred during processing</returns>
		public bool Process()
		{
			_processingError = string.Empty;
			_processingWarnings.Clear();

			// The unlicensed path returns before the try block, so none of its steps run: the
			// counters are not reset, nothing is cleared or submitted, and Outputset keeps the
			// previous results.
			if (!AlroVex.SI.API.SIAPIBootstrapper.IsLicensed)
			{
				_processingError = "Unlicensed - Cannot process site";
				return false;
			}

			try
			{
                this._numErrors = 0;
                this._numWarnings = 0;
                // The site's output sets are cleared and the change is submitted before processing
                // begins, so the run does not start alongside earlier outputs.
                this._internalsite.Outputsets.Clear();
                _internalcontext.SubmitChanges();

				_internalsite.SIDRUNWarning += new AsyncCompletedEventHandler(_internalsite_SIDRUNWarning);
                _internalsite.SIDRUNSiteProcessingComplete += new AsyncCompletedEventHandler(_internalsite_SIDRUNSiteProcessingComplete);
                _internalsite.Process();
                // The result counts only completion events raised before _internalsite.Process
                // returns, because the finally block detaches the handlers right after.
                return _numErrors == 0;
			}
			catch (Exception ex)
			{
				_numErrors++;
				_processingError = ex.Message;
				return false;
			}
			finally
			{
				// Removing a newly created delegate works because delegate equality compares
				// target and method, so this detaches the handlers added above on every exit from
				// the try block, including after an exception.
				_internalsite.SIDRUNWarning -= new AsyncCompletedEventHandler(_internalsite_SIDRUNWarning);
				_internalsite.SIDRUNSiteProcessingComplete -= new AsyncCompletedEventHandler(_internalsite_SIDRUNSiteProcessingComplete);
				_internalcontext.SubmitChanges();
				// Re-pointing after SubmitChanges lets Outputset show whichever output set is now
				// the most recent, whether the run succeeded or failed.
				_apiOutputset.InternalOutputset = _internalsite.Outputset_Mostrecent;
			}
		}
	}
}

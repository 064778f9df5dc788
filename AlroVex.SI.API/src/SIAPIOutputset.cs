/*
 * Wraps an internal Outputset in a COM-visible API object that exposes a modelled site's results.
 * Assigning InternalOutputset hands the same outputset to a fixed set of child wrappers (site
 * summaries, legs, lanes and movement collections), which live as long as this object. It also
 * rebuilds the optional result wrappers only when the matching internal part exists. Assigning
 * null detaches the fixed children and drops the optional ones. The owning site is attached
 * separately through SetSite, and every getter returns whatever was built at the last assignment.
 */
using System.Linq;
using System.Runtime.InteropServices;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    /// <summary>
    /// Serves as the localized outputs for a <see cref="Site"/>.
    /// </summary>
    [Guid("05C5A1B7-8BED-4bc5-8EB5-FF12AD50B16C")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public sealed class SIAPIOutputset : ISIAPIOutputset
    {
        /// <summary>
        /// Null until the setter first runs. Generated reads through it directly, so it needs an
        /// assigned outputset.
        /// </summary>
        private Outputset _internalOutputset;
        // This property is used internally to enable conversion of API-object to 
        // internal object and back again.
        internal Outputset InternalOutputset
        {
            get { return this._internalOutputset; }
            set
            {
                // Stored before the children are wired because every step below reads this field
                // rather than the incoming value.
                _internalOutputset = value;
                if (_internalOutputset != null)
                {
                    // Only the first element of each site summary collection is wrapped. If a
                    // collection is empty, FirstOrDefault yields null, so the child wrapper
                    // receives null just as it does in the detach branch.
                    _apiOutputSiteVehicle.InternalOutputSiteVehicle =
                        _internalOutputset.Output_site_vehicles.FirstOrDefault();
                    _apiOutputSitePedestrian.InternalOutputSitePedestrian =
                        _internalOutputset.Output_site_pedestrians.FirstOrDefault();
                    _apiOutputSitePerson.InternalOutputSitePerson =
                        _internalOutputset.Output_site_persons.FirstOrDefault();
                    // These collection wrappers receive the whole outputset rather than a slice
                    // and pick out their own part. They are the same instances on every
                    // assignment, so a reference obtained earlier from OutputLegs or a similar
                    // getter still points at the wrapper that now holds the new outputset.
                    _apiOutputLegs.InternalOutputset = _internalOutputset;
                    _apiOutputLanes.InternalOutputset = _internalOutputset;
                    _apiOutputMovementVehicleLTRs.InternalOutputset = _internalOutputset;
                    _apiOutputMovementVehicleODs.InternalOutputset = _internalOutputset;
                    _apiOutputMovementPeds.InternalOutputset = _internalOutputset;
                    // Create optional sub-objects.
                    if (_internalOutputset.OutputMeteredRoundabout == null) this._apiOutputMeteredRoundabout = null;
                    else
                    {
                        // A fresh wrapper is created on each non-null assignment. A caller that
                        // kept the previous OutputMeteredRoundabout still holds a wrapper around
                        // the older internal object.
                        this._apiOutputMeteredRoundabout = new SIAPIOutputMeteredRoundabout();
                        this._apiOutputMeteredRoundabout.InternalOutputMeteredroundabout = _internalOutputset.OutputMeteredRoundabout;
                    }
                    // With no current sequence in the outputset, OutputSequence returns null, so
                    // callers must check it before use.
                    if (_internalOutputset.CurrentOutputSequence == null) this._apiOutputSequence = null;
                    else
                    {
                        this._apiOutputSequence = new SIAPIOutputSequence();
                        this._apiOutputSequence.InternalOutputSequence = _internalOutputset.CurrentOutputSequence;
                    }
                    // Each analysis result (design life, flow scale, sensitivity) is wrapped only
                    // if that analysis produced output. Otherwise the matching getter returns
                    // null.
                    if (_internalOutputset.OutputAnalysisDesignLife == null) this._apiOutputDesignLife = null;
                    else
                    {
                        this._apiOutputDesignLife = new SIAPIOutputAnalysis_DesignLife();
                        this._apiOutputDesignLife.InternalOutputDesignLife =
                            _internalOutputset.OutputAnalysisDesignLife;
                    }
                    if (_internalOutputset.OutputAnalysisFlowScale == null) this._apiOutputFlowScale = null;
                    else
                    {
                        this._apiOutputFlowScale = new SIAPIOutputAnalysis_FlowScale();
                        this._apiOutputFlowScale.InternalOutputFlowScale = _internalOutputset.OutputAnalysisFlowScale;
                    }
                    if (_internalOutputset.OutputAnalysisSensitivity == null) this._apiOutputSensitivity = null;
                    else
                    {
                        this._apiOutputSensitivity = new SIAPIOutputAnalysis_Sensitivity();
                        this._apiOutputSensitivity.InternalOutputSensitivity =
                            _internalOutputset.OutputAnalysisSensitivity;
                    }
                    // Unlike the other collections, graph tuples are rebuilt as a new instance on
                    // every non-null assignment instead of being reused.
                    _apiOutputGraphTuples = new SIAPIOutputGraphTuples();
                    _apiOutputGraphTuples.InternalOutputset = _internalOutputset;
                }
                else
                {
                    // The fixed child wrappers are kept but cleared, so their getters still return
                    // non-null objects with no data behind them.
                    _apiOutputSiteVehicle.InternalOutputSiteVehicle = null;
                    _apiOutputSitePedestrian.InternalOutputSitePedestrian = null;
                    _apiOutputSitePerson.InternalOutputSitePerson = null;
                    _apiOutputLegs.InternalOutputset = null;
                    _apiOutputLanes.InternalOutputset = null;
                    _apiOutputMovementVehicleLTRs.InternalOutputset = null;
                    _apiOutputMovementVehicleODs.InternalOutputset = null;
                    _apiOutputMovementPeds.InternalOutputset = null;
                    // Optional wrappers are dropped entirely, so their getters return null after a
                    // null assignment.
                    _apiOutputMeteredRoundabout = null;
                    _apiOutputSequence = null;
                    _apiOutputDesignLife = null;
                    _apiOutputFlowScale = null;
                    _apiOutputSensitivity = null;
                    // The null check is needed because the graph tuples wrapper does not exist
                    // before the first non-null assignment. It is detached before being dropped,
                    // so a caller still holding it no longer reaches the old outputset.
                    if (_apiOutputGraphTuples != null) _apiOutputGraphTuples.InternalOutputset = null;
                    _apiOutputGraphTuples = null;
                }
            }
        }

        /// <summary>
        /// The fixed child wrappers are created with this object. Their getters therefore never
        /// return null, even before any outputset has been assigned.
        /// </summary>
        private SIAPIOutputSiteVehicle _apiOutputSiteVehicle = new SIAPIOutputSiteVehicle();
        private SIAPIOutputSitePedestrian _apiOutputSitePedestrian = new SIAPIOutputSitePedestrian();
        private SIAPIOutputSitePerson _apiOutputSitePerson = new SIAPIOutputSitePerson();
        private SIAPIOutputLegs _apiOutputLegs = new SIAPIOutputLegs();
        private SIAPIOutputLanes _apiOutputLanes = new SIAPIOutputLanes();
        private SIAPIOutputMovementPeds _apiOutputMovementPeds = new SIAPIOutputMovementPeds();
        private SIAPIOutputMovementVehicleLTRs _apiOutputMovementVehicleLTRs = new SIAPIOutputMovementVehicleLTRs();
        private SIAPIOutputMovementVehicleODs _apiOutputMovementVehicleODs = new SIAPIOutputMovementVehicleODs();
        /// <summary>
        /// The optional wrappers stay null until the setter finds the matching internal part.
        /// </summary>
        private SIAPIOutputMeteredRoundabout _apiOutputMeteredRoundabout;
        private SIAPIOutputSequence _apiOutputSequence;
        private SIAPIOutputAnalysis_DesignLife _apiOutputDesignLife;
        private SIAPIOutputAnalysis_FlowScale _apiOutputFlowScale;
        private SIAPIOutputAnalysis_Sensitivity _apiOutputSensitivity;
        private SIAPIOutputGraphTuples _apiOutputGraphTuples;
        /// <summary>
        /// Set only through SetSite and independent of InternalOutputset, so reassigning the
        /// outputset leaves the site link unchanged.
        /// </summary>
        private SIAPISite _apiSite;

        internal void SetSite(SIAPISite site)
        {
            _apiSite = site;
        }

        /// <summary>
        /// The date and time that this emulation was completed.
        /// </summary>
        public System.DateTime Generated
        {
            get
            {
                // Read straight from the internal outputset with no wrapper or null check, so it
                // requires a non-null outputset to be assigned first.
                return _internalOutputset.Generated;
            }
        }

        /// <summary>
        /// The vehicle summary for a <see cref="Site"/>.
        /// </summary>
        public ISIAPIOutputSiteVehicle OutputSiteVehicle
        {
            get
            {
                // Always the same instance; its content follows the first vehicle summary of the
                // last assigned outputset.
                return _apiOutputSiteVehicle;
            }
        }

        /// <summary>
        /// The pedestrian summary for a <see cref="Site"/>.
        /// </summary>
        public ISIAPIOutputSitePedestrian OutputSitePedestrian
        {
            get
            {
                return _apiOutputSitePedestrian;
            }
        }

        /// <summary>
        /// The person summary for a <see cref="Site"/>.
        /// </summary>
        public ISIAPIOutputSitePerson OutputSitePerson
        {
            get
            {
                return _apiOutputSitePerson;
            }
        }

        /// <summary>
        /// A group of <see cref="ISIAPIOutputLeg"/>s.
        /// </summary>
        public ISIAPIOutputLegs OutputLegs
        {
            get
            {
                // Returns the same long-lived collection wrapper regardless of how many times the
                // outputset is reassigned.
                return _apiOutputLegs;
            }
        }

        /// <summary>
        /// A group of <see cref="ISIAPIOutputLane"/>s.
        /// </summary>
        public ISIAPIOutputLanes OutputLanes
        {
            get
            {
                return _apiOutputLanes;
            }
        }

        /// <summary>
        /// A group of <see cref="ISIAPIOutputMovementVehicleLTR"/>s.
        /// </summary>
        public ISIAPIOutputMovementVehicleLTRs OutputMovementVehicleLTRs
        {
            get
            {
                return _apiOutputMovementVehicleLTRs;
            }
        }

        /// <summary>
        /// A group of <see cref="ISIAPIOutputMovementVehicleOD"/>s.
        /// </summary>
        public ISIAPIOutputMovementVehicleODs OutputMovementVehicleODs
        {
            get
            {
                return _apiOutputMovementVehicleODs;
            }
        }

        /// <summary>
        /// A group of <see cref="ISIAPIOutputMovementPeds"/>s.
        /// </summary>
        public ISIAPIOutputMovementPeds OutputMovementPeds
        {
            get
            {
                return _apiOutputMovementPeds;
            }
        }

        /// <summary>
        /// The <see cref="ISIAPIOutputMeteredRoundabout"/> for an <see cref="OutputSite"/> with
        /// <see cref="ISIAPIOutputSite_Vehicle.Intersection_type"/> = <see cref="MIMEVIATypes.MeteredRoundabout">MIMEVIATypes.MeteredRoundabout</see>.
        /// </summary>
        public ISIAPIOutputMeteredRoundabout OutputMeteredRoundabout
        {
            get
            {
                // Null unless the last assigned outputset carried a metered roundabout section.
                return _apiOutputMeteredRoundabout;
            }
        }

        /// <summary>
        /// The <see cref="ISIAPIOutputSequence"/> containing results from a <see cref="Sequence"/> for a <see cref="Site"/>.
        /// </summary>
        public ISIAPIOutputSequence OutputSequence
        {
            get
            {
                return _apiOutputSequence;
            }
        }

        /// <summary>
        /// The <see cref="ISIAPIOutputAnalysis_DesignLife"/> containing results from the <see cref="Analysis.Design_life">Analysis.Design_life</see> for a <see cref="Site"/>.
        /// </summary>
        public ISIAPIOutputAnalysis_DesignLife OutputAnalysis_DesignLife
        {
            get
            {
                return _apiOutputDesignLife;
            }
        }

        /// <summary>
        /// The <see cref="ISIAPIOutputAnalysis_FlowScale"/> containing results from the <see cref="Analysis.Flowscale">Analysis.Flowscale</see> for a <see cref="Site"/>.
        /// </summary>
        public ISIAPIOutputAnalysis_FlowScale OutputAnalysis_FlowScale
        {
            get
            {
                // Null unless the last assigned outputset contained flow scale analysis output.
                return _apiOutputFlowScale;
            }
        }

        /// <summary>
        /// The <see cref="ISIAPIOutputAnalysis_Sensitivity"/> containing results from the <see cref="Analysis.Sensitivity">Analysis.Sensitivity</see> for a <see cref="Site"/>.
        /// </summary>
        public ISIAPIOutputAnalysis_Sensitivity OutputAnalysis_Sensitivity
        {
            get
            {
                return _apiOutputSensitivity;
            }
        }

        /// <summary>
        /// The preset and custom <see cref="ISIAPIOutputGraphTuple"/>s for a <see cref="Site"/>.
        /// </summary>
        public ISIAPIOutputGraphTuples OutputGraphTuples
        {
            get
            {
                // Null before the first non-null assignment and after a null one. Otherwise it is
                // the instance built during the latest assignment.
                return _apiOutputGraphTuples;
            }
        }

        /// <summary>
        /// The <see cref="ISIAPISite"/> that was modelled to create the <see cref="Outputset"/>.
        /// </summary>
        public ISIAPISite Site
        {
            get
            {
                // Null until SetSite has been called.
                return _apiSite;
            }
        }
    }
}

/*
 * Holds one modelled intersection site as a LINQ to SQL entity that can also be serialised with
 * DataContract, and keeps its child collections consistent as the geometry changes: legs, vehicle
 * and pedestrian movements, priorities, signal or metering sequences and outputs. The detailed
 * constructor and ConvertSite build child data from a template and a model in a fixed order,
 * because priority and sequence records are derived from whatever movements exist at that moment.
 * Rotate, AddLeg, DeleteLeg and ModifyLegGeometry remap or prune every record keyed by orientation
 * and then raise GeometryChanged. Process passes the site to the native SIDRUN routine, counts
 * warnings through a callback, parses the temporary XML output into a new Outputset and reports
 * completion through events. A serializing flag is set only between the OnSerializing and
 * OnSerialized callbacks, and while it is set, association sets that were never loaded serialise
 * as absent.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Windows;
using System.Windows.Data;
using System.Xml;

using AlroVex.SI.Resources;
using AlroVex.SI.Data.SIDRUN;

namespace AlroVex.SI.Data
{
    /// <summary>
    /// The base class of a site geometry and related modelling data; 
    /// The object which encapsulates all data related to a site and is serialised and deserialised
    /// </summary>
    [Table(Name = "site")]
    [DataContract]
    public class Site : 
        INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region Constants

        /// <summary>
        /// Matches the NVarChar(100) size of the name column. OnNameChanged cuts any longer name
        /// down to this many characters.
        /// </summary>
        public const int MAX_NAME_LENGTH = 100;
        /// <summary>
        /// Matches the NVarChar(500) size of the description column. OnDescriptionChanged cuts any
        /// longer description down to this many characters.
        /// </summary>
        public const int MAX_DESCRIPTION_LENGTH = 500;
        public const int MAX_LEGS = 8;
        public const int MIN_LEGS = 2;
        public const int MIN_LEGS_SPUI = 3;
        /// <summary>
        /// Marker that brackets a string-resource key inside SIDRUN table text.
        /// SearchReplaceTableStringResources swaps each marker, key, marker run for the text of the
        /// named resource.
        /// </summary>
        public const string const_stringresource_placeholder = "@@@";

        #endregion

        #region Enumerations

        /// <summary>
        /// Sitetype under the names of the .DAT import (values of enumSIIntersectionTypes).
        /// </summary>
        public enum Sitetypes
        {
            /// <summary>
            /// Each member reuses the numeric value of an enumSIIntersectionTypes member, so the
            /// integer stored in Sitetype can be cast to this enum without any conversion table.
            /// </summary>
            Signalised_TwoWay = enumSIIntersectionTypes.Signalised,
            RoundaboutTwoWay = enumSIIntersectionTypes.Roundabout,
            GiveWay_TwoWayGive = enumSIIntersectionTypes.GivewayYield,
            StopSign_TwoWayStop = enumSIIntersectionTypes.TwoWayStop,
            StopSign_AllWayStop = enumSIIntersectionTypes.AllWayStop,
            Signalised_SPUI = enumSIIntersectionTypes.SPUI,
            FreewayTwoWay = enumSIIntersectionTypes.SPUI,
        }

        /// <summary>
        /// Units (values of enumSIUnits).
        /// </summary>
        public enum UnitsTypes
        {
            Metric = enumSIUnits.Metric,
            USCustomary = enumSIUnits.USCustomary,
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised by OnLegsChanged after the default collection view of Legs has been refreshed.
        /// AddLeg and DeleteLeg pass the leg orientation as the list index, not a position in the
        /// collection.
        /// </summary>
        public event ListChangedEventHandler LegsChanged;
        /// <summary>
        /// Raised by OnMovementPedsChanged. DeleteMovementPed raises it once for each removed
        /// pedestrian movement, and always passes index 0.
        /// </summary>
        public event ListChangedEventHandler MovementPedsChanged;
        /// <summary>
        /// Raised from SIDRUNProcessingWarning, once for each warning. Because the native call is
        /// synchronous, handlers run while Process is still inside that call.
        /// </summary>
        public event AsyncCompletedEventHandler SIDRUNWarning;
        /// <summary>
        /// Process raises this after a successful run, after a failed run carrying the native
        /// descriptor, or with the caught exception as its error.
        /// </summary>
        public event AsyncCompletedEventHandler SIDRUNSiteProcessingComplete;
        /// <summary>
        /// Raised by Rotate, AddLeg, DeleteLeg, ModifyLegGeometry and InvalidateSiteGeometry, so
        /// one geometry edit can produce several of these events.
        /// </summary>
        public event EventHandler GeometryChanged;
        public event EventHandler ChangesSubmitted;
        public event EventHandler ChangesRejected;
        public event PropertyChangedEventHandler SitenameChanged;
        /// <summary>
        /// Raised by Process only after a new Outputset has been added to Outputsets.
        /// </summary>
        public event EventHandler OutputsetChanged;
        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Native entry point, called synchronously by Process. Custom marshalers convert
        /// SIDRUNInput to native form and copy results back into SIDRUNOutput. The warning delegate
        /// goes across as a function pointer, and the native code calls it while the run is in
        /// progress.
        /// </summary>
        [DllImport(@"SIDRUN5.dll", EntryPoint = "SIDRUN", CallingConvention = CallingConvention.StdCall)]
        internal static extern SIDRUNEventDescriptor SIDRUN(
            [In]
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "AlroVex.SI.Data.SIDRUN.SIDRUNInputMarshaler")]
            SIDRUNInput inputData,
            [In, Out]
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "AlroVex.SI.Data.SIDRUN.SIDRUNOutputMarshaler")]
            ref SIDRUNOutput outputData,
            [MarshalAs(UnmanagedType.FunctionPtr)] Delegate SIDRUNProcessingWarningCallback);

        /// <summary>
        /// Shape of the warning callback: five integers passed by reference.
        /// SIDRUNProcessingWarning treats the first as an event code and the other four as its
        /// arguments.
        /// </summary>
        private delegate void SIDRUNProcessingWarningCallbackDelegate(ref int c1, ref int c2, ref int c3, ref int c4, ref int c5);

        #endregion

        #region Constructors

        /// <summary>
        /// Used for a new empty entity. It only creates the association sets, so every mapped
        /// scalar keeps its default value.
        /// </summary>
        public Site()
        {
            Initialize();
        }

        /// <summary>
        /// Builds a complete new site from a template and a model. majorroadorientation is only
        /// read for sign-controlled sites other than all-way stop, to tell major-road legs from
        /// minor ones.
        /// </summary>
        public Site(string name, Template_site templateSite, Model modelSite, int majorroadorientation)
        {
            // Must run first, because every later step adds into the association sets that
            // Initialize creates.
            Initialize();
            Name = name;
            Title = modelSite.ModelSite.Title;
            Description = templateSite.Description;
            Intersectionid = modelSite.ModelSite.IntersectionID;
            // Sitetype and Sitecontroltype are set before InitialiseFixedModelData and before the
            // IsX checks below, all of which read them.
            Sitetype = templateSite.Sitetype;
            Sitecontroltype = templateSite.Sitecontroltype;
            Driveonleft = modelSite.ModelSite.Driveonleft;
            Units = modelSite.ModelSite.Units;
            Hcm = modelSite.ModelSite.Hcm;
            Nzrule = modelSite.ModelSite.Nzrule;
            Unittimeforvolumes = modelSite.ModelSite.Unittimeforvolumes;
            Peakflowperiod = modelSite.ModelSite.Peakflowperiod;

            //Initialise the model data
            Isusermodel = modelSite.Usermodel;
            // Isusermodel is assigned just before this line so that OnModelsignatureChanged,
            // called by this setter, sees the correct flag. It can then cache an embedded user
            // model, which the Model getter returns from then on.
            Modelsignature = modelSite.Signature;
            // Fixed model data needs Model, which depends on Modelsignature, and Sitecontroltype,
            // so this call comes after both are set.
            InitialiseFixedModelData();

            // Only SPUI sites get a Freeway entity, built from the template freeway and the
            // model's freeway lane data. HasFreeway and Rotate rely on that.
            if (IsSPUI)
            {
                Freeways.Add(new Freeway(templateSite.TemplateFreeway, modelSite.ModelFreewaylane));
            }

            // One leg per template leg; each leg takes its defaults from the model's leg and lane
            // data.
            foreach (Template_leg templateLeg in templateSite.Template_legs)
            {
                Legs.Add(new Leg(modelSite.ModelLeg, modelSite.ModelLane, templateLeg));
            }
            foreach (Template_movement_ped templateMovement_Ped in templateSite.Template_movement_peds)
            {
                Movement_peds.Add(new Movement_ped(modelSite.ModelMovementPed, templateMovement_Ped));
            }
            // Creates one origin-destination movement for every ordered pair of legs, a leg paired
            // with itself included, so 4 legs give 4 x 4 = 16 movements. SPUI sites also pass
            // whether each end is aligned with the freeway.
            foreach (Leg origin in SortedLegs)
            {
                foreach (Leg destination in SortedLegs)
                {
                    Movement_vehicle_ods.Add(IsSPUI ? 
                        new Movement_vehicle_od(modelSite.ModelMovementVehicleOD, origin.Orientation, destination.Orientation, origin.IsFreewayAlignedLeg, destination.IsFreewayAlignedLeg) : 
                        new Movement_vehicle_od(modelSite.ModelMovementVehicleOD, origin.Orientation, destination.Orientation));
                }
            }

            // Sign-controlled sites other than all-way stop build left, through and right
            // movements per leg here instead of taking them from the template, because their
            // priority type depends on which legs form the major road.
            if (IsSignControlled && !IsAWS)
            {
                // Minor-road movements get Giveway when the site type is give-way/yield, and Stop
                // otherwise.
                int type = isGivewayYield ? (int)enumSITurnPriorityTypes.Giveway : (int)enumSITurnPriorityTypes.Stop;

                foreach (Leg origin in SortedLegs)
                {
                    // Movements from a leg on the major-road axis get priority type 0, and the
                    // others get the Giveway or Stop type chosen above. IsMajorRoadTest throws for
                    // a road orientation it does not know.
                    Movement_vehicle_ltrs.Add(new Movement_vehicle_ltr(Model.ModelMovementVehicleLTR, origin.Orientation, (int)enumSILTRTurnDesignations.Left, 0, Sitecontroltype, IsMajorRoadTest(origin.Orientation, majorroadorientation) ? 0 : type));
                    Movement_vehicle_ltrs.Add(new Movement_vehicle_ltr(Model.ModelMovementVehicleLTR, origin.Orientation, (int)enumSILTRTurnDesignations.Through, 0, Sitecontroltype, IsMajorRoadTest(origin.Orientation, majorroadorientation) ? 0 : type));
                    Movement_vehicle_ltrs.Add(new Movement_vehicle_ltr(Model.ModelMovementVehicleLTR, origin.Orientation, (int)enumSILTRTurnDesignations.Right, 0, Sitecontroltype, IsMajorRoadTest(origin.Orientation, majorroadorientation) ? 0 : type));
                }

            }
            else
            {
                // All other control types copy their LTR movements from the template.
                foreach (Template_movement_vehicle_ltr templateMovement_Vehicle_Ltr in templateSite.Template_movement_vehicle_ltrs)
                {
                    Movement_vehicle_ltrs.Add(new Movement_vehicle_ltr(modelSite.ModelMovementVehicleLTR, templateMovement_Vehicle_Ltr));
                }
            }

            // The metered-roundabout record is created before any sequence, because
            // AddSequenceMeteredRoundabout reads its metered leg orientation.
            if (IsRoundaboutMetered)
            {
                var sitemetered = new Site_meteredroundabout(Model.ModelMeteredRoundabout);
                Site_meteredroundabouts.Add(sitemetered);
                sitemetered.ResetMeteredAndControllingLegs();
            }

            // Priority data is built only after every LTR and pedestrian movement exists, because
            // it creates one opposing entry per movement pair.
            AddNewSitePriorityData();

            if (IsSignals)
            {
                Site_signaliseds.Add(new Site_signalised(Model.ModelSignalised));
            }

            // Sequences come after the movements because their sequence and phase entries are
            // built from them. Only signal sites and metered roundabouts have sequences.
            if (IsSignals || IsRoundaboutMetered)
            {
                AddNewSequenceData(templateSite);
            }

            // Graph series defaults come from the resource manager and do not depend on the
            // control type; SortedGraph_seriesproperty filters them when they are read.
            AddNewGraphSeriesProperties();
        }

        #endregion

        #region Accessors

        /// <summary>
        /// Enumerates the legs in clockwise order from north; O(N)
        /// Useful for Site geometry. Not for intersection Models.
        /// </summary>

        public IEnumerable<Leg> SortedLegs
        {
            get
            {
                // Deferred LINQ query over Legs. Each enumeration sorts again, so it reflects legs
                // added or removed since the last one.
                return Legs.OrderBy(leg => leg.Orientation);
            }
        }

        public IEnumerable<Leg> SortedLegsWithApproachLanes
        {
            get
            {
                // Keeps only legs flagged IsOneWayApproach or IsTwoWay, in orientation order.
                return Legs.OrderBy(leg => leg.Orientation)
                    .Where(leg => leg.IsOneWayApproach || leg.IsTwoWay);
            }
        }

        /// <summary>
        /// Enumerates the Movement_vehicle_ods in clockwise order from north; ordered by Origin; O(N^2)
        /// Useful for Site geometry. Not for intersection Models.
        /// </summary>

        public IEnumerable<Movement_vehicle_od> SortedMovement_vehicle_ods
        {
            get
            {
                // Leaves out movements whose SoftExists is false. Within one origin,
                // LocalDestinationForSorting sets the order.
                return Movement_vehicle_ods.Where(mov => mov.SoftExists).OrderBy(mov => mov.Origin).ThenBy(mov => mov.LocalDestinationForSorting);
            }
        }

        /// <summary>
        /// Enumerates non-Banned Movement_vehicle_ods in clockwise order from north; ordered by Origin; O(N^2)
        /// Useful for Site geometry. Not for intersection Models.
        /// </summary>

        public IEnumerable<Movement_vehicle_od> SortedMovement_vehicle_ods_exists
        {
            get
            {
                // Also requires Exists, so the result is always a subset of
                // SortedMovement_vehicle_ods.
                return Movement_vehicle_ods.Where(mov => mov.Exists && mov.SoftExists).OrderBy(mov => mov.Origin).ThenBy(mov => mov.LocalDestinationForSorting);
            }
        }

        /// <summary>
        /// Enumerates all Movement_vehicle_ltr in clockwise order from north; ordered by Origin and turndesignation; O(N^2)
        /// Useful for Site geometry. Not for intersection Models.
        /// </summary>
        public IEnumerable<Movement_vehicle_ltr> Movement_vehicle_ltrs_exists
        {
            get
            {
                // Only leaves out SoftBanned movements and does not sort. The sorted, selectable
                // and turn-type views below all start from this set.
                return Movement_vehicle_ltrs.Where(mov => !mov.SoftBanned);
            }
        }


        public IEnumerable<Movement_vehicle_ltr> SortedMovement_vehicle_ltrs
        {
            get
            {
                return Movement_vehicle_ltrs_exists.OrderBy(mov => mov.Origin).ThenBy(mov => mov.Turn_designation);
            }
        }

        /// <summary>
        /// Enumerates all Movement_peds in clockwise order from north; ordered by Origin and stage; O(N^2)
        /// Useful for Site geometry. Not for intersection Models.
        /// </summary>
        public IEnumerable<Movement_ped> SortedMovement_peds
        {
            get
            {
                // Includes every pedestrian movement whether or not it exists. Ties on origin are
                // broken by stage.
                return Movement_peds.OrderBy(mov => mov.Origin).ThenBy(mov => mov.Stage);
            }
        }

        /// <summary>
        /// Enumerates all Movement_peds in clockwise order from north; ordered by Origin and stage; O(N^2)
        /// Useful for Site geometry. Not for intersection Models.
        /// </summary>

        public IEnumerable<Movement_ped> SortedMovement_peds_exists
        {
            get
            {
                // Filters the selectable set by Exists, so an unselectable stage-1 movement never
                // appears here even if it exists.
                return SelectableSortedMovement_peds.Where(mov => mov.Exists);
            }
        }

        /// <summary>
        /// Enumerates Selectable Movement_peds; These are Staged Movement_peds with Stage 1 and its sibling movement exists; or a Casual Movement_ped with stage 0
        /// ordered by Origin and stage; O(N^2)
        /// Useful for Site geometry. Not for intersection Models
        /// </summary>
        public IEnumerable<Movement_ped> SelectableSortedMovement_peds
        {
            get
            {
                // SiblingMovement is read only for stage-1 movements, because of short-circuit
                // evaluation. Movements with a stage other than 0 or 1 appear neither here nor in
                // UnSelectableSortedMovement_peds.
                return Movement_peds.Where(mov => (mov.Stage == 0 || (mov.Stage == 1 && mov.SiblingMovement.Exists))).OrderBy(mov => mov.Origin).ThenBy(mov => mov.Stage);
            }
        }

        /// <summary>
        /// Enumerates Unselectable Movement_peds; These are Staged Movement_peds with Stage 1 and its sibling movement does not exist;
        /// ordered by Origin and stage; O(N^2)
        /// Useful for Site geometry. Not for intersection Models
        /// </summary>
        public IEnumerable<Movement_ped> UnSelectableSortedMovement_peds
        {
            get
            {
                // Together with SelectableSortedMovement_peds, this splits all stage-1 movements
                // by whether their sibling exists.
                return Movement_peds.Where(mov => mov.Stage == 1 && !mov.SiblingMovement.Exists).OrderBy(mov => mov.Origin).ThenBy(mov => mov.Stage);
            }
        }

        /// <summary>
        /// Enumerates graph series properties in ascending order
        /// </summary>

        public IEnumerable<Graph_seriesproperty> SortedGraph_seriesproperty
        {
            get
            {
                IEnumerable<Graph_seriesproperty> graphSeriesProperties = null;
                // Signal sites show every series. Other sites hide the series whose Datafieldname
                // is Cycle_time. Both results are ordered by Order.
                if (IsSignals)
                    graphSeriesProperties = Graph_seriesproperties.OrderBy(graphseries => graphseries.Order);
                else
                    graphSeriesProperties = Graph_seriesproperties.Where(graphseries => !graphseries.Datafieldname.Equals("Cycle_time")).OrderBy(graphseries => graphseries.Order);
                return graphSeriesProperties;
            }
        }

        /// <summary>
        /// Returns the most recent Outputset
        /// </summary>

        public Outputset Outputset_Mostrecent
        {
            get
            {
                // Returns the output set with the latest Generated time, or null when there are no
                // output sets.
                return Outputsets.OrderByDescending(o => o.Generated).FirstOrDefault();
            }
        }

        public IEnumerable<Movement_vehicle_ltr> SelectableSortedOpposedMovements_vehicle_ltrs
        {
            // Giveway, AWSC, too
            get
            {
                // When Sitecontroltype is nonzero, only Type 2 movements are left out; when it is
                // zero, movements with turn designation 1 are left out as well.
                // UnselectableSortedOpposedMovements_vehicle_ltrs uses the negated filters, so the
                // two split Movement_vehicle_ltrs_exists with no overlap and nothing missing.
                if (Sitecontroltype != 0) return Movement_vehicle_ltrs_exists.Where(mov => mov.Type != 2).OrderBy(mov => mov.Origin).ThenBy(mov => mov.Turn_designation);

                return Movement_vehicle_ltrs_exists.Where(mov => mov.Turn_designation != 1 && mov.Type != 2).OrderBy(mov => mov.Origin).ThenBy(mov => mov.Turn_designation);
            }
        }

        public IEnumerable<Movement_vehicle_ltr> SelectableSortedOpposedMovements_vehicle_ltrs_opposed
        {
            // Giveway, AWSC, too
            get
            {
                // Same split as the property above, with IsOpposed added.
                // UnselectableSortedOpposedMovements_vehicle_ltrs_unopposed holds exactly the
                // movements rejected here.
                if (Sitecontroltype != 0) return Movement_vehicle_ltrs_exists.Where(mov => mov.Type != 2 && mov.IsOpposed).OrderBy(mov => mov.Origin).ThenBy(mov => mov.Turn_designation);

                return Movement_vehicle_ltrs_exists.Where(mov => mov.Turn_designation != 1 && mov.Type != 2 && mov.IsOpposed).OrderBy(mov => mov.Origin).ThenBy(mov => mov.Turn_designation);
            }
        }

        public IEnumerable<Movement_vehicle_ltr> UnselectableSortedOpposedMovements_vehicle_ltrs
        {
            // Giveway, AWSC, too
            get
            {
                // The exact negation of the selectable filter for the same Sitecontroltype case.
                if (Sitecontroltype != 0) return Movement_vehicle_ltrs_exists.Where(mov => mov.Type == 2).OrderBy(mov => mov.Origin).ThenBy(mov => mov.Turn_designation);

                return Movement_vehicle_ltrs_exists.Where(mov => mov.Turn_designation == 1 || mov.Type == 2).OrderBy(mov => mov.Origin).ThenBy(mov => mov.Turn_designation);
            }
        }

        public IEnumerable<Movement_vehicle_ltr> UnselectableSortedOpposedMovements_vehicle_ltrs_unopposed
        {
            // Giveway, AWSC, too
            get
            {
                // Any movement with IsOpposed false lands here, as does every movement the
                // non-opposed filter would reject.
                if (Sitecontroltype != 0) return Movement_vehicle_ltrs_exists.Where(mov => mov.Type==2 || !mov.IsOpposed).OrderBy(mov => mov.Origin).ThenBy(mov => mov.Turn_designation);

                return Movement_vehicle_ltrs_exists.Where(mov => mov.Turn_designation == 1 || mov.Type == 2  || !mov.IsOpposed).OrderBy(mov => mov.Origin).ThenBy(mov => mov.Turn_designation);
            }
        }

        /// <summary>
        /// Slip and Continuous
        /// </summary>
        /// <returns></returns>
        public IEnumerable<Movement_vehicle_ltr> SlipContinuousMovement_vehicle_ltrs
        {
            // Slip and Continuous
            get
            {
                // Every turn type other than Normal. Together with NormalMovement_vehicle_ltrs,
                // this splits the movements that are not soft-banned.
                return Movement_vehicle_ltrs_exists.Where(mov => mov.Type != (int)enumSITurnTypes.Normal);
            }
        }

        // Normal
        public IEnumerable<Movement_vehicle_ltr> NormalMovement_vehicle_ltrs
        {
            get
            {
                return Movement_vehicle_ltrs_exists.Where(mov => mov.Type == (int)enumSITurnTypes.Normal);
            }
        }

        public IEnumerable<Movement_ped> RunningMovement_ped
        {
            get
            {
                // Filters on Exists only and keeps collection order.
                return Movement_peds.Where(mov => mov.Exists);
            }
        }

        public Site_modelsetting ModelSettings
        {
            get
            {
                // InitialiseFixedModelData adds one Site_modelsetting. This returns the first
                // entry, or null when the set is empty.
                return Site_modelsettings.FirstOrDefault();
            }
        }

        public Sequence CurrentSequence
        {
            get
            {
                // Returns the first sequence flagged Analyse, or null. The sequence generators
                // mark the first sorted sequence, DeleteSequence moves the flag when the analysed
                // sequence is removed, and CloneSequence clears it on the copy.
                return Sequences.FirstOrDefault(seq => seq.Analyse);
            }
        }

        public IEnumerable<Sequence> SortedSequences
        {
            get
            {
                // Ordered by Sequenceno, which the sequence builders and ResetSequenceNumbers keep
                // counting up from 0.
                return Sequences.OrderBy(seq => seq.Sequenceno);
            }
        }

        public Cost Cost
        {
            get
            {
                // InitialiseFixedModelData adds the single Cost entry that this returns; null when
                // the set is empty.
                return Costs.FirstOrDefault();
            }
        }

        public Analysi AnalysisData
        {
            get
            {
                // Returns the Analysi entry added by InitialiseFixedModelData, or null when the
                // set is empty.
                return Analysis.FirstOrDefault();
            }
        }

        public bool IsSignals
        {
            get
            {
                // Reads Sitecontroltype, so it matches every site type that uses signal control.
                return Sitecontroltype == (int)enumSIIntersectionControlTypes.Signalised;
            }
        }

        public bool IsRoundabout
        {
            get
            {
                // Compares Sitecontroltype, not Sitetype. ConvertSite gives a metered roundabout
                // the Roundabout control type, so this is also true for sites converted to metered
                // roundabouts.
                return Sitecontroltype == (int)enumSIIntersectionControlTypes.Roundabout;
            }
        }

        public bool IsSignControlled
        {
            get
            {
                return Sitecontroltype == (int)enumSIIntersectionControlTypes.SignControlled;
            }
        }

        public bool IsAWS
        {
            get
            {
                // Like the other control checks, this compares Sitecontroltype, whereas the
                // metered, SPUI and crossing checks below compare Sitetype.
                return Sitecontroltype == (int)enumSIIntersectionControlTypes.AllWaySTOP;
            }
        }

        public bool IsRoundaboutMetered
        {
            get
            {
                // Reads Sitetype, because the metered variant shares the Roundabout control type
                // with plain roundabouts.
                return Sitetype == (int)enumSIIntersectionTypes.RoundaboutMetered;
            }
        }

        public bool IsRoundaboutVariant
        {
            get
            {
                return IsRoundabout || IsRoundaboutMetered;
            }
        }

        public bool IsSPUI
        {
            get
            {
                // Reads Sitetype. The constructor adds a Freeway only when this is true.
                return Sitetype == (int)enumSIIntersectionTypes.SPUI;
            }
        }

        public bool IsPedCrossing
        {
            get
            {
                return Sitetype == (int)enumSIIntersectionTypes.Pedcrossing;
            }
        }

        public bool IsNotPedCrossing
        {
            get
            {
                // Plain negation of IsPedCrossing, for places that need the opposite flag
                // directly.
                return Sitetype != (int)enumSIIntersectionTypes.Pedcrossing;
            }
        }

        public bool isGivewayYield
        {
            get
            {
                return Sitetype == (int)enumSIIntersectionTypes.GivewayYield;
            }
        }

        public bool isTwoWayStop
        {
            get
            {
                return Sitetype == (int)enumSIIntersectionTypes.TwoWayStop;
            }
        }

        public bool HasFreeway
        {
            get
            {
                // Equals IsSPUI, because only SPUI sites receive a Freeway entity.
                return IsSPUI;
            }
        }

        public bool HasRunningPeds
        {
            get
            {
                // True if any pedestrian movement exists. It counts the whole filtered set instead
                // of stopping at the first match.
                return Movement_peds.Where(x => x.Exists).Count() > 0;
            }
        }

        public bool HasPeds
        {
            get
            {
                // True when any pedestrian movement record is present, existing or not.
                // ConvertSite uses it to decide whether to add or remove pedestrian data.
                return Movement_peds.Count() > 0;
            }
        }

        public Freeway Freeway
        {
            get
            {
                // Null for sites without a Freeway entity, i.e. every non-SPUI site built by the
                // constructor.
                return Freeways.FirstOrDefault();
            }
        }

        public Site_signalised SiteSignalised
        {
            get
            {
                // Null unless signal data has been added, by the constructor or by
                // AddSignalsSpecificData.
                return Site_signaliseds.FirstOrDefault();
            }
        }

        public Site_meteredroundabout SiteMeteredRoundabout
        {
            get
            {
                // Null unless metering data has been added, by the constructor or by
                // AddMeteredRoundaboutSpecificData.
                return Site_meteredroundabouts.FirstOrDefault();
            }
        }

        public Sitemodelparameter SiteModelParameters
        {
            get
            {
                return Sitemodelparameters.FirstOrDefault();
            }
        }

        public string ModelName
        {
            get
            {
                // Read through Model, so an embedded user model's display name wins whenever one
                // is cached.
                return Model.DisplayName;
            }
        }

        /// <summary>
        /// The embedded user model if there is one; otherwise the model with this site's signature
        /// </summary>
        public Model Model
        {
            get
            {
                // An embedded model cached by OnModelsignatureChanged or OnLoaded takes
                // precedence. Otherwise the model is looked up by signature on every call.
                if (_modelembedded != null) return _modelembedded;
                return SIResourceManager.GetModel(Modelsignature);
            }
        }

        public bool IsProcessing
        {
            get
            {
                // True only while Process is running. Process raises PropertyChanged for
                // IsProcessing when the flag is set and again when it is cleared.
                return _isProcessing;
            }
        }

        public int PriorityModelSet
        {
            get
            {
                // Gives the first index into PrioritesHelper.ConflictMatrix: 2 when driving on the
                // right, 0 when driving on the left without Nzrule, 1 when driving on the left
                // with Nzrule.
                if (!Driveonleft) return 2;
                if (!Nzrule) return 0;
                return 1;
            }
        }

        public string stringLOSMethod
        {
            get
            {
                // Builds the resource key from the level-of-service method number, e.g.
                // enumSILOSMethods_2 for method 2. The result is null when the resource is missing
                // or not a string.
                return Application.Current.TryFindResource(String.Format("enumSILOSMethods_{0}", ModelSettings.Level_of_service_method)) as string;
            }
        }

        public string stringPercentBackOfQueue
        {
            get
            {
                // The resource text is a format pattern that receives Percentile_queue as its
                // first argument.
                return String.Format(Application.Current.TryFindResource("reportPercentileBackQueue") as string, ModelSettings.Percentile_queue);
            }
        }

        public string stringDistanceUnitWord
        {
            get
            {
                // Metric units select the metric resource key and any other Units value selects
                // the US customary one. The result is null when the resource is absent. The unit
                // strings that follow use the same rule.
                return Application.Current.TryFindResource(Units == (int)enumSIUnits.Metric ? "unitstring_Metres" : "unitstring_Feet") as string;
            }
        }

        public string stringDistanceUnit
        {
            get
            {
                return Application.Current.TryFindResource(Units == (int)enumSIUnits.Metric ? "unitstring_M" : "unitstring_Ft") as string;
            }
        }

        public string stringSpeedUnit
        {
            get
            {
                return Application.Current.TryFindResource(Units == (int)enumSIUnits.Metric ? "unitstring_Km_H" : "unitstring_Mph") as string;
            }
        }

        public string stringFuelPerHourUnit
        {
            get
            {
                return Application.Current.TryFindResource(Units == (int)enumSIUnits.Metric ? "unitstring_L_H" : "unitstring_Gal_H") as string;
            }
        }

        public string stringFuelUnitWord
        {
            get
            {
                return Application.Current.TryFindResource(Units == (int)enumSIUnits.Metric ? "unitstring_Litres" : "unitstring_Gallons") as string;
            }
        }

#endregion

        #region Members

        /// <summary>
        /// Written only by Process: set before the native call and cleared in its finally block.
        /// </summary>
        bool _isProcessing = false;
        /// <summary>
        /// Counts warning callbacks during one Process run. It is reset at the start of each run
        /// and decides which completion code is reported at the end.
        /// </summary>
        int _numWarnings = 0;

        /// <summary>
        /// Default collection views of Legs and Movement_peds. OnLegsChanged or
        /// OnMovementPedsChanged create them on first use, OnLoaded creates them eagerly, and they
        /// are refreshed on each change.
        /// </summary>
        protected ICollectionView _legsview;
        protected ICollectionView _movementpedsview;

        /// <summary>
        /// Cached embedded user model. While it is set, Model returns it instead of resolving
        /// Modelsignature. It has no DataMember attribute, so DataContract serialisation leaves it
        /// out.
        /// </summary>
        protected Model _modelembedded;

        private int _Site_id;
        private int _Project_id;
        private string _Name;
        private string _Title;
        private string _Description;
        private string _Intersectionid;
        private int _Sitetype;
        private int _Sitecontroltype;
        private int _Projectposition;
        private bool _Driveonleft;
        private int _Units;
        private bool _Hcm;
        private bool _Nzrule;
        private int _Unittimeforvolumes;
        private int _Peakflowperiod;
        private bool _Isusermodel;
        private string _Modelsignature;

        /// <summary>
        /// Association storage, created with attach and detach callbacks in Initialize and exposed
        /// through the public properties below.
        /// </summary>
        private EntitySet<Accelerationparameter> _Accelerationparameters;
        private EntitySet<Analysi> _Analysis;
        private EntitySet<Cost> _Costs;
        private EntitySet<Decelerationparameter> _Decelerationparameters;
        private EntitySet<Freeway> _Freeways;
        private EntitySet<Fuelemissionparameter> _Fuelemissionparameters;
        private EntitySet<Graph_seriesproperty> _Graph_seriesproperties;
        private EntitySet<Leg> _Legs;
        private EntitySet<Movement_ped> _Movement_peds;
        private EntitySet<Movement_vehicle_ltr> _Movement_vehicle_ltrs;
        private EntitySet<Movement_vehicle_od> _Movement_vehicle_ods;
        private EntitySet<Outputset> _Outputsets;
        private EntitySet<Sequence> _Sequences;
        private EntitySet<Site_meteredroundabout> _Site_meteredroundabouts;
        private EntitySet<Site_modelsetting> _Site_modelsettings;
        private EntitySet<Site_signalised> _Site_signaliseds;
        private EntitySet<Sitemodelparameter> _Sitemodelparameters;
        /// <summary>
        /// Project reference, reset in Initialize. Only the Project setter writes it.
        /// </summary>
        private EntityRef<Project> _Project;

        /// <summary>
        /// True only between OnSerializing and OnSerialized. The association getters check it.
        /// </summary>
        private bool serializing;

        /// <summary>
        /// One shared instance with an empty property name is passed to every PropertyChanging
        /// event, so listeners learn that something is about to change but not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #endregion

        #region Mapped columns

        /// <summary>
        /// Identity key generated by the database. AutoSync.OnInsert copies the generated value
        /// back after an insert, and every child association joins on this key through ThisKey and
        /// OtherKey.
        /// </summary>
        [DataMember(Order = 1)]
        [Column(Name = "site_id", Storage = "_Site_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int Site_id
        {
            get { return _Site_id; }
            set
            {
                if (_Site_id != value)
                {
                    SendPropertyChanging();
                    _Site_id = value;
                    SendPropertyChanged("Site_id");
                }
            }
        }

        /// <summary>
        /// Foreign key to Project. The Project setter also writes the backing field directly,
        /// without raising a change for this property.
        /// </summary>
        [Column(Name = "project_id", Storage = "_Project_id", DbType = "Int NOT NULL")]
        [DataMember(Order = 2)]
        public int Project_id
        {
            get { return _Project_id; }
            set
            {
                if (_Project_id != value)
                {
                    SendPropertyChanging();
                    _Project_id = value;
                    SendPropertyChanged("Project_id");
                }
            }
        }

        /// <summary>
        /// Truncation to MAX_NAME_LENGTH and the SitenameChanged event run after PropertyChanged,
        /// through OnNameChanged.
        /// </summary>
        [Column(Name = "name", Storage = "_Name", DbType = "NVarChar(100)")]
        [DataMember(Order = 3)]
        public string Name
        {
            get { return _Name; }
            set
            {
                if (_Name != value)
                {
                    SendPropertyChanging();
                    _Name = value;
                    SendPropertyChanged("Name");
                    // OnNameChanged may assign a shortened name, which calls this setter again.
                    // SitenameChanged is raised only on the pass where the value is within range.
                    OnNameChanged();
                }
            }
        }

        [DataMember(Order = 4)]
        [Column(Name = "title", Storage = "_Title", DbType = "NVarChar(500)")]
        public string Title
        {
            get { return _Title; }
            set
            {
                if (_Title != value)
                {
                    SendPropertyChanging();
                    _Title = value;
                    SendPropertyChanged("Title");
                }
            }
        }

        [DataMember(Order = 5)]
        [Column(Name = "description", Storage = "_Description", DbType = "NVarChar(500)")]
        public string Description
        {
            get { return _Description; }
            set
            {
                if (_Description != value)
                {
                    SendPropertyChanging();
                    _Description = value;
                    SendPropertyChanged("Description");
                    // OnDescriptionChanged may assign a shortened value, which passes through this
                    // setter a second time.
                    OnDescriptionChanged();
                }
            }
        }

        [DataMember(Order = 6)]
        [Column(Name = "intersectionid", Storage = "_Intersectionid", DbType = "NVarChar(10)")]
        public string Intersectionid
        {
            get { return _Intersectionid; }
            set
            {
                if (_Intersectionid != value)
                {
                    SendPropertyChanging();
                    _Intersectionid = value;
                    SendPropertyChanged("Intersectionid");
                }
            }
        }

        /// <summary>
        /// Stored as the integer value of an enumSIIntersectionTypes member. IsSPUI,
        /// IsRoundaboutMetered, IsPedCrossing, AddLeg and the first switch in ConvertSite read it.
        /// </summary>
        [Column(Name = "sitetype", Storage = "_Sitetype", DbType = "Int NOT NULL")]
        [DataMember(Order = 7)]
        public int Sitetype
        {
            get { return _Sitetype; }
            set
            {
                if (_Sitetype != value)
                {
                    SendPropertyChanging();
                    _Sitetype = value;
                    SendPropertyChanged("Sitetype");
                }
            }
        }

        /// <summary>
        /// Integer value of an enumSIIntersectionControlTypes member. IsSignals, IsRoundabout,
        /// IsSignControlled and IsAWS read it, and several child records receive it when they are
        /// built.
        /// </summary>
        [Column(Name = "sitecontroltype", Storage = "_Sitecontroltype", DbType = "Int NOT NULL")]
        [DataMember(Order = 8)]
        public int Sitecontroltype
        {
            get { return _Sitecontroltype; }
            set
            {
                if (_Sitecontroltype != value)
                {
                    SendPropertyChanging();
                    _Sitecontroltype = value;
                    SendPropertyChanged("Sitecontroltype");
                }
            }
        }

        [DataMember(Order = 9)]
        [Column(Name = "projectposition", Storage = "_Projectposition", DbType = "Int NOT NULL")]
        public int Projectposition
        {
            get { return _Projectposition; }
            set
            {
                if (_Projectposition != value)
                {
                    SendPropertyChanging();
                    _Projectposition = value;
                    SendPropertyChanged("Projectposition");
                }
            }
        }

        /// <summary>
        /// Feeds PriorityModelSet, and decides phase directions and turn designations in the
        /// sequence generators and in AddSignalSequence.
        /// </summary>
        [DataMember(Order = 10)]
        [Column(Name = "driveonleft", Storage = "_Driveonleft", DbType = "Bit NOT NULL")]
        public bool Driveonleft
        {
            get { return _Driveonleft; }
            set
            {
                if (_Driveonleft != value)
                {
                    SendPropertyChanging();
                    _Driveonleft = value;
                    SendPropertyChanged("Driveonleft");
                }
            }
        }

        /// <summary>
        /// Compared with enumSIUnits. The US customary value turns on output unit conversion in
        /// Process and selects the imperial unit strings.
        /// </summary>
        [DataMember(Order = 11)]
        [Column(Name = "units", Storage = "_Units", DbType = "Int NOT NULL")]
        public int Units
        {
            get { return _Units; }
            set
            {
                if (_Units != value)
                {
                    SendPropertyChanging();
                    _Units = value;
                    SendPropertyChanged("Units");
                }
            }
        }

        [Column(Name = "hcm", Storage = "_Hcm", DbType = "Bit NOT NULL")]
        [DataMember(Order = 12)]
        public bool Hcm
        {
            get { return _Hcm; }
            set
            {
                if (_Hcm != value)
                {
                    SendPropertyChanging();
                    _Hcm = value;
                    SendPropertyChanged("Hcm");
                }
            }
        }

        /// <summary>
        /// Read by PriorityModelSet, where it matters only for sites that drive on the left.
        /// </summary>
        [DataMember(Order = 13)]
        [Column(Name = "nzrule", Storage = "_Nzrule", DbType = "Bit NOT NULL")]
        public bool Nzrule
        {
            get { return _Nzrule; }
            set
            {
                if (_Nzrule != value)
                {
                    SendPropertyChanging();
                    _Nzrule = value;
                    SendPropertyChanged("Nzrule");
                }
            }
        }

        [Column(Name = "unittimeforvolumes", Storage = "_Unittimeforvolumes", DbType = "Int NOT NULL")]
        [DataMember(Order = 14)]
        public int Unittimeforvolumes
        {
            get { return _Unittimeforvolumes; }
            set
            {
                if (_Unittimeforvolumes != value)
                {
                    SendPropertyChanging();
                    _Unittimeforvolumes = value;
                    SendPropertyChanged("Unittimeforvolumes");
                }
            }
        }

        [DataMember(Order = 15)]
        [Column(Name = "peakflowperiod", Storage = "_Peakflowperiod", DbType = "Int NOT NULL")]
        public int Peakflowperiod
        {
            get { return _Peakflowperiod; }
            set
            {
                if (_Peakflowperiod != value)
                {
                    SendPropertyChanging();
                    _Peakflowperiod = value;
                    SendPropertyChanged("Peakflowperiod");
                }
            }
        }

        /// <summary>
        /// DataMember order 16 puts this before Modelsignature (order 17), so during
        /// deserialisation the flag is already set when OnModelsignatureChanged runs.
        /// </summary>
        [Column(Name = "isusermodel", Storage = "_Isusermodel", DbType = "Bit NOT NULL")]
        [DataMember(Order = 16)]
        public bool Isusermodel
        {
            get { return _Isusermodel; }
            set
            {
                if (_Isusermodel != value)
                {
                    SendPropertyChanging();
                    _Isusermodel = value;
                    SendPropertyChanged("Isusermodel");
                }
            }
        }

        [DataMember(Order = 17)]
        [Column(Name = "modelsignature", Storage = "_Modelsignature", DbType = "NVarChar(100)")]
        public string Modelsignature
        {
            get { return _Modelsignature; }
            set
            {
                if (_Modelsignature != value)
                {
                    SendPropertyChanging();
                    _Modelsignature = value;
                    SendPropertyChanged("Modelsignature");
                    // Updates the embedded-model cache whenever the signature changes, including
                    // when it is set during deserialisation.
                    OnModelsignatureChanged();
                }
            }
        }

        #endregion

        #region Associations

        /// <summary>
        /// Every association getter below follows one rule: while serialising, a set that has been
        /// neither loaded nor assigned returns null, and EmitDefaultValue = false then leaves the
        /// member out. Setters replace the contents through Assign.
        /// </summary>
        [Association(Name = "Site_Accelerationparameter", Storage = "_Accelerationparameters", ThisKey = "Site_id", OtherKey = "Site_id")]
        [DataMember(Order = 18, EmitDefaultValue = false)]
        public EntitySet<Accelerationparameter> Accelerationparameters
        {
            get
            {
                // Enumerating an unloaded EntitySet would load it from the database. Returning
                // null stops serialisation from reading data that Clone has not already loaded
                // through LoadAll.
                if (serializing && !_Accelerationparameters.HasLoadedOrAssignedValues) return null;
                return _Accelerationparameters;
            }
            // Assign replaces the set's contents with the given entities.
            set { _Accelerationparameters.Assign(value); }
        }

        [Association(Name = "Site_Analysi", Storage = "_Analysis", ThisKey = "Site_id", OtherKey = "Site_id")]
        [DataMember(Order = 19, EmitDefaultValue = false)]
        public EntitySet<Analysi> Analysis
        {
            get
            {
                if (serializing && !_Analysis.HasLoadedOrAssignedValues) return null;
                return _Analysis;
            }
            set { _Analysis.Assign(value); }
        }

        [DataMember(Order = 20, EmitDefaultValue = false)]
        [Association(Name = "Site_Cost", Storage = "_Costs", ThisKey = "Site_id", OtherKey = "Site_id")]
        public EntitySet<Cost> Costs
        {
            get
            {
                if (serializing && !_Costs.HasLoadedOrAssignedValues) return null;
                return _Costs;
            }
            set { _Costs.Assign(value); }
        }

        [Association(Name = "Site_Decelerationparameter", Storage = "_Decelerationparameters", ThisKey = "Site_id", OtherKey = "Site_id")]
        [DataMember(Order = 21, EmitDefaultValue = false)]
        public EntitySet<Decelerationparameter> Decelerationparameters
        {
            get
            {
                if (serializing && !_Decelerationparameters.HasLoadedOrAssignedValues) return null;
                return _Decelerationparameters;
            }
            set { _Decelerationparameters.Assign(value); }
        }

        [Association(Name = "Site_Freeway", Storage = "_Freeways", ThisKey = "Site_id", OtherKey = "Site_id")]
        [DataMember(Order = 22, EmitDefaultValue = false)]
        public EntitySet<Freeway> Freeways
        {
            get
            {
                if (serializing && !_Freeways.HasLoadedOrAssignedValues) return null;
                return _Freeways;
            }
            set { _Freeways.Assign(value); }
        }

        [Association(Name = "Site_Fuelemissionparameter", Storage = "_Fuelemissionparameters", ThisKey = "Site_id", OtherKey = "Site_id")]
        [DataMember(Order = 23, EmitDefaultValue = false)]
        public EntitySet<Fuelemissionparameter> Fuelemissionparameters
        {
            get
            {
                if (serializing && !_Fuelemissionparameters.HasLoadedOrAssignedValues) return null;
                return _Fuelemissionparameters;
            }
            set { _Fuelemissionparameters.Assign(value); }
        }

        [Association(Name = "Site_Graph_seriesproperty", Storage = "_Graph_seriesproperties", ThisKey = "Site_id", OtherKey = "Site_id")]
        [DataMember(Order = 24, EmitDefaultValue = false)]
        public EntitySet<Graph_seriesproperty> Graph_seriesproperties
        {
            get
            {
                if (serializing && !_Graph_seriesproperties.HasLoadedOrAssignedValues) return null;
                return _Graph_seriesproperties;
            }
            set { _Graph_seriesproperties.Assign(value); }
        }

        [Association(Name = "Site_Leg", Storage = "_Legs", ThisKey = "Site_id", OtherKey = "Site_id")]
        [DataMember(Order = 25, EmitDefaultValue = false)]
        public EntitySet<Leg> Legs
        {
            get
            {
                if (serializing && !_Legs.HasLoadedOrAssignedValues) return null;
                return _Legs;
            }
            set { _Legs.Assign(value); }
        }

        [DataMember(Order = 26, EmitDefaultValue = false)]
        [Association(Name = "Site_Movement_ped", Storage = "_Movement_peds", ThisKey = "Site_id", OtherKey = "Site_id")]
        public EntitySet<Movement_ped> Movement_peds
        {
            get
            {
                if (serializing && !_Movement_peds.HasLoadedOrAssignedValues) return null;
                return _Movement_peds;
            }
            set { _Movement_peds.Assign(value); }
        }

        [Association(Name = "Site_Movement_vehicle_ltr", Storage = "_Movement_vehicle_ltrs", ThisKey = "Site_id", OtherKey = "Site_id")]
        [DataMember(Order = 27, EmitDefaultValue = false)]
        public EntitySet<Movement_vehicle_ltr> Movement_vehicle_ltrs
        {
            get
            {
                if (serializing && !_Movement_vehicle_ltrs.HasLoadedOrAssignedValues) return null;
                return _Movement_vehicle_ltrs;
            }
            set { _Movement_vehicle_ltrs.Assign(value); }
        }

        [Association(Name = "Site_Movement_vehicle_od", Storage = "_Movement_vehicle_ods", ThisKey = "Site_id", OtherKey = "Site_id")]
        [DataMember(Order = 28, EmitDefaultValue = false)]
        public EntitySet<Movement_vehicle_od> Movement_vehicle_ods
        {
            get
            {
                if (serializing && !_Movement_vehicle_ods.HasLoadedOrAssignedValues) return null;
                return _Movement_vehicle_ods;
            }
            set { _Movement_vehicle_ods.Assign(value); }
        }

        [Association(Name = "Site_Outputset", Storage = "_Outputsets", ThisKey = "Site_id", OtherKey = "Site_id")]
        [DataMember(Order = 29, EmitDefaultValue = false)]
        public EntitySet<Outputset> Outputsets
        {
            // Grows by one Outputset for each successful Process run. Outputset_Mostrecent picks
            // the newest one by Generated.
            get
            {
                if (serializing && !_Outputsets.HasLoadedOrAssignedValues) return null;
                return _Outputsets;
            }
            set { _Outputsets.Assign(value); }
        }

        [Association(Name = "Site_Sequence", Storage = "_Sequences", ThisKey = "Site_id", OtherKey = "Site_id")]
        [DataMember(Order = 30, EmitDefaultValue = false)]
        public EntitySet<Sequence> Sequences
        {
            get
            {
                if (serializing && !_Sequences.HasLoadedOrAssignedValues) return null;
                return _Sequences;
            }
            set { _Sequences.Assign(value); }
        }

        [Association(Name = "Site_Site_meteredroundabout", Storage = "_Site_meteredroundabouts", ThisKey = "Site_id", OtherKey = "Site_id")]
        [DataMember(Order = 31, EmitDefaultValue = false)]
        public EntitySet<Site_meteredroundabout> Site_meteredroundabouts
        {
            get
            {
                if (serializing && !_Site_meteredroundabouts.HasLoadedOrAssignedValues) return null;
                return _Site_meteredroundabouts;
            }
            set { _Site_meteredroundabouts.Assign(value); }
        }

        [Association(Name = "Site_Site_modelsetting", Storage = "_Site_modelsettings", ThisKey = "Site_id", OtherKey = "Site_id")]
        [DataMember(Order = 32, EmitDefaultValue = false)]
        public EntitySet<Site_modelsetting> Site_modelsettings
        {
            get
            {
                if (serializing && !_Site_modelsettings.HasLoadedOrAssignedValues) return null;
                return _Site_modelsettings;
            }
            set { _Site_modelsettings.Assign(value); }
        }

        [DataMember(Order = 33, EmitDefaultValue = false)]
        [Association(Name = "Site_Site_signalised", Storage = "_Site_signaliseds", ThisKey = "Site_id", OtherKey = "Site_id")]
        public EntitySet<Site_signalised> Site_signaliseds
        {
            get
            {
                if (serializing && !_Site_signaliseds.HasLoadedOrAssignedValues) return null;
                return _Site_signaliseds;
            }
            set { _Site_signaliseds.Assign(value); }
        }

        [DataMember(Order = 34, EmitDefaultValue = false)]
        [Association(Name = "Site_Sitemodelparameter", Storage = "_Sitemodelparameters", ThisKey = "Site_id", OtherKey = "Site_id")]
        public EntitySet<Sitemodelparameter> Sitemodelparameters
        {
            get
            {
                if (serializing && !_Sitemodelparameters.HasLoadedOrAssignedValues) return null;
                return _Sitemodelparameters;
            }
            set { _Sitemodelparameters.Assign(value); }
        }

        /// <summary>
        /// Foreign-key side of the project relation. With DeleteOnNull = true, LINQ to SQL deletes
        /// the site on submit once this is set to null.
        /// </summary>
        [Association(Name = "Project_Site", Storage = "_Project", ThisKey = "Project_id", OtherKey = "Project_id", IsForeignKey = true, DeleteOnNull = true)]
        public Project Project
        {
            get { return _Project.Entity; }
            set
            {
                Project previousValue = _Project.Entity;
                // Runs on a real change, and also on the first assignment even when the value is
                // the same, so the reference becomes marked as assigned.
                if ((object)previousValue != (object)value || !_Project.HasLoadedOrAssignedValue)
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // The reference is cleared before this site is removed from the old
                        // project's Sites. If that removal sets Project back to null, the
                        // comparison above then sees no change and the setter returns instead of
                        // recursing.
                        _Project.Entity = null;
                        previousValue.Sites.Remove(this);
                    }
                    _Project.Entity = value;
                    if (value != null)
                    {
                        // Adding to the new project's Sites keeps both sides of the relation in
                        // step, and copying the key makes Project_id match without a separate
                        // setter call.
                        value.Sites.Add(this);
                        _Project_id = value.Project_id;
                    }
                    else
                    {
                        // Clearing the project also resets the key to 0.
                        _Project_id = default(int);
                    }
                    SendPropertyChanged("Project");
                }
            }
        }

        #endregion

        #region Change notification and entity set plumbing

        protected virtual void SendPropertyChanging()
        {
            // Raised before each field change, always with the shared empty-name arguments.
            if (PropertyChanging != null) PropertyChanging(this, emptyChangingEventArgs);
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            // A new argument object is created for each call because it carries the property name.
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private void attach_Accelerationparameters(Accelerationparameter entity)
        {
            // Every attach and detach pair below follows this pattern. The EntitySet calls it when
            // a child is added or removed, and it points the child's Site back at this site, or
            // clears it, after raising PropertyChanging.
            SendPropertyChanging();
            entity.Site = this;
        }

        private void detach_Accelerationparameters(Accelerationparameter entity)
        {
            SendPropertyChanging();
            entity.Site = null;
        }

        private void attach_Analysis(Analysi entity)
        {
            SendPropertyChanging();
            entity.Site = this;
        }

        private void detach_Analysis(Analysi entity)
        {
            SendPropertyChanging();
            entity.Site = null;
        }

        private void attach_Costs(Cost entity)
        {
            SendPropertyChanging();
            entity.Site = this;
        }

        private void detach_Costs(Cost entity)
        {
            SendPropertyChanging();
            entity.Site = null;
        }

        private void attach_Decelerationparameters(Decelerationparameter entity)
        {
            SendPropertyChanging();
            entity.Site = this;
        }

        private void detach_Decelerationparameters(Decelerationparameter entity)
        {
            SendPropertyChanging();
            entity.Site = null;
        }

        private void attach_Freeways(Freeway entity)
        {
            SendPropertyChanging();
            entity.Site = this;
        }

        private void detach_Freeways(Freeway entity)
        {
            SendPropertyChanging();
            entity.Site = null;
        }

        private void attach_Fuelemissionparameters(Fuelemissionparameter entity)
        {
            SendPropertyChanging();
            entity.Site = this;
        }

        private void detach_Fuelemissionparameters(Fuelemissionparameter entity)
        {
            SendPropertyChanging();
            entity.Site = null;
        }

        private void attach_Graph_seriesproperties(Graph_seriesproperty entity)
        {
            SendPropertyChanging();
            entity.Site = this;
        }

        private void detach_Graph_seriesproperties(Graph_seriesproperty entity)
        {
            SendPropertyChanging();
            entity.Site = null;
        }

        private void attach_Legs(Leg entity)
        {
            SendPropertyChanging();
            entity.Site = this;
        }

        private void detach_Legs(Leg entity)
        {
            SendPropertyChanging();
            entity.Site = null;
        }

        private void attach_Movement_peds(Movement_ped entity)
        {
            SendPropertyChanging();
            entity.Site = this;
        }

        private void detach_Movement_peds(Movement_ped entity)
        {
            SendPropertyChanging();
            entity.Site = null;
        }

        private void attach_Movement_vehicle_ltrs(Movement_vehicle_ltr entity)
        {
            SendPropertyChanging();
            entity.Site = this;
        }

        private void detach_Movement_vehicle_ltrs(Movement_vehicle_ltr entity)
        {
            SendPropertyChanging();
            entity.Site = null;
        }

        private void attach_Movement_vehicle_ods(Movement_vehicle_od entity)
        {
            SendPropertyChanging();
            entity.Site = this;
        }

        private void detach_Movement_vehicle_ods(Movement_vehicle_od entity)
        {
            SendPropertyChanging();
            entity.Site = null;
        }

        private void attach_Outputsets(Outputset entity)
        {
            SendPropertyChanging();
            entity.Site = this;
        }

        private void detach_Outputsets(Outputset entity)
        {
            SendPropertyChanging();
            entity.Site = null;
        }

        private void attach_Sequences(Sequence entity)
        {
            SendPropertyChanging();
            entity.Site = this;
        }

        private void detach_Sequences(Sequence entity)
        {
            SendPropertyChanging();
            entity.Site = null;
        }

        private void attach_Site_meteredroundabouts(Site_meteredroundabout entity)
        {
            SendPropertyChanging();
            entity.Site = this;
        }

        private void detach_Site_meteredroundabouts(Site_meteredroundabout entity)
        {
            SendPropertyChanging();
            entity.Site = null;
        }

        private void attach_Site_modelsettings(Site_modelsetting entity)
        {
            SendPropertyChanging();
            entity.Site = this;
        }

        private void detach_Site_modelsettings(Site_modelsetting entity)
        {
            SendPropertyChanging();
            entity.Site = null;
        }

        private void attach_Site_signaliseds(Site_signalised entity)
        {
            SendPropertyChanging();
            entity.Site = this;
        }

        private void detach_Site_signaliseds(Site_signalised entity)
        {
            SendPropertyChanging();
            entity.Site = null;
        }

        private void attach_Sitemodelparameters(Sitemodelparameter entity)
        {
            SendPropertyChanging();
            entity.Site = this;
        }

        private void detach_Sitemodelparameters(Sitemodelparameter entity)
        {
            SendPropertyChanging();
            entity.Site = null;
        }

        /// <summary>
        /// Initialise the non serialised members of the object
        /// </summary>
        private void Initialize()
        {
            // Builds every EntitySet with its attach and detach callbacks and resets the Project
            // reference. Both constructors call this before touching any association.
            _Accelerationparameters = new EntitySet<Accelerationparameter>(attach_Accelerationparameters, detach_Accelerationparameters);
            _Analysis = new EntitySet<Analysi>(attach_Analysis, detach_Analysis);
            _Costs = new EntitySet<Cost>(attach_Costs, detach_Costs);
            _Decelerationparameters = new EntitySet<Decelerationparameter>(attach_Decelerationparameters, detach_Decelerationparameters);
            _Freeways = new EntitySet<Freeway>(attach_Freeways, detach_Freeways);
            _Fuelemissionparameters = new EntitySet<Fuelemissionparameter>(attach_Fuelemissionparameters, detach_Fuelemissionparameters);
            _Graph_seriesproperties = new EntitySet<Graph_seriesproperty>(attach_Graph_seriesproperties, detach_Graph_seriesproperties);
            _Legs = new EntitySet<Leg>(attach_Legs, detach_Legs);
            _Movement_peds = new EntitySet<Movement_ped>(attach_Movement_peds, detach_Movement_peds);
            _Movement_vehicle_ltrs = new EntitySet<Movement_vehicle_ltr>(attach_Movement_vehicle_ltrs, detach_Movement_vehicle_ltrs);
            _Movement_vehicle_ods = new EntitySet<Movement_vehicle_od>(attach_Movement_vehicle_ods, detach_Movement_vehicle_ods);
            _Outputsets = new EntitySet<Outputset>(attach_Outputsets, detach_Outputsets);
            _Sequences = new EntitySet<Sequence>(attach_Sequences, detach_Sequences);
            _Site_meteredroundabouts = new EntitySet<Site_meteredroundabout>(attach_Site_meteredroundabouts, detach_Site_meteredroundabouts);
            _Site_modelsettings = new EntitySet<Site_modelsetting>(attach_Site_modelsettings, detach_Site_modelsettings);
            _Site_signaliseds = new EntitySet<Site_signalised>(attach_Site_signaliseds, detach_Site_signaliseds);
            _Sitemodelparameters = new EntitySet<Sitemodelparameter>(attach_Sitemodelparameters, detach_Sitemodelparameters);
            _Project = default(EntityRef<Project>);
        }

        [OnDeserializing]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            // DataContract deserialisation does not run a constructor, so without this call the
            // association fields of a deserialised site would stay null.
            Initialize();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [OnSerializing]
        public void OnSerializing(StreamingContext context)
        {
            // From here until OnSerialized, association sets that were never loaded return null
            // from their getters.
            serializing = true;
        }

        [OnSerialized]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnSerialized(StreamingContext context)
        {
            // Restores the normal getters, so code running after serialisation sees the real sets
            // again.
            serializing = false;
        }

        #endregion

        #region Callbacks

        private void OnNameChanged()
        {
            // Reassigning Name calls the setter again, which calls this method once more with an
            // in-range value. A 150-character name therefore raises SitenameChanged once, carrying
            // the 100-character value.
            if (Name.Length > MAX_NAME_LENGTH)
            {
                Name = Name.Substring(0, MAX_NAME_LENGTH);
            }
            else
            {
                OnSitenameChanged(new PropertyChangedEventArgs("Name"));
            }
        }

        private void OnDescriptionChanged()
        {
            // Assigning the shortened value calls the setter again. On that second pass the value
            // is within MAX_DESCRIPTION_LENGTH, so the method stops.
            if (Description.Length > MAX_DESCRIPTION_LENGTH)
            {
                Description = Description.Substring(0, MAX_DESCRIPTION_LENGTH);
            }
        }

        private void OnModelsignatureChanged()
        {

            // This is when a site is loaded. Regenerate signature cache
            if (Isusermodel && ProjectDBHelper.HasEmbeddedUserModel(Modelsignature))
            {
                // Caches only when the site is flagged as a user model and the project holds an
                // embedded model with this signature. Otherwise _modelembedded keeps whatever
                // value it already had.
                _modelembedded = ProjectDBHelper.GetUserModel(Modelsignature);
            }
        }

        // <summary>
        // Post process code run when the object is deserialised.
        // </summary>
        [OnDeserialized()]
        public void OnDeserialized(StreamingContext context)
        {
        }

        #endregion Callbacks

        #region Public methods

        #region Intialisation

        /// <summary>
        /// Initialises the fixed model data; either from the file system (Role user) or from the database connection (Plan user); O (1)
        /// </summary>
        public void InitialiseFixedModelData()
        {
            // Reads Model once, so Modelsignature, or an embedded model, must already identify the
            // model.
            Model modelSite = Model;

            // Copies each acceleration, deceleration and fuel-emission entry of the model into a
            // new site record. These are adds, so running the method again adds a second copy.
            foreach (Model_accelerationparameter modelacceltype in modelSite.Model_accelerationparameters)
                Accelerationparameters.Add(new Accelerationparameter(modelacceltype));

            foreach (Model_decelerationparameter modeldecellength in modelSite.Model_decelerationparameters)
                Decelerationparameters.Add(new Decelerationparameter(modeldecellength));

            foreach (Model_fuelemissionparameter modelfuelemissionparameters in modelSite.Model_fuelemissionparameters)
                Fuelemissionparameters.Add(new Fuelemissionparameter(modelfuelemissionparameters));

            // Site parameters and model settings take Sitecontroltype, so it must be set before
            // this point.
            Sitemodelparameters.Add(new Sitemodelparameter(modelSite.ModelSiteParameters, Sitecontroltype));
            Site_modelsettings.Add(new Site_modelsetting(modelSite.ModelSettings, Sitecontroltype));
            Analysis.Add(new Analysi(modelSite.ModelAnalysis));
            Costs.Add(new Cost(modelSite.ModelCost));
            
        }

        #endregion

        #region Duplication

        /// <summary>
        /// Clones the object using DataContract serialisation; O (N^2)
        /// </summary>

        public Site Clone()
        {
            // Round-trips the site through an in-memory DataContract stream. The copy is a new
            // object graph whose entity sets are created by OnDeserializing.
            using (var ms = new MemoryStream())
            {
                var serializer = new DataContractSerializer(typeof(Site));
                var roundtrip = new DataContractSerializer(typeof(Site));
                // IMPORTANT:  Entities methods are in a different partial class to serialisation bits 
                this.LoadAll(); // This loads any lazy loaded fields
                // Writing runs OnSerializing and OnSerialized around the write, so only sets that
                // are loaded, which LoadAll has just ensured, are written out.
                serializer.WriteObject(ms, this);
                // Rewinds the stream so reading starts at the first byte written.
                ms.Position = 0;
                return (Site)roundtrip.ReadObject(ms);
            }
        }

        /// <summary>
        /// Clones the site object using DataContract serialisation and removing the outputs (to minimize serialisation); O (N^2)
        /// </summary>
        public Site CloneAndRemoveOutput()
        {
            Site clonedsite = Clone();
            // Clearing on the copy leaves the original site's Outputsets untouched.
            clonedsite.Outputsets.Clear();
            return clonedsite;
        }

        #endregion Duplication

        #region Processing

        public void Process()
        {
            try
            {
                // Reset before the call, so the warning count covers only this run.
                _numWarnings = 0;
                _isProcessing = true;
                // Tells bindings that processing has started. The finally block sends the matching
                // notification on every way out of this method.
                SendPropertyChanged("IsProcessing");

                // Builds the native input from the current state of the site. It also carries the
                // temporary output file names that are post-processed below.
                SIDRUNInput inputdata = new SIDRUNInput(this);
                
                SIDRUNOutput outputdata = new SIDRUNOutput();

                (SIDRUNOutputMarshaler.GetInstance("") as SIDRUNOutputMarshaler).DoConversions = Units == (int)enumSIUnits.USCustomary;

                // Run .NET wrapper method which syncrhonously calls SIDRUN DLL
                var eventdescriptor = SIDRUN(inputdata, ref outputdata, new SIDRUNProcessingWarningCallbackDelegate(SIDRUNProcessingWarning));

                // The new output set is timestamped now, but it is added to Outputsets only after
                // a successful run.
                Outputset dboutputset = new Outputset();
                dboutputset.Generated = DateTime.Now;
                // Either completed code counts as a successful run; any other event code is a
                // failure.
                var successfulrun = (eventdescriptor.event_code == (int)enumSIDRUNEventCodes.SIDRUN_COMPLETED_SUCCESS) || (eventdescriptor.event_code == (int)enumSIDRUNEventCodes.SIDRUN_COMPLETED_WITH_WARNINGS);

                // Runs before the success branch, so the temporary output file is parsed into
                // dboutputset on success and deleted in both cases.
                PostProcessOldOutputFiles(dboutputset, ref inputdata.oldoutputtempfiles, successfulrun);

                if (successfulrun)
                {
                    // Copies the marshalled native results into the output set; this needs the
                    // site for context.
                    outputdata.PopulateOutputset(this, dboutputset);
                }
                else
                {
                    // A failed run reports the native descriptor and returns early. The finally
                    // block still clears IsProcessing, and no output set is stored.
                    OnSIDRUNSiteProcessingComplete(new AsyncCompletedEventArgs(new ESIDRUNProcessingCompletion(eventdescriptor, this), false, null));
                    return; 
                }

                // Adding attaches the output set to this site through attach_Outputsets and makes
                // it visible to Outputset_Mostrecent.
                Outputsets.Add(dboutputset);
                SendPropertyChanged("Outputset_Mostrecent");
                OnOutputsetChanged(new EventArgs()); // affects property binding to data grids etc.
                // The reported code comes from _numWarnings, not from the native descriptor: one
                // or more warning callbacks give completed-with-warnings, and none gives success.
                OnSIDRUNSiteProcessingComplete(new AsyncCompletedEventArgs(new ESIDRUNProcessingCompletion(new SIDRUNEventDescriptor(((_numWarnings) > 0) ? (int)enumSIDRUNEventCodes.SIDRUN_COMPLETED_WITH_WARNINGS : (int)enumSIDRUNEventCodes.SIDRUN_COMPLETED_SUCCESS), this), false, null));
            }
            catch (Exception ex)
            {
                // Any exception, whether from the native call, from parsing or from an event
                // handler, is reported as the completion event's error instead of propagating.
                OnSIDRUNSiteProcessingComplete(new AsyncCompletedEventArgs(ex, false, null));
            }
            finally
            {
                _isProcessing = false;
                SendPropertyChanged("IsProcessing");
            }
        }

        #endregion Processing

        /// <summary>
        /// Invalidate geometry - verbose name used for reasons!
        /// </summary>
        public void InvalidateSiteGeometry()
        {
            // Lets callers force listeners to rebuild sequence and priority views without changing
            // any data.
            OnGeometryChanged(new EventArgs());
        }

        /// <summary>
        /// Notify on submit success
        /// </summary>
        public void NofityChangesSubmitted()
        {
            OnChangesSubmitted(new EventArgs());
        }

        /// <summary>
        /// Notify on submit rejection
        /// </summary>
        public void NotifyChangesRejected()
        {
            OnChangesRejected(new EventArgs());
        }

        /// <summary>
        /// Add all default graph series properties
        /// </summary>
        public void AddNewGraphSeriesProperties()
        {
            Graph_seriesproperty graph_seriesproperty;
            // Adds one Graph_seriesproperty per default held by the resource manager. The method
            // appends, so calling it on a site that already has series duplicates them.
            foreach (var defaultGraph_seriesproperty in SIResourceManager.GraphSeriesProperties)
            {
                graph_seriesproperty = new Graph_seriesproperty(defaultGraph_seriesproperty);
                Graph_seriesproperties.Add(graph_seriesproperty);
            }
        }

        public string GetNumericDataItemsUnitsString(string dataitem)
        {
            // The range is chosen by data item, the model's base model id and the control type, so
            // one data item can carry different units under different control types.
            DataItemRange_numeric range = SIResourceManager.GetRangeItem(SIResourceManager.GetNumericDataItem(dataitem), Model.Base_model_id, Sitecontroltype);
            // A missing unit resource key, or a resource that is missing or not a non-empty
            // string, both give String.Empty.
            if (String.IsNullOrEmpty(range.Units_resource)) return String.Empty;
            object str = Application.Current.TryFindResource(range.Units_resource);
            if (!String.IsNullOrEmpty(str as string)) return str as string;
            return string.Empty;
        }

        #region Geometry Modifications

        /// <summary>
        /// Rotates all legs, Movement_vehicle_ods, Movement_vehicle_ltrs, Movement_peds, and Sequencemovements by 45*n degrees in a clockwise or a counterclockwise direction; O(N^2)
        /// </summary>
        public void Rotate(int rotation)
        {
            // Every record that stores an orientation goes through LegRemap with the same
            // rotation, so relations keyed by orientation still match. With rotation 90, a leg at
            // 7 moves to 1 and an opposing origin of 3 moves to 5.
            foreach (Leg leg in Legs)
            {
                leg.Orientation = LegRemap(leg.Orientation, rotation);
            }

            foreach (Movement_ped movement_ped in Movement_peds)
            {
                movement_ped.Origin = LegRemap(movement_ped.Origin, rotation);
            }

            foreach (Movement_vehicle_ltr movement_vehicle_ltr in Movement_vehicle_ltrs)
            {
                movement_vehicle_ltr.Origin = LegRemap(movement_vehicle_ltr.Origin, rotation);

                // Opposing-movement origins are remapped too, so existing priority entries keep
                // pointing at the same movements without being rebuilt.
                foreach (Opposingmovement_ped opposedmovement in movement_vehicle_ltr.Opposingmovement_peds)
                {
                    opposedmovement.Opposingmovement_ped_origin = LegRemap(opposedmovement.Opposingmovement_ped_origin, rotation);
                }

                foreach (Opposingmovement_vehicle opposedmovement in movement_vehicle_ltr.Opposingmovement_vehicles)
                {
                    opposedmovement.Opposingmovement_vehicle_origin = LegRemap(opposedmovement.Opposingmovement_vehicle_origin, rotation);
                }
            }

            foreach (Movement_vehicle_od movement_vehicle_od in Movement_vehicle_ods)
            {
                movement_vehicle_od.Origin = LegRemap(movement_vehicle_od.Origin, rotation);
                movement_vehicle_od.Destination = LegRemap(movement_vehicle_od.Destination, rotation);
            }

            // Sequence and phase entries refer to movements by origin, so they are rotated along
            // with the movements.
            foreach (Sequence seq in Sequences)
            {
                foreach (Sequencemovement_ped sequencemovement in seq.Sequencemovement_peds)
                {
                    sequencemovement.Movement_ped_origin = LegRemap(sequencemovement.Movement_ped_origin, rotation);
                }

                foreach (Sequencemovement_vehicle sequencemovement in seq.Sequencemovement_vehicles)
                {
                    sequencemovement.Movement_vehicle_ltr_origin = LegRemap(sequencemovement.Movement_vehicle_ltr_origin, rotation);
                }

                foreach (Phase phase in seq.Phases)
                {
                    foreach (Phasemovement_ped phasemovement in phase.Phasemovement_peds)
                    {
                        phasemovement.Movement_ped_origin = LegRemap(phasemovement.Movement_ped_origin, rotation);
                    }
                    foreach (Phasemovement_vehicle phasemovement in phase.Phasemovement_vehicles)
                    {
                        phasemovement.Movement_vehicle_ltr_origin = LegRemap(phasemovement.Movement_vehicle_ltr_origin, rotation);
                    }
                }

            }

            // The freeway orientation is rotated only when the site has a Freeway entity.
            if (HasFreeway)
            {
                Freeway.Orientation = LegRemap(Freeway.Orientation, rotation);
            }

            // Both metering orientations must follow the legs, or they would name legs that have
            // moved.
            if(IsRoundaboutMetered)
            {
                SiteMeteredRoundabout.Metered_leg_orientation = LegRemap(SiteMeteredRoundabout.Metered_leg_orientation, rotation);
                SiteMeteredRoundabout.Controlling_leg_orientation = LegRemap(SiteMeteredRoundabout.Controlling_leg_orientation, rotation);
            }

            OnGeometryChanged(new EventArgs());
        }

        /// <summary>
        /// Deletes a Leg and all Movement_vehicle_ods, Movement_vehicle_ltrs and Movement_peds associated with it; O(N^2)
        /// </summary>
        public void DeleteLeg(int orientation)
        {
            // Removes the first leg at this orientation. The rest of the method prunes every
            // record keyed by it.
            Legs.Remove(Legs.FirstOrDefault(i => i.Orientation == orientation));
         
            // Raised right after the leg is removed and before dependent records are pruned, with
            // the orientation as the list index.
            OnLegsChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, orientation));
            // ToArray takes a snapshot, so the entity set is not changed while a query over it is
            // still being enumerated. The same pattern is used for every removal below.
            foreach (Movement_vehicle_od movement in Movement_vehicle_ods.Where(i => i.Origin == orientation).ToArray())
                Movement_vehicle_ods.Remove(movement);

            foreach (Movement_vehicle_od movement in Movement_vehicle_ods.Where(i => i.Destination == orientation).ToArray())
                Movement_vehicle_ods.Remove(movement);

            // These helpers clear sequence and phase references before removing the movements
            // themselves, because the phase lookups go through the movements' navigation
            // properties.
            DeleteMovementPed(orientation);
            DeleteMovementVehicleLTR(orientation);

            // LTR movements on other legs may still list the deleted leg in their opposing
            // entries; those entries are dropped here.
            foreach (Movement_vehicle_ltr movementvehicleltr in Movement_vehicle_ltrs)
            {
                foreach (Opposingmovement_vehicle opposingmovement in movementvehicleltr.Opposingmovement_vehicles.Where(i => i.Opposingmovement_vehicle_origin == orientation).ToArray())
                    movementvehicleltr.Opposingmovement_vehicles.Remove(opposingmovement);

                foreach (Opposingmovement_ped opposingmovement in movementvehicleltr.Opposingmovement_peds.Where(i => i.Opposingmovement_ped_origin == orientation).ToArray())
                    movementvehicleltr.Opposingmovement_peds.Remove(opposingmovement);
            }

            // Removes any sequence and phase entries that still reference the deleted orientation
            // by stored origin.
            foreach (Sequence sequence in Sequences)
            {
                foreach (Sequencemovement_vehicle sequencemovement in sequence.Sequencemovement_vehicles.Where(i => i.Movement_vehicle_ltr_origin == orientation).ToArray())
                    sequence.Sequencemovement_vehicles.Remove(sequencemovement);

                foreach (Sequencemovement_ped sequencemovement in sequence.Sequencemovement_peds.Where(i => i.Movement_ped_origin == orientation).ToArray())
                    sequence.Sequencemovement_peds.Remove(sequencemovement);

                foreach (Phase phase in sequence.Phases)
                {
                    foreach (Phasemovement_vehicle phasemovement in phase.Phasemovement_vehicles.Where(i => i.Movement_vehicle_ltr_origin == orientation).ToArray())
                        phase.Phasemovement_vehicles.Remove(phasemovement);

                    foreach (Phasemovement_ped phasemovement in phase.Phasemovement_peds.Where(i => i.Movement_ped_origin == orientation).ToArray())
                        phase.Phasemovement_peds.Remove(phasemovement);
                }
            }

            // If the deleted leg was the controlling leg of a metered roundabout, only the
            // controlling leg is reset; otherwise, if it was the metered leg, the metered leg is
            // reset.
            if (this.IsRoundaboutMetered)
            {
                if (orientation == SiteMeteredRoundabout.Controlling_leg_orientation)
                {
                    SiteMeteredRoundabout.ResetControllingLeg(orientation);
                }
                else if(orientation == SiteMeteredRoundabout.Metered_leg_orientation)
                {
                    SiteMeteredRoundabout.ResetMeteredLeg(orientation);
                }
            }
            OnGeometryChanged(new EventArgs());
        }

        /// <summary>
        /// Deletes Movement_ped and all SequenceMovement_peds and PhaseMovement_peds associated with it; O(N^2)
        /// </summary>
        public void DeleteMovementPed(int origin)
        {
            // Sequence and phase references are removed first. Phase entries are matched through
            // Movement_ped.Origin, which needs the movement to still be in place.
            foreach (Sequence sequence in Sequences)
            {
                foreach (Sequencemovement_ped sequencemovement in sequence.Sequencemovement_peds.Where(i => i.Movement_ped_origin == origin).ToArray())
                    sequence.Sequencemovement_peds.Remove(sequencemovement);

                foreach (Phase phase in sequence.Phases)
                {
                    // No proper Linq or LambdaExpression support for lookups by key! Use this temporary hack fix
                    foreach (Phasemovement_ped phasemovement in phase.Phasemovement_peds.Where(i => i.Movement_ped.Origin == origin).ToArray())
                        phase.Phasemovement_peds.Remove(phasemovement);
                }
            }

            // Each removal raises MovementPedsChanged separately, so two staged movements at one
            // origin produce two events.
            foreach (Movement_ped movement_ped in Movement_peds.Where(i => i.Origin == origin).ToArray())
            {
                Movement_peds.Remove(movement_ped);
                OnMovementPedsChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, 0));
            }
                

        }

        /// <summary>
        /// Deletes all Movement_vehicle_ltrs with this origin and any Sequencemovements and Phasemovements with this origin; O(N^2)
        /// </summary>
        public void DeleteMovementVehicleLTR(int origin)
        {
            // Same order as DeleteMovementPed: references in sequences and phases are removed
            // first, then the movements from this origin.
            foreach (Sequence sequence in Sequences)
            {
                foreach (Sequencemovement_vehicle sequencemovement in sequence.Sequencemovement_vehicles.Where(i => i.Movement_vehicle_ltr_origin == origin).ToArray())
                    sequence.Sequencemovement_vehicles.Remove(sequencemovement);

                foreach (Phase phase in sequence.Phases)
                {
                    // No proper Linq or LambdaExpression support for lookups by key! Use this temporary hack fix
                    foreach (Phasemovement_vehicle phasemovement in phase.Phasemovement_vehicles.Where(i => i.Movement_vehicle_ltr.Origin == origin).ToArray())
                        phase.Phasemovement_vehicles.Remove(phasemovement);
                }
            }

            foreach (Movement_vehicle_ltr movement_vehicle_ltr in Movement_vehicle_ltrs.Where(i => i.Origin == origin).ToArray())
                Movement_vehicle_ltrs.Remove(movement_vehicle_ltr);
        }

        /// <summary>
        /// Deletes all Movement_vehicle_ltrs with this origin and turndesignation
        /// and any Sequencemovements and Phasemovements with this origin and turndesignation; O(N^2)
        /// </summary>
        public void DeleteMovementVehicleLTR(int origin, int turndesignation)
        {
            // Matches both origin and turn designation. Sequence entries compare the designation
            // through their Movement_vehicle_ltr link, so this step runs before the movements are
            // removed.
            foreach (Sequence sequence in Sequences)
            {
                foreach (Sequencemovement_vehicle sequencemovement in sequence.Sequencemovement_vehicles.Where(i => i.Movement_vehicle_ltr_origin == origin && i.Movement_vehicle_ltr.Turn_designation == turndesignation).ToArray())
                    sequence.Sequencemovement_vehicles.Remove(sequencemovement);

                foreach (Phase phase in sequence.Phases)
                {
                    // No proper Linq or LambdaExpression support for lookups by key! Use this temporary hack fix
                    foreach (Phasemovement_vehicle phasemovement in phase.Phasemovement_vehicles.Where(i => i.Movement_vehicle_ltr.Origin == origin && i.Movement_vehicle_ltr.Turn_designation == turndesignation).ToArray())
                        phase.Phasemovement_vehicles.Remove(phasemovement);
                }
            }

            foreach (Movement_vehicle_ltr movement_vehicle_ltr in Movement_vehicle_ltrs.Where(i => i.Origin == origin && i.Turn_designation == turndesignation).ToArray())
                Movement_vehicle_ltrs.Remove(movement_vehicle_ltr);

        }

        /// <summary>
        /// Adds a new Leg with this orientation; updates Movement_vehicle_od, Movement_ped, Movement_vehicle_ltr, Sequencemovement and Phasemovement with this orientation; O(N^2)
        /// </summary>
        public void AddLeg(int orientation)
        {
            // The template for the current Sitetype supplies the new leg's layout and its
            // pedestrian movements.
            Template_site templateSite = SIResourceManager.GetTemplateBySiteType(Sitetype);

            foreach (Movement_vehicle_ltr movementvehicleltr in Movement_vehicle_ltrs)
            {
                // Every opposing entry is cleared because AddNewSitePriorityData below rebuilds
                // the full set for every movement pair, the new leg included. Without this clear,
                // entries would be duplicated.
                movementvehicleltr.Opposingmovement_vehicles.Clear();
                movementvehicleltr.Opposingmovement_peds.Clear();
            }

            // O(N^2)
            foreach (Leg origin in SortedLegs)
            {
                // Movements into the new leg are added before the leg is in Legs, and the loop
                // after the Add adds movements out of it to every leg, itself included. Starting
                // from 3 legs, this adds 3 + 4 = 7 movements, for 4 x 4 = 16 in total.
                Movement_vehicle_ods.Add(new Movement_vehicle_od(Model.ModelMovementVehicleOD, origin.Orientation, orientation));
            }

            Legs.Add(new Leg(Model.ModelLeg, Model.ModelLane, templateSite.NewLegTemplate, orientation));
            // The new orientation is passed as the list index for listeners.
            OnLegsChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, orientation));

            foreach (Leg destination in SortedLegs)
            {
                Movement_vehicle_ods.Add(new Movement_vehicle_od(Model.ModelMovementVehicleOD, orientation, destination.Orientation));
            }

            // On sign-controlled sites all three new movements get Giveway or Stop, with no
            // major-road test. Other control types get Defaulttype.
            int type = IsSignControlled ? (isGivewayYield ? (int)enumSITurnPriorityTypes.Giveway : (int)enumSITurnPriorityTypes.Stop) : (int)enumSITurnPriorityTypes.Defaulttype;

            Movement_vehicle_ltrs.Add(new Movement_vehicle_ltr(Model.ModelMovementVehicleLTR, orientation, (int)enumSILTRTurnDesignations.Left, 0, Sitecontroltype, type));
            Movement_vehicle_ltrs.Add(new Movement_vehicle_ltr(Model.ModelMovementVehicleLTR, orientation, (int)enumSILTRTurnDesignations.Through, 0, Sitecontroltype, type));
            Movement_vehicle_ltrs.Add(new Movement_vehicle_ltr(Model.ModelMovementVehicleLTR, orientation, (int)enumSILTRTurnDesignations.Right, 0, Sitecontroltype, type));

            // Pedestrian movements are copied from the template entries whose origin equals the
            // template's new-leg orientation, then placed at the requested orientation.
            foreach (Template_movement_ped templateMovement_ped in templateSite.Template_movement_peds.Where(i => (i.Origin == templateSite.NewLegTemplate.Orientation)))
            {
                Movement_peds.Add(new Movement_ped(Model.ModelMovementPed, orientation, templateMovement_ped.Stage, templateMovement_ped.Exists, Sitecontroltype));
            }

            // Add geometry and control data 
            AddNewSitePriorityData();
            // Only signal sites and metered roundabouts have sequences to extend with the new
            // leg's movements.
            if (IsSignals || IsRoundaboutMetered)
            {
                AddNewLegSequenceData(orientation);
            }

            OnGeometryChanged(new EventArgs());

            
        }

        /// <summary>
        /// Deletes a signal or metered roundabout sequence
        /// </summary>
        public void DeleteSequence(Sequence sequence)
        {
            Sequences.Remove(sequence);
                
            // If the removed sequence was the analysed one, the lowest-numbered remaining sequence
            // takes over.
            if (sequence.Analyse) SortedSequences.First().Analyse = true;

            // Renumbering closes the gap: numbers 0, 1, 2 with 1 removed become 0, 1.
            ResetSequenceNumbers();
        }

        /// <summary>
        /// Adds a new empty sequence with one empty phase.
        /// </summary>
        public void AddEmptySequence()
        {
            // Add data structure (local database).
            Sequence sequence = new Sequence(Model.ModelSequence, String.Format(Application.Current.TryFindResource("stringNewSequenceTemplate") as string, Sequences.Count + 1));
            // Like AddSignalSequence and CloneSequence, this assigns int.MaxValue as the id before
            // the sequence is added.
            sequence.Sequence_id = int.MaxValue;
            // Sequenceno is the count before adding, so numbers keep counting up from 0. The
            // display name uses Count + 1, so with two sequences already present, the new one gets
            // number 2 and a name containing 3.
            sequence.Sequenceno = Sequences.Count;

            Sequences.Add(sequence);

            // Sequence movements are added after the sequence is in Sequences and before its phase
            // is created.
            sequence.AddSequenceMovements(Model);

            sequence.AddEmptyPhase(Model.ModelPhase);
        }

        /// <summary>
        /// Adds a new two- three- or four-phase signal sequence probably with some turn opposition. A default movement/opposition matrix
        /// is used to generate the sequence for all the legs.
        /// </summary>
        public void AddSignalSequence()
        {
            // Add data structure (local database).
            Sequence sequence = new Sequence(Model.ModelSequence, Application.Current.TryFindResource("stringSequenceOpposedTurns") as string);
            sequence.Sequence_id = int.MaxValue;
            sequence.Sequenceno = Sequences.Count();

            Sequences.Add(sequence);

            sequence.AddSequenceMovements(Model);

            int phaseIndex = 0;
            Phase phase;
            // Walks compass indices 0 to 3 and pairs each with the opposite orientation, (index +
            // 4) mod 8, so 0 pairs with 4 and 3 with 7. Each pair with at least one leg not
            // flagged as a one-way exit gets one phase.
            for (int compasspointIndex = 0; compasspointIndex < 4; compasspointIndex++)
            {
                Leg legCurrent = Legs.FirstOrDefault(j => j.Orientation == compasspointIndex);
                Leg legOpposite = Legs.FirstOrDefault(j => j.Orientation == ((compasspointIndex + 4) % 8));

                if ((legCurrent != null && !legCurrent.IsOneWayExit) || (legOpposite != null && !legOpposite.IsOneWayExit))
                {
                    // A default movement/opposition matrix is used to generate the sequence for all the legs. If the leg is on the outside edge, it MUST be non conflicting.
                    phase = new Phase(Model.ModelPhase, Application.Current.TryFindResource(String.Format("stringGeneratedPhase_{0}", phaseIndex++)) as string);
                    // Sequence_position is the phase's index in creation order, so positions run
                    // from 0 to n - 1 without gaps. The resource key uses the same count, e.g.
                    // stringGeneratedPhase_1 for the second phase.
                    phase.Sequence_position = sequence.Phases.Count();

                    sequence.Phases.Add(phase);

                    phase.AddPhaseMovements();

                    // Vehicle movements from each qualifying leg of the pair run in this phase;
                    // all other phase movements keep their defaults.
                    if (legCurrent != null && !legCurrent.IsOneWayExit)
                    {
                        foreach (Phasemovement_vehicle phasemovement in phase.Phasemovement_vehicles.Where(i => (i.Movement_vehicle_ltr_origin == legCurrent.Orientation)))
                            phasemovement.Running = true;
                    }
                    if (legOpposite != null && !legOpposite.IsOneWayExit)
                    {
                        foreach (Phasemovement_vehicle phasemovement in phase.Phasemovement_vehicles.Where(i => (i.Movement_vehicle_ltr_origin == legOpposite.Orientation)))
                            phasemovement.Running = true;
                    }
                }
            }

            // Use the leading phasing assumption if there are peds running.
            Phase phaseNext;
            // When any pedestrian movement exists, the crossings on a leg run in the phase next to
            // the one where that leg's vehicles run.
            if (HasRunningPeds)
            {
                foreach (Phase phaseCurrent in sequence.Phases)
                {
                    foreach (Leg legCurrent in Legs)
                    {
                        // Have to test for pedestrians for Hong Kong
                        if (Movement_peds.Count(i => i.Origin == legCurrent.Orientation) > 0 && phaseCurrent.Phasemovement_vehicles.Count(i => (i.Movement_vehicle_ltr_origin == legCurrent.Orientation && i.Running)) > 0)
                        {
                            // Drive-on-left sites use the following position and all others the
                            // preceding one, wrapping at both ends. With 3 phases, position 0 on a
                            // right-hand site maps to 2, and position 2 on a left-hand site maps
                            // to 0.
                            int newSequencePosition = this.Driveonleft ? phaseCurrent.Sequence_position + 1 : phaseCurrent.Sequence_position - 1;
                            if (newSequencePosition == -1)
                            {
                                newSequencePosition = sequence.Phases.Count() - 1;
                            }
                            else if (newSequencePosition == sequence.Phases.Count())
                            {
                                newSequencePosition = 0;
                            }


                            phaseNext = sequence.Phases.FirstOrDefault(j => (j.Sequence_position == (newSequencePosition)));
                            if (phaseNext != null)
                            {
                                // Only pedestrian movements that exist are set running.
                                foreach (Phasemovement_ped phasemovement in phaseNext.Phasemovement_peds.Where(i => (i.Movement_ped.Exists && i.Movement_ped_origin == legCurrent.Orientation)))
                                {
                                    phasemovement.Running = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clones a signal or metered roundabout sequence
        /// </summary>
        public void CloneSequence(Sequence sequence)
        {
            // Serialises the sequence after LoadAll and reads it back, giving a deep copy that is
            // not attached to any site.
            using (var ms = new MemoryStream())
            {
                var serializer = new DataContractSerializer(typeof(Sequence));
                var roundtrip = new DataContractSerializer(typeof(Sequence));
                // IMPORTANT:  Entities methods are in a different partial class to serialisation bits 
                sequence.LoadAll(); // This loads any lazy loaded fields
                serializer.WriteObject(ms, sequence);
                ms.Position = 0;
                Sequence clonedsequence = ((Sequence)roundtrip.ReadObject(ms));

                // The copy gets int.MaxValue as its id like other sequences created here, takes
                // the next sequence number, and has Analyse cleared, so the original stays the
                // analysed one if it was.
                clonedsequence.Sequence_id = int.MaxValue;
                clonedsequence.Name = string.Format(SIResourceManager.GetStringResource("stringCloneOfTemplate"), sequence.Name);
                clonedsequence.Sequenceno = Sequences.Count(); ;
                clonedsequence.Analyse = false;

                Sequences.Add(clonedsequence);
            }
        }

        /// <summary>
        /// Adds/Deletes legs from a site and updates sequences, turning movements, and priorities accordingly 
        /// </summary>
        public void ModifyLegGeometry(ObservableCollection<int> legsSelectorTransformed, ObservableCollection<int> legsOriginalRemapped, int rotation, int freewayrotation, SIProjectDB context)
        {
            // legsOriginalRemapped is rewritten in place into the rotated frame, so the caller's
            // collection changes; legsSelectorTransformed is the wanted set in that frame.
            // Example: legs [0, 2, 4, 6] with rotation 90 become [2, 4, 6, 0]; with selector [0,
            // 2, 4], leg 6 is deleted and none is added. Exceptions are passed on to the caller,
            // and a failure after the first SubmitChanges leaves the deletions saved.
            try
            {
                //Remap origins of general leg data to match rotation; 
                for (int i = 0; i < legsOriginalRemapped.Count; i++) legsOriginalRemapped[i] = LegRemap(legsOriginalRemapped[i], rotation);
                // Rotate the entire geometry and all existing linked data.
                this.Rotate(rotation);

                // Delete the legs that aren't used anymore and their linked data.
                foreach (int legtodelete in legsOriginalRemapped.Except(legsSelectorTransformed).Except(legsSelectorTransformed))
                {
                    // Only orientations that were present before and are absent from the selector
                    // are deleted. Each DeleteLeg raises its own GeometryChanged.
                    DeleteLeg(legtodelete);
                }

                // Push changes to database.
                context.SubmitChanges();

                // Add new geometry and control data 
                foreach (int legtoadd in legsSelectorTransformed.Except(legsOriginalRemapped).Intersect(legsSelectorTransformed))
                {
                    // Orientations in the selector that were not in the remapped original set are
                    // added, after the deletions have been submitted.
                    AddLeg(legtoadd);
                }

                // Push changes to database.
                context.SubmitChanges();
                // A final GeometryChanged follows the events already raised by Rotate, DeleteLeg
                // and AddLeg.
                OnGeometryChanged(new EventArgs());

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Converts Site to roundabout or signals; keeps all legs; all other geometry objects are considered invalid; must clear all geometry data
        /// If orginasl sitetype is roundabout-metered must also clear metered-roundabout specific data 
        /// </summary>
        public void ConvertSite(int targetsitetype, int majorroadorientation)
        {

            // only the priority sets are shared by all site-control-types
            RemovePrioritiesData();

            // The first switch removes data belonging to the current Sitetype. Roundabouts and
            // metered roundabouts share roundabout data, so that data is kept when converting
            // between those two.
            switch ((enumSIIntersectionTypes)Sitetype)
            {
                case enumSIIntersectionTypes.Signalised:
                    RemoveSignalsSpecificData();
                    break;
                case enumSIIntersectionTypes.Roundabout:
                    if (targetsitetype != (int)enumSIIntersectionTypes.RoundaboutMetered) RemoveRoundaboutSpecificData();
                    break;
                case enumSIIntersectionTypes.GivewayYield:
                case enumSIIntersectionTypes.TwoWayStop:
                    RemoveSignControlledSpecificData();
                    break;
                case enumSIIntersectionTypes.AllWayStop:
                    RemoveAWSCSpecificData();
                    break;
                case enumSIIntersectionTypes.RoundaboutMetered:
                    RemoveMeteredRoundaboutSpecificData();
                    if (targetsitetype != (int)enumSIIntersectionTypes.Roundabout) RemoveRoundaboutSpecificData();
                    break;
                default:
                    // An unsupported source type throws after priorities have been cleared but
                    // before any other data has changed.
                    throw new NotSupportedException("Cannot convert this type");
            }


            // The second switch still sees the old Sitetype. The roundabout cases use it to skip
            // re-adding roundabout data that the first switch kept.
            switch ((enumSIIntersectionTypes)targetsitetype)
            {
                case enumSIIntersectionTypes.Signalised:
                    //  must run pedestrian phases, so force peds to appear in target type
                    if (!HasPeds) AddPedestrianData();
                    AddSignalsSpecificData();
                    // Sitecontroltype is set before AddNewSitePriorityData because the
                    // IsRoundabout test inside it reads this value.
                    Sitecontroltype = (int)enumSIIntersectionControlTypes.Signalised;
                    AddNewSitePriorityData();
                    break;
                case enumSIIntersectionTypes.Roundabout:
                    //  should run pedestrian phases, so force peds to appear in target type
                    if (!HasPeds) AddPedestrianData();
                    if (Sitetype != (int)enumSIIntersectionTypes.RoundaboutMetered) AddRoundaboutSpecificData();
                    Sitecontroltype = (int)enumSIIntersectionControlTypes.Roundabout;
                    AddNewSitePriorityData();
                    break;
                case enumSIIntersectionTypes.RoundaboutMetered:
                    //  should run pedestrian phases, so force peds to appear in target type
                    if (!HasPeds) AddPedestrianData();
                    if (Sitetype != (int)enumSIIntersectionTypes.Roundabout) AddRoundaboutSpecificData();
                    AddMeteredRoundaboutSpecificData();
                    Sitecontroltype = (int)enumSIIntersectionControlTypes.Roundabout;
                    AddNewSitePriorityData();
                    break;
                case enumSIIntersectionTypes.GivewayYield:
                    // no peds; don't care
                    if (HasPeds) RemovePedestrianData();
                    // Major-road movements get type 0 and all others Giveway. The TwoWayStop case
                    // below does the same with Stop.
                    AddSignControlledSpecificData(majorroadorientation, (int)enumSITurnPriorityTypes.Giveway);
                    Sitecontroltype = (int)enumSIIntersectionControlTypes.SignControlled;
                    AddNewSitePriorityData();
                    break;
                case enumSIIntersectionTypes.TwoWayStop:
                    // no peds; don't care
                    if (HasPeds) RemovePedestrianData();
                    AddSignControlledSpecificData(majorroadorientation, (int)enumSITurnPriorityTypes.Stop);
                    Sitecontroltype = (int)enumSIIntersectionControlTypes.SignControlled;
                    AddNewSitePriorityData();
                    break;
                case enumSIIntersectionTypes.AllWayStop:
                    // no peds; don't care
                    if (HasPeds) RemovePedestrianData();
                    // All-way stop gets no AddNewSitePriorityData call, so its movements are left
                    // with no opposing entries.
                    AddAWSCSpecificData();
                    Sitecontroltype = (int)enumSIIntersectionControlTypes.AllWaySTOP;
                    break;
                default:
                    // An unsupported target type throws after the source-specific data has already
                    // been removed.
                    throw new NotSupportedException("Cannot convert this type"); 
            }

            // must send correct value to database; not just GUI
            Sitetype = targetsitetype;
        }

        #endregion
        #endregion

        #region Utils
        /// <summary>
        /// Appends one opposing-vehicle entry for every ordered pair of LTR movements, a movement
        /// paired with itself included, and one opposing-pedestrian entry per pedestrian movement.
        /// With 12 movements and 8 pedestrian movements, that is 144 vehicle entries and 96
        /// pedestrian entries. It does not clear first, so AddLeg and ConvertSite clear existing
        /// entries before calling it.
        /// </summary>
        public void AddNewSitePriorityData()
        {
            // Add new Priority data

            foreach (Movement_vehicle_ltr movvehicleltr in Movement_vehicle_ltrs)
            {
                foreach (Movement_vehicle_ltr opposedmov in Movement_vehicle_ltrs)
                {
                    var oppmovement = new Opposingmovement_vehicle();
                    oppmovement.Opposingmovement_vehicle_origin = opposedmov.Origin;
                    oppmovement.Opposingmovement_vehicle_turndesignation = opposedmov.Turn_designation;
                    oppmovement.Proportionopposing = (float)0.0;

                    // Roundabouts oppose every pair. Otherwise, a movement that is not sign
                    // controlled never yields to one that is.
                    if (IsRoundabout)
                    {
                        oppmovement.Opposing = true;
                    }
                    else if (!movvehicleltr.IsSignControlled && opposedmov.IsSignControlled) // No priority given to a movement that is not sign controlled
                    {
                        oppmovement.Opposing = false;
                    }
                    else
                    {
                        // In all other cases the conflict matrix decides. It is indexed by
                        // PriorityModelSet; by set type (MinorOverMajor when a sign-controlled
                        // movement meets one that is not, EqualSum otherwise); by the opposing
                        // origin shifted by this movement's Angle in 45-degree steps; and by both
                        // turn designations. With Angle 90, an opposing origin of 6 becomes 0.
                        oppmovement.Opposing = PrioritesHelper.ConflictMatrix[this.PriorityModelSet, movvehicleltr.IsSignControlled && !opposedmov.IsSignControlled ? (int)enumSIPrioritySetType.MinorOverMajor : (int)enumSIPrioritySetType.EqualSum, LegRemap(opposedmov.Origin, (int)movvehicleltr.Angle), movvehicleltr.Turn_designation, opposedmov.Turn_designation];
                    }
                    movvehicleltr.Opposingmovement_vehicles.Add(oppmovement);

                }

                foreach (Movement_ped movement_ped in Movement_peds)
                {
                    Opposingmovement_ped oppmovement = new Opposingmovement_ped();
                    oppmovement.Opposingmovement_ped_origin = movement_ped.Origin;
                    oppmovement.Opposingmovement_ped_stage = movement_ped.Stage;
                    oppmovement.Proportionopposing = (float)0.0;
                    // Pedestrian entries always start as not opposing, with zero proportion.
                    oppmovement.Opposing = false;
                    movvehicleltr.Opposingmovement_peds.Add(oppmovement);
                }
            }
        }

        /// <summary>
        /// Resets the priority in line with priority type matrix
        /// </summary>

        public void ResetPriorityData()
        {
            // Reset data
            foreach (Movement_vehicle_ltr movvehicleltr in Movement_vehicle_ltrs)
            {
                // Recomputes Opposing on existing vehicle entries with the same three rules as
                // AddNewSitePriorityData, finding each opposing movement through
                // OpposingMovement_vehicle_ltr. Proportionopposing and pedestrian entries are left
                // as they are.
                foreach (Opposingmovement_vehicle opposingmovement in movvehicleltr.Opposingmovement_vehicles)
                {
                    if (IsRoundabout)
                    {
                        opposingmovement.Opposing = true;
                    }
                    else if (!movvehicleltr.IsSignControlled && opposingmovement.OpposingMovement_vehicle_ltr.IsSignControlled) // No priority given to a movement that is not sign controlled
                    {
                        opposingmovement.Opposing = false;
                    }
                    else
                    {
                        opposingmovement.Opposing = PrioritesHelper.ConflictMatrix[this.PriorityModelSet, movvehicleltr.IsSignControlled && !opposingmovement.OpposingMovement_vehicle_ltr.IsSignControlled ? (int)enumSIPrioritySetType.MinorOverMajor : (int)enumSIPrioritySetType.EqualSum, Site.LegRemap(opposingmovement.Opposingmovement_vehicle_origin, (int)movvehicleltr.Angle), movvehicleltr.Turn_designation, opposingmovement.Opposingmovement_vehicle_turndesignation];
                    }
                }
            }
        }

        #endregion

        #region Private methods

        #region Geometry helpers

        /// <summary>
        /// Extends every existing sequence, and each of its phases, with entries for the new leg's
        /// LTR and pedestrian movements, so AddLeg must add those movements first. The new phase
        /// entries are not set running.
        /// </summary>
        private void AddNewLegSequenceData(int orientation)
        {
            // Add new data to Sequence
            foreach (Sequence sequence in Sequences)
            {
                foreach (Movement_vehicle_ltr movement in Movement_vehicle_ltrs.Where(i=> (i.Origin == orientation)))
                {
                    sequence.Sequencemovement_vehicles.Add(new Sequencemovement_vehicle(Model.ModelSequenceMovementVehicle, movement));
                }

                foreach (Movement_ped movement in Movement_peds.Where(i => (i.Origin == orientation)))
                {
                    sequence.Sequencemovement_peds.Add(new Sequencemovement_ped(Model.ModelSequenceMovementPed, movement));
                }

                foreach (Phase phase in sequence.Phases)
                {
                    foreach (Movement_vehicle_ltr movement in Movement_vehicle_ltrs.Where(i => (i.Origin == orientation)))
                    {
                        phase.Phasemovement_vehicles.Add(new Phasemovement_vehicle(movement));
                    }

                    foreach (Movement_ped movement in Movement_peds.Where(i => (i.Origin == orientation)))
                    {
                        phase.Phasemovement_peds.Add(new Phasemovement_ped(movement));
                    }
                }
            }
        }

        private void AddNewSequenceData(Template_site templateSite)
        {
            // Depends on Site_control type - signal, stop/giveway, roundabout,

            foreach (Template_sequence templateSequence in templateSite.Template_sequences)
            {
                // Runs one generator per template sequence, in template order. Generator types
                // without a case add nothing.
                switch ((enumSISequenceGeneratorType)templateSequence.Sequence_generator)
                {
                    case enumSISequenceGeneratorType.TwoPhaseSignals:
                        AddSequenceTwoPhaseSignals();
                        break;
                    case enumSISequenceGeneratorType.SplitPhasingSignals:
                        AddSequenceSplitPhasingSignals();
                        break;
                    case enumSISequenceGeneratorType.LeadingRightTurnSignals:
                        AddSequenceLeadingRightTurnSignals();
                        break;
                    case enumSISequenceGeneratorType.DiamondOverlap1Signals:
                        AddSequenceDiamondOverlap1Signals();
                        break;
                    case enumSISequenceGeneratorType.DiamondOverlap2Signals:
                        AddSequenceDiamondOverlap2Signals();
                        break;
                    case enumSISequenceGeneratorType.DiamondOverlap3Signals:
                        AddSequenceDiamondOverlap3Signals();
                        break;
                    case enumSISequenceGeneratorType.DiamondOverlap4Signals:
                        AddSequenceDiamondOverlap4Signals();
                        break;
                    case enumSISequenceGeneratorType.TwoPhasePedCrossing:
                        AddSequenceTwoPhasePedCrossing();
                        break;
                    case enumSISequenceGeneratorType.TwoPhaseSPUI:
                        AddSequenceTwoPhaseSPUI();
                        break;
                    case enumSISequenceGeneratorType.ThreePhaseSPUI:
                        AddSequenceThreePhaseSPUI();
                        break;
                    case enumSISequenceGeneratorType.MeteredRoundabout:
                        AddSequenceMeteredRoundabout();
                        break;
                }
            }

            // Don't forget to pick up first sequence - unless there are none.
            if (Sequences.Count() > 0) SortedSequences.First().Analyse = true;
        }

        private void ResetSequenceNumbers()
        {
            // Renumbers in the current Sequenceno order, so relative order is kept and numbers
            // become 0 to n - 1.
            int i = 0;
            foreach (Sequence sequence in SortedSequences)
            {
                sequence.Sequenceno = i++;
            }
        }

        /// <summary>
        /// Maps orientation for any geometry collection after a rotation; counterclockwise if rotation < 0; 
        /// </summary>
        public static int LegRemap(int orientation, int rotation)
        {
            // Converts degrees into 45-degree steps by integer division, so 100 degrees counts as
            // 2 steps. A negative rotation becomes the equivalent clockwise step count: -90 gives
            // 8 - 2 = 6, so orientation 1 maps to (1 + 6) mod 8 = 7, the same as turning two steps
            // back.
            int orientationRemap = (rotation) < 0 ? 8 - Math.Abs((rotation) / 45) : ((rotation) / 45);
            return (((orientation) + orientationRemap) % 8);
        }

        private void AddPedestrianData()
        {
            // Add legs and control data to Site
            foreach (Leg leg in Legs)
            { 
                // Adds a stage 0 and a stage 1 movement per leg, neither of them existing.
                // ConvertSite calls this only when the site has no pedestrian data.
                Movement_peds.Add(new Movement_ped(Model.ModelMovementPed, leg.Orientation, 0, false, Sitecontroltype));
                Movement_peds.Add(new Movement_ped(Model.ModelMovementPed, leg.Orientation, 1, false, Sitecontroltype));
            }
        }

        private void RemovePedestrianData()
        {
            // Removes every pedestrian movement, existing or not, as ConvertSite does for the
            // sign-controlled targets.
            Movement_peds.Clear();
        }

        #endregion
         
        #region Cleareres for transition from os to other site control types

        private void RemovePrioritiesData()
        {
            // Clears the vehicle and pedestrian opposing entries on every LTR movement. They stay
            // empty until AddNewSitePriorityData runs.
            foreach (Movement_vehicle_ltr movvehicleltr in Movement_vehicle_ltrs)
            {
                movvehicleltr.Opposingmovement_vehicles.Clear();
                movvehicleltr.Opposingmovement_peds.Clear();
            }

        }
       private void RemoveSignalsSpecificData()
       {
           // Drops the signal record, the signal parameters, every sequence, and the signal data
           // on approach lanes and LTR movements. SiteModelParameters is dereferenced directly, so
           // the site needs its parameter entry.
           Site_signaliseds.Clear();
           SiteModelParameters.Sitemodelparameters_signaliseds.Clear();
           Sequences.Clear();
           foreach (Leg leg in Legs)
           {
               foreach (Lane lane in leg.SortedApproachLanes)
               {
                   lane.LaneApproach.Lane_approach_signaliseds.Clear();    
               }
           }
           foreach (Movement_vehicle_ltr movvehicleltr in Movement_vehicle_ltrs)
           {
               movvehicleltr.Movement_vehicle_ltr_signaliseds.Clear();
           }
          
       }

       private void RemoveRoundaboutSpecificData()
       {
           // Removes roundabout parameters, roundabout settings, and roundabout data on every leg
           // and LTR movement; ModelSettings is dereferenced directly.
           SiteModelParameters.Sitemodelparameters_roundabouts.Clear();
           ModelSettings.Site_modelsettings_roundabouts.Clear();
           foreach (Leg leg in Legs)
           {
               leg.Leg_roundabouts.Clear();
           }
           foreach (Movement_vehicle_ltr movvehicleltr in Movement_vehicle_ltrs)
           {
               movvehicleltr.Movement_vehicle_ltr_roundabouts.Clear();
           }
       }

       private void RemoveSignControlledSpecificData()
       {
           // Removes the sign-control parameters and the sign-control data on each LTR movement.
           SiteModelParameters.Sitemodelparameters_signcontrolleds.Clear();
           foreach (Movement_vehicle_ltr movvehicleltr in Movement_vehicle_ltrs)
           {
               movvehicleltr.Movement_vehicle_ltr_signcontrolleds.Clear();
           }
       }

       private void RemoveAWSCSpecificData()
       {
           // Removes the all-way-stop parameters and the all-way-stop data on each LTR movement.
           SiteModelParameters.Sitemodelparameters_awscs.Clear();
           foreach (Movement_vehicle_ltr movvehicleltr in Movement_vehicle_ltrs)
           {
               movvehicleltr.Movement_vehicle_ltr_awscs.Clear();
           }
       }

       private void RemoveMeteredRoundaboutSpecificData()
       {
           // Removes the metering record and every sequence. Roundabout data is handled separately
           // in ConvertSite.
           Site_meteredroundabouts.Clear();
           Sequences.Clear();
       }

       #endregion

        #region Adders for transition to arbitary site control types

        /// <summary>
        /// Adds new data for roundabouts; O(N^2)
        /// </summary>
        private void AddRoundaboutSpecificData()
        {
            // Model templates supply every new record; the first roundabout model setting is the
            // one used.
            SiteModelParameters.Sitemodelparameters_roundabouts.Add(new Sitemodelparameters_roundabout(Model.ModelSiteParameters.ModelSitemodelparametersRoundabout));
            ModelSettings.Site_modelsettings_roundabouts.Add(new Site_modelsettings_roundabout(Model.ModelSettings.Model_modelsetting_roundabouts.First()));
            foreach (Leg leg in Legs)
            {
                leg.Leg_roundabouts.Add(new Leg_roundabout(Model.ModelLeg.ModelLegRoundabout));
            }
            foreach (Movement_vehicle_ltr movvehicleltr in Movement_vehicle_ltrs)
            {
                movvehicleltr.Movement_vehicle_ltr_roundabouts.Add(new Movement_vehicle_ltr_roundabout(Model.ModelMovementVehicleLTR.ModelMovementVehicleLTRRoundabout,movvehicleltr.Turn_designation,movvehicleltr.IsSlip));
            }

        }

        /// <summary>
        /// Adds new data for signals; O(N^2)
        /// </summary>
        private void AddSignalsSpecificData()
        {
            // Adds a signal record, signal parameters, and signal data for each approach lane and
            // LTR movement, copying the movement's turn designation and slip flag.
            Site_signaliseds.Add(new Site_signalised());
            SiteModelParameters.Sitemodelparameters_signaliseds.Add(new Sitemodelparameters_signalised(Model.ModelSiteParameters.ModelSitemodelparametersSignalised));
            foreach (Leg leg in Legs)
            {
                foreach (Lane lane in leg.SortedApproachLanes)
                {
                    lane.LaneApproach.Lane_approach_signaliseds.Add(new Lane_approach_signalised(Model.ModelLane.ModelLaneApproach.ModelLaneApproachSignalised));
                }
            }
            foreach (Movement_vehicle_ltr movvehicleltr in Movement_vehicle_ltrs)
            {
                movvehicleltr.Movement_vehicle_ltr_signaliseds.Add(new Movement_vehicle_ltr_signalised(Model.ModelMovementVehicleLTR.ModelMovementVehicleLTRSignalised,movvehicleltr.Turn_designation,movvehicleltr.IsSlip));
            }

            // Generates the default opposed-turn sequence from the current legs.
            AddSignalSequence();

            // Don't forget to pick up first sequence - unless there are none.
            if (Sequences.Count() > 0) SortedSequences.First().Analyse = true;
        }

        /// <summary>
        /// Adds new data for give-way=yield and two-way-stop-controlled; O(N^2)
        /// </summary>
        private void AddSignControlledSpecificData(int majorroadorientation, int signcontroltype)
        {
            SiteModelParameters.Sitemodelparameters_signcontrolleds.Add(new Sitemodelparameters_signcontrolled(Model.ModelSiteParameters.ModelSitemodelparametersSigncontrolled));

            foreach (Movement_vehicle_ltr movvehicleltr in Movement_vehicle_ltrs)
            {
                // Movements from major-road legs get type 0 and all others the given sign-control
                // type.
                movvehicleltr.Movement_vehicle_ltr_signcontrolleds.Add(new Movement_vehicle_ltr_signcontrolled(Model.ModelMovementVehicleLTR.ModelMovementVehicleLTRSigncontrolled, movvehicleltr.Turn_designation,movvehicleltr.IsSlip, IsMajorRoadTest(movvehicleltr, majorroadorientation) ? 0 : signcontroltype));
            }

        }

        /// <summary>
        /// True when the movement's origin lies on the major-road axis, e.g. North or South for
        /// NorthSouth. Any other road orientation value throws.
        /// </summary>
        private bool IsMajorRoadTest (Movement_vehicle_ltr mov , int majorroadorientation)
        {
            switch((enumSIRoadOrientation)majorroadorientation)
            {
                case enumSIRoadOrientation.NorthSouth:
                    return (mov.Origin == (int)enumSICompassPointType.North || mov.Origin == (int)enumSICompassPointType.South);
                case enumSIRoadOrientation.EastWest:
                    return (mov.Origin == (int)enumSICompassPointType.East || mov.Origin == (int)enumSICompassPointType.West);
                case enumSIRoadOrientation.NorthEastSouthWest:
                    return (mov.Origin == (int)enumSICompassPointType.Northeast || mov.Origin == (int)enumSICompassPointType.Southwest);
                case enumSIRoadOrientation.NorthWestSouthEast:
                    return (mov.Origin == (int)enumSICompassPointType.Northwest || mov.Origin == (int)enumSICompassPointType.Southeast);
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Same test on a bare origin, which the constructor uses before any movement exists.
        /// </summary>
        private bool IsMajorRoadTest(int origin, int majorroadorientation)
        {
            switch ((enumSIRoadOrientation)majorroadorientation)
            {
                case enumSIRoadOrientation.NorthSouth:
                    return (origin == (int)enumSICompassPointType.North || origin == (int)enumSICompassPointType.South);
                case enumSIRoadOrientation.EastWest:
                    return (origin == (int)enumSICompassPointType.East || origin == (int)enumSICompassPointType.West);
                case enumSIRoadOrientation.NorthEastSouthWest:
                    return (origin == (int)enumSICompassPointType.Northeast || origin == (int)enumSICompassPointType.Southwest);
                case enumSIRoadOrientation.NorthWestSouthEast:
                    return (origin == (int)enumSICompassPointType.Northwest || origin == (int)enumSICompassPointType.Southeast);
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Adds new data for metered roundabouts; O(N^2)
        /// </summary>
        private void AddMeteredRoundaboutSpecificData()
        {
            // The metering record and its reset legs come first, because
            // AddSequenceMeteredRoundabout reads Metered_leg_orientation.
            Site_meteredroundabouts.Add(new Site_meteredroundabout(Model.ModelMeteredRoundabout));
            SiteMeteredRoundabout.ResetMeteredAndControllingLegs();

            // Generate sequences 
            AddSequenceMeteredRoundabout();

            // Don't forget to pick up first sequence - unless there are none.
            if (Sequences.Count() > 0) SortedSequences.First().Analyse = true;

        }

        /// <summary>
        /// Adds new data for AWSC's; O(N^2)
        /// </summary>
        private void AddAWSCSpecificData()
        {
            // All-way stop forces every approach lane and every turn type that is not Normal back
            // to Normal before adding its per-movement data.
            foreach (Leg leg in Legs)
            {
                foreach (Lane lane in leg.SortedApproachLanes.Where(i => i.LaneApproach.Type != (int)enumSILaneTypes.Normal))
                {
                    lane.LaneApproach.Type = (int)enumSILaneTypes.Normal;
                }
            }

            foreach (Movement_vehicle_ltr movvehicleltr in Movement_vehicle_ltrs)
            {
                if (movvehicleltr.Type != (int)enumSITurnTypes.Normal) movvehicleltr.Type = (int)enumSITurnTypes.Normal; 
                movvehicleltr.Movement_vehicle_ltr_awscs.Add(new Movement_vehicle_ltr_awsc(Model.ModelMovementVehicleLTR.ModelMovementVehicleLTRAWSC));
            }
        }
        #endregion

        #region Sequence Generators

        /// <summary>
        /// Adds a two phase sequence for a signalised intersection; phase 1 north and south compass point and pedestrians east - west; phase 2 east west and pedestrians north - south.
        /// </summary>
        private void AddSequenceTwoPhaseSignals()
        {
            // Add data structure (local database).
            Sequence sequence = new Sequence(Model.ModelSequence, Application.Current.TryFindResource("stringSequenceTwoPhase") as string);
            // Each generator numbers its sequence with the count before adding, so sequences
            // created in one pass get consecutive numbers. The sequence is added to Sequences
            // before AddSequenceMovements runs, and each phase is added before AddPhaseMovements
            // fills it.
            sequence.Sequenceno = Sequences.Count();

            Sequences.Add(sequence);

            sequence.AddSequenceMovements(Model);

            Phase phase = new Phase(Model.ModelPhase, Application.Current.TryFindResource("stringPhaseA") as string);
            phase.Sequence_position = sequence.Phases.Count();

            sequence.Phases.Add(phase);

            phase.AddPhaseMovements();

            // Phase A runs the North and South vehicle movements and the East and West crossings;
            // phase B swaps the two axes.
            foreach (Phasemovement_vehicle phasemovement in phase.Phasemovement_vehicles.Where(i => (i.Movement_vehicle_ltr.Origin == (int)enumSICompassPointType.North || i.Movement_vehicle_ltr.Origin == (int)enumSICompassPointType.South)))
                phasemovement.Running = true;

            foreach (Phasemovement_ped phasemovement in phase.Phasemovement_peds.Where(i => (i.Movement_ped.Origin == (int)enumSICompassPointType.East || i.Movement_ped.Origin == (int)enumSICompassPointType.West)))
                phasemovement.Running = true; // Default to opposite direction

            phase = new Phase(Model.ModelPhase, Application.Current.TryFindResource("stringPhaseB") as string);
            phase.Sequence_position = sequence.Phases.Count();
            sequence.Phases.Add(phase);

            phase.AddPhaseMovements();

            foreach (Phasemovement_vehicle phasemovement in phase.Phasemovement_vehicles.Where(i => (i.Movement_vehicle_ltr.Origin == (int)enumSICompassPointType.East || i.Movement_vehicle_ltr.Origin == (int)enumSICompassPointType.West)))
                phasemovement.Running = true;

            foreach (Phasemovement_ped phasemovement in phase.Phasemovement_peds.Where(i => (i.Movement_ped.Origin == (int)enumSICompassPointType.North || i.Movement_ped.Origin == (int)enumSICompassPointType.South)))
                phasemovement.Running = true; // Default to opposite direction
        }

        /// <summary>
        // Adds a four phase sequence for a signalised intersection; split phasing i.e. south then north
        // phase A is south through and pedestrians, 
        // phase B is north through and pedestrians, 
        // phase C is west through and pedestrians, 
        // phase D is east through and pedestrians.
        /// </summary>
        private void AddSequenceSplitPhasingSignals()
        {
            // Add data structure (local database).
            Sequence sequence = new Sequence(Model.ModelSequence, Application.Current.TryFindResource("stringSequenceSplitPhasing") as string);
            sequence.Sequenceno = Sequences.Count();

            Sequences.Add(sequence);

            sequence.AddSequenceMovements(Model);

            Phase phase = new Phase(Model.ModelPhase, Application.Current.TryFindResource("stringPhaseA") as string);
            phase.Sequence_position = sequence.Phases.Count();

            sequence.Phases.Add(phase);

            phase.AddPhaseMovements();

            // Each of the four phases runs one approach. The crossing that runs with it depends on
            // Driveonleft: with the South approach, the West crossing on drive-on-left sites and
            // the East crossing otherwise.
            foreach (Phasemovement_vehicle phasemovement in phase.Phasemovement_vehicles.Where(i => (i.Movement_vehicle_ltr.Origin == (int)enumSICompassPointType.South)))
                phasemovement.Running = true;

            foreach (Phasemovement_ped phasemovement in phase.Phasemovement_peds.Where(i => (i.Movement_ped.Origin == (Driveonleft ? (int)enumSICompassPointType.West : (int)enumSICompassPointType.East))))
                phasemovement.Running = true; // Default to opposite direction

            phase = new Phase(Model.ModelPhase, Application.Current.TryFindResource("stringPhaseB") as string);
            phase.Sequence_position = sequence.Phases.Count();

            sequence.Phases.Add(phase);

            phase.AddPhaseMovements();

            foreach (Phasemovement_vehicle phasemovement in phase.Phasemovement_vehicles.Where(i => (i.Movement_vehicle_ltr.Origin == (int)enumSICompassPointType.North)))
                phasemovement.Running = true;

            foreach (Phasemovement_ped phasemovement in phase.Phasemovement_peds.Where(i => (i.Movement_ped.Origin == (Driveonleft ? (int)enumSICompassPointType.East : (int)enumSICompassPointType.West))))
                phasemovement.Running = true; // Default to opposite direction

            phase = new Phase(Model.ModelPhase, Application.Current.TryFindResource("stringPhaseC") as string);
            phase.Sequence_position = sequence.Phases.Count();

            sequence.Phases.Add(phase);

            phase.AddPhaseMovements();

            foreach (Phasemovement_vehicle phasemovement in phase.Phasemovement_vehicles.Where(i => (i.Movement_vehicle_ltr.Origin == (int)enumSICompassPointType.West)))
                phasemovement.Running = true;

            foreach (Phasemovement_ped phasemovement in phase.Phasemovement_peds.Where(i => (i.Movement_ped.Origin == (Driveonleft ? (int)enumSICompassPointType.North : (int)enumSICompassPointType.South))))
                phasemovement.Running = true; // Default to opposite direction

            phase = new Phase(Model.ModelPhase, Application.Current.TryFindResource("stringPhaseD") as string);
            phase.Sequence_position = sequence.Phases.Count();

            sequence.Phases.Add(phase);

            phase.AddPhaseMovements();

            foreach (Phasemovement_vehicle phasemovement in phase.Phasemovement_vehicles.Where(i => (i.Movement_vehicle_ltr.Origin == (int)enumSICompassPointType.East)))
                phasemovement.Running = true;

            foreach (Phasemovement_ped phasemovement in phase.Phasemovement_peds.Where(i => (i.Movement_ped.Origin == (Driveonleft ? (int)enumSICompassPointType.South : (int)enumSICompassPointType.North))))
                phasemovement.Running = true; // Default to opposite direction
        }

        /// <summary>
        /// Adds a four phase sequence for signalised intersection; two phase sequence but with right and left turn overlap
        /// </summary>
        private void AddSequenceLeadingRightTurnSignals()
        {
            // Add data structure (local database).
            Sequence sequence = new Sequence(Model.ModelSequence, Application.Current.TryFindResource("stringSequenceLeadingRightTurn") as string);
            sequence.Sequenceno = Sequences.Count();

            Sequences.Add(sequence);

            sequence.AddSequenceMovements(Model);

            Phase phase = new Phase(Model.ModelPhase, Application.Current.TryFindResource("stringPhaseA") as string);
            phase.Sequence_position = sequence.Phases.Count();

            sequence.Phases.Add(phase);

            phase.AddPhaseMovements();

            // Phase A runs only the North and South movements of one turn designation, Right on
            // drive-on-left sites and Left otherwise. Phase B runs their through movements and the
            // other turn, with East and West crossings. Phases C and D repeat this for East and
            // West.
            foreach (Phasemovement_vehicle phasemovement in phase.Phasemovement_vehicles.Where(i => ((i.Movement_vehicle_ltr.Origin == (int)enumSICompassPointType.North || i.Movement_vehicle_ltr.Origin == (int)enumSICompassPointType.South) &&  i.Movement_vehicle_ltr_turndesignation == (Driveonleft? (int)enumSILTRTurnDesignations.Right : (int)enumSILTRTurnDesignations.Left))))
                phasemovement.Running = true;

            phase = new Phase(Model.ModelPhase, Application.Current.TryFindResource("stringPhaseB") as string);
            phase.Sequence_position = sequence.Phases.Count();

            sequence.Phases.Add(phase);

            phase.AddPhaseMovements();

            foreach (Phasemovement_vehicle phasemovement in phase.Phasemovement_vehicles.Where(i => ((i.Movement_vehicle_ltr.Origin == (int)enumSICompassPointType.North || i.Movement_vehicle_ltr.Origin == (int)enumSICompassPointType.South) && (i.Movement_vehicle_ltr_turndesignation == (int)enumSILTRTurnDesignations.Through || i.Movement_vehicle_ltr_turndesignation == (Driveonleft ? (int)enumSILTRTurnDesignations.Left : (int)enumSILTRTurnDesignations.Right)))))
                phasemovement.Running = true;

            foreach (Phasemovement_ped phasemovement in phase.Phasemovement_peds.Where(i => (i.Movement_ped.Origin == (int)enumSICompassPointType.East || i.Movement_ped.Origin == (int)enumSICompassPointType.West)))
                phasemovement.Running = true;

            phase = new Phase(Model.ModelPhase, Application.Current.TryFindResource("stringPhaseC") as string);
            phase.Sequence_position = sequence.Phases.Count();

            sequence.Phases.Add(phase);

            phase.AddPhaseMovements();

            foreach (Phasemovement_vehicle phasemovement in phase.Phasemovement_vehicles.Where(i => ((i.Movement_vehicle_ltr.Origin == (int)enumSICompassPointType.East || i.Movement_vehicle_ltr.Origin == (int)enumSICompassPointType.West) && i.Movement_vehicle_ltr_turndesignation == (Driveonleft ? (int)enumSILTRTurnDesignations.Right : (int)enumSILTRTurnDesignations.Left))))
                phasemovement.Running = true;

            phase = new Phase(Model.ModelPhase, Application.Current.TryFindResource("stringPhaseD") as string);
            phase.Sequence_position = sequence.Phases.Count();

            sequence.Phases.Add(phase);

            phase.AddPhaseMovements();

            foreach (Phasemovement_vehicle phasemovement in phase.Phasemovement_vehicles.Where(i => ((i.Movement_vehicle_ltr.Origin == (int)enumSICompassPointType.East || i.Movement_vehicle_ltr.Origin == (int)enumSICompassPointType.West) && (i.Movement_vehicle_ltr_turndesignation == (int)enumSILTRTurnDesignations.Through || i.Movement_vehicle_ltr_turndesignation == (Driveonleft ? (int)enumSILTRTurnDesignations.Left : (int)enumSILTRTurnDesignations.Right)))))
                phasemovement.Running = true;

            foreach (Phasemovement_ped phasemovement in phase.Phasemovement_peds.Where(i => (i.Movement_ped.Origin == (int)enumSICompassPointType.North || i.Movement_ped.Origin == (int)enumSICompassPointType.South)))
                phasemovement.Running = true;
        }

        /// <summary>
        /// Adds a diamond overlap sequence built on the leading right turn sequence with two extra overlap phases.
        /// </summary>
        private void AddSequenceDiamondOverlap1Signals()
        {

            // Starts from the leading-turn sequence that was just added, then reads it back with
            // Sequences.Last().
            AddSequenceLeadingRightTurnSignals();

            // Override to diamond sequence.
            Sequence sequence = Sequences.Last();

            sequence.Name = SIResourceManager.GetStringResource("stringSequenceDiamondOverlap1");

            // Existing phases are found by their resource names and moved to make room, giving the
            // order A 0, A1 1, B 2, C 3, C1 4, D 5.
            sequence.Phases.First(i => i.Name == Application.Current.TryFindResource("stringPhaseB") as string).Sequence_position = 2;
            sequence.Phases.First(i => i.Name == Application.Current.TryFindResource("stringPhaseC") as string).Sequence_position = 3;
            sequence.Phases.First(i => i.Name == Application.Current.TryFindResource("stringPhaseD") as string).Sequence_position = 5;

            // A1 runs North vehicles plus one crossing chosen by Driveonleft.
            Phase phase = new Phase(Model.ModelPhase, SIResourceManager.GetStringResource("stringPhaseA1"));
            phase.Sequence_position = 1;

            sequence.Phases.Add(phase);

            phase.AddPhaseMovements();

            // North through
            foreach (Phasemovement_vehicle phasemovement in phase.Phasemovement_vehicles.Where(i => (i.Movement_vehicle_ltr.Origin == (int)enumSICompassPointType.North)))
                phasemovement.Running = true;

            // East or west pedestrian
            foreach (Phasemovement_ped phasemovement in phase.Phasemovement_peds.Where(i => (i.Movement_ped.Origin == (Driveonleft ? (int)enumSICompassPointType.East : (int)enumSICompassPointType.West))))
                phasemovement.Running = true;

            // C1 runs East vehicles plus one crossing chosen by Driveonleft.
            phase = new Phase(Model.ModelPhase, SIResourceManager.GetStringResource("stringPhaseC1"));
            phase.Sequence_position = 4;

            sequence.Phases.Add(phase);

            phase.AddPhaseMovements();
            // East through
            foreach (Phasemovement_vehicle phasemovement in phase.Phasemovement_vehicles.Where(i => (i.Movement_vehicle_ltr.Origin == (int)enumSICompassPointType.East)))
                phasemovement.Running = true;

            // South or north pedestrian
            foreach (Phasemovement_ped phasemovement in phase.Phasemovement_peds.Where(i => (i.Movement_ped.Origin == (Driveonleft ? (int)enumSICompassPointType.South : (int)enumSICompassPointType.North))))
                phasemovement.Running = true; // Default to opposite direction
        }

        private void AddSequenceDiamondOverlap2Signals()
        {

            // Builds on overlap 1, renames C1 to C2 and makes it run only West vehicles.
            AddSequenceDiamondOverlap1Signals();

            // Override to diamond sequence.
            Sequence sequence = Sequences.Last();

            sequence.Name = SIResourceManager.GetStringResource("stringSequenceDiamondOverlap2");

            Phase phase = sequence.Phases.First(i => i.Name == SIResourceManager.GetStringResource("stringPhaseC1"));
            phase.Name = SIResourceManager.GetStringResource("stringPhaseC2");

            // Running is assigned on every entry, so the East vehicles set by overlap 1 are
            // switched off here.
            foreach (Phasemovement_vehicle phasemovement in phase.Phasemovement_vehicles)
            {
                phasemovement.Running = (phasemovement.Movement_vehicle_ltr_origin == (int)enumSICompassPointType.West);
            }

            foreach (Phasemovement_ped phasemovement in phase.Phasemovement_peds)
            {
                phasemovement.Running = (phasemovement.Movement_ped_origin == (Driveonleft ? (int)enumSICompassPointType.North : (int)enumSICompassPointType.South));
            }
        }

        private void AddSequenceDiamondOverlap3Signals()
        {

            // Builds on overlap 1, renames A1 to A2 and makes it run only South vehicles.
            AddSequenceDiamondOverlap1Signals();

            // Override to diamond sequence.
            Sequence sequence = Sequences.Last();

            sequence.Name = SIResourceManager.GetStringResource("stringSequenceDiamondOverlap3");

            Phase phase = sequence.Phases.First(i => i.Name == SIResourceManager.GetStringResource("stringPhaseA1"));
            phase.Name = SIResourceManager.GetStringResource("stringPhaseA2");

            foreach (Phasemovement_vehicle phasemovement in phase.Phasemovement_vehicles)
            {
                phasemovement.Running = (phasemovement.Movement_vehicle_ltr_origin == (int)enumSICompassPointType.South);
            }

            foreach (Phasemovement_ped phasemovement in phase.Phasemovement_peds)
            {
                phasemovement.Running = (phasemovement.Movement_ped_origin == (Driveonleft ? (int)enumSICompassPointType.West : (int)enumSICompassPointType.East));
            }
        }

        private void AddSequenceDiamondOverlap4Signals()
        {

            // Builds on overlap 2 and applies the same A1 to A2 change as overlap 3, so both
            // overlap phases end up altered.
            AddSequenceDiamondOverlap2Signals();

            // Override to diamond sequence.
            Sequence sequence = Sequences.Last();

            sequence.Name = SIResourceManager.GetStringResource("stringSequenceDiamondOverlap4");

            Phase phase = sequence.Phases.First(i => i.Name == SIResourceManager.GetStringResource("stringPhaseA1"));
            phase.Name = SIResourceManager.GetStringResource("stringPhaseA2");

            foreach (Phasemovement_vehicle phasemovement in phase.Phasemovement_vehicles)
            {
                phasemovement.Running = (phasemovement.Movement_vehicle_ltr_origin == (int)enumSICompassPointType.South);
            }

            foreach (Phasemovement_ped phasemovement in phase.Phasemovement_peds)
            {
                phasemovement.Running = (phasemovement.Movement_ped_origin == (Driveonleft ? (int)enumSICompassPointType.West : (int)enumSICompassPointType.East));
            }
        }

        /// <summary>
        /// Adds a two phase sequence for a pedestrian crossing; phase A all vehicles; phase B all pedestrians.
        /// </summary>
        private void AddSequenceTwoPhasePedCrossing()
        {
            // Add data structure (local database).
            Sequence sequence = new Sequence(Model.ModelSequence, SIResourceManager.GetStringResource("stringSequenceTwoPhase"));
            sequence.Sequenceno = Sequences.Count();

            Sequences.Add(sequence);

            sequence.AddSequenceMovements(Model);

            Phase phase = new Phase(Model.ModelPhase, SIResourceManager.GetStringResource("stringPhaseA"));
            phase.Sequence_position = sequence.Phases.Count();

            sequence.Phases.Add(phase);

            phase.AddPhaseMovements();

            // Phase A runs every vehicle movement, and phase B every pedestrian movement.
            foreach (Phasemovement_vehicle phasemovement in phase.Phasemovement_vehicles)
                phasemovement.Running = true;

            phase = new Phase(Model.ModelPhase, SIResourceManager.GetStringResource("stringPhaseB"));
            phase.Sequence_position = sequence.Phases.Count();

            sequence.Phases.Add(phase);

            phase.AddPhaseMovements();
            foreach (Phasemovement_ped phasemovement in phase.Phasemovement_peds)
                phasemovement.Running = true;

        }

        private void AddSequenceTwoPhaseSPUI()
        {
            // Add data structure (local database).
            Sequence sequence = new Sequence(Model.ModelSequence, SIResourceManager.GetStringResource("stringSequenceTwoPhase"));
            sequence.Sequenceno = Sequences.Count();

            Sequences.Add(sequence);

            sequence.AddSequenceMovements(Model);

            Phase phase = new Phase(Model.ModelPhase, Application.Current.TryFindResource("stringPhaseA") as string);
            phase.Sequence_position = sequence.Phases.Count();

            sequence.Phases.Add(phase);

            phase.AddPhaseMovements();

            // Phase A runs East and West vehicles with North and South crossings. Phase B runs
            // North and South turns, but not their through movements, with East and West
            // crossings.
            foreach (Phasemovement_vehicle phasemovement in phase.Phasemovement_vehicles.Where(i => (i.Movement_vehicle_ltr.Origin == (int)enumSICompassPointType.East || i.Movement_vehicle_ltr.Origin == (int)enumSICompassPointType.West)))
                phasemovement.Running = true;

            foreach (Phasemovement_ped phasemovement in phase.Phasemovement_peds.Where(i => (i.Movement_ped.Origin == (int)enumSICompassPointType.North || i.Movement_ped.Origin == (int)enumSICompassPointType.South)))
                phasemovement.Running = true; // Default to opposite direction

            phase = new Phase(Model.ModelPhase, SIResourceManager.GetStringResource("stringPhaseB"));
            phase.Sequence_position = sequence.Phases.Count();
            sequence.Phases.Add(phase);

            phase.AddPhaseMovements();

            foreach (Phasemovement_vehicle phasemovement in phase.Phasemovement_vehicles.Where(i => ((i.Movement_vehicle_ltr.Origin == (int)enumSICompassPointType.North || i.Movement_vehicle_ltr.Origin == (int)enumSICompassPointType.South) && (i.Movement_vehicle_ltr_turndesignation != (int)enumSILTRTurnDesignations.Through))))
                phasemovement.Running = true;

            foreach (Phasemovement_ped phasemovement in phase.Phasemovement_peds.Where(i => (i.Movement_ped.Origin == (int)enumSICompassPointType.East || i.Movement_ped.Origin == (int)enumSICompassPointType.West)))
                phasemovement.Running = true; // Default to opposite direction

        }


        private void AddSequenceThreePhaseSPUI()
        {
            // Add data structure (local database).
            Sequence sequence = new Sequence(Model.ModelSequence, SIResourceManager.GetStringResource("stringSequenceThreePhase"));
            sequence.Sequenceno = Sequences.Count();

            Sequences.Add(sequence);

            sequence.AddSequenceMovements(Model);

            Phase phase = new Phase(Model.ModelPhase, SIResourceManager.GetStringResource("stringPhaseA"));
            phase.Sequence_position = sequence.Phases.Count();
            sequence.Phases.Add(phase);

            phase.AddPhaseMovements();

            // Phase A runs East and West movements of a single turn designation chosen by
            // Driveonleft. Phase B runs their through movements and the other turn, and phase C
            // runs North and South turns.
            foreach (Phasemovement_vehicle phasemovement in phase.Phasemovement_vehicles.Where(i => ((i.Movement_vehicle_ltr.Origin == (int)enumSICompassPointType.East || i.Movement_vehicle_ltr.Origin == (int)enumSICompassPointType.West) && (i.Movement_vehicle_ltr_turndesignation == (Driveonleft ? (int)enumSILTRTurnDesignations.Right : (int)enumSILTRTurnDesignations.Left)))))
                phasemovement.Running = true;

            phase = new Phase(Model.ModelPhase, SIResourceManager.GetStringResource("stringPhaseB"));
            phase.Sequence_position = sequence.Phases.Count();
            sequence.Phases.Add(phase);

            phase.AddPhaseMovements();

            foreach (Phasemovement_vehicle phasemovement in phase.Phasemovement_vehicles.Where(i => ((i.Movement_vehicle_ltr.Origin == (int)enumSICompassPointType.East || i.Movement_vehicle_ltr.Origin == (int)enumSICompassPointType.West) && (i.Movement_vehicle_ltr_turndesignation == (int)enumSILTRTurnDesignations.Through || i.Movement_vehicle_ltr_turndesignation == (Driveonleft ? (int)enumSILTRTurnDesignations.Left : (int)enumSILTRTurnDesignations.Right)))))
                phasemovement.Running = true;

            foreach (Phasemovement_ped phasemovement in phase.Phasemovement_peds.Where(i => (i.Movement_ped.Origin == (int)enumSICompassPointType.North || i.Movement_ped.Origin == (int)enumSICompassPointType.South)))
                phasemovement.Running = true; // Default to opposite direction

            phase = new Phase(Model.ModelPhase, SIResourceManager.GetStringResource("stringPhaseC"));
            phase.Sequence_position = sequence.Phases.Count();
            sequence.Phases.Add(phase);

            phase.AddPhaseMovements();

            foreach (Phasemovement_vehicle phasemovement in phase.Phasemovement_vehicles.Where(i => ((i.Movement_vehicle_ltr.Origin == (int)enumSICompassPointType.North || i.Movement_vehicle_ltr.Origin == (int)enumSICompassPointType.South) && (i.Movement_vehicle_ltr_turndesignation != (int)enumSILTRTurnDesignations.Through))))
                phasemovement.Running = true;

            foreach (Phasemovement_ped phasemovement in phase.Phasemovement_peds.Where(i => (i.Movement_ped.Origin == (int)enumSICompassPointType.East || i.Movement_ped.Origin == (int)enumSICompassPointType.West)))
                phasemovement.Running = true; // Default to opposite direction
        }


        /// <summary>
        /// Builds the metering sequence from the metered-roundabout models. The first phase runs
        /// every vehicle movement, and the second every movement not starting on the metered leg.
        /// SiteMeteredRoundabout must already exist.
        /// </summary>
        private void AddSequenceMeteredRoundabout()
        {
            // Add data structure (local database).
            Sequence sequence = new Sequence(Model.ModelSequenceMeteredRoundabout, SIResourceManager.GetStringResource("stringSequenceRoundaboutMetering"));
            sequence.Sequenceno = Sequences.Count();

            Sequences.Add(sequence);

            Phase phase = new Phase(Model.ModelPhaseMeteredRoundabout, SIResourceManager.GetStringResource("enumBlankRed_0"));
            phase.Sequence_position = sequence.Phases.Count();

            sequence.Phases.Add(phase);

            phase.AddPhaseMovements();

            foreach (Phasemovement_vehicle phasemovement in phase.Phasemovement_vehicles)
                phasemovement.Running = true;

            phase = new Phase(Model.ModelPhaseMeteredRoundabout, SIResourceManager.GetStringResource("enumBlankRed_1"));
            phase.Sequence_position = sequence.Phases.Count();
            sequence.Phases.Add(phase);

            phase.AddPhaseMovements();

            foreach (Phasemovement_vehicle phasemovement in phase.Phasemovement_vehicles.Where(i => (i.Movement_vehicle_ltr_origin != SiteMeteredRoundabout.Metered_leg_orientation)))
                phasemovement.Running = true;
        }

        #endregion 


        #region Event dispatch

        /// <summary>
        /// Invoked when Legs changed
        /// </summary>
        internal virtual void OnLegsChanged(ListChangedEventArgs e)
        {
            // The view is created and subscribed on first use, then refreshed on every call, so
            // bound lists re-read Legs before the event's listeners run.
            if (_legsview == null)
            {
                _legsview = CollectionViewSource.GetDefaultView(Legs);
                _legsview.CurrentChanged += new EventHandler(_legsview_CurrentChanged);
            }
                _legsview.Refresh();
            if (LegsChanged != null) LegsChanged(this, e);
        }

        /// <summary>
        /// Invoked when Movement_peds changed
        /// </summary>
        internal virtual void OnMovementPedsChanged(ListChangedEventArgs e)
        {
            // Same lazy creation and refresh as OnLegsChanged, applied to the pedestrian movements
            // view.
            if (_movementpedsview == null)
            {
                _movementpedsview = CollectionViewSource.GetDefaultView(Movement_peds);
                _movementpedsview.CurrentChanged += new EventHandler(_movementpedsview_CurrentChanged);
            }
               _movementpedsview.Refresh();
            if (MovementPedsChanged != null) MovementPedsChanged(this, e);
        }

        /// <summary>
        /// Invoked when SIDRUN processing warning has been issued
        /// </summary>
        protected virtual void OnSIDRUNProcessingWarning(AsyncCompletedEventArgs e)
        {
            if (SIDRUNWarning != null) SIDRUNWarning(this, e);
        }

        /// <summary>
        /// Invoked when site has been processed or process failed
        /// </summary>
        protected virtual void OnSIDRUNSiteProcessingComplete(AsyncCompletedEventArgs e)
        {
            if (SIDRUNSiteProcessingComplete != null) SIDRUNSiteProcessingComplete(this, e);
        }

        /// <summary>
        /// Invoked when site is geometry has changed (mostly for recalculation of modelled sequence and priority lists)
        /// </summary>
        internal virtual void OnGeometryChanged(EventArgs e)
        {
            if (GeometryChanged != null) GeometryChanged(this, e);
        }

        /// <summary>
        /// Invoked when changes have been submitted
        /// </summary>
        internal virtual void OnChangesSubmitted(EventArgs e)
        {
            if (ChangesSubmitted != null) ChangesSubmitted(this, e);
        }

        /// <summary>
        /// Invoked when changes have been rejected
        /// </summary>
        internal virtual void OnChangesRejected(EventArgs e)
        {
            if (ChangesRejected != null) ChangesRejected(this, e);
        }

        /// <summary>
        /// Invoked when the site name has changed (mainly in its own project tree)
        /// </summary>
        internal virtual void OnSitenameChanged(PropertyChangedEventArgs e)
        {
            if (SitenameChanged != null) SitenameChanged(this, e);
        }

        /// <summary>
        /// Invoked when the outputset changes (mainly in its project tree/child windows)
        /// </summary>
        internal virtual void OnOutputsetChanged(EventArgs e)
        {
            if (OutputsetChanged != null) OutputsetChanged(this, e);
        }

        #endregion
        #region SIDRUN Wrapper connection to UI

        /// <summary>
        /// Counts the warning for Process and raises SIDRUNWarning with c1 as the event code and c2
        /// to c5 as the first four arguments; the fifth argument is set to int.MaxValue.
        /// </summary>
        private void SIDRUNProcessingWarning(ref int c1, ref int c2, ref int c3, ref int c4, ref int c5)
        {
            ++_numWarnings;
            SIDRUNEventDescriptor wevent = new SIDRUNEventDescriptor(c1);
            wevent.arg0 = c2;
            wevent.arg1 = c3;
            wevent.arg2 = c4;
            wevent.arg3 = c5;
            wevent.arg4 = int.MaxValue;

            OnSIDRUNProcessingWarning(new AsyncCompletedEventArgs(new ESIDRUNProcessingWarning(wevent, this), false, null));
        }

        #endregion

        #region Post process old output generator raw output xml files; 

        /// <summary>
        /// Parses the temporary output file only after a successful run, then deletes it in both
        /// cases. If parsing throws, the delete is skipped and Process reports the error.
        /// </summary>
        private void PostProcessOldOutputFiles(Outputset dboutputset, ref SIDRUNOldOutputTempFiles tempfiles, bool successfulrun)
        {
            try
            {
                if (successfulrun)
                {
                    // Detailed intersection table results
                    PostProcessOldOutFile(dboutputset, tempfiles.TempFileOutput);
                }
                // Delete old output files
                File.Delete(tempfiles.TempFileOutput);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads tblbody elements in document order, starting with the first descendant and
        /// continuing through its following siblings. Each becomes one detailed table with integer
        /// tableid and groupid values and its text after resource substitution.
        /// </summary>
        private void PostProcessOldOutFile(Outputset dboutputset, string outfilename)
        {
            try
            {
                using (FileStream inputstream = new FileStream(outfilename, FileMode.Open))
                {
                    using (var reader = XmlReader.Create(inputstream))
                    {
                        reader.ReadToDescendant("tblbody");
                        do
                        {
                            Outputset_detailedtable detailedtable = new Outputset_detailedtable();
                            // Int32.Parse throws on a missing or non-numeric attribute, which ends
                            // the whole parse.
                            detailedtable.Tableid = Int32.Parse(reader.GetAttribute("tableid"));
                            detailedtable.Groupid = Int32.Parse(reader.GetAttribute("groupid"));
                            detailedtable.Content = SearchReplaceTableStringResources(reader.ReadString());
                            dboutputset.Outputset_detailedtables.Add(detailedtable);
                        }
                        while (reader.ReadToNextSibling("tblbody"));
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Search text for strings resources and replace where appropriate
        /// </summary>
        private string SearchReplaceTableStringResources(string tabletext)
        {
            // Repeatedly finds the first marker and the next marker after it, then replaces the
            // whole marked token with the resource named between them. For "a @@@key@@@ b", the
            // key is "key", and the text becomes "a ", then the resource text, then " b".
            // String.Replace swaps every copy of the same token at once.
            int startidx = tabletext.IndexOf(const_stringresource_placeholder);
            if (startidx < 0) return tabletext;
            do
            {
                int endidx = tabletext.IndexOf(const_stringresource_placeholder, startidx + const_stringresource_placeholder.Length);
                // An opening marker with no closing marker stops the scan and returns the text as
                // it stands.
                if (endidx < 0) return tabletext;
                String resourcestring = tabletext.Substring(startidx + const_stringresource_placeholder.Length, endidx - startidx - const_stringresource_placeholder.Length);
                String resourcestringvalue = String.Empty;
                resourcestringvalue = SIResourceManager.GetStringResource(resourcestring);
                String replacestring = tabletext.Substring(startidx, endidx - startidx + const_stringresource_placeholder.Length);
                tabletext = tabletext.Replace(replacestring, resourcestringvalue);
                // The search restarts from the beginning, because each replacement shifts the
                // positions.
                startidx = tabletext.IndexOf(const_stringresource_placeholder);
            }
            while (startidx >= 0);
            return tabletext;
        }
        #endregion

        #region View callbacks

        private void OnLoaded()
        {
            // Sets up both collection views eagerly, then checks that the site's model can still
            // be resolved.
            _legsview = CollectionViewSource.GetDefaultView(Legs);
            _legsview.CurrentChanged += new EventHandler(_legsview_CurrentChanged);

            _movementpedsview = CollectionViewSource.GetDefaultView(Movement_peds);
            _movementpedsview.CurrentChanged += new EventHandler(_movementpedsview_CurrentChanged);

            // This is when a site is loaded. Regenerate signature cache
            if (Isusermodel && ProjectDBHelper.HasEmbeddedUserModel(Modelsignature))
            {
                _modelembedded = ProjectDBHelper.GetUserModel(Modelsignature);
            }
            else if (Isusermodel && SIResourceManager.Models.FirstOrDefault(i => i.Signature == Modelsignature) == null)
            {
                // Sanity check. Another way of trying to prevent crash errors. We have had a crash error message suggesting that the site model has disappeared 
                Model model = SIResourceManager.Models.FirstOrDefault(i => !i.Usermodel && (i.ModelSite.Driveonleft == Driveonleft) && (i.ModelSite.Units == Units) && (i.ModelSite.Hcm == Hcm) && (i.ModelSite.Nzrule == Nzrule));
                // When the user model is neither embedded nor among the known models, the first
                // non-user model with matching drive side, units, Hcm and Nzrule replaces it. With
                // no match, loading stops with an exception.
                if (model == null)
                {
                    throw new Exception("Cannot recover orphaned model!");
                }
                else
                {
                    // Need to reset site to generic model. Cannot happen for plan user because embedded models are always retained.
                    Modelsignature = model.Signature;
                    // The new signature is saved at once through the shared project context.
                    ProjectDBHelper.Context.SubmitChanges();
                }
            }
        }

        #endregion

        #region View collection changed

        private void _movementpedsview_CurrentChanged(object sender, EventArgs e)
        {
        }

        private void _legsview_CurrentChanged(object sender, EventArgs e)
        {
        }
        #endregion
        #endregion
    }
}

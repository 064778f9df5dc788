/*
 * Lane_approach is a LINQ to SQL and DataContract entity holding one lane's approach settings:
 * discipline, lane type, utilisation, saturation speed, capacity adjustment and basic saturation
 * flow. It links to its parent Lane and to a set of Lane_approach_signalised children. The derived
 * properties read through Lane.Leg.Site, using the site's drive side and vehicle movements to work
 * out slip and display behaviour, so they need the Lane relation to be set. Changing Discipline or
 * Type re-raises change events for the dependent properties and signals a site geometry change.
 * The serialization callbacks toggle a flag so that an unloaded child set is written as null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;
using System.Reflection;
using System.Linq;
using AlroVex.SI.Resources;

namespace AlroVex.SI.Data {
    [global::System.Data.Linq.Mapping.TableAttribute(Name="lane_approach")]
	[DataContract]
	public class Lane_approach : IApplyToIntersection, IApplyToLeg, INotifyPropertyChanging, INotifyPropertyChanged {
		
		/// <summary>
		/// A single shared instance with an empty property name is passed on every PropertyChanging
		/// raise, so listeners are told only that something is about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Lane_approach_id;
		
		private int _Lane_id;
		
		private int _Discipline;
		
		private int _Type;
		
		private bool _Utilisation_user;
		
		private float _Utilisation;
		
		private bool _Saturation_speed_user;
		
		private float _Saturation_speed;
		
		private bool _Capacity_adjustment_user;
		
		private float _Capacity_adjustment;

        private int _Basic_saturation_flow;

        /// <summary>
        /// Built in Initialize with attach and detach callbacks that keep each child's
        /// back-reference in step with membership of this set.
        /// </summary>
        private EntitySet<Lane_approach_signalised> _Lane_approach_signaliseds;

        /// <summary>
        /// Left at its default by Initialize, so Lane reads null until a parent is assigned;
        /// several methods below dereference Lane.Leg.Site without checking.
        /// </summary>
        private EntityRef<Lane> _Lane;

        /// <summary>
        /// True only between OnSerializing and OnSerialized; the Lane_approach_signaliseds getter
        /// reads it to return null for an unloaded set.
        /// </summary>
        private bool serializing;

        #region Constructors

        public Lane_approach() {
            // Initialize has to run before any property is assigned, because the child set must
            // exist before anything is added to it.
            Initialize();
        }

        /// <summary>
        /// Copies only the value columns, not Lane_approach_id or Lane_id, so the copy starts
        /// detached from any lane. Discipline and Type go through their setters, but with Lane
        /// still null no geometry event reaches a site.
        /// </summary>
        public Lane_approach(Lane_approach template) {
            Initialize();
            Discipline = template.Discipline;
            Type = template.Type;
            Utilisation_user = template.Utilisation_user;
            Utilisation = template.Utilisation;
            Saturation_speed_user = template.Saturation_speed_user;
            Saturation_speed = template.Saturation_speed;
            Capacity_adjustment_user = template.Capacity_adjustment_user;
            Capacity_adjustment = template.Capacity_adjustment;
            Basic_saturation_flow = template.Basic_saturation_flow;
            // Only the first signalised child (LaneApproachSignalised) is cloned; adding it runs
            // attach_Lane_approach_signaliseds, which points the clone back at this object.
            if (template.LaneApproachSignalised != null) {
                Lane_approach_signaliseds.Add(new Lane_approach_signalised(template.LaneApproachSignalised));
            }
        }

        /// <summary>
        /// Fills this object from a model lane approach through ObjectReflector.Copy. The integer
        /// controltype is cast to enumSISiteControlTypes, and that value decides which site
        /// parameter block supplies DBASAT for Basic_saturation_flow.
        /// </summary>
        public Lane_approach(Model_lane_approach modelLaneApproach, int controltype) {
            Initialize();
            ObjectReflector.Copy(typeof(Model_lane_approach), typeof(Lane_approach), modelLaneApproach, this, true);
            // Only Signals also adds a signalised child. A controltype that matches none of the
            // four cases leaves Basic_saturation_flow as the copy left it.
            switch ((enumSISiteControlTypes)controltype) {
                case enumSISiteControlTypes.Signals:
                    Basic_saturation_flow = modelLaneApproach.Model_lane.Model.ModelSiteParameters.ModelSitemodelparametersSignalised.DBASAT;
                    Lane_approach_signaliseds.Add(new Lane_approach_signalised(modelLaneApproach.ModelLaneApproachSignalised));
                    break;
                case enumSISiteControlTypes.Roundabout:
                    Basic_saturation_flow = modelLaneApproach.Model_lane.Model.ModelSiteParameters.ModelSitemodelparametersRoundabout.DBASAT;
                    break;
                case enumSISiteControlTypes.SignControlled:
                    Basic_saturation_flow = modelLaneApproach.Model_lane.Model.ModelSiteParameters.ModelSitemodelparametersSigncontrolled.DBASAT;
                    break;
                case enumSISiteControlTypes.AllWayStop:
                    Basic_saturation_flow = modelLaneApproach.Model_lane.Model.ModelSiteParameters.ModelSitemodelparametersAWSC.DBASAT;
                    break;
            }
        }

        /// <summary>
        /// Same as the model constructor, except that Discipline and Type come from the template
        /// lane approach and the control type is read from the template's own site instead of being
        /// passed in.
        /// </summary>
        public Lane_approach(Template_lane_approach templateLaneApproach, Model_lane_approach modelLaneApproach) {
            Initialize();
            ObjectReflector.Copy(typeof(Model_lane_approach), typeof(Lane_approach), modelLaneApproach, this, true);
            Discipline = templateLaneApproach.Discipline;
            Type = templateLaneApproach.Type;
            switch ((enumSISiteControlTypes)templateLaneApproach.Template_leg.Template_site.Sitecontroltype) {
                case enumSISiteControlTypes.Signals:
                    Basic_saturation_flow = modelLaneApproach.Model_lane.Model.ModelSiteParameters.ModelSitemodelparametersSignalised.DBASAT;
                    Lane_approach_signaliseds.Add(new Lane_approach_signalised(modelLaneApproach.ModelLaneApproachSignalised));
                    break;
                case enumSISiteControlTypes.Roundabout:
                    Basic_saturation_flow = modelLaneApproach.Model_lane.Model.ModelSiteParameters.ModelSitemodelparametersRoundabout.DBASAT;
                    break;
                case enumSISiteControlTypes.SignControlled:
                    Basic_saturation_flow = modelLaneApproach.Model_lane.Model.ModelSiteParameters.ModelSitemodelparametersSigncontrolled.DBASAT;
                    break;
                case enumSISiteControlTypes.AllWayStop:
                    Basic_saturation_flow = modelLaneApproach.Model_lane.Model.ModelSiteParameters.ModelSitemodelparametersAWSC.DBASAT;
                    break;
            }
        }
        #endregion

        #region Properties
        public Lane_approach_signalised LaneApproachSignalised {
            get {
                // Returns null when the set is empty. Every constructor adds at most one child.
                return Lane_approach_signaliseds.FirstOrDefault();
            }
        }

        /// <summary>
        /// Unlike Discipline, setting this also rewrites the disciplines of the other lanes on the
        /// leg through CorrectConflictingAdjacentDisciplines.
        /// </summary>
        public int MonitoredDiscipline {
            get {
                return Discipline;
            }
            set {
                Discipline = value;
                CorrectConflictingAdjacentDisciplines();
            }
        }

        /// <summary>
        /// Normal lanes, and continuous lanes that carry only through traffic, always display as
        /// Normal. For all other lanes the result depends on drive side. On a drive-on-left site
        /// the left discipline is checked first, giving ExitLeft or SlipLeft; on a drive-on-right
        /// site the right discipline is checked first. The variant is chosen by comparing the
        /// numeric discipline value with enumSILaneDisciplines.R: a value at or below R gives the
        /// Exit variant, any higher value the Slip variant.
        /// </summary>
        public int LaneDisplayType {
            get {
                if (Type == (int)enumSILaneTypes.Normal)
                    return (int)enumSILaneDisplayTypes.Normal;
                if (Type == (int)enumSILaneTypes.ContinuousLane && Discipline == (int)enumSILaneDisciplines.T)
                    return (int)enumSILaneDisplayTypes.Normal;
                if (Lane.Leg.Site.Driveonleft) {
                    if (HasDisciplineLeft) {
                        return Discipline <= (int)enumSILaneDisciplines.R ? (int)enumSILaneDisplayTypes.ExitLeft : (int)enumSILaneDisplayTypes.SlipLeft;
                    }
                    // A turn on the far side gives the Anti variant of the near side on a two-way
                    // leg. On a one-way approach it gives the plain variant for the side it
                    // actually turns to.
                    if (HasDisciplineRight) 
                        if (!Lane.Leg.IsOneWayApproach) {
                            return Discipline <= (int)enumSILaneDisciplines.R ? (int)enumSILaneDisplayTypes.AntiExitLeft : (int)enumSILaneDisplayTypes.AntiSlipLeft;
                        }
                        else {
                            return Discipline <= (int)enumSILaneDisciplines.R ? (int)enumSILaneDisplayTypes.ExitRight : (int)enumSILaneDisplayTypes.SlipRight;
                        }
                    // Reached when the discipline carries neither left nor right, for example a
                    // pure T lane whose Type is not Normal.
                    return (int)enumSILaneDisplayTypes.Normal;
                }
                if (HasDisciplineRight)
                    return Discipline <= (int)enumSILaneDisciplines.R ? (int)enumSILaneDisplayTypes.ExitRight : (int)enumSILaneDisplayTypes.SlipRight;
                if (HasDisciplineLeft) 
                    if (!Lane.Leg.IsOneWayApproach) {
                        return Discipline <= (int)enumSILaneDisciplines.R ? (int)enumSILaneDisplayTypes.AntiExitRight : (int)enumSILaneDisplayTypes.AntiSlipRight;
                    }
                    else {
                        return Discipline <= (int)enumSILaneDisciplines.R ? (int)enumSILaneDisplayTypes.ExitLeft : (int)enumSILaneDisplayTypes.SlipLeft;
                    }
                return (int)enumSILaneDisplayTypes.Normal;
            }
        }

        public bool CanBeLeftSlip {
            get {
                // Lanes carrying both left and right (LR, LTR) may be left slips only on
                // drive-on-left sites. Every other discipline passes this check.
                return Discipline == (int)enumSILaneDisciplines.LR || Discipline == (int)enumSILaneDisciplines.LTR ? Lane.Leg.Site.Driveonleft : true;
            }
        }

        public bool CanBeRightSlip {
            get {
                return Discipline == (int)enumSILaneDisciplines.LR || Discipline == (int)enumSILaneDisciplines.LTR ? !Lane.Leg.Site.Driveonleft : true;
            }
        }

        /// <summary>
        /// Stored Type keeps only SlipLane; whether a slip is signal controlled is kept on the
        /// site's vehicle movements as Signcontrol_slip. The getter rebuilds the distinction from
        /// the first movement from this leg's orientation whose turn the lane carries and may slip.
        /// </summary>
        public int LaneMovType {
            get {
                switch ((enumSILaneTypes)Type) {
                    case enumSILaneTypes.SlipLane:
                        int origin = Lane.Leg.Orientation;
                        Site site = Lane.Leg.Site;
                        // The first loop runs when Lane.LaneApproach has a left discipline, on
                        // either drive side, and scans movements in stored order. Otherwise
                        // movements are scanned by descending Turn_designation.
                        if (site.Driveonleft && Lane.LaneApproach.HasDisciplineLeft || !site.Driveonleft && Lane.LaneApproach.HasDisciplineLeft) {
                            foreach (Movement_vehicle_ltr m in site.Movement_vehicle_ltrs.Where(m => m.Origin == origin)) {
                                switch ((enumSITurnDesignations)m.Turn_designation) {
                                    case enumSITurnDesignations.L:
                                        if (HasDisciplineLeft && CanBeLeftSlip)
                                            return m.Signcontrol_slip == (int)enumSITurnTypes.Slip ? Type : (int)enumSILaneTypes.SignalControlledSlipLane;
                                        break;
                                    case enumSITurnDesignations.R:
                                        if (HasDisciplineRight && CanBeRightSlip)
                                            return m.Signcontrol_slip == (int)enumSITurnTypes.Slip ? Type : (int)enumSILaneTypes.SignalControlledSlipLane;
                                        break;
                                    case enumSITurnDesignations.T:
                                        if (HasDisciplineThrough)
                                            return m.Signcontrol_slip == (int)enumSITurnTypes.Slip ? Type : (int)enumSILaneTypes.SignalControlledSlipLane;
                                        break;
                                }
                            }
                        }
                        else {
                            foreach (Movement_vehicle_ltr m in site.Movement_vehicle_ltrs.Where(m => m.Origin == origin).OrderByDescending(m => m.Turn_designation)) {
                                switch ((enumSITurnDesignations)m.Turn_designation) {
                                    case enumSITurnDesignations.L:
                                        if (HasDisciplineLeft && CanBeLeftSlip)
                                            return m.Signcontrol_slip == (int)enumSITurnTypes.Slip ? Type : (int)enumSILaneTypes.SignalControlledSlipLane;
                                        break;
                                    case enumSITurnDesignations.R:
                                        if (HasDisciplineRight && CanBeRightSlip)
                                            return m.Signcontrol_slip == (int)enumSITurnTypes.Slip ? Type : (int)enumSILaneTypes.SignalControlledSlipLane;
                                        break;
                                    case enumSITurnDesignations.T:
                                        if (HasDisciplineThrough)
                                            return m.Signcontrol_slip == (int)enumSITurnTypes.Slip ? Type : (int)enumSILaneTypes.SignalControlledSlipLane;
                                        break;
                                }
                            }
                        }
                        // A slip lane with no matching movement falls through to 0.
                        break;
                    case enumSILaneTypes.Normal:
                    case enumSILaneTypes.ContinuousLane:
                    case enumSILaneTypes.SignalisedSlipLane:
                        // Any other stored Type, including SignalControlledSlipLane itself, also
                        // ends at the final return of 0.
                        return Type;
                }
                return 0;
            }
            // Values outside the five listed lane types are ignored. The slip values need Lane and
            // Lane.Leg to be non-null, because they are dereferenced before any check.
            set {
                switch (value) {
                    case (int)enumSILaneTypes.Normal:
                    case (int)enumSILaneTypes.ContinuousLane:
                    case (int)enumSILaneTypes.SignalisedSlipLane:
                        Type = value;
                        if (Lane!= null && Lane.Leg != null) {
                            // The Type setter's OnTypeChanged can already have raised this event
                            // when the value changed; this call raises it even when Type was
                            // unchanged.
                            Lane.Leg.Site.OnGeometryChanged(new EventArgs());
                        }
                        break;
                    case (int)enumSILaneTypes.SlipLane:
                    case (int)enumSILaneTypes.SignalControlledSlipLane:
                        int origin = Lane.Leg.Orientation;
                        Site site = Lane.Leg.Site;
                        // Soft-banned movements are skipped here, although the getter does not
                        // filter them. Example: on a drive-on-left site, setting
                        // SignalControlledSlipLane on an L lane marks the left movement
                        // SignalisedSlip and stores SlipLane; the getter then finds that movement
                        // and returns SignalControlledSlipLane.
                        foreach (Movement_vehicle_ltr m in site.Movement_vehicle_ltrs.Where(m => m.Origin == origin && !m.SoftBanned)) {
                            switch ((enumSITurnDesignations)m.Turn_designation) {
                                case enumSITurnDesignations.L:
                                    if (HasDisciplineLeft && CanBeLeftSlip) {
                                        m.Signcontrol_slip = value == (int)enumSILaneTypes.SlipLane ? (int)enumSITurnTypes.Slip : (int)enumSITurnTypes.SignalisedSlip;
                                    }
                                    break;
                                case enumSITurnDesignations.R:
                                    if (HasDisciplineRight && CanBeRightSlip) {
                                        m.Signcontrol_slip = value == (int)enumSILaneTypes.SlipLane ? (int)enumSITurnTypes.Slip : (int)enumSITurnTypes.SignalisedSlip;
                                    }
                                    break;
                                case enumSITurnDesignations.T:
                                    if (HasDisciplineThrough) {
                                        m.Signcontrol_slip = value == (int)enumSILaneTypes.SlipLane ? (int)enumSITurnTypes.Slip : (int)enumSITurnTypes.SignalisedSlip;
                                    }
                                    break;
                            }
                        }
                        // Both slip values are stored as SlipLane; the choice between them
                        // survives only in the movements written above.
                        Type = (int)enumSILaneTypes.SlipLane;
                        if (Lane!= null && Lane.Leg != null) {
                            Lane.Leg.Site.OnGeometryChanged(new EventArgs());
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// True for any discipline that includes a left turn, whether alone or shared.
        /// </summary>
        public bool HasDisciplineLeft {
            get {
                switch ((enumSILaneDisciplines)Discipline) {
                    case enumSILaneDisciplines.L:
                    case enumSILaneDisciplines.LT:
                    case enumSILaneDisciplines.LR:
                    case enumSILaneDisciplines.LTR:
                        return true;
                    default:
                        return false;
                }
            }
        }

        public bool IsDisciplineLeftValid {
            get {
                // Also requires that the site has an existing left movement from this leg's
                // orientation, so a left discipline with nowhere to turn reports false.
                return HasDisciplineLeft && Lane.Leg.Site.Movement_vehicle_ltrs_exists.Count(i => i.Origin == Lane.Leg.Orientation && i.Turn_designation == (int)enumSITurnDesignations.L) > 0;
            }
        }

        public bool HasDisciplineThrough {
            get {
                switch ((enumSILaneDisciplines)Discipline) {
                    case enumSILaneDisciplines.T:
                    case enumSILaneDisciplines.LT:
                    case enumSILaneDisciplines.TR:
                    case enumSILaneDisciplines.LTR:
                        return true;
                    default:
                        return false;
                }
            }
        }

        public bool IsDisciplineThroughValid {
            get {
                return HasDisciplineThrough && Lane.Leg.Site.Movement_vehicle_ltrs_exists.Count(i => i.Origin == Lane.Leg.Orientation && i.Turn_designation == (int)enumSITurnDesignations.T) > 0;
            }
        }
        
        public bool HasDisciplineRight {
            get {
                switch ((enumSILaneDisciplines)Discipline) {
                    case enumSILaneDisciplines.R:
                    case enumSILaneDisciplines.TR:
                    case enumSILaneDisciplines.LR:
                    case enumSILaneDisciplines.LTR:
                        return true;
                    default:
                        return false;
                }
            }
        }

        public bool IsDisciplineRightValid {
            get {
                return HasDisciplineRight && Lane.Leg.Site.Movement_vehicle_ltrs_exists.Count(i => i.Origin == Lane.Leg.Orientation && i.Turn_designation == (int)enumSITurnDesignations.R) > 0;
            }
        }

        public bool HasSlipLane {
            get {
                // True for every display type except Normal, so it follows all the Type,
                // discipline and drive-side rules of LaneDisplayType.
                return LaneDisplayType != (int)enumSILaneDisplayTypes.Normal;
            }
        }

        public bool IsContinuousThroughLane {
            get {
                return Type == (int)enumSILaneTypes.ContinuousLane && Discipline == (int)enumSILaneDisciplines.T;
            }
        }

        public bool IsContinuousTurnLane {
            get {
                // Only pure L or pure R disciplines count; a continuous lane with a shared
                // discipline is neither a through nor a turn continuous lane.
                return Type == (int)enumSILaneTypes.ContinuousLane && (Discipline == (int)enumSILaneDisciplines.L || Discipline == (int)enumSILaneDisciplines.R);
            }
        }

        public bool IsNormalLane {
            get {
                return Type == (int)enumSILaneTypes.Normal;
            }
        }

        public bool IsSlipLane {
            get {
                return Type == (int)enumSILaneTypes.SlipLane;
            }
        }

        public bool IsSignalisedSlipLane {
            get {
                return Type == (int)enumSILaneTypes.SignalisedSlipLane;
            }
        }

        public bool IsSharedLane {
            get {
                // Shared means the lane carries more than one turn: LT, TR, LR or LTR.
                switch ((enumSILaneDisciplines)Discipline) {
                    case enumSILaneDisciplines.LT:
                    case enumSILaneDisciplines.TR:
                    case enumSILaneDisciplines.LR:
                    case enumSILaneDisciplines.LTR:
                        return true;
                    default:
                        return false;
                }
            }
        }

        public IEnumerable<Movement_vehicle_ltr> MappedMovements {
            get {
                // A turn belongs to this lane when the discipline carries it. For example LT
                // carries L and T, so left and through movements from this leg's orientation are
                // returned, and right movements are not.
                return Lane.Leg.Site.Movement_vehicle_ltrs_exists.Where(row => row.Origin == Lane.Leg.Orientation &&
                     CarriesTurn(row.Turn_designation));
            }
        }

        /// <summary>
        /// Whether the discipline carries the given turn designation. The discipline enum has
        /// alias names, so its name cannot be matched against the turn's name.
        /// </summary>
        public bool CarriesTurn(int turndesignation) {
            // An unrecognised turn designation yields false, so the movement is left out of
            // MappedMovements.
            switch ((enumSITurnDesignations)turndesignation) {
                case enumSITurnDesignations.L:
                    return HasDisciplineLeft;
                case enumSITurnDesignations.T:
                    return HasDisciplineThrough;
                case enumSITurnDesignations.R:
                    return HasDisciplineRight;
                default:
                    return false;
            }
        }

        public bool NoMappedMovements {
            get {
                // Runs the whole MappedMovements query, and through it Lane.Leg.Site, on every
                // read.
                return MappedMovements.Count() == 0;
            }
        }
        #endregion

        #region Revalidation
        /// <summary>
        /// Raises change events for properties derived from Type, so bindings recompute them. The
        /// geometry event is raised only when a parent Lane is attached.
        /// </summary>
        private void OnTypeChanged() {
            SendPropertyChanged("LaneMovType");
            SendPropertyChanged("LaneDisplayType");
            SendPropertyChanged("HasSlipLane");
            SendPropertyChanged("IsNormalLane");
            if (Lane != null) {
                Lane.Leg.Site.OnGeometryChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Raises change events for every property derived from Discipline. The geometry event
        /// waits until both Lane and Lane.Leg exist, so the constructors can set Discipline on a
        /// detached object.
        /// </summary>
        private void OnDisciplineChanged() {
            SendPropertyChanged("HasDisciplineLeft");
            SendPropertyChanged("IsDisciplineLeftValid");
            SendPropertyChanged("HasDisciplineThrough");
            SendPropertyChanged("IsDisciplineThroughValid");
            SendPropertyChanged("HasDisciplineRight");
            SendPropertyChanged("IsDisciplineRightValid");
            SendPropertyChanged("LaneDisplayType");
            SendPropertyChanged("HasSlipLane");
            SendPropertyChanged("IsContinuousTurnLane");
            if (Lane != null && Lane.Leg != null) {
                Lane.Leg.Site.OnGeometryChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Lanes are compared by Laneno; lefts may sit only on lower-numbered lanes and rights only
        /// on higher-numbered ones. Each rewrite uses the plain Discipline setter, so no further
        /// correction is triggered, but every changed lane raises its own notifications. Requires
        /// Lane and Lane.Leg to be set.
        /// </summary>
        public void CorrectConflictingAdjacentDisciplines() {
            // If this lane turns left, every lower-numbered lane that is not already pure L
            // becomes L.
            if (HasDisciplineLeft) {
                foreach (Lane i in Lane.Leg.SortedApproachLanes.Where(i => i.Laneno < Lane.Laneno && i.LaneApproach.Discipline != (int)enumSILaneDisciplines.L))
                    i.LaneApproach.Discipline = (int)enumSILaneDisciplines.L;
            }
            if (HasDisciplineRight) {
                foreach (Lane i in Lane.Leg.SortedApproachLanes.Where(i => i.Laneno > Lane.Laneno && i.LaneApproach.Discipline != (int)enumSILaneDisciplines.R))
                    i.LaneApproach.Discipline = (int)enumSILaneDisciplines.R;
            }
            // A through lane strips the left part from higher-numbered lanes and the right part
            // from lower-numbered lanes. Example: lanes 1 LT, 2 T, 3 LR; setting lane 2 to T turns
            // lane 3 into R and leaves lane 1 alone because it has no right.
            if (HasDisciplineThrough) {
                foreach (Lane i in Lane.Leg.SortedApproachLanes.Where(i => i.Laneno > Lane.Laneno && i.LaneApproach.HasDisciplineLeft)) {
                    switch ((enumSILaneDisciplines)i.LaneApproach.Discipline) {
                        case enumSILaneDisciplines.L:
                        case enumSILaneDisciplines.LT:
                            i.LaneApproach.Discipline = (int)enumSILaneDisciplines.T;
                            break;
                        case enumSILaneDisciplines.LR:
                            i.LaneApproach.Discipline = (int)enumSILaneDisciplines.R;
                            break;
                        case enumSILaneDisciplines.LTR:
                            i.LaneApproach.Discipline = (int)enumSILaneDisciplines.TR;
                            break;
                        default:
                            // HasDisciplineLeft admits only L, LT, LR and LTR, all handled above,
                            // so this branch is not reached.
                            throw new Exception();
                    }
                }
                foreach (Lane i in Lane.Leg.SortedApproachLanes.Where(i => i.Laneno < Lane.Laneno && i.LaneApproach.HasDisciplineRight)) {
                    switch ((enumSILaneDisciplines)i.LaneApproach.Discipline) {
                        case enumSILaneDisciplines.R:
                        case enumSILaneDisciplines.TR:
                            i.LaneApproach.Discipline = (int)enumSILaneDisciplines.T;
                            break;
                        case enumSILaneDisciplines.LR:
                            i.LaneApproach.Discipline = (int)enumSILaneDisciplines.L;
                            break;
                        case enumSILaneDisciplines.LTR:
                            i.LaneApproach.Discipline = (int)enumSILaneDisciplines.LT;
                            break;
                    }
                }
            }
        }
        #endregion

        #region Apply
        public void ApplyToIntersection(string property) {
            // Copies one property, named as a string, from this lane approach to every approach
            // lane on every leg of the site, this one included. Each write goes through the public
            // setter, so change events and geometry updates fire for each lane. A name that
            // matches no public property makes GetProperty return null, and the next call throws.
            PropertyInfo sourceProperty = typeof(Lane_approach).GetProperty(property);
            object renderedValue = sourceProperty.GetValue(this, null);
            foreach (Leg leg in Lane.Leg.Site.Legs) {
                foreach (Lane lane in leg.SortedApproachLanes) {
                    sourceProperty.SetValue(lane.LaneApproach, renderedValue, null);
                }
            }
        }

        /// <summary>
        /// Same as ApplyToIntersection, but limited to the approach lanes of this lane's own leg.
        /// </summary>
        public void ApplyToLeg(string property) {
            PropertyInfo sourceProperty = typeof(Lane_approach).GetProperty(property);
            object renderedValue = sourceProperty.GetValue(this, null);
            foreach (Lane lane in Lane.Leg.SortedApproachLanes) {
                sourceProperty.SetValue(lane.LaneApproach, renderedValue, null);
            }
        }
        #endregion

        #region Mapped properties
        /// <summary>
        /// The database generates this value on insert and LINQ to SQL writes it back. The two
        /// constructors that copy from other objects leave it at its default.
        /// </summary>
        [Column(Name = "lane_approach_id", Storage = "_Lane_approach_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        [DataMember(Order = 1)]
        public int Lane_approach_id {
            get {
                return _Lane_approach_id;
            }
            set {
                // Every mapped setter notifies only when the value really changes, so assigning
                // the same value raises no events.
                if (_Lane_approach_id != value) {
                    SendPropertyChanging();
                    _Lane_approach_id = value;
                    SendPropertyChanged("Lane_approach_id");
                }
            }
        }

        [Column(Name = "lane_id", Storage = "_Lane_id", DbType = "Int NOT NULL")]
        [DataMember(Order = 2)]
        public int Lane_id {
            get {
                return _Lane_id;
            }
            set {
                if (_Lane_id != value) {
                    SendPropertyChanging();
                    _Lane_id = value;
                    SendPropertyChanged("Lane_id");
                }
            }
        }

        [Column(Name = "discipline", Storage = "_Discipline", DbType = "Int NOT NULL")]
        [DataMember(Order = 3)]
        public int Discipline {
            get {
                return _Discipline;
            }
            set {
                // A real change also runs OnDisciplineChanged, which notifies the dependent
                // properties and may raise a site geometry change.
                if (_Discipline != value) {
                    SendPropertyChanging();
                    _Discipline = value;
                    SendPropertyChanged("Discipline");
                    OnDisciplineChanged();
                }
            }
        }

        [Column(Name = "type", Storage = "_Type", DbType = "Int NOT NULL")]
        [DataMember(Order = 4)]
        public int Type {
            get {
                return _Type;
            }
            set {
                // A real change also runs OnTypeChanged, so dependent properties such as
                // LaneMovType and LaneDisplayType are re-read by listeners.
                if (_Type != value) {
                    SendPropertyChanging();
                    _Type = value;
                    SendPropertyChanged("Type");
                    OnTypeChanged();
                }
            }
        }

        [Column(Name = "utilisation_user", Storage = "_Utilisation_user", DbType = "Bit NOT NULL")]
        [DataMember(Order = 5)]
        public bool Utilisation_user {
            get {
                return _Utilisation_user;
            }
            set {
                if (_Utilisation_user != value) {
                    SendPropertyChanging();
                    _Utilisation_user = value;
                    SendPropertyChanged("Utilisation_user");
                }
            }
        }

        [Column(Name = "utilisation", Storage = "_Utilisation", DbType = "Real NOT NULL")]
        [DataMember(Order = 6)]
        public float Utilisation {
            get {
                return _Utilisation;
            }
            set {
                // Float values are compared for exact equality, so any difference, however small,
                // counts as a change.
                if (_Utilisation != value) {
                    SendPropertyChanging();
                    _Utilisation = value;
                    SendPropertyChanged("Utilisation");
                }
            }
        }

        [Column(Name = "saturation_speed_user", Storage = "_Saturation_speed_user", DbType = "Bit NOT NULL")]
        [DataMember(Order = 7)]
        public bool Saturation_speed_user {
            get {
                return _Saturation_speed_user;
            }
            set {
                if (_Saturation_speed_user != value) {
                    SendPropertyChanging();
                    _Saturation_speed_user = value;
                    SendPropertyChanged("Saturation_speed_user");
                }
            }
        }

        [Column(Name = "saturation_speed", Storage = "_Saturation_speed", DbType = "Real NOT NULL")]
        [DataMember(Order = 8)]
        public float Saturation_speed {
            get {
                return _Saturation_speed;
            }
            set {
                if (_Saturation_speed != value) {
                    SendPropertyChanging();
                    _Saturation_speed = value;
                    SendPropertyChanged("Saturation_speed");
                }
            }
        }

        [Column(Name = "capacity_adjustment_user", Storage = "_Capacity_adjustment_user", DbType = "Bit NOT NULL")]
        [DataMember(Order = 9)]
        public bool Capacity_adjustment_user {
            get {
                return _Capacity_adjustment_user;
            }
            set {
                if (_Capacity_adjustment_user != value) {
                    SendPropertyChanging();
                    _Capacity_adjustment_user = value;
                    SendPropertyChanged("Capacity_adjustment_user");
                }
            }
        }

        [Column(Name = "capacity_adjustment", Storage = "_Capacity_adjustment", DbType = "Real NOT NULL")]
        [DataMember(Order = 10)]
        public float Capacity_adjustment {
            get {
                return _Capacity_adjustment;
            }
            set {
                if (_Capacity_adjustment != value) {
                    SendPropertyChanging();
                    _Capacity_adjustment = value;
                    SendPropertyChanged("Capacity_adjustment");
                }
            }
        }

        [Column(Name = "basic_saturation_flow", Storage = "_Basic_saturation_flow", DbType = "Int NOT NULL")]
        [DataMember(Order = 11)]
        public int Basic_saturation_flow {
            get {
                return _Basic_saturation_flow;
            }
            set {
                if (_Basic_saturation_flow != value) {
                    SendPropertyChanging();
                    _Basic_saturation_flow = value;
                    SendPropertyChanged("Basic_saturation_flow");
                }
            }
        }

        [Association(Name = "Lane_approach_Lane_approach_signalised", Storage = "_Lane_approach_signaliseds", ThisKey = "Lane_approach_id", OtherKey = "Lane_approach_id")]
        [DataMember(Order = 12, EmitDefaultValue = false)]
        public EntitySet<Lane_approach_signalised> Lane_approach_signaliseds {
            get {
                // While serializing, an unloaded set is returned as null. With EmitDefaultValue
                // false, the member is then left out of the output instead of forcing a load.
                if (serializing && !_Lane_approach_signaliseds.HasLoadedOrAssignedValues) {
                    return null;
                }
                return _Lane_approach_signaliseds;
            }
            set {
                // Assign replaces the set's contents; the attach and detach callbacks update the
                // back-reference of each child added or removed.
                _Lane_approach_signaliseds.Assign(value);
            }
        }

        [Association(Name = "Lane_Lane_approach", Storage = "_Lane", ThisKey = "Lane_id", OtherKey = "Lane_id", IsForeignKey = true, DeleteOnNull = true)]
        public Lane Lane {
            get {
                return _Lane.Entity;
            }
            set {
                Lane previousValue = _Lane.Entity;
                // The HasLoadedOrAssignedValue check lets the first assignment run even when both
                // old and new values are null.
                if (previousValue != value || !_Lane.HasLoadedOrAssignedValue) {
                    SendPropertyChanging();
                    // Keeps both ends in step: this object leaves the old lane's Lane_approaches
                    // before joining the new one's, and Lane_id follows the new lane's key, or 0
                    // when it is cleared.
                    if (previousValue != null) {
                        _Lane.Entity = null;
                        previousValue.Lane_approaches.Remove(this);
                    }
                    _Lane.Entity = value;
                    if (value != null) {
                        value.Lane_approaches.Add(this);
                        _Lane_id = value.Lane_id;
                    }
                    else {
                        _Lane_id = default(int);
                    }
                    SendPropertyChanged("Lane");
                }
            }
        }
        #endregion

        #region Change notification
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called before each mapped field changes, so a LINQ to SQL change tracker can record the
        /// original state.
        /// </summary>
        protected virtual void SendPropertyChanging() {
            if (PropertyChanging != null) {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region Entity management
        /// <summary>
        /// Called by the child EntitySet when a child is added, so the child's Lane_approach points
        /// at this object.
        /// </summary>
        private void attach_Lane_approach_signaliseds(Lane_approach_signalised entity) {
            SendPropertyChanging();
            entity.Lane_approach = this;
        }

        /// <summary>
        /// Called when a child is removed; it clears the child's back-reference.
        /// </summary>
        private void detach_Lane_approach_signaliseds(Lane_approach_signalised entity) {
            SendPropertyChanging();
            entity.Lane_approach = null;
        }

        private void Initialize() {
            // Recreates the child set and resets the lane reference, dropping any earlier
            // contents; both constructors and deserialization rely on this.
            _Lane_approach_signaliseds = new EntitySet<Lane_approach_signalised>(new Action<Lane_approach_signalised>(attach_Lane_approach_signaliseds), new Action<Lane_approach_signalised>(detach_Lane_approach_signaliseds));
            _Lane = default(EntityRef<Lane>);
        }

        [OnDeserializing]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context) {
            // DataContractSerializer creates the object without running a constructor, so the
            // relation fields are built here before members are read in.
            Initialize();
        }

        [OnSerializing]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnSerializing(StreamingContext context) {
            // Set before members are written, so the child-set getter can return null for an
            // unloaded set.
            serializing = true;
        }

        [OnSerialized]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnSerialized(StreamingContext context) {
            // Cleared after writing, so later reads of the child set behave normally again.
            serializing = false;
        }
        #endregion
    }
}

namespace AlroVex.SI.Data
{
    // The values below are stored in the project database and passed to the analysis engine, so
    // they must not be renumbered. Where the folders name one value set in several ways, the
    // other names are aliases with the same value. An aliased enum must never be turned into
    // text with ToString, because the name it gives for a shared value is not defined.

    /// <summary>
    /// Unit system of a site (Site.Units). The engine always works in metric; US customary sites
    /// are converted on the way in and out.
    /// </summary>
    public enum enumSIUnits
    {
        Metric = 0,
        MetreKilogram = Metric,

        USCustomary = 1,
        US = USCustomary,
        English = USCustomary,
        Feet = USCustomary,
        FeetAndMPH = USCustomary,
        Imperial = USCustomary,
        ImperialUnits = USCustomary,
    }

    /// <summary>
    /// Conversions applied to fields marked with UnitConversionAttribute.
    /// </summary>
    public enum enumConversionTypes
    {
        FeetToMetres,
        MetresToFeet,
        MilesToKM,
        KMToMiles,
        PoundsToKG,
        KGToPounds,
        LToGal,
        GalToL,
        MPGtoL100KM,
        L100KMtoMPG,
    }

    /// <summary>
    /// Leg orientation and movement origin: eight compass points numbered from south, anticlockwise
    /// through east, north and west. The number is also the index of the leg, and a rotation of
    /// 45 degrees moves it by one (Site.LegRemap).
    /// </summary>
    public enum enumSICompassPointType
    {
        South = 0,
        Southeast = 1,
        East = 2,
        Northeast = 3,
        North = 4,
        Northwest = 5,
        West = 6,
        Southwest = 7,
    }

    /// <summary>
    /// The compass points as Leg.Orientation holds them (same values as enumSICompassPointType).
    /// </summary>
    public enum enumSILegOrientations
    {
        South = enumSICompassPointType.South,
        SouthEast = enumSICompassPointType.Southeast,
        East = enumSICompassPointType.East,
        NorthEast = enumSICompassPointType.Northeast,
        North = enumSICompassPointType.North,
        NorthWest = enumSICompassPointType.Northwest,
        West = enumSICompassPointType.West,
        SouthWest = enumSICompassPointType.Southwest,
    }

    /// <summary>
    /// The compass points under the names messages print (same values, no aliases).
    /// </summary>
    public enum enumSILegOrientationsUpperCase
    {
        SOUTH = enumSICompassPointType.South,
        SOUTHEAST = enumSICompassPointType.Southeast,
        EAST = enumSICompassPointType.East,
        NORTHEAST = enumSICompassPointType.Northeast,
        NORTH = enumSICompassPointType.North,
        NORTHWEST = enumSICompassPointType.Northwest,
        WEST = enumSICompassPointType.West,
        SOUTHWEST = enumSICompassPointType.Southwest,
    }

    /// <summary>
    /// Direction of the major road of a sign-controlled site, numbered as the major road
    /// directions of the old .DAT files.
    /// </summary>
    public enum enumSIRoadOrientation
    {
        NorthSouth = 0,
        EastWest = 1,
        NorthWestSouthEast = 2,
        NorthEastSouthWest = 3,
    }

    /// <summary>
    /// Site.Sitecontroltype.
    /// </summary>
    public enum enumSISiteControlTypes
    {
        Signals = 0,
        Signalised = Signals,

        Roundabout = 1,
        RoundaboutGiveWay = Roundabout,

        SignControlled = 2,
        SignControl = SignControlled,
        GiveWaySign = SignControlled,

        AllWayStop = 3,
        AWSC = AllWayStop,
        AllWayStopSign = AllWayStop,
    }

    /// <summary>
    /// Site.Sitecontroltype under the names the Site tests use (same values as
    /// enumSISiteControlTypes).
    /// </summary>
    public enum enumSIIntersectionControlTypes
    {
        Signalised = enumSISiteControlTypes.Signals,
        Roundabout = enumSISiteControlTypes.Roundabout,
        SignControlled = enumSISiteControlTypes.SignControlled,
        AllWaySTOP = enumSISiteControlTypes.AllWayStop,
    }

    /// <summary>
    /// Site.Sitetype. Types 0, 5 and 6 are signalised, 1 and 7 roundabouts, 2 and 3 sign
    /// controlled and 4 all-way stop.
    /// </summary>
    public enum enumSIIntersectionTypes
    {
        Signalised = 0,
        SignalisedIntersection = Signalised,
        Signals = Signalised,
        SIGNALS = Signalised,
        Traffic_Light = Signalised,

        Roundabout = 1,
        RoundaboutSignalised = Roundabout,
        RoundaboutIntersection = Roundabout,
        ROUNDABOUT = Roundabout,

        GivewayYield = 2,
        GiveWay = GivewayYield,
        Giveway = GivewayYield,
        TWO_WAY = GivewayYield,
        PriorityIntersection = GivewayYield,

        TwoWayStop = 3,
        Stop = TwoWayStop,
        DesignIntersection = TwoWayStop,

        AllWayStop = 4,
        PriorityControlled = AllWayStop,
        Priority = AllWayStop,
        MovConstTUC = AllWayStop,
        UserIntersection = AllWayStop,

        SPUI = 5,
        SignalisedFreeway = SPUI,
        Freeway = SPUI,
        TUC = SPUI,
        TurboIntersection = SPUI,

        Pedcrossing = 6,
        Pedestrian = Pedcrossing,
        DesignTurboIntersection = Pedcrossing,

        RoundaboutMetered = 7,
        RoundaboutMetering = RoundaboutMetered,
        RoundaboutWithMetering = RoundaboutMetered,
        RestrictedEntry = RoundaboutMetered,
        DesignRoundaboutIntersection = RoundaboutMetered,
    }

    /// <summary>
    /// Lane_approach.Discipline: the turns a lane carries. Single turns come first, so that a
    /// value at or below R is a single turn; 0 is no discipline.
    /// </summary>
    public enum enumSILaneDisciplines
    {
        T = 1,
        Through = T,
        ThroughLane = T,

        L = 2,
        Left = L,
        LeftLane = L,

        R = 3,
        Right = R,
        RightLane = R,

        LT = 4,
        LeftThrough = LT,
        LeftThroughLane = LT,

        TR = 5,
        ThroughRight = TR,
        ThroughRightLane = TR,

        LR = 6,
        LeftRight = LR,
        LeftRightLane = LR,

        LTR = 7,
        LeftThroughRight = LTR,
        LeftThroughRightLane = LTR,
    }

    /// <summary>
    /// Lane_approach.Discipline under the names of the automatic discipline change (same values
    /// as enumSILaneDisciplines). None is no discipline at all.
    /// </summary>
    public enum enumSILaneDiscipline
    {
        None = 0,
        LaneLeft = enumSILaneDisciplines.L,
        LaneThrough = enumSILaneDisciplines.T,
        LaneRight = enumSILaneDisciplines.R,
        LaneLT = enumSILaneDisciplines.LT,
        LaneTR = enumSILaneDisciplines.TR,
        LaneLR = enumSILaneDisciplines.LR,
        LaneAll = enumSILaneDisciplines.LTR,
    }

    /// <summary>
    /// Lane_approach.Type and Lane_approach.LaneMovType. A slip lane under stop control is stored
    /// as SlipLane; the stop shows in the movements' Signcontrol_slip and LaneMovType reports it as
    /// SignalControlledSlipLane.
    /// </summary>
    public enum enumSILaneTypes
    {
        Normal = 0,
        AUTO = Normal,
        Ordinary = Normal,

        SlipLane = 1,
        SLIP = SlipLane,
        SlipTraffic = SlipLane,

        SignalisedSlipLane = 2,
        SIGNALISED = SignalisedSlipLane,
        SignalController = SignalisedSlipLane,

        ContinuousLane = 3,
        CONTINUOUS = ContinuousLane,
        Slip = ContinuousLane,

        SignalControlledSlipLane = 4,
    }

    /// <summary>
    /// The control of a slip lane as Lane_approach.LaneMovType reports it (values of
    /// enumSILaneTypes).
    /// </summary>
    public enum enumSILaneSlipType
    {
        GIVE_WAY = enumSILaneTypes.SlipLane,
        STOP = enumSILaneTypes.SignalControlledSlipLane,
    }

    /// <summary>
    /// The stop line of a slip lane by Lane_approach.LaneMovType (values of enumSILaneTypes).
    /// </summary>
    public enum enumSILaneMovementTypes
    {
        GiveWay = enumSILaneTypes.SlipLane,
        KeepClear = enumSILaneTypes.SignalControlledSlipLane,
    }

    /// <summary>
    /// Lane.Shortlane_type.
    /// </summary>
    public enum enumSIShortLaneTypes
    {
        SHORT_LANE = 1,
        Short = SHORT_LANE,
        Turn = SHORT_LANE,

        Parking = 2,
    }

    /// <summary>
    /// Lane_approach.LaneDisplayType: how a lane selector draws the lane.
    /// </summary>
    public enum enumSILaneDisplayTypes
    {
        Normal = 0,
        ExitLeft = 1,
        SlipLeft = 2,
        AntiSlipLeft = 3,
        AntiExitLeft = 4,
        ExitRight = 5,
        SlipRight = 6,
        AntiSlipRight = 7,
        AntiExitRight = 8,
    }

    /// <summary>
    /// Movement_vehicle_ltr.Turn_designation and the turn of an O-D movement.
    /// </summary>
    public enum enumSITurnDesignations
    {
        L = 0,
        T = 1,
        R = 2,
    }

    /// <summary>
    /// Movement_vehicle_ltr.Turn_designation (same values as enumSITurnDesignations).
    /// </summary>
    public enum enumSILTRTurnDesignations
    {
        Left = enumSITurnDesignations.L,
        Through = enumSITurnDesignations.T,
        Right = enumSITurnDesignations.R,
    }

    /// <summary>
    /// Holder of the turn designations as the lane outputs name them.
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// Output_lane_ltr.Turndesignation (same values as enumSITurnDesignations).
        /// </summary>
        public enum Turndesignations
        {
            Left = enumSITurnDesignations.L,
            Through = enumSITurnDesignations.T,
            Right = enumSITurnDesignations.R,
        }
    }

    /// <summary>
    /// Normal is the value of Movement_vehicle_ltr.Type for a movement that is neither a slip nor
    /// a continuous movement. Slip and SignalisedSlip are the values of
    /// Movement_vehicle_ltr.Signcontrol_slip: a give-way slip and a stop-controlled slip.
    /// </summary>
    public enum enumSITurnTypes
    {
        Normal = 0,

        Slip = 0,
        SignalisedSlip = 1,
    }

    /// <summary>
    /// Movement_vehicle_ltr.Type under the name the site type converter uses.
    /// </summary>
    public enum enumSIMovementType
    {
        VEHICLE = enumSITurnTypes.Normal,
    }

    /// <summary>
    /// Movement_vehicle_ltr_signcontrolled.Sign_control: 0 a major road movement, 1 give way
    /// (yield), 2 stop.
    /// </summary>
    public enum enumSITurnPriorityTypes
    {
        Defaulttype = 0,
        Giveway = 1,
        Stop = 2,
    }

    /// <summary>
    /// Movement_vehicle_ltr_signcontrolled.Sign_control as the layout draws it: no line for a
    /// major road movement, a dashed line for give way and a solid one otherwise.
    /// </summary>
    public enum enumSISignControlType
    {
        None = enumSITurnPriorityTypes.Defaulttype,
        Give_way = enumSITurnPriorityTypes.Giveway,
        Vehicle_light = enumSITurnPriorityTypes.Stop,
    }

    /// <summary>
    /// The turn from origin to destination in 45 degree steps, as
    /// Movement_vehicle_od.CovertODToLocalTurn gives it.
    /// </summary>
    public enum enumSIODTurns
    {
        UTurn = 0,
        LeftTurn135 = 1,
        LeftTurn90 = 2,
        LeftTurn45 = 3,
        Through = 4,
        RightTurn45 = 5,
        RightTurn90 = 6,
        RightTurn135 = 7,
    }

    /// <summary>
    /// Second index of PrioritesHelper.ConflictMatrix: both movements at the same level, or a
    /// sign-controlled movement against one that is not.
    /// </summary>
    public enum enumSIPrioritySetType
    {
        EqualSum = 0,
        MinorOverMajor = 1,
    }

    /// <summary>
    /// Template_sequence.Sequence_generator: the phasing a new site's sequence is built with.
    /// </summary>
    public enum enumSISequenceGeneratorType
    {
        TwoPhaseSignals = 0,
        SplitPhasingSignals = 1,
        LeadingRightTurnSignals = 2,
        DiamondOverlap1Signals = 3,
        DiamondOverlap2Signals = 4,
        DiamondOverlap3Signals = 5,
        DiamondOverlap4Signals = 6,
        TwoPhasePedCrossing = 7,
        TwoPhaseSPUI = 8,
        ThreePhaseSPUI = 9,
        MeteredRoundabout = 10,
    }

    /// <summary>
    /// Movement_ped.MovementDisplayType: how a pedestrian movement is drawn.
    /// </summary>
    public enum enumSIMovementDisplayTypes
    {
        UniDirectionalNone = 0,
        UniDirectionalStageA = 1,
        UniDirectionalStageB = 2,
        BiDirectionalStageA = 3,
        BiDirectionalStageB = 4,
    }

    /// <summary>
    /// Site_modelsetting.Level_of_service_method. Methods 0, 2 and 3 are delay based, 1 is based
    /// on the degree of saturation, and 3 also gives the average intersection delay its LOS.
    /// </summary>
    public enum enumSILOSMethods
    {
        Delay_HCM = 0,
        TransportRoadResearchLaboratory = Delay_HCM,
        Sig_HCM2010_Delay_only = Delay_HCM,

        HCM2000 = 1,
        Sigandrou_HCM2010_DegSat_only = HCM2000,

        Delay_HCM_DegSatn = 2,
        RTASignalsAUSDelay = Delay_HCM_DegSatn,
        Sig_HCM2010_Delay_then_DegSat = Delay_HCM_DegSatn,

        Delay_RTA_NSW = 3,
        RTASignals = Delay_RTA_NSW,
        Sig_HCM2010_DegSat_then_Delay = Delay_RTA_NSW,

        HCM2010 = 4,
        Sigandrou_HCM2016_DegSat_only = HCM2010,
    }

    /// <summary>
    /// The stored level of service (Level_of_service of the outputs). Its names are what the API
    /// hands out; 0 means not applicable and has no name.
    /// </summary>
    public enum enumSILOS
    {
        A = 1,
        B = 2,
        C = 3,
        D = 4,
        E = 5,
        F = 6,
    }

    /// <summary>
    /// What a Project.ProjectEvent reports. Adding a site is creating it.
    /// </summary>
    public enum enumSIProjectEventType
    {
        SiteCreating = 0,
        SiteAdding = SiteCreating,
        SiteCreated = 1,
        SiteAdded = SiteCreated,
        SiteDeleting = 2,
        SiteDeleted = 3,
        SiteCloning = 4,
        SiteCloned = 5,
        SiteConverting = 6,
        SiteConverted = 7,
        ApproachGeometricChanged = 8,
        SiteCreatingFromRepository = 9,
        SiteCreatedFromRepository = 10,
    }

    /// <summary>
    /// Analysi.Analysis_method: a single set of input data (for which the optimum cycle time can
    /// be sought), a sensitivity, design life or flow scale analysis.
    /// </summary>
    public enum enumSIAnalysisMethod
    {
        Method_not_set = -1,

        Intersection = 0,
        Single_set_of_input_data = Intersection,
        Optimum_cycle_time = Intersection,

        Sensitivity = 1,
        Sensitivity_Analysis = Sensitivity,

        DesignLife = 2,
        Lifetime = DesignLife,
        Design_Life_Analysis = DesignLife,

        FlowScale = 3,
        Flow_scale = FlowScale,
        Flow_Scale_Analysis = FlowScale,
    }

    /// <summary>
    /// Holder of the analysis methods under the name the .DAT import uses.
    /// </summary>
    public static class AnalysisData
    {
        /// <summary>
        /// Analysi.Analysis_method (values of enumSIAnalysisMethod). A flow scale analysis seeks
        /// the flow scale that gives the target degree of saturation.
        /// </summary>
        public enum Analysis_methods
        {
            Degree_of_saturation = enumSIAnalysisMethod.FlowScale,
        }
    }

    /// <summary>
    /// Sequence.Cycle_time_optimisation: 1 seeks the optimum cycle time, 3 takes the phase times
    /// the user gave.
    /// </summary>
    public enum enumSICycleTimeOption
    {
        MINIMUM = 0,
        Actual = MINIMUM,

        OPTIMUM = 1,
        Optimum = OPTIMUM,

        SATURATION_ONLY = 2,
        Optimum_trial = SATURATION_ONLY,

        GREEN_TIMES_ONLY = 3,
        Specified = GREEN_TIMES_ONLY,
    }

    /// <summary>
    /// Site_signalised.Controltype as the report headers test it. FIXEDTIME is 1, the value
    /// that the other headers test as actuated control (enumTextSignalControlType_1).
    /// </summary>
    public enum enumSIControlType
    {
        FIXEDTIME = 1,
    }

    /// <summary>
    /// Analysis_status of the analysis outputs: values above OPTIMAL_SCALE_FOUND describe why the
    /// analysis did not reach its target.
    /// </summary>
    public enum enumSIAnalysisDescription
    {
        ANALYSIS_DESCRIPTION_OPTIMAL_SCALE_FOUND = 1,
    }

    /// <summary>
    /// Holder of the movement values under the names the .DAT import uses.
    /// </summary>
    public static class Movement
    {
        /// <summary>
        /// Movement_vehicle_ltr.Type: a movement from a slip lane is uncontrolled (1), one from a
        /// continuous lane critical (2).
        /// </summary>
        public enum Types
        {
            Uncontrolled = 1,
            Critical = 2,
        }

        /// <summary>
        /// Movement_vehicle_ltr.Turn_designation (values of enumSITurnDesignations).
        /// </summary>
        public enum TurnDesignations
        {
            Left = enumSITurnDesignations.L,
            Right = enumSITurnDesignations.R,
        }
    }
}

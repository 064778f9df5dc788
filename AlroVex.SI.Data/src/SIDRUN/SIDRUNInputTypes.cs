using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.Data.SIDRUN
{
    // The parts of the engine's input block. Each struct is written as one image, its fields in
    // order, 4 bytes each (bool as a 4-byte int, SIDRUNFloatUserGiven as 8 bytes), so the native
    // side reads them without padding. Field names are those of the entity properties they are
    // copied from (ObjectReflector matches them by name). The engine works in metric units: when
    // the site is in US customary units the marshaler converts the fields marked UnitConversion.

    /// <summary>
    /// Site-wide input: the site's control and volume settings and its model settings.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNSiteInput
    {
        /// <summary>The site's units (1 = US customary: the marshaler converts to metric).</summary>
        public int irrev_units;
        public int Sitetype;
        public int Sitecontroltype;
        public bool Driveonleft;
        public int Unittimeforvolumes;
        public int Peakflowperiod;
        public int Level_of_service_method;
        public int Percentile_queue;
        public int Performance_measure;
    }

    /// <summary>
    /// Model parameters: performance index weights, the practical degree of saturation of the
    /// site's control type, and the cost data.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNModelParametersInput
    {
        public float Weight_delay_veh;
        public float Weight_stop_veh;
        public float Weight_queue_veh;
        public float Weight_delay_peds;
        public float Weight_stop_peds;
        public float Weight_queue_peds;
        public float Xp;
        /// <summary>Price per litre (per gallon in US customary units).</summary>
        [UnitConversion(enumSIUnits.USCustomary, enumSIUnits.Metric, enumConversionTypes.LToGal)]
        public float Fuelpumpprice;
        public float Averageincome;
        public float Timevaluefactor;
    }

    /// <summary>
    /// The analysis to run: its method and the range of the varied input (sensitivity, design
    /// life or flow scale).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNAnalysisInput
    {
        public int Analysis_method;
        public int Parameter;
        public int Target;
        public int Growth_model;
        public int Years;
        public float Lower;
        public float Upper;
        public float Inc;
    }

    /// <summary>
    /// The cycle time settings of the site's current sequence.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNSequenceInput
    {
        public int Cycle_time_optimisation;
        public int Cycle_time_user;
        public int Cycle_time_maximum;
        public int Cycle_rounding;
        public int Optimum_cycle_time_lower;
        public int Optimum_cycle_time_upper;
        public int Optimum_cycle_time_inc;
    }

    /// <summary>
    /// The metering signals of a metered roundabout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNMeteredRoundaboutInput
    {
        public int Metered_leg_orientation;
        public int Controlling_leg_orientation;
        public int Metered_start_loss;
        public int Metered_end_gain;
        [UnitConversion(enumSIUnits.USCustomary, enumSIUnits.Metric, enumConversionTypes.FeetToMetres)]
        public float Stopline_setback_dist;
        [UnitConversion(enumSIUnits.USCustomary, enumSIUnits.Metric, enumConversionTypes.FeetToMetres)]
        public float Controlling_detector_setback_dist;
    }

    /// <summary>
    /// One leg, with its roundabout geometry where the site has one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNLegInput
    {
        public int Orientation;
        public bool Has_median;
        [UnitConversion(enumSIUnits.USCustomary, enumSIUnits.Metric, enumConversionTypes.FeetToMetres)]
        public float Median_width;
        public float Extra_bunching;
        [UnitConversion(enumSIUnits.USCustomary, enumSIUnits.Metric, enumConversionTypes.FeetToMetres)]
        public float Island_diameter;
        public int Num_circulating_lanes;
        [UnitConversion(enumSIUnits.USCustomary, enumSIUnits.Metric, enumConversionTypes.FeetToMetres)]
        public float Circulating_width;
    }

    /// <summary>
    /// One lane of a leg (approach or exit). Turnmask has bit n set when the lane serves the
    /// turn designation n.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNLaneInput
    {
        public int Orientation;
        public int Laneno;
        public bool Approachlane;
        public int Turnmask;
        [UnitConversion(enumSIUnits.USCustomary, enumSIUnits.Metric, enumConversionTypes.FeetToMetres)]
        public float Width;
        [UnitConversion(enumSIUnits.USCustomary, enumSIUnits.Metric, enumConversionTypes.FeetToMetres)]
        public float Length;
        public float Grade;
        public int Shortlane_type;
        public int Discipline;
        public int Type;
        public int Basic_saturation_flow;
        public SIDRUNFloatUserGiven Utilisation;
        [UnitConversion(enumSIUnits.USCustomary, enumSIUnits.Metric, enumConversionTypes.MilesToKM)]
        public SIDRUNFloatUserGiven Saturation_speed;
        public SIDRUNFloatUserGiven Capacity_adjustment;
    }

    /// <summary>
    /// One vehicle movement (origin and turn), with the gap data of its control type.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNMovementInput
    {
        public int Origin;
        public int Turn_designation;
        public int Type;
        public int Signcontrol_slip;
        public bool Exists;
        public bool IsSignControlled;
        [UnitConversion(enumSIUnits.USCustomary, enumSIUnits.Metric, enumConversionTypes.FeetToMetres)]
        public float Vehicle_length_lv;
        [UnitConversion(enumSIUnits.USCustomary, enumSIUnits.Metric, enumConversionTypes.FeetToMetres)]
        public float Vehicle_length_hv;
        [UnitConversion(enumSIUnits.USCustomary, enumSIUnits.Metric, enumConversionTypes.FeetToMetres)]
        public float Queue_space_lv;
        [UnitConversion(enumSIUnits.USCustomary, enumSIUnits.Metric, enumConversionTypes.FeetToMetres)]
        public float Queue_space_hv;
        public float Critical_gap;
        public float Followup_headway;
        public SIDRUNFloatUserGiven Practical_degree_of_saturation;
    }

    /// <summary>
    /// One origin-destination movement with its volumes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNMovementODInput
    {
        public int Origin;
        public int Destination;
        public int Turndesignation;
        public bool Exists;
        public float Volume_light;
        public float Volume_heavy;
        public float Occupancy;
        public float Growth_rate;
        public float Flow_scale;
        public float Peak_flow_factor;
        [UnitConversion(enumSIUnits.USCustomary, enumSIUnits.Metric, enumConversionTypes.FeetToMetres)]
        public float Approach_distance;
        [UnitConversion(enumSIUnits.USCustomary, enumSIUnits.Metric, enumConversionTypes.MilesToKM)]
        public float Approach_speed;
        [UnitConversion(enumSIUnits.USCustomary, enumSIUnits.Metric, enumConversionTypes.FeetToMetres)]
        public float Exit_distance;
        [UnitConversion(enumSIUnits.USCustomary, enumSIUnits.Metric, enumConversionTypes.MilesToKM)]
        public float Exit_speed;
    }

    /// <summary>
    /// One pedestrian movement (origin and stage).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNPedInput
    {
        public int Origin;
        public int Stage;
        public bool Exists;
        public float Volume;
        public float Peak_flow_factor;
        public float Flow_scale;
        public float Growth_rate;
        public int Saturation_flow;
        /// <summary>Walking speed in m/s (ft/s in US customary units).</summary>
        [UnitConversion(enumSIUnits.USCustomary, enumSIUnits.Metric, enumConversionTypes.FeetToMetres)]
        public float Walking_speed;
        [UnitConversion(enumSIUnits.USCustomary, enumSIUnits.Metric, enumConversionTypes.FeetToMetres)]
        public float Approach_distance;
        [UnitConversion(enumSIUnits.USCustomary, enumSIUnits.Metric, enumConversionTypes.FeetToMetres)]
        public SIDRUNFloatUserGiven Crossing_distance;
        [UnitConversion(enumSIUnits.USCustomary, enumSIUnits.Metric, enumConversionTypes.FeetToMetres)]
        public SIDRUNFloatUserGiven Exit_distance;
        public SIDRUNFloatUserGiven Practical_degree_of_saturation;
    }

    /// <summary>
    /// One phase of the current sequence.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNPhaseInput
    {
        public int Sequence_position;
        public int Phase_time;
        public int Yellow_time;
        public int All_red_time;
        public int Minimum_time;
        public int Maximum_time;
        public bool Optional;
    }

    /// <summary>
    /// A movement of a phase: Phase indexes the phases, Movement the movements (or the
    /// pedestrian movements when Ped is set).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNPhaseMovementInput
    {
        public int Phase;
        public int Movement;
        public bool Ped;
        public bool Running;
    }

    /// <summary>
    /// A movement that gives way to another: both index the movements.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNOpposingMovementInput
    {
        public int Movement;
        public int Opposingmovement;
    }
}

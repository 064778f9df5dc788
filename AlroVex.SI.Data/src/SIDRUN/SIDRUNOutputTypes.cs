/*
 * Declares the flat structs that the engine's result block is read into, one struct per kind of
 * output row. LayoutKind.Sequential keeps fields in declaration order, so the order, count and
 * type of the fields form the contract with the engine. Inserting, dropping or moving a field, or
 * swapping float and int, shifts or reinterprets every later field without any error, because both
 * types take four bytes and nothing checks them. Structs for similar rows are not aligned with
 * each other: Deg_satn, Performance_index and the identity fields sit at different positions in
 * each. Each struct must therefore be kept in step with its own part of the block.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.Data.SIDRUN
{
    // The parts of the engine's output block. SIDRUNOutputMarshaler reads each struct as one
    // image (4-byte fields, bool as a 4-byte int). Field names and types are those of the
    // Output_* properties they fill (SIDRUNOutput.PopulateOutputset copies them by name), minus
    // the keys; index fields name the parent row of a child row. The engine works in metric
    // units: for a US customary site the marshaler converts the fields marked UnitConversion
    // (queue distances and average travel distances m to ft, total travel distances km to mi,
    // speeds km/h to mph, fuel L to gal, emissions kg to lb). Rates stay as the engine gives them.

    /// <summary>
    /// The vehicle results of the whole site (Output_site_vehicle).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNSiteVehicleOutput
    {
        /// <summary>
        /// Offset 0 of 46 four-byte fields, so Marshal.SizeOf gives 184 bytes for this struct; any
        /// change to the fields changes that size.
        /// </summary>
        public float Demand_flow_total;
        public float Demand_flow_LV;
        public float Demand_flow_HV;
        public float Demand_flow_HV_pct;
        public float Capacity_effective;
        public float Capacity_lane_total;
        public float Capacity_mov_total;
        public float Deg_satn;
        public float Practical_spare_capacity;
        public float Delay_control_average;
        public float Delay_control_average_worstmov;
        public float Delay_control_total;
        /// <summary>
        /// First int among the floats, at offset 48 after twelve floats; declaring it float would
        /// read the same bits as a meaningless number instead of failing.
        /// </summary>
        public int Level_of_service;
        public int Level_of_service_worstmov;
        public float Queue_cycav_mean;
        public float Queue_cycav_percentile;
        public float Queue_maxback_mean;
        public float Queue_maxback_percentile;
        /// <summary>
        /// Only the four distance forms of the queue carry an attribute; the counts just above pass
        /// through unchanged. A 100 m queue becomes about 328 ft for a US customary site.
        /// </summary>
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.MetresToFeet)]
        public float Queue_dist_cycav_mean;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.MetresToFeet)]
        public float Queue_dist_cycav_percentile;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.MetresToFeet)]
        public float Queue_dist_maxback_mean;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.MetresToFeet)]
        public float Queue_dist_maxback_percentile;
        public float Stop_rate;
        public float Stops_total;
        public float Proportion_queued;
        public float Performance_index;
        /// <summary>
        /// A total of 10 km becomes about 6.21 mi.
        /// </summary>
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.KMToMiles)]
        public float Travel_distance_total;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.MetresToFeet)]
        public float Travel_distance_average;
        public float Travel_time_total;
        public float Travel_time_average;
        /// <summary>
        /// Speed reuses KMToMiles because km/h to mph has the same ratio: 60 km/h becomes about
        /// 37.3 mph.
        /// </summary>
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.KMToMiles)]
        public float Travel_speed;
        public float Operating_cost_total;
        /// <summary>
        /// 10 L of fuel becomes about 2.64 US gallons.
        /// </summary>
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.LToGal)]
        public float Fuel_consumption_total;
        /// <summary>
        /// Each of the four emission totals is marked separately; 1 kg becomes about 2.205 lb.
        /// </summary>
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.KGToPounds)]
        public float Carbon_dioxide_total;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.KGToPounds)]
        public float Hydrocarbons_total;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.KGToPounds)]
        public float Carbon_monoxide_total;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.KGToPounds)]
        public float Nox_total;
        /// <summary>
        /// The six rates carry no attribute, so on a US customary site a rate no longer shares
        /// units with its converted total and can't be checked against it by division.
        /// </summary>
        public float Operating_cost_rate;
        public float Fuel_consumption_rate;
        public float Carbon_dioxide_rate;
        public float Hydrocarbons_rate;
        public float Carbon_monoxide_rate;
        public float Nox_rate;
        /// <summary>
        /// These three follow the rate block rather than sitting beside Level_of_service at offset
        /// 48; moving them there would shift every field in between.
        /// </summary>
        public int Level_of_service_worstlane;
        public float Delay_control_average_worstlane;
        /// <summary>
        /// Last field, at offset 180; the struct's image ends after these four bytes.
        /// </summary>
        public int Level_of_service_av_int_delay;
    }

    /// <summary>
    /// The person results of the whole site (Output_site_person).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNSitePersonOutput
    {
        /// <summary>
        /// 14 fields, 56 bytes: no level of service, queue or emission fields, and
        /// Performance_index comes last, so this struct can't share offsets with the vehicle one.
        /// </summary>
        public float Demand_flow_total;
        public float Delay_control_average;
        public float Delay_control_average_worstmov;
        public float Delay_control_total;
        public float Stop_rate;
        public float Stops_total;
        public float Proportion_queued;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.KMToMiles)]
        public float Travel_distance_total;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.MetresToFeet)]
        public float Travel_distance_average;
        public float Travel_time_total;
        public float Travel_time_average;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.KMToMiles)]
        public float Travel_speed;
        public float Operating_cost_total;
        public float Performance_index;
    }

    /// <summary>
    /// The pedestrian results of the whole site (Output_site_pedestrian).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNSitePedestrianOutput
    {
        /// <summary>
        /// 19 fields, 76 bytes; Deg_satn is the eighteenth field here but the eighth in the vehicle
        /// struct.
        /// </summary>
        public float Demand_flow_total;
        public float Delay_control_average;
        public float Delay_control_average_worstmov;
        public float Delay_control_total;
        /// <summary>
        /// Two int codes between floats, at offsets 16 and 20.
        /// </summary>
        public int Level_of_service;
        public int Level_of_service_worstmov;
        public float Queue_maxback_mean;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.MetresToFeet)]
        public float Queue_dist_maxback_mean;
        public float Stop_rate;
        public float Stops_total;
        public float Proportion_queued;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.KMToMiles)]
        public float Travel_distance_total;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.MetresToFeet)]
        public float Travel_distance_average;
        public float Travel_time_total;
        public float Travel_time_average;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.KMToMiles)]
        public float Travel_speed;
        public float Operating_cost_total;
        public float Deg_satn;
        public float Performance_index;
    }

    /// <summary>
    /// The metering signal results of a metered roundabout (Output_site_meteredroundabout).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNMeteredRoundaboutOutput
    {
        /// <summary>
        /// Four ints, then two floats, 24 bytes in all; Blank_time_ratio starts at offset 16 and
        /// Controlling_queue_detection_probability at 20.
        /// </summary>
        public int Metered_displayed_red;
        public int Metered_displayed_blank;
        public int Metered_effective_red;
        public int Metered_effective_blank;
        public float Blank_time_ratio;
        public float Controlling_queue_detection_probability;
    }

    /// <summary>
    /// The results of one leg (Output_leg), by its Orientation.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNLegOutput
    {
        /// <summary>
        /// 45 fields, 180 bytes, with the leg's identity at offset 156 rather than first.
        /// </summary>
        public float Demand_flow_total;
        public float Demand_flow_LV;
        public float Demand_flow_HV;
        public float Demand_flow_HV_pct;
        public float Capacity_effective;
        public float Capacity_lane_total;
        public float Capacity_mov_total;
        public float Deg_satn;
        public float Delay_control_average;
        public float Delay_control_total;
        /// <summary>
        /// The only int in the first block of results, at offset 40 after ten floats.
        /// </summary>
        public int Level_of_service;
        public float Queue_cycav_mean;
        public float Queue_cycav_percentile;
        public float Queue_maxback_mean;
        public float Queue_maxback_percentile;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.MetresToFeet)]
        public float Queue_dist_cycav_mean;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.MetresToFeet)]
        public float Queue_dist_cycav_percentile;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.MetresToFeet)]
        public float Queue_dist_maxback_mean;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.MetresToFeet)]
        public float Queue_dist_maxback_percentile;
        public float Stop_rate;
        public float Proportion_queued;
        public float Performance_index;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.KMToMiles)]
        public float Travel_distance_total;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.MetresToFeet)]
        public float Travel_distance_average;
        public float Travel_time_total;
        public float Travel_time_average;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.KMToMiles)]
        public float Travel_speed;
        public float Operating_cost_total;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.LToGal)]
        public float Fuel_consumption_total;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.KGToPounds)]
        public float Carbon_dioxide_total;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.KGToPounds)]
        public float Hydrocarbons_total;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.KGToPounds)]
        public float Carbon_monoxide_total;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.KGToPounds)]
        public float Nox_total;
        public float Operating_cost_rate;
        public float Fuel_consumption_rate;
        public float Carbon_dioxide_rate;
        public float Hydrocarbons_rate;
        public float Carbon_monoxide_rate;
        public float Nox_rate;
        /// <summary>
        /// Orientation is the fortieth field and comes after all the results; the row is keyed by
        /// it, and the lane rows carry an Orientation too.
        /// </summary>
        public int Orientation;
        public float Exiting_flow;
        public float Circulating_flow;
        public float Stops_total;
        public int Level_of_service_worstmov;
        public int Level_of_service_worstlane;
        public int X1_flag;
    }

    /// <summary>
    /// The results of one lane (Output_lane), by its leg Orientation and Laneno.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNLaneOutput
    {
        /// <summary>
        /// 43 fields, 172 bytes, counting each bool as four; Laneno and Orientation sit at offsets
        /// 140 and 144.
        /// </summary>
        public float Capacity;
        public float Capacity_end_deps;
        public float Capacity_min;
        public float Delay_ctrl;
        public float Delay_geo;
        public float Delay_idle;
        public float Delay_model_1;
        public float Delay_model_2;
        public float Delay_n;
        public float Delay_q;
        public float Flow_total;
        public float Prop_queued;
        public float Prob_blockage;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.MetresToFeet)]
        public float Queue_space;
        public float Queue_cycav_1;
        public float Queue_cycav_2;
        public float Queue_cycav_mean;
        public float Queue_cycav_percentile;
        public float Queue_maxback_1;
        public float Queue_maxback_2;
        public float Queue_maxback_mean;
        public float Queue_maxback_percentile;
        public float Queue_overflow;
        public float Satflow_basic;
        public float Satflow_scats;
        public float Satflow_scats_mf;
        /// <summary>
        /// If this bool were marshaled as one byte (MarshalAs U1, for instance), every later lane
        /// field would slip by three bytes.
        /// </summary>
        public bool Shortlane_flow_moved;
        public float Stoprate_1;
        public float Stoprate_2;
        public float Stoprate_geo;
        public float Stoprate_overall;
        public float Stoprate_qmovup;
        public bool T2_reduced;
        /// <summary>
        /// Underutil_flag is an int although the flags near it are bool; changing it to bool would
        /// collapse every nonzero value to true.
        /// </summary>
        public int Underutil_flag;
        public float Util_factor;
        public int Laneno;
        public int Orientation;
        public float Flow_lv;
        public float Flow_hv;
        public float Flow_hvpct;
        public int Level_of_service;
        public bool Capacity_shortlane_affected;
        /// <summary>
        /// Last lane field, at offset 168.
        /// </summary>
        public int X1_flag;
    }

    /// <summary>
    /// The results of one turn of a lane (Output_lane_ltr); lane_index points into the lanes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNLaneLTROutput
    {
        /// <summary>
        /// 7 fields, 28 bytes, with the parent position first at offset 0.
        /// </summary>
        public int lane_index;
        public float Crit_gap;
        public float Foll_up_hdwy;
        public float Flow_tlr;
        /// <summary>
        /// The two bools are at offsets 16 and 24, each taking a full slot.
        /// </summary>
        public bool Subdom_eq_dom;
        public int Turndesignation;
        public bool Shortlane_overflow;
    }

    /// <summary>
    /// One green period of a lane (Output_lane_greenperiod); lane_index points into the lanes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNLaneGreenperiodOutput
    {
        /// <summary>
        /// 8 fields, 32 bytes; here Greenperiod comes last, at offset 28.
        /// </summary>
        public int lane_index;
        public float Capacity;
        /// <summary>
        /// Start and end times are ints, not floats like Capacity and the saturation flows.
        /// </summary>
        public int Green_start_time;
        public int Green_end_time;
        public float Satflow_full;
        public float Satflow_reduced;
        public bool Shortlane_effect;
        public int Greenperiod;
    }

    /// <summary>
    /// The results of one vehicle movement (Output_movement_vehicle_ltr), by Origin and Turndesignation.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNMovementOutput
    {
        /// <summary>
        /// 50 fields, 200 bytes; Origin and Turndesignation, which key the row, are at offsets 188
        /// and 192.
        /// </summary>
        public float Demand_flow_total;
        public float Demand_flow_LV;
        public float Demand_flow_HV;
        public float Demand_flow_HV_pct;
        public float Capacity_mov;
        public float Deg_satn;
        public float Practical_spare_capacity;
        public float Delay_control_average;
        /// <summary>
        /// Total delay appears twice, in vehicle terms and in person terms, as two separate fields.
        /// </summary>
        public float Delay_control_total_veh;
        public float Delay_control_total_persons;
        public float Delay_stopline_average;
        public float Delay_geometric;
        public int Level_of_service;
        public float Queue_cycav_mean;
        public float Queue_cycav_percentile;
        public float Queue_maxback_mean;
        public float Queue_maxback_percentile;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.MetresToFeet)]
        public float Queue_dist_cycav_mean;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.MetresToFeet)]
        public float Queue_dist_cycav_percentile;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.MetresToFeet)]
        public float Queue_dist_maxback_mean;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.MetresToFeet)]
        public float Queue_dist_maxback_percentile;
        /// <summary>
        /// The storage ratios have no attribute and pass through as the engine gives them.
        /// </summary>
        public float Queue_storageratio_maxback_mean;
        public float Queue_storageratio_maxback_percentile;
        public float Stop_rate;
        public float Stops_total;
        public float Proportion_queued;
        public float Performance_index;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.KMToMiles)]
        public float Travel_distance_total;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.MetresToFeet)]
        public float Travel_distance_average;
        public float Travel_time_total;
        public float Travel_time_average;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.KMToMiles)]
        public float Travel_speed;
        /// <summary>
        /// Running and cruise speeds are converted like Travel_speed, so 60 km/h again gives about
        /// 37.3 mph.
        /// </summary>
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.KMToMiles)]
        public float Running_speed;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.KMToMiles)]
        public float Cruise_speed;
        public float Operating_cost_total;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.LToGal)]
        public float Fuel_consumption_total;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.KGToPounds)]
        public float Carbon_dioxide_total;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.KGToPounds)]
        public float Hydrocarbons_total;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.KGToPounds)]
        public float Carbon_monoxide_total;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.KGToPounds)]
        public float Nox_total;
        public float Operating_cost_rate;
        public float Fuel_consumption_rate;
        public float Carbon_dioxide_rate;
        public float Hydrocarbons_rate;
        public float Carbon_monoxide_rate;
        public float Nox_rate;
        /// <summary>
        /// Green_periods sits between the rates and the identity fields; the green-period rows of
        /// SIDRUNMovementGreenperiodOutput name their movement by movement_index, not by Origin and
        /// Turndesignation.
        /// </summary>
        public int Green_periods;
        public int Origin;
        public int Turndesignation;
        /// <summary>
        /// Last movement field, at offset 196.
        /// </summary>
        public int X1_flag;
    }

    /// <summary>
    /// One green period of a vehicle movement (Output_movement_vehicle_ltr_gp); movement_index points into the movements.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNMovementGreenperiodOutput
    {
        /// <summary>
        /// 28 bytes; Greenperiod is the second field here but the last in the lane and pedestrian
        /// green-period structs, so the three can't share one layout.
        /// </summary>
        public int movement_index;
        public int Greenperiod;
        public int Start_phase;
        public int End_phase;
        /// <summary>
        /// Three bools in a row, at offsets 16, 20 and 24.
        /// </summary>
        public bool Opposed;
        public bool Priority;
        public bool Undetected;
    }

    /// <summary>
    /// The demand of one origin-destination movement (Output_movement_vehicle_od).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNMovementODOutput
    {
        /// <summary>
        /// 24 bytes. The flow names use lower case lv and hv here, unlike LV and HV elsewhere;
        /// fields are copied by name, so keep this spelling rather than matching it to the other
        /// structs.
        /// </summary>
        public float Demand_flow_total;
        public float Demand_flow_lv;
        public float Demand_flow_hv;
        public float Demand_flow_hv_pct;
        public int Origin;
        public int Destination;
    }

    /// <summary>
    /// The results of one pedestrian movement (Output_movement_ped), by Origin and Stage.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNPedOutput
    {
        /// <summary>
        /// Unlike the other result structs, the identity comes first: Origin at 0 and Stage at 4,
        /// in 21 fields and 84 bytes.
        /// </summary>
        public int Origin;
        public int Stage;
        public float Demand_flow_total;
        public float Capacity_mov;
        public float Deg_satn;
        public float Delay_control_average;
        public float Delay_control_total;
        public int Level_of_service;
        public float Queue_maxback_mean;
        /// <summary>
        /// At offset 36, the only queue figure here that is converted.
        /// </summary>
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.MetresToFeet)]
        public float Queue_dist_maxback_mean;
        public float Stop_rate;
        public float Stops_total;
        public float Proportion_queued;
        public float Performance_index;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.KMToMiles)]
        public float Travel_distance_total;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.MetresToFeet)]
        public float Travel_distance_average;
        public float Travel_time_total;
        public float Travel_time_average;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.KMToMiles)]
        public float Travel_speed;
        public float Operating_cost_total;
        /// <summary>
        /// Green_periods is last here, at offset 80, while in the movement struct it comes before
        /// the identity fields.
        /// </summary>
        public int Green_periods;
    }

    /// <summary>
    /// One green period of a pedestrian movement (Output_movement_ped_gp); ped_index points into the peds.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNPedGreenperiodOutput
    {
        /// <summary>
        /// 5 fields, 20 bytes, with one Priority bool where the vehicle green period has three
        /// bools.
        /// </summary>
        public int ped_index;
        public int Start_phase;
        public int End_phase;
        public bool Priority;
        /// <summary>
        /// Greenperiod comes last, at offset 16.
        /// </summary>
        public int Greenperiod;
    }

    /// <summary>
    /// The signal timing of the current sequence (Output_sequence).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNSequenceOutput
    {
        /// <summary>
        /// 28 bytes: four ints, then three floats starting at offset 16.
        /// </summary>
        public int Cycle_time;
        public int Cycle_time_minimum;
        public int Cycle_time_practical;
        public int Adjusted_lost_time_total;
        public float Adjusted_flow_ratio_total;
        public float Reqd_green_time_ratio_total;
        public float Reqd_movement_time_total;
    }

    /// <summary>
    /// The timing of one phase of the current sequence (Output_phase), by its Sequencepos.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNPhaseOutput
    {
        /// <summary>
        /// 36 bytes; Sequencepos, which keys the row, is at offset 28, and Phase_split_percent, the
        /// only float, is at 32.
        /// </summary>
        public int Phase_time;
        public int Displayed_green_time;
        public int Change_time;
        public int Green_start;
        public int Green_end;
        public int Start_intergreen;
        public int Terminating_intergreen;
        public int Sequencepos;
        public float Phase_split_percent;
    }

    /// <summary>
    /// The outcome of the analysis the site asks for: the design life (Output_analysis_design_life),
    /// flow scale (Output_analysis_flow_scale) or sensitivity (Output_analysis_sensitivity) row.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNAnalysisOutput
    {
        /// <summary>
        /// 16 bytes in int, float, float, int order; Analysis_status is at offset 12.
        /// </summary>
        public int Selected_future_year;
        public float Largest_movement_flow_scale;
        public float Selected_parameter_scale;
        public int Analysis_status;
    }

    /// <summary>
    /// One point of the result graph (Output_graph_tuple): the site results at X_value of the
    /// varied input.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNGraphOutput
    {
        /// <summary>
        /// 18 fields, 72 bytes, in the same order and under the same names as the result columns of
        /// Output_graph_tuple, with X_value at offset 0.
        /// </summary>
        public float X_value;
        public float Cycle_time;
        public float Demand_flow_total;
        public float Capacity_effective;
        public float Deg_satn;
        public float Practical_spare_capacity;
        public float Delay_control_average;
        public float Delay_control_average_worstmov;
        public float Stop_rate;
        public float Queue_maxback_percentile;
        public float Performance_index;
        /// <summary>
        /// Only six graph fields are converted; the queue, delay and other figures pass through
        /// unchanged.
        /// </summary>
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.KMToMiles)]
        public float Travel_speed;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.LToGal)]
        public float Fuel_consumption_total;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.KGToPounds)]
        public float Hydrocarbons_total;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.KGToPounds)]
        public float Nox_total;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.KGToPounds)]
        public float Carbon_monoxide_total;
        [UnitConversion(enumSIUnits.Metric, enumSIUnits.USCustomary, enumConversionTypes.KGToPounds)]
        public float Carbon_dioxide_total;
        /// <summary>
        /// Operating cost has no conversion in any struct here, so it holds the engine's value in
        /// either unit system.
        /// </summary>
        public float Operating_cost_total;
    }
}

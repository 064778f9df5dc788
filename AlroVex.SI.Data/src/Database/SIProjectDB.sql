-- The blank project database: every table the project file's entities map (AlroVex.SI.Data), and
-- the layout version 1 (SIProjectDB.MaxSupportedVersionID). The build turns this script into
-- SIProjectDB.sdf with the sqlite3 tool and embeds it as AlroVex.SI.Data.SIProjectDB.sdf, which
-- SIProjectDB.CreateEmptyDB writes out for a new project. Project files are SQLite files, the
-- format of the SQL Server Compact stand-in (stubs/System.Data.SqlServerCe).
-- Types follow the entities' DbType: Int and Bit are INTEGER, Real REAL, NVarChar, NText and
-- DateTime TEXT, Image BLOB. Each key is an INTEGER PRIMARY KEY, which SQLite numbers itself
-- where the entity leaves it to the database (IDENTITY). Names are bracketed, as LINQ to SQL
-- writes them, since some (order, exists) are SQL keywords. Small pages keep a new file small.

PRAGMA page_size = 1024;

CREATE TABLE accelerationparameters (
    [site_id] INTEGER NOT NULL,
    [parameter] INTEGER NOT NULL,
    [distance] REAL NOT NULL,
    [rate] REAL NOT NULL,
    [accelerationparameters_id] INTEGER PRIMARY KEY,
    [vehicle_class] INTEGER NOT NULL
);

CREATE TABLE analysis (
    [analysis_id] INTEGER PRIMARY KEY,
    [site_id] INTEGER NOT NULL,
    [analysis_method] INTEGER NOT NULL
);

CREATE TABLE cost (
    [cost_id] INTEGER PRIMARY KEY,
    [site_id] INTEGER NOT NULL,
    [costunit] TEXT,
    [averageincome] REAL NOT NULL,
    [fuelpumpprice] REAL NOT NULL,
    [masshv] REAL NOT NULL,
    [masslv] REAL NOT NULL,
    [resourcecostfactor] REAL NOT NULL,
    [runcostfuelratio] REAL NOT NULL,
    [timevaluefactor] REAL NOT NULL
);

CREATE TABLE decelerationparameters (
    [site_id] INTEGER NOT NULL,
    [parameter] INTEGER NOT NULL,
    [distance] REAL NOT NULL,
    [rate] REAL NOT NULL,
    [decelerationparameters_id] INTEGER PRIMARY KEY,
    [vehicle_class] INTEGER NOT NULL
);

CREATE TABLE designlife (
    [designlife_id] INTEGER PRIMARY KEY,
    [analysis_id] INTEGER NOT NULL,
    [target] INTEGER NOT NULL,
    [growth_model] INTEGER NOT NULL,
    [years] INTEGER NOT NULL
);

CREATE TABLE flowscale (
    [flowscale_id] INTEGER PRIMARY KEY,
    [analysis_id] INTEGER NOT NULL,
    [target] INTEGER NOT NULL,
    [lower] REAL NOT NULL,
    [upper] REAL NOT NULL,
    [inc] REAL NOT NULL
);

CREATE TABLE freeway (
    [freeway_id] INTEGER PRIMARY KEY,
    [site_id] INTEGER NOT NULL,
    [orientation] INTEGER NOT NULL
);

CREATE TABLE freewaylane (
    [freewaylane_id] INTEGER PRIMARY KEY,
    [freeway_id] INTEGER NOT NULL,
    [laneno] INTEGER NOT NULL,
    [uplane] INTEGER NOT NULL,
    [width] REAL NOT NULL,
    [length] REAL NOT NULL,
    [grade] REAL NOT NULL,
    [utilisation] REAL NOT NULL,
    [utilisation_user] INTEGER NOT NULL,
    [basic_saturation_flow] INTEGER NOT NULL
);

CREATE TABLE fuelemissionparameters (
    [site_id] INTEGER NOT NULL,
    [idle] REAL NOT NULL,
    [beta1] REAL NOT NULL,
    [beta2] REAL NOT NULL,
    [fuelemissionparameters_id] INTEGER PRIMARY KEY,
    [vehicle_class] INTEGER NOT NULL,
    [emission_class] INTEGER NOT NULL,
    [a] REAL NOT NULL,
    [b] REAL NOT NULL
);

CREATE TABLE graph_seriesproperty (
    [graph_seriesproperty_id] INTEGER PRIMARY KEY,
    [datafieldname] TEXT,
    [visible] INTEGER NOT NULL,
    [site_id] INTEGER NOT NULL,
    [nameresource] TEXT,
    [order] INTEGER NOT NULL,
    [graphid] INTEGER NOT NULL,
    [resource_yaxisheader] TEXT,
    [resource_brush] TEXT
);

CREATE TABLE lane (
    [lane_id] INTEGER PRIMARY KEY,
    [leg_id] INTEGER NOT NULL,
    [laneno] INTEGER NOT NULL,
    [grade] REAL NOT NULL,
    [length] REAL NOT NULL,
    [shortlane_type] INTEGER NOT NULL,
    [width] REAL NOT NULL
);

CREATE TABLE lane_approach (
    [lane_approach_id] INTEGER PRIMARY KEY,
    [lane_id] INTEGER NOT NULL,
    [discipline] INTEGER NOT NULL,
    [type] INTEGER NOT NULL,
    [utilisation_user] INTEGER NOT NULL,
    [utilisation] REAL NOT NULL,
    [saturation_speed_user] INTEGER NOT NULL,
    [saturation_speed] REAL NOT NULL,
    [capacity_adjustment_user] INTEGER NOT NULL,
    [capacity_adjustment] REAL NOT NULL,
    [basic_saturation_flow] INTEGER NOT NULL
);

CREATE TABLE lane_approach_signalised (
    [lane_approach_signalised_id] INTEGER PRIMARY KEY,
    [lane_approach_id] INTEGER NOT NULL,
    [shortlane_green_constraint] INTEGER NOT NULL,
    [parking_manoeuvres] INTEGER NOT NULL,
    [parking_manoeuvres_user] INTEGER NOT NULL,
    [buses_stopping] INTEGER NOT NULL,
    [buses_stopping_user] INTEGER NOT NULL,
    [free_queue_left] INTEGER NOT NULL,
    [free_queue_through] INTEGER NOT NULL,
    [free_queue_right] INTEGER NOT NULL
);

CREATE TABLE leg (
    [leg_id] INTEGER PRIMARY KEY,
    [site_id] INTEGER NOT NULL,
    [orientation] INTEGER NOT NULL,
    [name] TEXT,
    [has_median] INTEGER NOT NULL,
    [median_width] REAL NOT NULL,
    [extra_bunching] REAL NOT NULL
);

CREATE TABLE leg_roundabout (
    [leg_roundabout_id] INTEGER PRIMARY KEY,
    [leg_id] INTEGER NOT NULL,
    [island_diameter] REAL NOT NULL,
    [num_circulating_lanes] INTEGER NOT NULL,
    [entry_circ_adj] INTEGER NOT NULL,
    [environment_factor] REAL NOT NULL,
    [circulating_width] REAL NOT NULL
);

CREATE TABLE leg_roundabout_fhwa (
    [leg_roundabout_fhwa_id] INTEGER PRIMARY KEY,
    [leg_roundabout_id] INTEGER NOT NULL,
    [app_half_width] REAL NOT NULL,
    [entry_angle] REAL NOT NULL,
    [entry_radius] REAL NOT NULL,
    [entry_radius_user] INTEGER NOT NULL,
    [flare_length] REAL NOT NULL,
    [grade_separated] INTEGER NOT NULL,
    [capacity_at_zero_flow] REAL NOT NULL,
    [capacity_at_zero_flow_user] INTEGER NOT NULL
);

CREATE TABLE leg_roundabout_nchrp572 (
    [leg_roundabout_nchrp572_id] INTEGER PRIMARY KEY,
    [leg_roundabout_id] INTEGER NOT NULL,
    [param_a_singlelane] REAL NOT NULL,
    [param_b_singlelane] REAL NOT NULL,
    [param_a_multilane_dominant] REAL NOT NULL,
    [param_b_multilane_dominant] REAL NOT NULL,
    [param_a_multilane_subdominant] REAL NOT NULL,
    [param_b_multilane_subdominant] REAL NOT NULL
);

CREATE TABLE movement_ped (
    [movement_ped_id] INTEGER PRIMARY KEY,
    [site_id] INTEGER NOT NULL,
    [origin] INTEGER NOT NULL,
    [stage] INTEGER NOT NULL,
    [exists] INTEGER NOT NULL,
    [volume] REAL NOT NULL,
    [practical_degree_of_saturation] REAL NOT NULL,
    [practical_degree_of_saturation_user] INTEGER NOT NULL,
    [approach_distance] REAL NOT NULL,
    [peak_flow_factor] REAL NOT NULL,
    [queue_space] REAL NOT NULL,
    [walking_speed] REAL NOT NULL,
    [flow_scale] REAL NOT NULL,
    [growth_rate] REAL NOT NULL,
    [exit_distance] REAL NOT NULL,
    [exit_distance_user] INTEGER NOT NULL,
    [saturation_flow] INTEGER NOT NULL,
    [crossing_distance] REAL NOT NULL,
    [crossing_distance_user] INTEGER NOT NULL,
    [movement_id] TEXT
);

CREATE TABLE movement_vehicle_ltr (
    [site_id] INTEGER NOT NULL,
    [movement_vehicle_ltr_id] INTEGER PRIMARY KEY,
    [origin] INTEGER NOT NULL,
    [type] INTEGER NOT NULL,
    [signcontrol_slip] INTEGER NOT NULL,
    [vehicle_length_lv] REAL NOT NULL,
    [vehicle_length_hv] REAL NOT NULL,
    [queue_space_lv] REAL NOT NULL,
    [queue_space_hv] REAL NOT NULL,
    [turn_designation] INTEGER NOT NULL,
    [movement_id] TEXT
);

CREATE TABLE movement_vehicle_ltr_awsc (
    [movement_vehicle_ltr_awsc_id] INTEGER PRIMARY KEY,
    [movement_vehicle_ltr_id] INTEGER NOT NULL,
    [hv_equivalent] REAL NOT NULL,
    [practical_degree_of_saturation] REAL NOT NULL,
    [practical_degree_of_saturation_user] INTEGER NOT NULL
);

CREATE TABLE movement_vehicle_ltr_roundabout (
    [movement_vehicle_ltr_roundabout_id] INTEGER PRIMARY KEY,
    [movement_vehicle_ltr_id] INTEGER NOT NULL,
    [gap_acceptance_usergiven] INTEGER NOT NULL,
    [critical_gap] REAL NOT NULL,
    [followup_headway] REAL NOT NULL,
    [minimum_departures] REAL NOT NULL,
    [hv_equivalent] REAL NOT NULL,
    [exit_flow] INTEGER NOT NULL,
    [practical_degree_of_saturation] REAL NOT NULL,
    [practical_degree_of_saturation_user] INTEGER NOT NULL
);

CREATE TABLE movement_vehicle_ltr_signalised (
    [movement_vehicle_ltr_signalised_id] INTEGER PRIMARY KEY,
    [movement_vehicle_ltr_id] INTEGER NOT NULL,
    [critical_gap] REAL NOT NULL,
    [followup_headway] REAL NOT NULL,
    [turn_type] INTEGER NOT NULL,
    [turn_radius] REAL NOT NULL,
    [arrival_type] INTEGER NOT NULL,
    [arrival_percentage] REAL NOT NULL,
    [coordination_type] INTEGER NOT NULL,
    [non_actuated] INTEGER NOT NULL,
    [turn_on_red] INTEGER NOT NULL,
    [pedestrian_effects] INTEGER NOT NULL,
    [pedestrian_effects_extra_start_loss] INTEGER NOT NULL,
    [end_departures] REAL NOT NULL,
    [hv_equivalent] REAL NOT NULL,
    [exit_flow] INTEGER NOT NULL,
    [practical_degree_of_saturation] REAL NOT NULL,
    [practical_degree_of_saturation_user] INTEGER NOT NULL
);

CREATE TABLE movement_vehicle_ltr_signcontrolled (
    [movement_vehicle_ltr_signcontrolled_id] INTEGER PRIMARY KEY,
    [movement_vehicle_ltr_id] INTEGER NOT NULL,
    [critical_gap] REAL NOT NULL,
    [followup_headway] REAL NOT NULL,
    [minimum_departures] REAL NOT NULL,
    [sign_control] INTEGER NOT NULL,
    [hv_equivalent] REAL NOT NULL,
    [exit_flow] INTEGER NOT NULL,
    [practical_degree_of_saturation] REAL NOT NULL,
    [practical_degree_of_saturation_user] INTEGER NOT NULL
);

CREATE TABLE movement_vehicle_od (
    [movement_vehicle_od_id] INTEGER PRIMARY KEY,
    [site_id] INTEGER NOT NULL,
    [origin] INTEGER NOT NULL,
    [destination] INTEGER NOT NULL,
    [occupancy] REAL NOT NULL,
    [banned] INTEGER NOT NULL,
    [turndesignation] INTEGER NOT NULL,
    [volume_light] REAL NOT NULL,
    [volume_heavy] REAL NOT NULL,
    [growth_rate] REAL NOT NULL,
    [flow_scale] REAL NOT NULL,
    [peak_flow_factor] REAL NOT NULL,
    [approach_distance] REAL NOT NULL,
    [approach_speed] REAL NOT NULL,
    [exit_distance] REAL NOT NULL,
    [exit_speed] REAL NOT NULL,
    [negotiation_distance] REAL NOT NULL,
    [negotiation_distance_user] INTEGER NOT NULL,
    [negotiation_radius] REAL NOT NULL,
    [negotiation_radius_user] INTEGER NOT NULL,
    [negotiation_speed] REAL NOT NULL,
    [negotiation_speed_user] INTEGER NOT NULL,
    [exit_distance_user] INTEGER NOT NULL,
    [negotiation_radius_option] INTEGER NOT NULL
);

CREATE TABLE opposingmovement_ped (
    [opposingmovement_ped_id] INTEGER PRIMARY KEY,
    [opposed_movement_vehicle_ltr_id] INTEGER NOT NULL,
    [opposing] INTEGER NOT NULL,
    [proportionopposing] REAL NOT NULL,
    [opposingmovement_ped_origin] INTEGER NOT NULL,
    [opposingmovement_ped_stage] INTEGER NOT NULL
);

CREATE TABLE opposingmovement_vehicle (
    [opposingmovement_vehicle_id] INTEGER PRIMARY KEY,
    [opposed_movement_vehicle_ltr_id] INTEGER NOT NULL,
    [opposing] INTEGER NOT NULL,
    [proportionopposing] REAL NOT NULL,
    [opposingmovement_vehicle_origin] INTEGER NOT NULL,
    [opposingmovement_vehicle_turndesignation] INTEGER NOT NULL
);

CREATE TABLE output_analysis_design_life (
    [output_analysis_design_life_id] INTEGER PRIMARY KEY,
    [outputset_id] INTEGER NOT NULL,
    [selected_future_year] INTEGER NOT NULL,
    [analysis_status] INTEGER NOT NULL
);

CREATE TABLE output_analysis_flow_scale (
    [output_analysis_flow_scale_id] INTEGER PRIMARY KEY,
    [outputset_id] INTEGER NOT NULL,
    [largest_movement_flow_scale] REAL NOT NULL,
    [analysis_status] INTEGER NOT NULL
);

CREATE TABLE output_analysis_sensitivity (
    [output_analysis_sensitivity_id] INTEGER PRIMARY KEY,
    [outputset_id] INTEGER NOT NULL,
    [selected_parameter_scale] REAL NOT NULL,
    [analysis_status] INTEGER NOT NULL
);

CREATE TABLE output_graph_tuple (
    [output_graph_tuple_id] INTEGER PRIMARY KEY,
    [outputset_id] INTEGER NOT NULL,
    [x_value] REAL NOT NULL,
    [cycle_time] REAL NOT NULL,
    [demand_flow_total] REAL NOT NULL,
    [capacity_effective] REAL NOT NULL,
    [deg_satn] REAL NOT NULL,
    [practical_spare_capacity] REAL NOT NULL,
    [delay_control_average] REAL NOT NULL,
    [delay_control_average_worstmov] REAL NOT NULL,
    [stop_rate] REAL NOT NULL,
    [queue_maxback_percentile] REAL NOT NULL,
    [performance_index] REAL NOT NULL,
    [travel_speed] REAL NOT NULL,
    [fuel_consumption_total] REAL NOT NULL,
    [hydrocarbons_total] REAL NOT NULL,
    [nox_total] REAL NOT NULL,
    [carbon_monoxide_total] REAL NOT NULL,
    [carbon_dioxide_total] REAL NOT NULL,
    [operating_cost_total] REAL NOT NULL
);

CREATE TABLE output_lane (
    [outputset_id] INTEGER NOT NULL,
    [capacity] REAL NOT NULL,
    [capacity_end_deps] REAL NOT NULL,
    [capacity_min] REAL NOT NULL,
    [delay_ctrl] REAL NOT NULL,
    [delay_geo] REAL NOT NULL,
    [delay_idle] REAL NOT NULL,
    [delay_model_1] REAL NOT NULL,
    [delay_model_2] REAL NOT NULL,
    [delay_n] REAL NOT NULL,
    [delay_q] REAL NOT NULL,
    [flow_total] REAL NOT NULL,
    [prop_queued] REAL NOT NULL,
    [prob_blockage] REAL NOT NULL,
    [queue_space] REAL NOT NULL,
    [queue_cycav_1] REAL NOT NULL,
    [queue_cycav_2] REAL NOT NULL,
    [queue_cycav_mean] REAL NOT NULL,
    [queue_cycav_percentile] REAL NOT NULL,
    [queue_maxback_1] REAL NOT NULL,
    [queue_maxback_2] REAL NOT NULL,
    [queue_maxback_mean] REAL NOT NULL,
    [queue_maxback_percentile] REAL NOT NULL,
    [queue_overflow] REAL NOT NULL,
    [satflow_basic] REAL NOT NULL,
    [satflow_scats] REAL NOT NULL,
    [satflow_scats_mf] REAL NOT NULL,
    [shortlane_flow_moved] INTEGER NOT NULL,
    [stoprate_1] REAL NOT NULL,
    [stoprate_2] REAL NOT NULL,
    [stoprate_geo] REAL NOT NULL,
    [stoprate_overall] REAL NOT NULL,
    [stoprate_qmovup] REAL NOT NULL,
    [t2_reduced] INTEGER NOT NULL,
    [underutil_flag] INTEGER NOT NULL,
    [util_factor] REAL NOT NULL,
    [output_lane_id] INTEGER PRIMARY KEY,
    [laneno] INTEGER NOT NULL,
    [orientation] INTEGER NOT NULL,
    [flow_lv] REAL NOT NULL,
    [flow_hv] REAL NOT NULL,
    [flow_hvpct] REAL NOT NULL,
    [level_of_service] INTEGER NOT NULL,
    [capacity_shortlane_affected] INTEGER NOT NULL,
    [x1_flag] INTEGER NOT NULL
);

CREATE TABLE output_lane_greenperiod (
    [output_lane_greenperiod_id] INTEGER PRIMARY KEY,
    [output_lane_id] INTEGER NOT NULL,
    [capacity] REAL NOT NULL,
    [green_start_time] INTEGER NOT NULL,
    [green_end_time] INTEGER NOT NULL,
    [satflow_full] REAL NOT NULL,
    [satflow_reduced] REAL NOT NULL,
    [shortlane_effect] INTEGER NOT NULL,
    [greenperiod] INTEGER NOT NULL
);

CREATE TABLE output_lane_ltr (
    [output_lane_ltr_id] INTEGER PRIMARY KEY,
    [output_lane_id] INTEGER NOT NULL,
    [crit_gap] REAL NOT NULL,
    [foll_up_hdwy] REAL NOT NULL,
    [flow_tlr] REAL NOT NULL,
    [subdom_eq_dom] INTEGER NOT NULL,
    [turndesignation] INTEGER NOT NULL,
    [shortlane_overflow] INTEGER NOT NULL
);

CREATE TABLE output_leg (
    [outputset_id] INTEGER NOT NULL,
    [demand_flow_total] REAL NOT NULL,
    [demand_flow_lv] REAL NOT NULL,
    [demand_flow_hv] REAL NOT NULL,
    [demand_flow_hv_pct] REAL NOT NULL,
    [capacity_effective] REAL NOT NULL,
    [capacity_lane_total] REAL NOT NULL,
    [capacity_mov_total] REAL NOT NULL,
    [deg_satn] REAL NOT NULL,
    [delay_control_average] REAL NOT NULL,
    [delay_control_total] REAL NOT NULL,
    [level_of_service] INTEGER NOT NULL,
    [queue_cycav_mean] REAL NOT NULL,
    [queue_cycav_percentile] REAL NOT NULL,
    [queue_maxback_mean] REAL NOT NULL,
    [queue_maxback_percentile] REAL NOT NULL,
    [queue_dist_cycav_mean] REAL NOT NULL,
    [queue_dist_cycav_percentile] REAL NOT NULL,
    [queue_dist_maxback_mean] REAL NOT NULL,
    [queue_dist_maxback_percentile] REAL NOT NULL,
    [stop_rate] REAL NOT NULL,
    [proportion_queued] REAL NOT NULL,
    [performance_index] REAL NOT NULL,
    [travel_distance_total] REAL NOT NULL,
    [travel_distance_average] REAL NOT NULL,
    [travel_time_total] REAL NOT NULL,
    [travel_time_average] REAL NOT NULL,
    [travel_speed] REAL NOT NULL,
    [operating_cost_total] REAL NOT NULL,
    [fuel_consumption_total] REAL NOT NULL,
    [carbon_dioxide_total] REAL NOT NULL,
    [hydrocarbons_total] REAL NOT NULL,
    [carbon_monoxide_total] REAL NOT NULL,
    [nox_total] REAL NOT NULL,
    [operating_cost_rate] REAL NOT NULL,
    [fuel_consumption_rate] REAL NOT NULL,
    [carbon_dioxide_rate] REAL NOT NULL,
    [hydrocarbons_rate] REAL NOT NULL,
    [carbon_monoxide_rate] REAL NOT NULL,
    [nox_rate] REAL NOT NULL,
    [output_leg_id] INTEGER PRIMARY KEY,
    [orientation] INTEGER NOT NULL,
    [exiting_flow] REAL NOT NULL,
    [circulating_flow] REAL NOT NULL,
    [stops_total] REAL NOT NULL,
    [level_of_service_worstmov] INTEGER NOT NULL,
    [level_of_service_worstlane] INTEGER NOT NULL,
    [x1_flag] INTEGER NOT NULL
);

CREATE TABLE output_movement_ped (
    [output_movement_ped_id] INTEGER PRIMARY KEY,
    [outputset_id] INTEGER NOT NULL,
    [origin] INTEGER NOT NULL,
    [stage] INTEGER NOT NULL,
    [demand_flow_total] REAL NOT NULL,
    [capacity_mov] REAL NOT NULL,
    [deg_satn] REAL NOT NULL,
    [delay_control_average] REAL NOT NULL,
    [delay_control_total] REAL NOT NULL,
    [level_of_service] INTEGER NOT NULL,
    [queue_maxback_mean] REAL NOT NULL,
    [queue_dist_maxback_mean] REAL NOT NULL,
    [stop_rate] REAL NOT NULL,
    [stops_total] REAL NOT NULL,
    [proportion_queued] REAL NOT NULL,
    [performance_index] REAL NOT NULL,
    [travel_distance_total] REAL NOT NULL,
    [travel_distance_average] REAL NOT NULL,
    [travel_time_total] REAL NOT NULL,
    [travel_time_average] REAL NOT NULL,
    [travel_speed] REAL NOT NULL,
    [operating_cost_total] REAL NOT NULL,
    [green_periods] INTEGER NOT NULL
);

CREATE TABLE output_movement_ped_gp (
    [output_movement_ped_gp_id] INTEGER PRIMARY KEY,
    [output_movement_ped_id] INTEGER NOT NULL,
    [start_phase] INTEGER NOT NULL,
    [end_phase] INTEGER NOT NULL,
    [priority] INTEGER NOT NULL,
    [greenperiod] INTEGER NOT NULL
);

CREATE TABLE output_movement_vehicle_ltr (
    [outputset_movement_vehicle_ltr_id] INTEGER PRIMARY KEY,
    [outputset_id] INTEGER NOT NULL,
    [demand_flow_total] REAL NOT NULL,
    [demand_flow_lv] REAL NOT NULL,
    [demand_flow_hv] REAL NOT NULL,
    [demand_flow_hv_pct] REAL NOT NULL,
    [capacity_mov] REAL NOT NULL,
    [deg_satn] REAL NOT NULL,
    [practical_spare_capacity] REAL NOT NULL,
    [delay_control_average] REAL NOT NULL,
    [delay_control_total_veh] REAL NOT NULL,
    [delay_control_total_persons] REAL NOT NULL,
    [delay_stopline_average] REAL NOT NULL,
    [delay_geometric] REAL NOT NULL,
    [level_of_service] INTEGER NOT NULL,
    [queue_cycav_mean] REAL NOT NULL,
    [queue_cycav_percentile] REAL NOT NULL,
    [queue_maxback_mean] REAL NOT NULL,
    [queue_maxback_percentile] REAL NOT NULL,
    [queue_dist_cycav_mean] REAL NOT NULL,
    [queue_dist_cycav_percentile] REAL NOT NULL,
    [queue_dist_maxback_mean] REAL NOT NULL,
    [queue_dist_maxback_percentile] REAL NOT NULL,
    [queue_storageratio_maxback_mean] REAL NOT NULL,
    [queue_storageratio_maxback_percentile] REAL NOT NULL,
    [stop_rate] REAL NOT NULL,
    [stops_total] REAL NOT NULL,
    [proportion_queued] REAL NOT NULL,
    [performance_index] REAL NOT NULL,
    [travel_distance_total] REAL NOT NULL,
    [travel_distance_average] REAL NOT NULL,
    [travel_time_total] REAL NOT NULL,
    [travel_time_average] REAL NOT NULL,
    [travel_speed] REAL NOT NULL,
    [running_speed] REAL NOT NULL,
    [cruise_speed] REAL NOT NULL,
    [operating_cost_total] REAL NOT NULL,
    [fuel_consumption_total] REAL NOT NULL,
    [carbon_dioxide_total] REAL NOT NULL,
    [hydrocarbons_total] REAL NOT NULL,
    [carbon_monoxide_total] REAL NOT NULL,
    [nox_total] REAL NOT NULL,
    [operating_cost_rate] REAL NOT NULL,
    [fuel_consumption_rate] REAL NOT NULL,
    [carbon_dioxide_rate] REAL NOT NULL,
    [hydrocarbons_rate] REAL NOT NULL,
    [carbon_monoxide_rate] REAL NOT NULL,
    [nox_rate] REAL NOT NULL,
    [green_periods] INTEGER NOT NULL,
    [origin] INTEGER NOT NULL,
    [turndesignation] INTEGER NOT NULL,
    [x1_flag] INTEGER NOT NULL
);

CREATE TABLE output_movement_vehicle_ltr_gp (
    [outputset_movement_vehicle_ltr_gp_id] INTEGER PRIMARY KEY,
    [greenperiod] INTEGER NOT NULL,
    [start_phase] INTEGER NOT NULL,
    [end_phase] INTEGER NOT NULL,
    [opposed] INTEGER NOT NULL,
    [priority] INTEGER NOT NULL,
    [output_movement_vehicle_ltr_id] INTEGER NOT NULL,
    [undetected] INTEGER NOT NULL
);

CREATE TABLE output_movement_vehicle_od (
    [output_movement_vehicle_od_id] INTEGER PRIMARY KEY,
    [outputset_id] INTEGER NOT NULL,
    [demand_flow_total] REAL NOT NULL,
    [demand_flow_lv] REAL NOT NULL,
    [demand_flow_hv] REAL NOT NULL,
    [demand_flow_hv_pct] REAL NOT NULL,
    [origin] INTEGER NOT NULL,
    [destination] INTEGER NOT NULL
);

CREATE TABLE output_phase (
    [output_phase_id] INTEGER PRIMARY KEY,
    [output_sequence_id] INTEGER NOT NULL,
    [phase_time] INTEGER NOT NULL,
    [displayed_green_time] INTEGER NOT NULL,
    [change_time] INTEGER NOT NULL,
    [green_start] INTEGER NOT NULL,
    [green_end] INTEGER NOT NULL,
    [start_intergreen] INTEGER NOT NULL,
    [terminating_intergreen] INTEGER NOT NULL,
    [sequencepos] INTEGER NOT NULL,
    [phase_split_percent] REAL NOT NULL
);

CREATE TABLE output_sequence (
    [output_sequence_id] INTEGER PRIMARY KEY,
    [outputset_id] INTEGER NOT NULL,
    [cycle_time] INTEGER NOT NULL,
    [cycle_time_minimum] INTEGER NOT NULL,
    [cycle_time_practical] INTEGER NOT NULL,
    [adjusted_lost_time_total] INTEGER NOT NULL,
    [adjusted_flow_ratio_total] REAL NOT NULL,
    [reqd_green_time_ratio_total] REAL NOT NULL,
    [reqd_movement_time_total] REAL NOT NULL
);

CREATE TABLE output_site_meteredroundabout (
    [output_site_meteredroundabout_id] INTEGER PRIMARY KEY,
    [outputset_id] INTEGER NOT NULL,
    [metered_displayed_red] INTEGER NOT NULL,
    [metered_displayed_blank] INTEGER NOT NULL,
    [metered_effective_red] INTEGER NOT NULL,
    [metered_effective_blank] INTEGER NOT NULL,
    [blank_time_ratio] REAL NOT NULL,
    [controlling_queue_detection_probability] REAL NOT NULL
);

CREATE TABLE output_site_pedestrian (
    [outputset_id] INTEGER NOT NULL,
    [demand_flow_total] REAL NOT NULL,
    [delay_control_average] REAL NOT NULL,
    [delay_control_average_worstmov] REAL NOT NULL,
    [delay_control_total] REAL NOT NULL,
    [level_of_service] INTEGER NOT NULL,
    [level_of_service_worstmov] INTEGER NOT NULL,
    [queue_maxback_mean] REAL NOT NULL,
    [queue_dist_maxback_mean] REAL NOT NULL,
    [stop_rate] REAL NOT NULL,
    [stops_total] REAL NOT NULL,
    [proportion_queued] REAL NOT NULL,
    [travel_distance_total] REAL NOT NULL,
    [travel_distance_average] REAL NOT NULL,
    [travel_time_total] REAL NOT NULL,
    [travel_time_average] REAL NOT NULL,
    [travel_speed] REAL NOT NULL,
    [operating_cost_total] REAL NOT NULL,
    [deg_satn] REAL NOT NULL,
    [performance_index] REAL NOT NULL,
    [output_site_pedestrian_id] INTEGER PRIMARY KEY
);

CREATE TABLE output_site_person (
    [outputset_id] INTEGER NOT NULL,
    [demand_flow_total] REAL NOT NULL,
    [delay_control_average] REAL NOT NULL,
    [delay_control_average_worstmov] REAL NOT NULL,
    [delay_control_total] REAL NOT NULL,
    [stop_rate] REAL NOT NULL,
    [stops_total] REAL NOT NULL,
    [proportion_queued] REAL NOT NULL,
    [travel_distance_total] REAL NOT NULL,
    [travel_distance_average] REAL NOT NULL,
    [travel_time_total] REAL NOT NULL,
    [travel_time_average] REAL NOT NULL,
    [travel_speed] REAL NOT NULL,
    [operating_cost_total] REAL NOT NULL,
    [performance_index] REAL NOT NULL,
    [output_site_person_id] INTEGER PRIMARY KEY
);

CREATE TABLE output_site_vehicle (
    [outputset_id] INTEGER NOT NULL,
    [demand_flow_total] REAL NOT NULL,
    [demand_flow_lv] REAL NOT NULL,
    [demand_flow_hv] REAL NOT NULL,
    [demand_flow_hv_pct] REAL NOT NULL,
    [capacity_effective] REAL NOT NULL,
    [capacity_lane_total] REAL NOT NULL,
    [capacity_mov_total] REAL NOT NULL,
    [deg_satn] REAL NOT NULL,
    [practical_spare_capacity] REAL NOT NULL,
    [delay_control_average] REAL NOT NULL,
    [delay_control_average_worstmov] REAL NOT NULL,
    [delay_control_total] REAL NOT NULL,
    [level_of_service] INTEGER NOT NULL,
    [level_of_service_worstmov] INTEGER NOT NULL,
    [queue_cycav_mean] REAL NOT NULL,
    [queue_cycav_percentile] REAL NOT NULL,
    [queue_maxback_mean] REAL NOT NULL,
    [queue_maxback_percentile] REAL NOT NULL,
    [queue_dist_cycav_mean] REAL NOT NULL,
    [queue_dist_cycav_percentile] REAL NOT NULL,
    [queue_dist_maxback_mean] REAL NOT NULL,
    [queue_dist_maxback_percentile] REAL NOT NULL,
    [stop_rate] REAL NOT NULL,
    [stops_total] REAL NOT NULL,
    [proportion_queued] REAL NOT NULL,
    [performance_index] REAL NOT NULL,
    [travel_distance_total] REAL NOT NULL,
    [travel_distance_average] REAL NOT NULL,
    [travel_time_total] REAL NOT NULL,
    [travel_time_average] REAL NOT NULL,
    [travel_speed] REAL NOT NULL,
    [operating_cost_total] REAL NOT NULL,
    [fuel_consumption_total] REAL NOT NULL,
    [carbon_dioxide_total] REAL NOT NULL,
    [hydrocarbons_total] REAL NOT NULL,
    [carbon_monoxide_total] REAL NOT NULL,
    [nox_total] REAL NOT NULL,
    [operating_cost_rate] REAL NOT NULL,
    [fuel_consumption_rate] REAL NOT NULL,
    [carbon_dioxide_rate] REAL NOT NULL,
    [hydrocarbons_rate] REAL NOT NULL,
    [carbon_monoxide_rate] REAL NOT NULL,
    [nox_rate] REAL NOT NULL,
    [output_site_vehicle_id] INTEGER PRIMARY KEY,
    [level_of_service_worstlane] INTEGER NOT NULL,
    [delay_control_average_worstlane] REAL NOT NULL,
    [level_of_service_av_int_delay] INTEGER NOT NULL
);

CREATE TABLE outputset (
    [outputset_id] INTEGER PRIMARY KEY,
    [site_id] INTEGER NOT NULL,
    [generated] TEXT NOT NULL
);

CREATE TABLE outputset_detailedtable (
    [outputset_detailedtable_id] INTEGER PRIMARY KEY,
    [outputset_id] INTEGER NOT NULL,
    [tableid] INTEGER NOT NULL,
    [groupid] INTEGER NOT NULL,
    [content] TEXT
);

CREATE TABLE phase (
    [phase_id] INTEGER PRIMARY KEY,
    [sequence_id] INTEGER NOT NULL,
    [optional] INTEGER NOT NULL,
    [name] TEXT,
    [phase_time] INTEGER NOT NULL,
    [yellow_time] INTEGER NOT NULL,
    [all_red_time] INTEGER NOT NULL,
    [has_dummy] INTEGER NOT NULL,
    [dummy_minimum_green_time] INTEGER NOT NULL,
    [dummy_minimum_green_time_user] INTEGER NOT NULL,
    [dummy_maximum_green_time] INTEGER NOT NULL,
    [dummy_maximum_green_time_user] INTEGER NOT NULL,
    [sequence_position] INTEGER NOT NULL,
    [maximum_time] INTEGER NOT NULL,
    [minimum_time] INTEGER NOT NULL
);

CREATE TABLE phasemovement_ped (
    [phasemovement_ped_id] INTEGER PRIMARY KEY,
    [phase_id] INTEGER NOT NULL,
    [running] INTEGER NOT NULL,
    [terminates] INTEGER NOT NULL,
    [undetected] INTEGER NOT NULL,
    [movement_ped_origin] INTEGER NOT NULL,
    [movement_ped_stage] INTEGER NOT NULL
);

CREATE TABLE phasemovement_vehicle (
    [phasemovement_vehicle_id] INTEGER PRIMARY KEY,
    [phase_id] INTEGER NOT NULL,
    [running] INTEGER NOT NULL,
    [terminates] INTEGER NOT NULL,
    [undetected] INTEGER NOT NULL,
    [movement_vehicle_ltr_origin] INTEGER NOT NULL,
    [movement_vehicle_ltr_turndesignation] INTEGER NOT NULL
);

CREATE TABLE project (
    [project_id] INTEGER PRIMARY KEY,
    [name] TEXT
);

CREATE TABLE repository_model_custom (
    [repository_model_custom_id] INTEGER PRIMARY KEY,
    [modelsignature] TEXT NOT NULL,
    [base_model_id] INTEGER NOT NULL,
    [displayname] TEXT,
    [model_stream] BLOB
);

CREATE TABLE sensitivity (
    [sensitivity_id] INTEGER PRIMARY KEY,
    [parameter] INTEGER NOT NULL,
    [lower] REAL NOT NULL,
    [upper] REAL NOT NULL,
    [inc] REAL NOT NULL,
    [analyse] INTEGER NOT NULL,
    [order] INTEGER NOT NULL,
    [parameternameresource] TEXT,
    [analysis_id] INTEGER NOT NULL
);

CREATE TABLE sequence (
    [sequence_id] INTEGER PRIMARY KEY,
    [site_id] INTEGER NOT NULL,
    [name] TEXT,
    [cycle_rounding] INTEGER NOT NULL,
    [cycle_time_maximum] INTEGER NOT NULL,
    [green_split_priority] INTEGER NOT NULL,
    [cycle_time_optimisation] INTEGER NOT NULL,
    [optimum_cycle_time_lower] INTEGER NOT NULL,
    [optimum_cycle_time_lower_user] INTEGER NOT NULL,
    [optimum_cycle_time_upper] INTEGER NOT NULL,
    [optimum_cycle_time_inc] INTEGER NOT NULL,
    [cycle_time_user] INTEGER NOT NULL,
    [analyse] INTEGER NOT NULL,
    [sequenceno] INTEGER NOT NULL
);

CREATE TABLE sequence_actuatedsignals (
    [sequence_actuatedsignals_id] INTEGER PRIMARY KEY,
    [sequence_id] INTEGER NOT NULL,
    [vagap_major_mov] REAL NOT NULL,
    [vagap_minor_mov] REAL NOT NULL,
    [vamaxg_major_mov] REAL NOT NULL,
    [vamaxg_minor_mov] REAL NOT NULL,
    [eff_det_zone_length_major_mov] REAL NOT NULL,
    [eff_det_zone_length_minor_mov] REAL NOT NULL
);

CREATE TABLE sequencemovement_ped (
    [sequencemovement_ped_id] INTEGER PRIMARY KEY,
    [sequence_id] INTEGER NOT NULL,
    [crossing_speed] REAL NOT NULL,
    [minimum_walk_time] INTEGER NOT NULL,
    [minimum_clearance_time] INTEGER NOT NULL,
    [clearance_time_overlap] INTEGER NOT NULL,
    [start_loss] INTEGER NOT NULL,
    [end_gain] INTEGER NOT NULL,
    [movement_ped_origin] INTEGER NOT NULL,
    [movement_ped_stage] INTEGER NOT NULL,
    [minimum_green_time] INTEGER NOT NULL,
    [minimum_green_time_user] INTEGER NOT NULL,
    [maximum_green_time] INTEGER NOT NULL,
    [maximum_green_time_user] INTEGER NOT NULL
);

CREATE TABLE sequencemovement_vehicle (
    [sequencemovement_vehicle_id] INTEGER PRIMARY KEY,
    [sequence_id] INTEGER NOT NULL,
    [movement_vehicle_ltr_origin] INTEGER NOT NULL,
    [movement_vehicle_ltr_turndesignation] INTEGER NOT NULL,
    [start_loss] INTEGER NOT NULL,
    [end_gain] INTEGER NOT NULL,
    [minimum_green_time] INTEGER NOT NULL,
    [maximum_green_time] INTEGER NOT NULL,
    [maximum_green_time_user] INTEGER NOT NULL,
    [minimum_green_time_user] INTEGER NOT NULL
);

CREATE TABLE site (
    [site_id] INTEGER PRIMARY KEY,
    [project_id] INTEGER NOT NULL,
    [name] TEXT,
    [title] TEXT,
    [description] TEXT,
    [intersectionid] TEXT,
    [sitetype] INTEGER NOT NULL,
    [sitecontroltype] INTEGER NOT NULL,
    [projectposition] INTEGER NOT NULL,
    [driveonleft] INTEGER NOT NULL,
    [units] INTEGER NOT NULL,
    [hcm] INTEGER NOT NULL,
    [nzrule] INTEGER NOT NULL,
    [unittimeforvolumes] INTEGER NOT NULL,
    [peakflowperiod] INTEGER NOT NULL,
    [isusermodel] INTEGER NOT NULL,
    [modelsignature] TEXT
);

CREATE TABLE site_meteredroundabout (
    [site_meteredroundabout_id] INTEGER PRIMARY KEY,
    [site_id] INTEGER NOT NULL,
    [stopline_setback_dist] REAL NOT NULL,
    [metered_start_loss] INTEGER NOT NULL,
    [metered_end_gain] INTEGER NOT NULL,
    [controlling_detector_setback_dist] REAL NOT NULL,
    [metered_leg_orientation] INTEGER NOT NULL,
    [controlling_leg_orientation] INTEGER NOT NULL
);

CREATE TABLE site_modelsettings (
    [site_id] INTEGER NOT NULL,
    [site_modelsettings_id] INTEGER PRIMARY KEY,
    [level_of_service_method] INTEGER NOT NULL,
    [level_of_service_target] INTEGER NOT NULL,
    [performance_measure] INTEGER NOT NULL,
    [percentile_queue] INTEGER NOT NULL,
    [hours_per_year] INTEGER NOT NULL,
    [gap_acceptance_capacity] INTEGER NOT NULL,
    [gap_acceptance_hvmethod] INTEGER NOT NULL
);

CREATE TABLE site_modelsettings_roundabout (
    [site_modelsettings_roundabout_id] INTEGER PRIMARY KEY,
    [site_modelsettings_id] INTEGER NOT NULL,
    [los_method] INTEGER NOT NULL,
    [fhwa_2000_model] INTEGER NOT NULL,
    [naasra_1986_model] INTEGER NOT NULL,
    [german_model] INTEGER NOT NULL,
    [hcm_2000_model] INTEGER NOT NULL,
    [capacity_model] INTEGER NOT NULL
);

CREATE TABLE site_modelsettings_roundabout_fhwa (
    [site_modelsettings_roundabout_fhwa_id] INTEGER PRIMARY KEY,
    [site_modelsettings_roundabout_id] INTEGER NOT NULL,
    [urban_compact] INTEGER NOT NULL
);

CREATE TABLE site_modelsettings_roundabout_nchrp572 (
    [site_modelsettings_roundabout_nchrp572_id] INTEGER PRIMARY KEY,
    [site_modelsettings_roundabout_id] INTEGER NOT NULL,
    [factor_param_a] REAL NOT NULL,
    [factor_param_b] REAL NOT NULL,
    [include_od_pattern_effects] INTEGER NOT NULL
);

CREATE TABLE site_signalised (
    [site_signalised_id] INTEGER PRIMARY KEY,
    [site_id] INTEGER NOT NULL,
    [controltype] INTEGER NOT NULL
);

CREATE TABLE sitemodelparameters (
    [sitemodelparameters_id] INTEGER PRIMARY KEY,
    [site_id] INTEGER NOT NULL,
    [acrfac_lv] REAL NOT NULL,
    [acrfac_hv] REAL NOT NULL,
    [buspar_a] REAL NOT NULL,
    [buspar_b] REAL NOT NULL,
    [co2fac_lv] REAL NOT NULL,
    [co2fac_hv] REAL NOT NULL,
    [co2fac_diesel] REAL NOT NULL,
    [derfac_lv] REAL NOT NULL,
    [derfac_hv] REAL NOT NULL,
    [dflosc] INTEGER NOT NULL,
    [down_sl_full_util] REAL NOT NULL,
    [down_sl_min_len] REAL NOT NULL,
    [down_sl_mod_par] REAL NOT NULL,
    [down_sl_rho_min] REAL NOT NULL,
    [gradient_adjustment_through_a] REAL NOT NULL,
    [gradient_adjustment_through_b] REAL NOT NULL,
    [gradient_adjustment_turn_a] REAL NOT NULL,
    [gradient_adjustment_turn_b] REAL NOT NULL,
    [hcm_delay_formula] INTEGER NOT NULL,
    [hcm_queue_formula] INTEGER NOT NULL,
    [hv_excess_hdwy_through] REAL NOT NULL,
    [hv_excess_hdwy_left_normal] REAL NOT NULL,
    [hv_excess_hdwy_left_restricted] REAL NOT NULL,
    [hv_excess_hdwy_right_normal] REAL NOT NULL,
    [hv_excess_hdwy_right_restricted] REAL NOT NULL,
    [hv_excess_hdwy_max] REAL NOT NULL,
    [mpwrhv] REAL NOT NULL,
    [pedpar_a] REAL NOT NULL,
    [pedpar_b] REAL NOT NULL,
    [prkpar_a] REAL NOT NULL,
    [prkpar_b] REAL NOT NULL,
    [prpdsl] REAL NOT NULL,
    [rstex] REAL NOT NULL,
    [stopp] INTEGER NOT NULL,
    [strtap] INTEGER NOT NULL,
    [trdfp_a] REAL NOT NULL,
    [trdfp_b] REAL NOT NULL,
    [trdfp_c] REAL NOT NULL,
    [trneqv_lt] REAL NOT NULL,
    [trneqv_rt] REAL NOT NULL,
    [weight_delay_veh] REAL NOT NULL,
    [weight_delay_peds] REAL NOT NULL,
    [weight_stop_veh] REAL NOT NULL,
    [weight_stop_peds] REAL NOT NULL,
    [weight_queue_veh] REAL NOT NULL,
    [weight_queue_peds] REAL NOT NULL,
    [lane_width_adj_a] REAL NOT NULL,
    [lane_width_adj_b] REAL NOT NULL,
    [lane_width_adj_c] REAL NOT NULL,
    [lane_width_adj_d] REAL NOT NULL,
    [lane_width_adj_e] REAL NOT NULL,
    [lane_width_adj_f] REAL NOT NULL,
    [satn_speed_factor] REAL NOT NULL
);

CREATE TABLE sitemodelparameters_awsc (
    [sitemodelparameters_awsc_id] INTEGER PRIMARY KEY,
    [sitemodelparameters_id] INTEGER NOT NULL,
    [dbasat] INTEGER NOT NULL,
    [def_lane_width] REAL NOT NULL,
    [dqspv_lv] REAL NOT NULL,
    [dqspv_hv] REAL NOT NULL,
    [xp] REAL NOT NULL,
    [xp_uninterrupted] REAL NOT NULL
);

CREATE TABLE sitemodelparameters_roundabout (
    [sitemodelparameters_roundabout_id] INTEGER PRIMARY KEY,
    [sitemodelparameters_id] INTEGER NOT NULL,
    [abmax] REAL NOT NULL,
    [abmin] REAL NOT NULL,
    [alpmax] REAL NOT NULL,
    [alpmin] REAL NOT NULL,
    [alpmin_single_lane] REAL NOT NULL,
    [alpmin_multi_lane] REAL NOT NULL,
    [betmax] REAL NOT NULL,
    [betmin] REAL NOT NULL,
    [dbasat] INTEGER NOT NULL,
    [def_lane_width] REAL NOT NULL,
    [dqspv_lv] REAL NOT NULL,
    [dqspv_hv] REAL NOT NULL,
    [dqspv_peds] REAL NOT NULL,
    [rou_max_neg_spd] REAL NOT NULL,
    [xp] REAL NOT NULL,
    [xp_uninterrupted] REAL NOT NULL
);

CREATE TABLE sitemodelparameters_signalised (
    [sitemodelparameters_signalised_id] INTEGER PRIMARY KEY,
    [sitemodelparameters_id] INTEGER NOT NULL,
    [ped_clear_overlap] REAL NOT NULL,
    [ped_min_clear_time] REAL NOT NULL,
    [min_walk_time] REAL NOT NULL,
    [def_min_green_veh] INTEGER NOT NULL,
    [def_tor_alpha] REAL NOT NULL,
    [def_tor_beta] REAL NOT NULL,
    [alpmax] REAL NOT NULL,
    [betmax] REAL NOT NULL,
    [dbasat] INTEGER NOT NULL,
    [def_lane_width] REAL NOT NULL,
    [dqspv_lv] REAL NOT NULL,
    [dqspv_hv] REAL NOT NULL,
    [dqspv_peds] REAL NOT NULL,
    [xp] REAL NOT NULL,
    [xp_uninterrupted] REAL NOT NULL,
    [alpmin] REAL NOT NULL,
    [betmin] REAL NOT NULL,
    [def_tor_endeps] REAL NOT NULL
);

CREATE TABLE sitemodelparameters_signcontrolled (
    [sitemodelparameters_signcontrolled_id] INTEGER PRIMARY KEY,
    [sitemodelparameters_id] INTEGER NOT NULL,
    [stpspd] REAL NOT NULL,
    [alpmax] REAL NOT NULL,
    [betmax] REAL NOT NULL,
    [dbasat] INTEGER NOT NULL,
    [def_lane_width] REAL NOT NULL,
    [dqspv_lv] REAL NOT NULL,
    [dqspv_hv] REAL NOT NULL,
    [xp] REAL NOT NULL,
    [xp_uninterrupted] REAL NOT NULL,
    [alpmin] REAL NOT NULL,
    [betmin] REAL NOT NULL
);

CREATE TABLE version (
    [version_id] INTEGER PRIMARY KEY
);

INSERT INTO version (version_id) VALUES (1);

-- The resources database: every table the resources layer maps, with the system models, the site
-- templates, the graph series, the analysis engine's codes and the output and input catalogues.
-- The build turns it into SIResources.sdf (a SQLite file, the format of the SqlServerCe stand-in):
-- sqlite3 SIResources.sdf < SIResources.sql

CREATE TABLE dataitem_numeric (
    dataitem_numeric_id INTEGER PRIMARY KEY,
    name TEXT,
    datatype INTEGER NOT NULL,
    min_display_precision INTEGER NOT NULL
);
CREATE TABLE dataitemrange_numeric (
    dataitemrange_numeric_id INTEGER PRIMARY KEY,
    dataitem_numeric_id INTEGER NOT NULL,
    base_model_id INTEGER NOT NULL,
    sitecontroltype INTEGER NOT NULL,
    minimum REAL NOT NULL,
    maximum REAL NOT NULL,
    units_resource TEXT
);
CREATE TABLE detailedtable (
    detailed_table_id INTEGER PRIMARY KEY,
    groupid INTEGER NOT NULL,
    tableid INTEGER NOT NULL,
    tablename TEXT
);
CREATE TABLE detailedtablegroup (
    groupid INTEGER NOT NULL PRIMARY KEY,
    groupname TEXT
);
CREATE TABLE graph_seriesproperty (
    graph_seriesproperty_id INTEGER PRIMARY KEY,
    datafieldname TEXT,
    nameresource TEXT,
    visible INTEGER NOT NULL,
    "order" INTEGER NOT NULL,
    resource_yaxisheader TEXT,
    resource_brush TEXT
);
CREATE TABLE model (
    model_id INTEGER PRIMARY KEY,
    signature TEXT,
    displayname TEXT,
    usermodel INTEGER NOT NULL,
    base_model_id INTEGER NOT NULL,
    lastmodifiedbycompany TEXT,
    lastmodifiedbyname TEXT,
    lastmodifieddate DATETIME NOT NULL
);
CREATE TABLE model_accelerationparameter (
    model_accelerationparameter_id INTEGER PRIMARY KEY,
    model_id INTEGER NOT NULL,
    parameter INTEGER NOT NULL,
    distance REAL NOT NULL,
    rate REAL NOT NULL,
    vehicle_class INTEGER NOT NULL
);
CREATE TABLE model_analysis (
    model_analysis_id INTEGER PRIMARY KEY,
    model_id INTEGER NOT NULL,
    analysis_method INTEGER NOT NULL
);
CREATE TABLE model_cost (
    model_cost_id INTEGER PRIMARY KEY,
    model_id INTEGER NOT NULL,
    costunit TEXT,
    averageincome REAL NOT NULL,
    fuelpumpprice REAL NOT NULL,
    masshv REAL NOT NULL,
    masslv REAL NOT NULL,
    resourcecostfactor REAL NOT NULL,
    runcostfuelratio REAL NOT NULL,
    timevaluefactor REAL NOT NULL
);
CREATE TABLE model_decelerationparameter (
    model_decelerationparameter_id INTEGER PRIMARY KEY,
    model_id INTEGER NOT NULL,
    vehicle_class INTEGER NOT NULL,
    parameter INTEGER NOT NULL,
    distance REAL NOT NULL,
    rate REAL NOT NULL
);
CREATE TABLE model_designlife (
    model_designlife_id INTEGER PRIMARY KEY,
    model_analysis_id INTEGER NOT NULL,
    target INTEGER NOT NULL,
    growth_model INTEGER NOT NULL,
    years INTEGER NOT NULL
);
CREATE TABLE model_flowscale (
    model_flowscale_id INTEGER PRIMARY KEY,
    model_analysis_id INTEGER NOT NULL,
    target INTEGER NOT NULL,
    lower REAL NOT NULL,
    upper REAL NOT NULL,
    inc REAL NOT NULL
);
CREATE TABLE model_freewaylane (
    model_freewaylane_id INTEGER PRIMARY KEY,
    model_id INTEGER NOT NULL,
    width REAL NOT NULL,
    length REAL NOT NULL,
    grade REAL NOT NULL,
    utilisation REAL NOT NULL,
    utilisation_user INTEGER NOT NULL,
    basic_saturation_flow INTEGER NOT NULL
);
CREATE TABLE model_fuelemissionparameter (
    model_fuelemissionparameter_id INTEGER PRIMARY KEY,
    model_id INTEGER NOT NULL,
    idle REAL NOT NULL,
    beta1 REAL NOT NULL,
    beta2 REAL NOT NULL,
    vehicle_class INTEGER NOT NULL,
    emission_class INTEGER NOT NULL,
    a REAL NOT NULL,
    b REAL NOT NULL
);
CREATE TABLE model_lane (
    model_lane_id INTEGER PRIMARY KEY,
    model_id INTEGER NOT NULL,
    grade REAL NOT NULL,
    length REAL NOT NULL,
    shortlane_type INTEGER NOT NULL,
    width REAL NOT NULL
);
CREATE TABLE model_lane_approach (
    model_lane_approach_id INTEGER PRIMARY KEY,
    model_lane_id INTEGER NOT NULL,
    discipline INTEGER NOT NULL,
    type INTEGER NOT NULL,
    utilisation_user INTEGER NOT NULL,
    utilisation REAL NOT NULL,
    saturation_speed_user INTEGER NOT NULL,
    saturation_speed REAL NOT NULL,
    capacity_adjustment_user INTEGER NOT NULL,
    capacity_adjustment REAL NOT NULL,
    basic_saturation_flow INTEGER NOT NULL
);
CREATE TABLE model_lane_approach_signalised (
    model_lane_approach_signalised_id INTEGER PRIMARY KEY,
    model_lane_approach_id INTEGER NOT NULL,
    shortlane_green_constraint INTEGER NOT NULL,
    parking_manoeuvres INTEGER NOT NULL,
    parking_manoeuvres_user INTEGER NOT NULL,
    buses_stopping INTEGER NOT NULL,
    buses_stopping_user INTEGER NOT NULL,
    free_queue_left INTEGER NOT NULL,
    free_queue_through INTEGER NOT NULL,
    free_queue_right INTEGER NOT NULL
);
CREATE TABLE model_leg (
    model_leg_id INTEGER PRIMARY KEY,
    model_id INTEGER NOT NULL,
    has_median INTEGER NOT NULL,
    median_width REAL NOT NULL,
    extra_bunching REAL NOT NULL
);
CREATE TABLE model_leg_roundabout (
    model_leg_roundabout_id INTEGER PRIMARY KEY,
    model_leg_id INTEGER NOT NULL,
    island_diameter REAL NOT NULL,
    num_circulating_lanes INTEGER NOT NULL,
    entry_circ_adj INTEGER NOT NULL,
    environment_factor REAL NOT NULL,
    circulating_width REAL NOT NULL
);
CREATE TABLE model_leg_roundabout_fhwa (
    model_leg_roundabout_fhwa_id INTEGER PRIMARY KEY,
    model_leg_roundabout_id INTEGER NOT NULL,
    app_half_width REAL NOT NULL,
    entry_angle REAL NOT NULL,
    entry_radius REAL NOT NULL,
    entry_radius_user INTEGER NOT NULL,
    flare_length REAL NOT NULL,
    grade_separated INTEGER NOT NULL,
    capacity_at_zero_flow REAL NOT NULL,
    capacity_at_zero_flow_user INTEGER NOT NULL
);
CREATE TABLE model_leg_roundabout_nchrp572 (
    model_leg_roundabout_nchrp572_id INTEGER PRIMARY KEY,
    model_leg_roundabout_id INTEGER NOT NULL,
    param_a_singlelane REAL NOT NULL,
    param_b_singlelane REAL NOT NULL,
    param_a_multilane_dominant REAL NOT NULL,
    param_b_multilane_dominant REAL NOT NULL,
    param_a_multilane_subdominant REAL NOT NULL,
    param_b_multilane_subdominant REAL NOT NULL
);
CREATE TABLE model_meteredroundabout (
    model_meteredroundabout_id INTEGER PRIMARY KEY,
    model_id INTEGER NOT NULL,
    stopline_setback_dist REAL NOT NULL,
    metered_start_loss INTEGER NOT NULL,
    metered_end_gain INTEGER NOT NULL,
    controlling_detector_setback_dist REAL NOT NULL
);
CREATE TABLE model_modelsetting (
    model_modelsetting_id INTEGER PRIMARY KEY,
    model_id INTEGER NOT NULL,
    level_of_service_method INTEGER NOT NULL,
    level_of_service_target INTEGER NOT NULL,
    performance_measure INTEGER NOT NULL,
    percentile_queue INTEGER NOT NULL,
    hours_per_year INTEGER NOT NULL,
    gap_acceptance_capacity INTEGER NOT NULL,
    gap_acceptance_hvmethod INTEGER NOT NULL
);
CREATE TABLE model_modelsetting_roundabout (
    model_modelsetting_roundabout_id INTEGER PRIMARY KEY,
    model_modelsetting_id INTEGER NOT NULL,
    los_method INTEGER NOT NULL,
    fhwa_2000_model INTEGER NOT NULL,
    naasra_1986_model INTEGER NOT NULL,
    german_model INTEGER NOT NULL,
    hcm_2000_model INTEGER NOT NULL,
    capacity_model INTEGER NOT NULL
);
CREATE TABLE model_modelsetting_roundabout_fhwa (
    model_modelsetting_roundabout_fhwa_id INTEGER PRIMARY KEY,
    model_modelsetting_roundabout_id INTEGER NOT NULL,
    urban_compact INTEGER NOT NULL
);
CREATE TABLE model_modelsetting_roundabout_nchrp572 (
    model_modelsetting_roundabout_nchrp572_id INTEGER PRIMARY KEY,
    model_modelsetting_roundabout_id INTEGER NOT NULL,
    factor_param_a REAL NOT NULL,
    factor_param_b REAL NOT NULL,
    include_od_pattern_effects INTEGER NOT NULL
);
CREATE TABLE model_movement_ped (
    model_movement_ped_id INTEGER PRIMARY KEY,
    model_id INTEGER NOT NULL,
    volume REAL NOT NULL,
    practical_degree_of_saturation REAL NOT NULL,
    practical_degree_of_saturation_user INTEGER NOT NULL,
    approach_distance REAL NOT NULL,
    peak_flow_factor REAL NOT NULL,
    queue_space REAL NOT NULL,
    walking_speed REAL NOT NULL,
    flow_scale REAL NOT NULL,
    growth_rate REAL NOT NULL,
    exit_distance REAL NOT NULL,
    exit_distance_user INTEGER NOT NULL,
    saturation_flow INTEGER NOT NULL,
    crossing_distance REAL NOT NULL,
    crossing_distance_user INTEGER NOT NULL
);
CREATE TABLE model_movement_vehicle_ltr (
    model_movement_vehicle_ltr_id INTEGER PRIMARY KEY,
    model_id INTEGER NOT NULL,
    signcontrol_slip INTEGER NOT NULL,
    vehicle_length_lv REAL NOT NULL,
    vehicle_length_hv REAL NOT NULL,
    queue_space_lv REAL NOT NULL,
    queue_space_hv REAL NOT NULL
);
CREATE TABLE model_movement_vehicle_ltr_awsc (
    model_movement_vehicle_ltr_awsc_id INTEGER PRIMARY KEY,
    model_movement_vehicle_ltr_id INTEGER NOT NULL,
    hv_equivalent REAL NOT NULL,
    practical_degree_of_saturation REAL NOT NULL,
    practical_degree_of_saturation_user INTEGER NOT NULL
);
CREATE TABLE model_movement_vehicle_ltr_roundabout (
    model_movement_vehicle_ltr_roundabout_id INTEGER PRIMARY KEY,
    model_movement_vehicle_ltr_id INTEGER NOT NULL,
    gap_acceptance_usergiven INTEGER NOT NULL,
    minimum_departures REAL NOT NULL,
    critical_gap_left REAL NOT NULL,
    critical_gap_through REAL NOT NULL,
    critical_gap_right REAL NOT NULL,
    followup_headway_left REAL NOT NULL,
    followup_headway_through REAL NOT NULL,
    followup_headway_right REAL NOT NULL,
    followup_headway_slip REAL NOT NULL,
    critical_gap_slip REAL NOT NULL,
    hv_equivalent REAL NOT NULL,
    exit_flow_left INTEGER NOT NULL,
    exit_flow_through INTEGER NOT NULL,
    exit_flow_right INTEGER NOT NULL,
    exit_flow_slip INTEGER NOT NULL,
    practical_degree_of_saturation REAL NOT NULL,
    practical_degree_of_saturation_user INTEGER NOT NULL
);
CREATE TABLE model_movement_vehicle_ltr_signalised (
    model_movement_vehicle_ltr_signalised_id INTEGER PRIMARY KEY,
    model_movement_vehicle_ltr_id INTEGER NOT NULL,
    turn_type INTEGER NOT NULL,
    turn_radius REAL NOT NULL,
    arrival_type INTEGER NOT NULL,
    arrival_percentage REAL NOT NULL,
    coordination_type INTEGER NOT NULL,
    non_actuated INTEGER NOT NULL,
    pedestrian_effects INTEGER NOT NULL,
    pedestrian_effects_extra_start_loss INTEGER NOT NULL,
    critical_gap_left REAL NOT NULL,
    critical_gap_through REAL NOT NULL,
    critical_gap_right REAL NOT NULL,
    critical_gap_slip REAL NOT NULL,
    critical_gap_tor REAL NOT NULL,
    followup_headway_left REAL NOT NULL,
    followup_headway_through REAL NOT NULL,
    followup_headway_right REAL NOT NULL,
    followup_headway_slip REAL NOT NULL,
    followup_headway_tor REAL NOT NULL,
    end_departures_left REAL NOT NULL,
    end_departures_through REAL NOT NULL,
    end_departures_right REAL NOT NULL,
    end_departures_slip REAL NOT NULL,
    end_departures_tor REAL NOT NULL,
    hv_equivalent REAL NOT NULL,
    exit_flow_left INTEGER NOT NULL,
    exit_flow_through INTEGER NOT NULL,
    exit_flow_right INTEGER NOT NULL,
    exit_flow_slip INTEGER NOT NULL,
    exit_flow_tor INTEGER NOT NULL,
    practical_degree_of_saturation REAL NOT NULL,
    practical_degree_of_saturation_user INTEGER NOT NULL
);
CREATE TABLE model_movement_vehicle_ltr_signcontrolled (
    model_movement_vehicle_ltr_signcontrolled_id INTEGER PRIMARY KEY,
    model_movement_vehicle_ltr_id INTEGER NOT NULL,
    minimum_departures REAL NOT NULL,
    hv_equivalent REAL NOT NULL,
    practical_degree_of_saturation REAL NOT NULL,
    practical_degree_of_saturation_user INTEGER NOT NULL,
    critical_gap_left REAL NOT NULL,
    critical_gap_through REAL NOT NULL,
    critical_gap_right REAL NOT NULL,
    critical_gap_slip REAL NOT NULL,
    critical_gap_majorroad REAL NOT NULL,
    followup_headway_left REAL NOT NULL,
    followup_headway_through REAL NOT NULL,
    followup_headway_right REAL NOT NULL,
    followup_headway_slip REAL NOT NULL,
    followup_headway_majorroad REAL NOT NULL,
    exit_flow_left INTEGER NOT NULL,
    exit_flow_through INTEGER NOT NULL,
    exit_flow_right INTEGER NOT NULL,
    exit_flow_slip INTEGER NOT NULL,
    exit_flow_majorroad INTEGER NOT NULL
);
CREATE TABLE model_movement_vehicle_od (
    model_movement_vehicle_od_id INTEGER PRIMARY KEY,
    model_id INTEGER NOT NULL,
    occupancy REAL NOT NULL,
    volume_light REAL NOT NULL,
    volume_heavy REAL NOT NULL,
    growth_rate REAL NOT NULL,
    flow_scale REAL NOT NULL,
    peak_flow_factor REAL NOT NULL,
    approach_distance REAL NOT NULL,
    approach_speed REAL NOT NULL,
    exit_distance REAL NOT NULL,
    exit_speed REAL NOT NULL,
    negotiation_distance REAL NOT NULL,
    negotiation_distance_user INTEGER NOT NULL,
    negotiation_radius REAL NOT NULL,
    negotiation_radius_user INTEGER NOT NULL,
    negotiation_speed REAL NOT NULL,
    negotiation_speed_user INTEGER NOT NULL,
    exit_distance_user INTEGER NOT NULL,
    negotiation_radius_option INTEGER NOT NULL,
    approach_speed_freeway REAL NOT NULL,
    exit_speed_freeway REAL NOT NULL
);
CREATE TABLE model_phase (
    model_phase_id INTEGER PRIMARY KEY,
    model_id INTEGER NOT NULL,
    optional INTEGER NOT NULL,
    phase_time INTEGER NOT NULL,
    yellow_time INTEGER NOT NULL,
    all_red_time INTEGER NOT NULL,
    has_dummy INTEGER NOT NULL,
    dummy_minimum_green_time INTEGER NOT NULL,
    dummy_minimum_green_time_user INTEGER NOT NULL,
    dummy_maximum_green_time INTEGER NOT NULL,
    dummy_maximum_green_time_user INTEGER NOT NULL,
    maximum_time INTEGER NOT NULL,
    minimum_time INTEGER NOT NULL,
    meteredroundabout INTEGER NOT NULL
);
CREATE TABLE model_sensitivity (
    model_sensitivity_id INTEGER PRIMARY KEY,
    model_analysis_id INTEGER NOT NULL,
    parameter INTEGER NOT NULL,
    lower REAL NOT NULL,
    upper REAL NOT NULL,
    inc REAL NOT NULL,
    analyse INTEGER NOT NULL,
    "order" INTEGER NOT NULL,
    parameternameresource TEXT
);
CREATE TABLE model_sequence (
    model_sequence_id INTEGER PRIMARY KEY,
    model_id INTEGER NOT NULL,
    cycle_rounding INTEGER NOT NULL,
    cycle_time_maximum INTEGER NOT NULL,
    green_split_priority INTEGER NOT NULL,
    cycle_time_optimisation INTEGER NOT NULL,
    optimum_cycle_time_lower INTEGER NOT NULL,
    optimum_cycle_time_lower_user INTEGER NOT NULL,
    optimum_cycle_time_upper INTEGER NOT NULL,
    optimum_cycle_time_inc INTEGER NOT NULL,
    cycle_time_user INTEGER NOT NULL,
    analyse INTEGER NOT NULL,
    meteredroundabout INTEGER NOT NULL
);
CREATE TABLE model_sequence_actuatedsignal (
    model_sequence_actuatedsignal_id INTEGER PRIMARY KEY,
    model_sequence_id INTEGER NOT NULL,
    vagap_major_mov REAL NOT NULL,
    vagap_minor_mov REAL NOT NULL,
    vamaxg_major_mov REAL NOT NULL,
    vamaxg_minor_mov REAL NOT NULL,
    eff_det_zone_length_major_mov REAL NOT NULL,
    eff_det_zone_length_minor_mov REAL NOT NULL
);
CREATE TABLE model_sequencemovement_ped (
    model_sequencemovement_ped_id INTEGER PRIMARY KEY,
    model_id INTEGER NOT NULL,
    crossing_speed REAL NOT NULL,
    minimum_walk_time INTEGER NOT NULL,
    minimum_clearance_time INTEGER NOT NULL,
    clearance_time_overlap INTEGER NOT NULL,
    start_loss INTEGER NOT NULL,
    end_gain INTEGER NOT NULL,
    minimum_green_time INTEGER NOT NULL,
    minimum_green_time_user INTEGER NOT NULL,
    maximum_green_time INTEGER NOT NULL,
    maximum_green_time_user INTEGER NOT NULL
);
CREATE TABLE model_sequencemovement_vehicle (
    model_sequencemovement_vehicle_id INTEGER PRIMARY KEY,
    model_id INTEGER NOT NULL,
    start_loss INTEGER NOT NULL,
    end_gain INTEGER NOT NULL,
    minimum_green_time INTEGER NOT NULL,
    maximum_green_time INTEGER NOT NULL,
    maximum_green_time_user INTEGER NOT NULL,
    minimum_green_time_user INTEGER NOT NULL
);
CREATE TABLE model_signalised (
    model_signalised_id INTEGER PRIMARY KEY,
    model_id INTEGER NOT NULL,
    controltype INTEGER NOT NULL
);
CREATE TABLE model_site (
    model_site_id INTEGER PRIMARY KEY,
    model_id INTEGER NOT NULL,
    title TEXT,
    intersectionid TEXT,
    driveonleft INTEGER NOT NULL,
    units INTEGER NOT NULL,
    hcm INTEGER NOT NULL,
    nzrule INTEGER NOT NULL,
    unittimeforvolumes INTEGER NOT NULL,
    peakflowperiod INTEGER NOT NULL,
    turn_on_red INTEGER NOT NULL
);
CREATE TABLE model_sitemodelparameter (
    model_sitemodelparameter_id INTEGER PRIMARY KEY,
    model_id INTEGER NOT NULL,
    acrfac_lv REAL NOT NULL,
    acrfac_hv REAL NOT NULL,
    buspar_a REAL NOT NULL,
    buspar_b REAL NOT NULL,
    co2fac_lv REAL NOT NULL,
    co2fac_hv REAL NOT NULL,
    co2fac_diesel REAL NOT NULL,
    derfac_lv REAL NOT NULL,
    derfac_hv REAL NOT NULL,
    dflosc INTEGER NOT NULL,
    down_sl_full_util REAL NOT NULL,
    down_sl_min_len REAL NOT NULL,
    down_sl_mod_par REAL NOT NULL,
    down_sl_rho_min REAL NOT NULL,
    gradient_adjustment_through_a REAL NOT NULL,
    gradient_adjustment_through_b REAL NOT NULL,
    gradient_adjustment_turn_a REAL NOT NULL,
    gradient_adjustment_turn_b REAL NOT NULL,
    hcm_delay_formula INTEGER NOT NULL,
    hcm_queue_formula INTEGER NOT NULL,
    hv_excess_hdwy_through REAL NOT NULL,
    hv_excess_hdwy_left_normal REAL NOT NULL,
    hv_excess_hdwy_left_restricted REAL NOT NULL,
    hv_excess_hdwy_right_normal REAL NOT NULL,
    hv_excess_hdwy_right_restricted REAL NOT NULL,
    hv_excess_hdwy_max REAL NOT NULL,
    mpwrhv REAL NOT NULL,
    pedpar_a REAL NOT NULL,
    pedpar_b REAL NOT NULL,
    prkpar_a REAL NOT NULL,
    prkpar_b REAL NOT NULL,
    prpdsl REAL NOT NULL,
    rstex REAL NOT NULL,
    stopp INTEGER NOT NULL,
    strtap INTEGER NOT NULL,
    trdfp_a REAL NOT NULL,
    trdfp_b REAL NOT NULL,
    trdfp_c REAL NOT NULL,
    trneqv_lt REAL NOT NULL,
    trneqv_rt REAL NOT NULL,
    weight_delay_veh REAL NOT NULL,
    weight_delay_peds REAL NOT NULL,
    weight_stop_veh REAL NOT NULL,
    weight_stop_peds REAL NOT NULL,
    weight_queue_veh REAL NOT NULL,
    weight_queue_peds REAL NOT NULL,
    lane_width_adj_a REAL NOT NULL,
    lane_width_adj_b REAL NOT NULL,
    lane_width_adj_c REAL NOT NULL,
    lane_width_adj_d REAL NOT NULL,
    lane_width_adj_e REAL NOT NULL,
    lane_width_adj_f REAL NOT NULL,
    satn_speed_factor REAL NOT NULL
);
CREATE TABLE model_sitemodelparameters_awsc (
    model_sitemodelparameters_awsc_id INTEGER PRIMARY KEY,
    model_sitemodelparameter_id INTEGER NOT NULL,
    dbasat INTEGER NOT NULL,
    def_lane_width REAL NOT NULL,
    dqspv_lv REAL NOT NULL,
    dqspv_hv REAL NOT NULL,
    xp REAL NOT NULL,
    xp_uninterrupted REAL NOT NULL
);
CREATE TABLE model_sitemodelparameters_roundabout (
    model_sitemodelparameters_roundabout_id INTEGER PRIMARY KEY,
    model_sitemodelparameter_id INTEGER NOT NULL,
    abmax REAL NOT NULL,
    abmin REAL NOT NULL,
    alpmax REAL NOT NULL,
    alpmin REAL NOT NULL,
    alpmin_single_lane REAL NOT NULL,
    alpmin_multi_lane REAL NOT NULL,
    betmax REAL NOT NULL,
    betmin REAL NOT NULL,
    def_lane_width REAL NOT NULL,
    dqspv_lv REAL NOT NULL,
    dqspv_hv REAL NOT NULL,
    dqspv_peds REAL NOT NULL,
    rou_max_neg_spd REAL NOT NULL,
    xp REAL NOT NULL,
    xp_uninterrupted REAL NOT NULL,
    dbasat INTEGER NOT NULL
);
CREATE TABLE model_sitemodelparameters_signalised (
    model_sitemodelparameters_signalised_id INTEGER PRIMARY KEY,
    model_sitemodelparameter_id INTEGER NOT NULL,
    ped_clear_overlap REAL NOT NULL,
    ped_min_clear_time REAL NOT NULL,
    min_walk_time REAL NOT NULL,
    def_min_green_veh INTEGER NOT NULL,
    def_tor_alpha REAL NOT NULL,
    def_tor_beta REAL NOT NULL,
    alpmax REAL NOT NULL,
    betmax REAL NOT NULL,
    dbasat INTEGER NOT NULL,
    def_lane_width REAL NOT NULL,
    dqspv_lv REAL NOT NULL,
    dqspv_hv REAL NOT NULL,
    dqspv_peds REAL NOT NULL,
    xp REAL NOT NULL,
    xp_uninterrupted REAL NOT NULL,
    alpmin REAL NOT NULL,
    betmin REAL NOT NULL,
    def_tor_endeps REAL NOT NULL
);
CREATE TABLE model_sitemodelparameters_signcontrolled (
    model_sitemodelparameters_signcontrolled_id INTEGER PRIMARY KEY,
    model_sitemodelparameter_id INTEGER NOT NULL,
    stpspd REAL NOT NULL,
    alpmax REAL NOT NULL,
    betmax REAL NOT NULL,
    dbasat INTEGER NOT NULL,
    def_lane_width REAL NOT NULL,
    dqspv_lv REAL NOT NULL,
    dqspv_hv REAL NOT NULL,
    xp REAL NOT NULL,
    xp_uninterrupted REAL NOT NULL,
    alpmin REAL NOT NULL,
    betmin REAL NOT NULL
);
CREATE TABLE movementdisplay (
    movementdisplay_id INTEGER PRIMARY KEY,
    movementdisplaygroup_id INTEGER NOT NULL,
    title TEXT,
    "order" INTEGER NOT NULL,
    displaytype INTEGER NOT NULL
);
CREATE TABLE movementdisplaygroup (
    movementdisplaygroup_id INTEGER PRIMARY KEY,
    name TEXT,
    "order" INTEGER NOT NULL
);
CREATE TABLE repository_site (
    repository_site_id INTEGER PRIMARY KEY,
    title TEXT,
    description TEXT,
    type INTEGER NOT NULL,
    model_signature TEXT,
    user_site INTEGER NOT NULL,
    site_object BLOB
);
CREATE TABLE sidrun_error_code (
    error_code INTEGER NOT NULL PRIMARY KEY,
    error_class INTEGER NOT NULL,
    num_arguments INTEGER NOT NULL,
    errorstring TEXT
);
CREATE TABLE sidrun_warning_code (
    warning_code INTEGER NOT NULL PRIMARY KEY,
    num_arguments INTEGER NOT NULL,
    warningstring TEXT
);
CREATE TABLE template_freeway (
    template_freeway_id INTEGER PRIMARY KEY,
    template_site_id INTEGER NOT NULL,
    orientation INTEGER NOT NULL,
    num_up_lanes INTEGER NOT NULL,
    num_down_lanes INTEGER NOT NULL
);
CREATE TABLE template_lane_approach (
    template_lane_approach_id INTEGER PRIMARY KEY,
    template_leg_id INTEGER NOT NULL,
    laneno INTEGER NOT NULL,
    discipline INTEGER NOT NULL,
    type INTEGER NOT NULL
);
CREATE TABLE template_lane_exit (
    template_lane_exit_id INTEGER PRIMARY KEY,
    template_leg_id INTEGER NOT NULL,
    laneno INTEGER NOT NULL
);
CREATE TABLE template_leg (
    template_leg_id INTEGER PRIMARY KEY,
    template_site_id INTEGER NOT NULL,
    orientation INTEGER NOT NULL
);
CREATE TABLE template_movement_ped (
    template_movement_ped_id INTEGER PRIMARY KEY,
    template_site_id INTEGER NOT NULL,
    origin INTEGER NOT NULL,
    stage INTEGER NOT NULL,
    "exists" INTEGER NOT NULL
);
CREATE TABLE template_movement_vehicle_ltr (
    template_movement_vehicle_ltr_id INTEGER PRIMARY KEY,
    template_site_id INTEGER NOT NULL,
    origin INTEGER NOT NULL,
    turn_designation INTEGER NOT NULL,
    type INTEGER NOT NULL
);
CREATE TABLE template_movement_vehicle_ltr_signcontrolled (
    template_movement_vehicle_ltr_signcontrolled_id INTEGER PRIMARY KEY,
    template_movement_vehicle_ltr_id INTEGER NOT NULL,
    sign_control INTEGER NOT NULL
);
CREATE TABLE template_sequence (
    template_sequence_id INTEGER PRIMARY KEY,
    template_site_id INTEGER NOT NULL,
    sequence_generator INTEGER NOT NULL
);
CREATE TABLE template_site (
    template_site_id INTEGER PRIMARY KEY,
    description TEXT,
    sitetype INTEGER NOT NULL,
    sitecontroltype INTEGER NOT NULL
);

-- System models. model_id 1 = Standard Left, 2 = Standard Right, 3 = New Zealand, 4 = US HCM metric,
-- 5 = US HCM US customary units (lengths in ft, speeds in mph), 6 = RTA NSW (derived from 1). Each has
-- every row a new site copies. A table with one row per model uses the model id as its own id.
INSERT INTO model (model_id, signature, displayname, usermodel, base_model_id, lastmodifiedbycompany, lastmodifiedbyname, lastmodifieddate) VALUES
    (1, '760dda70-1156-4f3d-b3fb-69e69f94dd6c', 'Standard Left', 0, 1, '', '', '2020-01-01 00:00:00'),
    (2, '2487bb11-f4ca-4007-b5d9-1a35d7499a78', 'Standard Right', 0, 2, '', '', '2020-01-01 00:00:00'),
    (3, 'b6598c6f-f317-40bb-b952-80ada3ba1c11', 'New Zealand', 0, 3, '', '', '2020-01-01 00:00:00'),
    (4, '82adfcc6-46d3-4238-a2e1-2d673f6e68cf', 'US HCM (Metric)', 0, 4, '', '', '2020-01-01 00:00:00'),
    (5, 'd3198176-60a3-4f41-8126-9a75dd9e6c92', 'US HCM (US Customary)', 0, 5, '', '', '2020-01-01 00:00:00'),
    (6, '21fb24bb-1e79-40cc-b47f-d39dfc539879', 'RTA NSW', 0, 1, '', '', '2020-01-01 00:00:00');

INSERT INTO model_site (model_site_id, model_id, title, intersectionid, driveonleft, units, hcm, nzrule, unittimeforvolumes, peakflowperiod, turn_on_red) VALUES
    (1, 1, '', '', 1, 0, 0, 0, 60, 30, 0),
    (2, 2, '', '', 0, 0, 0, 0, 60, 30, 0),
    (3, 3, '', '', 1, 0, 0, 1, 60, 30, 0),
    (4, 4, '', '', 0, 0, 1, 0, 60, 15, 1),
    (5, 5, '', '', 0, 1, 1, 0, 60, 15, 1),
    (6, 6, '', '', 1, 0, 0, 0, 60, 30, 0);

INSERT INTO model_sitemodelparameter (model_sitemodelparameter_id, model_id, acrfac_lv, acrfac_hv, buspar_a, buspar_b, co2fac_lv, co2fac_hv, co2fac_diesel, derfac_lv, derfac_hv, dflosc, down_sl_full_util, down_sl_min_len, down_sl_mod_par, down_sl_rho_min, gradient_adjustment_through_a, gradient_adjustment_through_b, gradient_adjustment_turn_a, gradient_adjustment_turn_b, hcm_delay_formula, hcm_queue_formula, hv_excess_hdwy_through, hv_excess_hdwy_left_normal, hv_excess_hdwy_left_restricted, hv_excess_hdwy_right_normal, hv_excess_hdwy_right_restricted, hv_excess_hdwy_max, mpwrhv, pedpar_a, pedpar_b, prkpar_a, prkpar_b, prpdsl, rstex, stopp, strtap, trdfp_a, trdfp_b, trdfp_c, trneqv_lt, trneqv_rt, weight_delay_veh, weight_delay_peds, weight_stop_veh, weight_stop_peds, weight_queue_veh, weight_queue_peds, lane_width_adj_a, lane_width_adj_b, lane_width_adj_c, lane_width_adj_d, lane_width_adj_e, lane_width_adj_f, satn_speed_factor) VALUES
    (1, 1, 1, 1, 3, 0.3, 2.5, 2.7, 2.7, 1, 1, 0, 1, 60, 0.5, 0.3, 0.02, 0, 0.02, 0, 0, 0, 1, 1, 1.5, 1, 1.5, 2, 130, 0, 0, 0, 0, 0.95, 0, 0, 0, 1, 0, 0, 1, 1, 1, 1, 1, 1, 1, 0, 1, 0, 0, 0, 0, 0, 1),
    (2, 2, 1, 1, 3, 0.3, 2.5, 2.7, 2.7, 1, 1, 0, 1, 60, 0.5, 0.3, 0.02, 0, 0.02, 0, 0, 0, 1, 1, 1.5, 1, 1.5, 2, 130, 0, 0, 0, 0, 0.95, 0, 0, 0, 1, 0, 0, 1, 1, 1, 1, 1, 1, 1, 0, 1, 0, 0, 0, 0, 0, 1),
    (3, 3, 1, 1, 3, 0.3, 2.5, 2.7, 2.7, 1, 1, 0, 1, 60, 0.5, 0.3, 0.02, 0, 0.02, 0, 0, 0, 1, 1, 1.5, 1, 1.5, 2, 130, 0, 0, 0, 0, 0.95, 0, 0, 0, 1, 0, 0, 1, 1, 1, 1, 1, 1, 1, 0, 1, 0, 0, 0, 0, 0, 1),
    (4, 4, 1, 1, 3, 0.3, 2.5, 2.7, 2.7, 1, 1, 0, 1, 60, 0.5, 0.3, 0.02, 0, 0.02, 0, 1, 1, 1, 1, 1.5, 1, 1.5, 2, 130, 0, 0, 0, 0, 0.95, 0, 0, 0, 1, 0, 0, 1, 1, 1, 1, 1, 1, 1, 0, 1, 0, 0, 0, 0, 0, 1),
    (5, 5, 1, 1, 3, 0.3, 2.5, 2.7, 2.7, 1, 1, 0, 1, 60, 0.5, 0.3, 0.02, 0, 0.02, 0, 1, 1, 1, 1, 1.5, 1, 1.5, 2, 130, 0, 0, 0, 0, 0.95, 0, 0, 0, 1, 0, 0, 1, 1, 1, 1, 1, 1, 1, 0, 1, 0, 0, 0, 0, 0, 1),
    (6, 6, 1, 1, 3, 0.3, 2.5, 2.7, 2.7, 1, 1, 0, 1, 60, 0.5, 0.3, 0.02, 0, 0.02, 0, 0, 0, 1, 1, 1.5, 1, 1.5, 2, 130, 0, 0, 0, 0, 0.95, 0, 0, 0, 1, 0, 0, 1, 1, 1, 1, 1, 1, 1, 0, 1, 0, 0, 0, 0, 0, 1);

INSERT INTO model_sitemodelparameters_signalised (model_sitemodelparameters_signalised_id, model_sitemodelparameter_id, ped_clear_overlap, ped_min_clear_time, min_walk_time, def_min_green_veh, def_tor_alpha, def_tor_beta, alpmax, betmax, dbasat, def_lane_width, dqspv_lv, dqspv_hv, dqspv_peds, xp, xp_uninterrupted, alpmin, betmin, def_tor_endeps) VALUES
    (1, 1, 0, 6, 6, 6, 5, 2.5, 8, 5, 1950, 3.3, 7, 13, 1, 0.9, 0.98, 2, 1.5, 2),
    (2, 2, 0, 6, 6, 6, 5, 2.5, 8, 5, 1950, 3.3, 7, 13, 1, 0.9, 0.98, 2, 1.5, 2),
    (3, 3, 0, 6, 6, 6, 5, 2.5, 8, 5, 1950, 3.3, 7, 13, 1, 0.9, 0.98, 2, 1.5, 2),
    (4, 4, 0, 6, 6, 6, 5, 2.5, 8, 5, 1900, 3.3, 7, 13, 1, 0.9, 0.98, 2, 1.5, 2),
    (5, 5, 0, 6, 6, 6, 5, 2.5, 8, 5, 1900, 10.8, 23, 42.7, 3.3, 0.9, 0.98, 2, 1.5, 2),
    (6, 6, 0, 6, 6, 6, 5, 2.5, 8, 5, 1950, 3.3, 7, 13, 1, 0.9, 0.98, 2, 1.5, 2);

INSERT INTO model_sitemodelparameters_roundabout (model_sitemodelparameters_roundabout_id, model_sitemodelparameter_id, abmax, abmin, alpmax, alpmin, alpmin_single_lane, alpmin_multi_lane, betmax, betmin, def_lane_width, dqspv_lv, dqspv_hv, dqspv_peds, rou_max_neg_spd, xp, xp_uninterrupted, dbasat) VALUES
    (1, 1, 1.2, 0.8, 8, 2, 2.2, 2, 5, 1.2, 4, 7, 13, 1, 40, 0.85, 0.98, 1800),
    (2, 2, 1.2, 0.8, 8, 2, 2.2, 2, 5, 1.2, 4, 7, 13, 1, 40, 0.85, 0.98, 1800),
    (3, 3, 1.2, 0.8, 8, 2, 2.2, 2, 5, 1.2, 4, 7, 13, 1, 40, 0.85, 0.98, 1800),
    (4, 4, 1.2, 0.8, 8, 2, 2.2, 2, 5, 1.2, 4, 7, 13, 1, 40, 0.85, 0.98, 1800),
    (5, 5, 1.2, 0.8, 8, 2, 2.2, 2, 5, 1.2, 13.1, 23, 42.7, 3.3, 25, 0.85, 0.98, 1800),
    (6, 6, 1.2, 0.8, 8, 2, 2.2, 2, 5, 1.2, 4, 7, 13, 1, 40, 0.85, 0.98, 1800);

INSERT INTO model_sitemodelparameters_signcontrolled (model_sitemodelparameters_signcontrolled_id, model_sitemodelparameter_id, stpspd, alpmax, betmax, dbasat, def_lane_width, dqspv_lv, dqspv_hv, xp, xp_uninterrupted, alpmin, betmin) VALUES
    (1, 1, 15, 8, 5, 1950, 3.5, 7, 13, 0.8, 0.98, 2, 1.5),
    (2, 2, 15, 8, 5, 1950, 3.5, 7, 13, 0.8, 0.98, 2, 1.5),
    (3, 3, 15, 8, 5, 1950, 3.5, 7, 13, 0.8, 0.98, 2, 1.5),
    (4, 4, 15, 8, 5, 1950, 3.5, 7, 13, 0.8, 0.98, 2, 1.5),
    (5, 5, 9, 8, 5, 1950, 11.5, 23, 42.7, 0.8, 0.98, 2, 1.5),
    (6, 6, 15, 8, 5, 1950, 3.5, 7, 13, 0.8, 0.98, 2, 1.5);

INSERT INTO model_sitemodelparameters_awsc (model_sitemodelparameters_awsc_id, model_sitemodelparameter_id, dbasat, def_lane_width, dqspv_lv, dqspv_hv, xp, xp_uninterrupted) VALUES
    (1, 1, 1950, 3.5, 7, 13, 0.85, 0.98),
    (2, 2, 1950, 3.5, 7, 13, 0.85, 0.98),
    (3, 3, 1950, 3.5, 7, 13, 0.85, 0.98),
    (4, 4, 1950, 3.5, 7, 13, 0.85, 0.98),
    (5, 5, 1950, 11.5, 23, 42.7, 0.85, 0.98),
    (6, 6, 1950, 3.5, 7, 13, 0.85, 0.98);

-- Level of service method: enumSILOSMethods (0 Delay_HCM, 3 Delay_RTA_NSW, 4 HCM2010); the roundabout los_method
-- (enumSIRoundaboutLOSMethods_0 to _2): 0 same as signalised intersections, 2 roundabout LOS (HCM), which the US
-- models take. The US models use the NCHRP 572 roundabout capacity model (capacity_model 1).
INSERT INTO model_modelsetting (model_modelsetting_id, model_id, level_of_service_method, level_of_service_target, performance_measure, percentile_queue, hours_per_year, gap_acceptance_capacity, gap_acceptance_hvmethod) VALUES
    (1, 1, 0, 3, 0, 95, 600, 0, 0),
    (2, 2, 0, 3, 0, 95, 600, 0, 0),
    (3, 3, 0, 3, 0, 95, 600, 0, 0),
    (4, 4, 4, 3, 0, 95, 600, 0, 0),
    (5, 5, 4, 3, 0, 95, 600, 0, 0),
    (6, 6, 3, 3, 0, 95, 600, 0, 0);

INSERT INTO model_modelsetting_roundabout (model_modelsetting_roundabout_id, model_modelsetting_id, los_method, fhwa_2000_model, naasra_1986_model, german_model, hcm_2000_model, capacity_model) VALUES
    (1, 1, 0, 0, 0, 0, 0, 0),
    (2, 2, 0, 0, 0, 0, 0, 0),
    (3, 3, 0, 0, 0, 0, 0, 0),
    (4, 4, 2, 0, 0, 0, 0, 1),
    (5, 5, 2, 0, 0, 0, 0, 1),
    (6, 6, 0, 0, 0, 0, 0, 0);

INSERT INTO model_modelsetting_roundabout_fhwa (model_modelsetting_roundabout_fhwa_id, model_modelsetting_roundabout_id, urban_compact) VALUES
    (1, 1, 0),
    (2, 2, 0),
    (3, 3, 0),
    (4, 4, 0),
    (5, 5, 0),
    (6, 6, 0);

INSERT INTO model_modelsetting_roundabout_nchrp572 (model_modelsetting_roundabout_nchrp572_id, model_modelsetting_roundabout_id, factor_param_a, factor_param_b, include_od_pattern_effects) VALUES
    (1, 1, 1, 1, 0),
    (2, 2, 1, 1, 0),
    (3, 3, 1, 1, 0),
    (4, 4, 1, 1, 0),
    (5, 5, 1, 1, 0),
    (6, 6, 1, 1, 0);

INSERT INTO model_analysis (model_analysis_id, model_id, analysis_method) VALUES
    (1, 1, 0),
    (2, 2, 0),
    (3, 3, 0),
    (4, 4, 0),
    (5, 5, 0),
    (6, 6, 0);

INSERT INTO model_designlife (model_designlife_id, model_analysis_id, target, growth_model, years) VALUES
    (1, 1, 0, 0, 10),
    (2, 2, 0, 0, 10),
    (3, 3, 0, 0, 10),
    (4, 4, 0, 0, 10),
    (5, 5, 0, 0, 10),
    (6, 6, 0, 0, 10);

INSERT INTO model_flowscale (model_flowscale_id, model_analysis_id, target, lower, upper, inc) VALUES
    (1, 1, 0, 50, 150, 10),
    (2, 2, 0, 50, 150, 10),
    (3, 3, 0, 50, 150, 10),
    (4, 4, 0, 50, 150, 10),
    (5, 5, 0, 50, 150, 10),
    (6, 6, 0, 50, 150, 10);

-- Sensitivity parameters: the names are string resources stringSensitivityParameter_<parameter>.
INSERT INTO model_sensitivity (model_sensitivity_id, model_analysis_id, parameter, lower, upper, inc, analyse, "order", parameternameresource) VALUES
    (101, 1, 1, 50, 150, 10, 1, 1, 'stringSensitivityParameter_1'),
    (102, 1, 2, 1500, 2100, 100, 0, 2, 'stringSensitivityParameter_2'),
    (103, 1, 3, 60, 150, 10, 0, 3, 'stringSensitivityParameter_3'),
    (104, 1, 4, 80, 120, 5, 0, 4, 'stringSensitivityParameter_4'),
    (105, 1, 5, 80, 120, 5, 0, 5, 'stringSensitivityParameter_5'),
    (106, 1, 6, 80, 120, 5, 0, 6, 'stringSensitivityParameter_6'),
    (107, 1, 7, 80, 120, 5, 0, 7, 'stringSensitivityParameter_7'),
    (108, 1, 8, 80, 120, 5, 0, 8, 'stringSensitivityParameter_8'),
    (201, 2, 1, 50, 150, 10, 1, 1, 'stringSensitivityParameter_1'),
    (202, 2, 2, 1500, 2100, 100, 0, 2, 'stringSensitivityParameter_2'),
    (203, 2, 3, 60, 150, 10, 0, 3, 'stringSensitivityParameter_3'),
    (204, 2, 4, 80, 120, 5, 0, 4, 'stringSensitivityParameter_4'),
    (205, 2, 5, 80, 120, 5, 0, 5, 'stringSensitivityParameter_5'),
    (206, 2, 6, 80, 120, 5, 0, 6, 'stringSensitivityParameter_6'),
    (207, 2, 7, 80, 120, 5, 0, 7, 'stringSensitivityParameter_7'),
    (208, 2, 8, 80, 120, 5, 0, 8, 'stringSensitivityParameter_8'),
    (301, 3, 1, 50, 150, 10, 1, 1, 'stringSensitivityParameter_1'),
    (302, 3, 2, 1500, 2100, 100, 0, 2, 'stringSensitivityParameter_2'),
    (303, 3, 3, 60, 150, 10, 0, 3, 'stringSensitivityParameter_3'),
    (304, 3, 4, 80, 120, 5, 0, 4, 'stringSensitivityParameter_4'),
    (305, 3, 5, 80, 120, 5, 0, 5, 'stringSensitivityParameter_5'),
    (306, 3, 6, 80, 120, 5, 0, 6, 'stringSensitivityParameter_6'),
    (307, 3, 7, 80, 120, 5, 0, 7, 'stringSensitivityParameter_7'),
    (308, 3, 8, 80, 120, 5, 0, 8, 'stringSensitivityParameter_8'),
    (401, 4, 1, 50, 150, 10, 1, 1, 'stringSensitivityParameter_1'),
    (402, 4, 2, 1500, 2100, 100, 0, 2, 'stringSensitivityParameter_2'),
    (403, 4, 3, 60, 150, 10, 0, 3, 'stringSensitivityParameter_3'),
    (404, 4, 4, 80, 120, 5, 0, 4, 'stringSensitivityParameter_4'),
    (405, 4, 5, 80, 120, 5, 0, 5, 'stringSensitivityParameter_5'),
    (406, 4, 6, 80, 120, 5, 0, 6, 'stringSensitivityParameter_6'),
    (407, 4, 7, 80, 120, 5, 0, 7, 'stringSensitivityParameter_7'),
    (408, 4, 8, 80, 120, 5, 0, 8, 'stringSensitivityParameter_8'),
    (501, 5, 1, 50, 150, 10, 1, 1, 'stringSensitivityParameter_1'),
    (502, 5, 2, 1500, 2100, 100, 0, 2, 'stringSensitivityParameter_2'),
    (503, 5, 3, 60, 150, 10, 0, 3, 'stringSensitivityParameter_3'),
    (504, 5, 4, 80, 120, 5, 0, 4, 'stringSensitivityParameter_4'),
    (505, 5, 5, 80, 120, 5, 0, 5, 'stringSensitivityParameter_5'),
    (506, 5, 6, 80, 120, 5, 0, 6, 'stringSensitivityParameter_6'),
    (507, 5, 7, 80, 120, 5, 0, 7, 'stringSensitivityParameter_7'),
    (508, 5, 8, 80, 120, 5, 0, 8, 'stringSensitivityParameter_8'),
    (601, 6, 1, 50, 150, 10, 1, 1, 'stringSensitivityParameter_1'),
    (602, 6, 2, 1500, 2100, 100, 0, 2, 'stringSensitivityParameter_2'),
    (603, 6, 3, 60, 150, 10, 0, 3, 'stringSensitivityParameter_3'),
    (604, 6, 4, 80, 120, 5, 0, 4, 'stringSensitivityParameter_4'),
    (605, 6, 5, 80, 120, 5, 0, 5, 'stringSensitivityParameter_5'),
    (606, 6, 6, 80, 120, 5, 0, 6, 'stringSensitivityParameter_6'),
    (607, 6, 7, 80, 120, 5, 0, 7, 'stringSensitivityParameter_7'),
    (608, 6, 8, 80, 120, 5, 0, 8, 'stringSensitivityParameter_8');

INSERT INTO model_cost (model_cost_id, model_id, costunit, averageincome, fuelpumpprice, masshv, masslv, resourcecostfactor, runcostfuelratio, timevaluefactor) VALUES
    (1, 1, '$', 25, 1.5, 11000, 1400, 0.5, 3, 0.6),
    (2, 2, '$', 25, 1.5, 11000, 1400, 0.5, 3, 0.6),
    (3, 3, '$', 25, 1.5, 11000, 1400, 0.5, 3, 0.6),
    (4, 4, '$', 25, 1.5, 11000, 1400, 0.5, 3, 0.6),
    (5, 5, '$', 25, 3.5, 11000, 1400, 0.5, 3, 0.6),
    (6, 6, '$', 25, 1.5, 11000, 1400, 0.5, 3, 0.6);

INSERT INTO model_leg (model_leg_id, model_id, has_median, median_width, extra_bunching) VALUES
    (1, 1, 0, 0, 0),
    (2, 2, 0, 0, 0),
    (3, 3, 0, 0, 0),
    (4, 4, 0, 0, 0),
    (5, 5, 0, 0, 0),
    (6, 6, 0, 0, 0);

INSERT INTO model_leg_roundabout (model_leg_roundabout_id, model_leg_id, island_diameter, num_circulating_lanes, entry_circ_adj, environment_factor, circulating_width) VALUES
    (1, 1, 20, 1, 0, 1, 8),
    (2, 2, 20, 1, 0, 1, 8),
    (3, 3, 20, 1, 0, 1, 8),
    (4, 4, 20, 1, 0, 1, 8),
    (5, 5, 65.6, 1, 0, 1, 26.2),
    (6, 6, 20, 1, 0, 1, 8);

INSERT INTO model_leg_roundabout_fhwa (model_leg_roundabout_fhwa_id, model_leg_roundabout_id, app_half_width, entry_angle, entry_radius, entry_radius_user, flare_length, grade_separated, capacity_at_zero_flow, capacity_at_zero_flow_user) VALUES
    (1, 1, 3.5, 30, 20, 0, 0, 0, 1200, 0),
    (2, 2, 3.5, 30, 20, 0, 0, 0, 1200, 0),
    (3, 3, 3.5, 30, 20, 0, 0, 0, 1200, 0),
    (4, 4, 3.5, 30, 20, 0, 0, 0, 1200, 0),
    (5, 5, 11.5, 30, 65.6, 0, 0, 0, 1200, 0),
    (6, 6, 3.5, 30, 20, 0, 0, 0, 1200, 0);

INSERT INTO model_leg_roundabout_nchrp572 (model_leg_roundabout_nchrp572_id, model_leg_roundabout_id, param_a_singlelane, param_b_singlelane, param_a_multilane_dominant, param_b_multilane_dominant, param_a_multilane_subdominant, param_b_multilane_subdominant) VALUES
    (1, 1, 1130, 0.001, 1130, 0.0007, 1130, 0.00075),
    (2, 2, 1130, 0.001, 1130, 0.0007, 1130, 0.00075),
    (3, 3, 1130, 0.001, 1130, 0.0007, 1130, 0.00075),
    (4, 4, 1130, 0.001, 1130, 0.0007, 1130, 0.00075),
    (5, 5, 1130, 0.001, 1130, 0.0007, 1130, 0.00075),
    (6, 6, 1130, 0.001, 1130, 0.0007, 1130, 0.00075);

INSERT INTO model_lane (model_lane_id, model_id, grade, length, shortlane_type, width) VALUES
    (1, 1, 0, 500, 0, 3.5),
    (2, 2, 0, 500, 0, 3.5),
    (3, 3, 0, 500, 0, 3.5),
    (4, 4, 0, 500, 0, 3.5),
    (5, 5, 0, 1640.4, 0, 11.5),
    (6, 6, 0, 500, 0, 3.5);

-- Discipline 7 = LTR (enumSILaneDisciplines T, L, R, LT, TR, LR, LTR = 1 to 7).
INSERT INTO model_lane_approach (model_lane_approach_id, model_lane_id, discipline, type, utilisation_user, utilisation, saturation_speed_user, saturation_speed, capacity_adjustment_user, capacity_adjustment, basic_saturation_flow) VALUES
    (1, 1, 7, 0, 0, 1, 0, 50, 0, 0, 1950),
    (2, 2, 7, 0, 0, 1, 0, 50, 0, 0, 1950),
    (3, 3, 7, 0, 0, 1, 0, 50, 0, 0, 1950),
    (4, 4, 7, 0, 0, 1, 0, 50, 0, 0, 1950),
    (5, 5, 7, 0, 0, 1, 0, 31, 0, 0, 1950),
    (6, 6, 7, 0, 0, 1, 0, 50, 0, 0, 1950);

INSERT INTO model_lane_approach_signalised (model_lane_approach_signalised_id, model_lane_approach_id, shortlane_green_constraint, parking_manoeuvres, parking_manoeuvres_user, buses_stopping, buses_stopping_user, free_queue_left, free_queue_through, free_queue_right) VALUES
    (1, 1, 0, 0, 0, 0, 0, 0, 0, 0),
    (2, 2, 0, 0, 0, 0, 0, 0, 0, 0),
    (3, 3, 0, 0, 0, 0, 0, 0, 0, 0),
    (4, 4, 0, 0, 0, 0, 0, 0, 0, 0),
    (5, 5, 0, 0, 0, 0, 0, 0, 0, 0),
    (6, 6, 0, 0, 0, 0, 0, 0, 0, 0);

INSERT INTO model_movement_vehicle_ltr (model_movement_vehicle_ltr_id, model_id, signcontrol_slip, vehicle_length_lv, vehicle_length_hv, queue_space_lv, queue_space_hv) VALUES
    (1, 1, 0, 4.5, 12, 7, 13),
    (2, 2, 0, 4.5, 12, 7, 13),
    (3, 3, 0, 4.5, 12, 7, 13),
    (4, 4, 0, 4.5, 12, 7, 13),
    (5, 5, 0, 14.8, 39.4, 23, 42.7),
    (6, 6, 0, 4.5, 12, 7, 13);

INSERT INTO model_movement_vehicle_ltr_signalised (model_movement_vehicle_ltr_signalised_id, model_movement_vehicle_ltr_id, turn_type, turn_radius, arrival_type, arrival_percentage, coordination_type, non_actuated, pedestrian_effects, pedestrian_effects_extra_start_loss, critical_gap_left, critical_gap_through, critical_gap_right, critical_gap_slip, critical_gap_tor, followup_headway_left, followup_headway_through, followup_headway_right, followup_headway_slip, followup_headway_tor, end_departures_left, end_departures_through, end_departures_right, end_departures_slip, end_departures_tor, hv_equivalent, exit_flow_left, exit_flow_through, exit_flow_right, exit_flow_slip, exit_flow_tor, practical_degree_of_saturation, practical_degree_of_saturation_user) VALUES
    (1, 1, 0, 10, 3, 0, 0, 0, 0, 0, 4, 4, 4, 4, 5, 2.5, 2.5, 2.5, 2.5, 2.5, 2, 2, 2, 2, 2, 2, 0, 0, 0, 0, 0, 0.9, 0),
    (2, 2, 0, 10, 3, 0, 0, 0, 0, 0, 4, 4, 4, 4, 5, 2.5, 2.5, 2.5, 2.5, 2.5, 2, 2, 2, 2, 2, 2, 0, 0, 0, 0, 0, 0.9, 0),
    (3, 3, 0, 10, 3, 0, 0, 0, 0, 0, 4, 4, 4, 4, 5, 2.5, 2.5, 2.5, 2.5, 2.5, 2, 2, 2, 2, 2, 2, 0, 0, 0, 0, 0, 0.9, 0),
    (4, 4, 0, 10, 3, 0, 0, 0, 0, 0, 4, 4, 4, 4, 5, 2.5, 2.5, 2.5, 2.5, 2.5, 2, 2, 2, 2, 2, 2, 0, 0, 0, 0, 0, 0.9, 0),
    (5, 5, 0, 32.8, 3, 0, 0, 0, 0, 0, 4, 4, 4, 4, 5, 2.5, 2.5, 2.5, 2.5, 2.5, 2, 2, 2, 2, 2, 2, 0, 0, 0, 0, 0, 0.9, 0),
    (6, 6, 0, 10, 3, 0, 0, 0, 0, 0, 4, 4, 4, 4, 5, 2.5, 2.5, 2.5, 2.5, 2.5, 2, 2, 2, 2, 2, 2, 0, 0, 0, 0, 0, 0.9, 0);

INSERT INTO model_movement_vehicle_ltr_roundabout (model_movement_vehicle_ltr_roundabout_id, model_movement_vehicle_ltr_id, gap_acceptance_usergiven, minimum_departures, critical_gap_left, critical_gap_through, critical_gap_right, followup_headway_left, followup_headway_through, followup_headway_right, followup_headway_slip, critical_gap_slip, hv_equivalent, exit_flow_left, exit_flow_through, exit_flow_right, exit_flow_slip, practical_degree_of_saturation, practical_degree_of_saturation_user) VALUES
    (1, 1, 0, 0, 4, 4, 4.5, 2.5, 2.5, 2.5, 2.5, 4, 2, 0, 0, 0, 0, 0.85, 0),
    (2, 2, 0, 0, 4, 4, 4.5, 2.5, 2.5, 2.5, 2.5, 4, 2, 0, 0, 0, 0, 0.85, 0),
    (3, 3, 0, 0, 4, 4, 4.5, 2.5, 2.5, 2.5, 2.5, 4, 2, 0, 0, 0, 0, 0.85, 0),
    (4, 4, 0, 0, 4, 4, 4.5, 2.5, 2.5, 2.5, 2.5, 4, 2, 0, 0, 0, 0, 0.85, 0),
    (5, 5, 0, 0, 4, 4, 4.5, 2.5, 2.5, 2.5, 2.5, 4, 2, 0, 0, 0, 0, 0.85, 0),
    (6, 6, 0, 0, 4, 4, 4.5, 2.5, 2.5, 2.5, 2.5, 4, 2, 0, 0, 0, 0, 0.85, 0);

INSERT INTO model_movement_vehicle_ltr_signcontrolled (model_movement_vehicle_ltr_signcontrolled_id, model_movement_vehicle_ltr_id, minimum_departures, hv_equivalent, practical_degree_of_saturation, practical_degree_of_saturation_user, critical_gap_left, critical_gap_through, critical_gap_right, critical_gap_slip, critical_gap_majorroad, followup_headway_left, followup_headway_through, followup_headway_right, followup_headway_slip, followup_headway_majorroad, exit_flow_left, exit_flow_through, exit_flow_right, exit_flow_slip, exit_flow_majorroad) VALUES
    (1, 1, 0, 2, 0.8, 0, 5, 6, 6.5, 4, 4, 3, 3.5, 3.5, 2.5, 2.2, 0, 0, 0, 0, 0),
    (2, 2, 0, 2, 0.8, 0, 5, 6, 6.5, 4, 4, 3, 3.5, 3.5, 2.5, 2.2, 0, 0, 0, 0, 0),
    (3, 3, 0, 2, 0.8, 0, 5, 6, 6.5, 4, 4, 3, 3.5, 3.5, 2.5, 2.2, 0, 0, 0, 0, 0),
    (4, 4, 0, 2, 0.8, 0, 5, 6, 6.5, 4, 4, 3, 3.5, 3.5, 2.5, 2.2, 0, 0, 0, 0, 0),
    (5, 5, 0, 2, 0.8, 0, 5, 6, 6.5, 4, 4, 3, 3.5, 3.5, 2.5, 2.2, 0, 0, 0, 0, 0),
    (6, 6, 0, 2, 0.8, 0, 5, 6, 6.5, 4, 4, 3, 3.5, 3.5, 2.5, 2.2, 0, 0, 0, 0, 0);

INSERT INTO model_movement_vehicle_ltr_awsc (model_movement_vehicle_ltr_awsc_id, model_movement_vehicle_ltr_id, hv_equivalent, practical_degree_of_saturation, practical_degree_of_saturation_user) VALUES
    (1, 1, 2, 0.85, 0),
    (2, 2, 2, 0.85, 0),
    (3, 3, 2, 0.85, 0),
    (4, 4, 2, 0.85, 0),
    (5, 5, 2, 0.85, 0),
    (6, 6, 2, 0.85, 0);

INSERT INTO model_movement_vehicle_od (model_movement_vehicle_od_id, model_id, occupancy, volume_light, volume_heavy, growth_rate, flow_scale, peak_flow_factor, approach_distance, approach_speed, exit_distance, exit_speed, negotiation_distance, negotiation_distance_user, negotiation_radius, negotiation_radius_user, negotiation_speed, negotiation_speed_user, exit_distance_user, negotiation_radius_option, approach_speed_freeway, exit_speed_freeway) VALUES
    (1, 1, 1.2, 0, 0, 2, 100, 95, 500, 60, 500, 60, 20, 0, 15, 0, 30, 0, 0, 0, 100, 100),
    (2, 2, 1.2, 0, 0, 2, 100, 95, 500, 60, 500, 60, 20, 0, 15, 0, 30, 0, 0, 0, 100, 100),
    (3, 3, 1.2, 0, 0, 2, 100, 95, 500, 60, 500, 60, 20, 0, 15, 0, 30, 0, 0, 0, 100, 100),
    (4, 4, 1.2, 0, 0, 2, 100, 92, 500, 60, 500, 60, 20, 0, 15, 0, 30, 0, 0, 0, 100, 100),
    (5, 5, 1.2, 0, 0, 2, 100, 92, 1640.4, 37, 1640.4, 37, 65.6, 0, 49.2, 0, 19, 0, 0, 0, 62, 62),
    (6, 6, 1.2, 0, 0, 2, 100, 95, 500, 60, 500, 60, 20, 0, 15, 0, 30, 0, 0, 0, 100, 100);

INSERT INTO model_movement_ped (model_movement_ped_id, model_id, volume, practical_degree_of_saturation, practical_degree_of_saturation_user, approach_distance, peak_flow_factor, queue_space, walking_speed, flow_scale, growth_rate, exit_distance, exit_distance_user, saturation_flow, crossing_distance, crossing_distance_user) VALUES
    (1, 1, 50, 0.95, 0, 50, 95, 1, 1.2, 100, 2, 50, 0, 9000, 15, 0),
    (2, 2, 50, 0.95, 0, 50, 95, 1, 1.2, 100, 2, 50, 0, 9000, 15, 0),
    (3, 3, 50, 0.95, 0, 50, 95, 1, 1.2, 100, 2, 50, 0, 9000, 15, 0),
    (4, 4, 50, 0.95, 0, 50, 92, 1, 1.2, 100, 2, 50, 0, 9000, 15, 0),
    (5, 5, 50, 0.95, 0, 164, 92, 3.3, 3.9, 100, 2, 164, 0, 9000, 49.2, 0),
    (6, 6, 50, 0.95, 0, 50, 95, 1, 1.2, 100, 2, 50, 0, 9000, 15, 0);

-- Two phase rows per model: signal sequences (meteredroundabout 0) and the metering signals of metered roundabouts (1).
INSERT INTO model_phase (model_phase_id, model_id, optional, phase_time, yellow_time, all_red_time, has_dummy, dummy_minimum_green_time, dummy_minimum_green_time_user, dummy_maximum_green_time, dummy_maximum_green_time_user, maximum_time, minimum_time, meteredroundabout) VALUES
    (101, 1, 0, 0, 4, 2, 0, 0, 0, 0, 0, 60, 6, 0),
    (102, 1, 0, 0, 3, 2, 0, 0, 0, 0, 0, 30, 5, 1),
    (201, 2, 0, 0, 4, 2, 0, 0, 0, 0, 0, 60, 6, 0),
    (202, 2, 0, 0, 3, 2, 0, 0, 0, 0, 0, 30, 5, 1),
    (301, 3, 0, 0, 4, 2, 0, 0, 0, 0, 0, 60, 6, 0),
    (302, 3, 0, 0, 3, 2, 0, 0, 0, 0, 0, 30, 5, 1),
    (401, 4, 0, 0, 4, 2, 0, 0, 0, 0, 0, 60, 6, 0),
    (402, 4, 0, 0, 3, 2, 0, 0, 0, 0, 0, 30, 5, 1),
    (501, 5, 0, 0, 4, 2, 0, 0, 0, 0, 0, 60, 6, 0),
    (502, 5, 0, 0, 3, 2, 0, 0, 0, 0, 0, 30, 5, 1),
    (601, 6, 0, 0, 4, 2, 0, 0, 0, 0, 0, 60, 6, 0),
    (602, 6, 0, 0, 3, 2, 0, 0, 0, 0, 0, 30, 5, 1);

-- Two sequence rows per model, as for the phases; only the signal sequence has actuated-signal defaults.
INSERT INTO model_sequence (model_sequence_id, model_id, cycle_rounding, cycle_time_maximum, green_split_priority, cycle_time_optimisation, optimum_cycle_time_lower, optimum_cycle_time_lower_user, optimum_cycle_time_upper, optimum_cycle_time_inc, cycle_time_user, analyse, meteredroundabout) VALUES
    (101, 1, 5, 150, 0, 0, 40, 0, 150, 5, 90, 0, 0),
    (102, 1, 5, 90, 0, 0, 40, 0, 90, 5, 60, 0, 1),
    (201, 2, 5, 150, 0, 0, 40, 0, 150, 5, 90, 0, 0),
    (202, 2, 5, 90, 0, 0, 40, 0, 90, 5, 60, 0, 1),
    (301, 3, 5, 150, 0, 0, 40, 0, 150, 5, 90, 0, 0),
    (302, 3, 5, 90, 0, 0, 40, 0, 90, 5, 60, 0, 1),
    (401, 4, 5, 150, 0, 0, 40, 0, 150, 5, 90, 0, 0),
    (402, 4, 5, 90, 0, 0, 40, 0, 90, 5, 60, 0, 1),
    (501, 5, 5, 150, 0, 0, 40, 0, 150, 5, 90, 0, 0),
    (502, 5, 5, 90, 0, 0, 40, 0, 90, 5, 60, 0, 1),
    (601, 6, 5, 150, 0, 0, 40, 0, 150, 5, 90, 0, 0),
    (602, 6, 5, 90, 0, 0, 40, 0, 90, 5, 60, 0, 1);

INSERT INTO model_sequence_actuatedsignal (model_sequence_actuatedsignal_id, model_sequence_id, vagap_major_mov, vagap_minor_mov, vamaxg_major_mov, vamaxg_minor_mov, eff_det_zone_length_major_mov, eff_det_zone_length_minor_mov) VALUES
    (1, 101, 3, 3, 45, 30, 10, 10),
    (2, 201, 3, 3, 45, 30, 10, 10),
    (3, 301, 3, 3, 45, 30, 10, 10),
    (4, 401, 3, 3, 45, 30, 10, 10),
    (5, 501, 3, 3, 45, 30, 32.8, 32.8),
    (6, 601, 3, 3, 45, 30, 10, 10);

INSERT INTO model_sequencemovement_vehicle (model_sequencemovement_vehicle_id, model_id, start_loss, end_gain, minimum_green_time, maximum_green_time, maximum_green_time_user, minimum_green_time_user) VALUES
    (1, 1, 3, 3, 6, 60, 0, 0),
    (2, 2, 3, 3, 6, 60, 0, 0),
    (3, 3, 3, 3, 6, 60, 0, 0),
    (4, 4, 3, 3, 6, 60, 0, 0),
    (5, 5, 3, 3, 6, 60, 0, 0),
    (6, 6, 3, 3, 6, 60, 0, 0);

INSERT INTO model_sequencemovement_ped (model_sequencemovement_ped_id, model_id, crossing_speed, minimum_walk_time, minimum_clearance_time, clearance_time_overlap, start_loss, end_gain, minimum_green_time, minimum_green_time_user, maximum_green_time, maximum_green_time_user) VALUES
    (1, 1, 1.2, 6, 10, 2, 0, 0, 6, 0, 60, 0),
    (2, 2, 1.2, 6, 10, 2, 0, 0, 6, 0, 60, 0),
    (3, 3, 1.2, 6, 10, 2, 0, 0, 6, 0, 60, 0),
    (4, 4, 1.2, 6, 10, 2, 0, 0, 6, 0, 60, 0),
    (5, 5, 3.9, 6, 10, 2, 0, 0, 6, 0, 60, 0),
    (6, 6, 1.2, 6, 10, 2, 0, 0, 6, 0, 60, 0);

-- Controltype 0 = fixed time.
INSERT INTO model_signalised (model_signalised_id, model_id, controltype) VALUES
    (1, 1, 0),
    (2, 2, 0),
    (3, 3, 0),
    (4, 4, 0),
    (5, 5, 0),
    (6, 6, 0);

INSERT INTO model_freewaylane (model_freewaylane_id, model_id, width, length, grade, utilisation, utilisation_user, basic_saturation_flow) VALUES
    (1, 1, 3.5, 500, 0, 1, 0, 2000),
    (2, 2, 3.5, 500, 0, 1, 0, 2000),
    (3, 3, 3.5, 500, 0, 1, 0, 2000),
    (4, 4, 3.5, 500, 0, 1, 0, 2000),
    (5, 5, 11.5, 1640.4, 0, 1, 0, 2000),
    (6, 6, 3.5, 500, 0, 1, 0, 2000);

INSERT INTO model_meteredroundabout (model_meteredroundabout_id, model_id, stopline_setback_dist, metered_start_loss, metered_end_gain, controlling_detector_setback_dist) VALUES
    (1, 1, 30, 3, 3, 50),
    (2, 2, 30, 3, 3, 50),
    (3, 3, 30, 3, 3, 50),
    (4, 4, 30, 3, 3, 50),
    (5, 5, 98.4, 3, 3, 164),
    (6, 6, 30, 3, 3, 50);

-- Acceleration and deceleration: vehicle class 0 = light, 1 = heavy; rates in m/s2 (ft/s2 for US units).
INSERT INTO model_accelerationparameter (model_accelerationparameter_id, model_id, parameter, distance, rate, vehicle_class) VALUES
    (101, 1, 0, 100, 1.5, 0),
    (102, 1, 1, 200, 1, 0),
    (103, 1, 0, 100, 0.8, 1),
    (104, 1, 1, 200, 0.5, 1),
    (201, 2, 0, 100, 1.5, 0),
    (202, 2, 1, 200, 1, 0),
    (203, 2, 0, 100, 0.8, 1),
    (204, 2, 1, 200, 0.5, 1),
    (301, 3, 0, 100, 1.5, 0),
    (302, 3, 1, 200, 1, 0),
    (303, 3, 0, 100, 0.8, 1),
    (304, 3, 1, 200, 0.5, 1),
    (401, 4, 0, 100, 1.5, 0),
    (402, 4, 1, 200, 1, 0),
    (403, 4, 0, 100, 0.8, 1),
    (404, 4, 1, 200, 0.5, 1),
    (501, 5, 0, 328.1, 4.92, 0),
    (502, 5, 1, 656.2, 3.28, 0),
    (503, 5, 0, 328.1, 2.62, 1),
    (504, 5, 1, 656.2, 1.64, 1),
    (601, 6, 0, 100, 1.5, 0),
    (602, 6, 1, 200, 1, 0),
    (603, 6, 0, 100, 0.8, 1),
    (604, 6, 1, 200, 0.5, 1);

INSERT INTO model_decelerationparameter (model_decelerationparameter_id, model_id, vehicle_class, parameter, distance, rate) VALUES
    (101, 1, 0, 0, 100, 2.5),
    (102, 1, 0, 1, 200, 1.5),
    (103, 1, 1, 0, 100, 1.5),
    (104, 1, 1, 1, 200, 1),
    (201, 2, 0, 0, 100, 2.5),
    (202, 2, 0, 1, 200, 1.5),
    (203, 2, 1, 0, 100, 1.5),
    (204, 2, 1, 1, 200, 1),
    (301, 3, 0, 0, 100, 2.5),
    (302, 3, 0, 1, 200, 1.5),
    (303, 3, 1, 0, 100, 1.5),
    (304, 3, 1, 1, 200, 1),
    (401, 4, 0, 0, 100, 2.5),
    (402, 4, 0, 1, 200, 1.5),
    (403, 4, 1, 0, 100, 1.5),
    (404, 4, 1, 1, 200, 1),
    (501, 5, 0, 0, 328.1, 8.2),
    (502, 5, 0, 1, 656.2, 4.92),
    (503, 5, 1, 0, 328.1, 4.92),
    (504, 5, 1, 1, 656.2, 3.28),
    (601, 6, 0, 0, 100, 2.5),
    (602, 6, 0, 1, 200, 1.5),
    (603, 6, 1, 0, 100, 1.5),
    (604, 6, 1, 1, 200, 1);

-- Fuel consumption parameters (emission class 0 = fuel) of light and heavy vehicles.
INSERT INTO model_fuelemissionparameter (model_fuelemissionparameter_id, model_id, idle, beta1, beta2, vehicle_class, emission_class, a, b) VALUES
    (101, 1, 0.375, 0.09, 0.03, 0, 0, 0.08, 0.05),
    (102, 1, 0.8, 0.25, 0.07, 1, 0, 0.2, 0.1),
    (201, 2, 0.375, 0.09, 0.03, 0, 0, 0.08, 0.05),
    (202, 2, 0.8, 0.25, 0.07, 1, 0, 0.2, 0.1),
    (301, 3, 0.375, 0.09, 0.03, 0, 0, 0.08, 0.05),
    (302, 3, 0.8, 0.25, 0.07, 1, 0, 0.2, 0.1),
    (401, 4, 0.375, 0.09, 0.03, 0, 0, 0.08, 0.05),
    (402, 4, 0.8, 0.25, 0.07, 1, 0, 0.2, 0.1),
    (501, 5, 0.375, 0.09, 0.03, 0, 0, 0.08, 0.05),
    (502, 5, 0.8, 0.25, 0.07, 1, 0, 0.2, 0.1),
    (601, 6, 0.375, 0.09, 0.03, 0, 0, 0.08, 0.05),
    (602, 6, 0.8, 0.25, 0.07, 1, 0, 0.2, 0.1);

-- Site templates, one for each kind of site; template_site_id = the New Site command number = sitetype
-- (enumSIIntersectionTypes: 0 Signalised, 1 Roundabout, 2 GivewayYield, 3 TwoWayStop, 4 AllWayStop,
-- 5 SPUI, 6 Pedcrossing, 7 RoundaboutMetered); sitecontroltype 0 Signals, 1 Roundabout, 2 SignControlled,
-- 3 AWSC. Orientation (enumSICompassPointType): 0 south, 2 east, 4 north, 6 west. Lane discipline 7 = LTR. Sign-controlled
-- sites get their vehicle movements from the model, so their templates have none. sequence_generator:
-- enumSISequenceGeneratorType (0 TwoPhaseSignals, 7 TwoPhasePedCrossing, 8 TwoPhaseSPUI, 10 MeteredRoundabout).
INSERT INTO template_site (template_site_id, description, sitetype, sitecontroltype) VALUES
    (0, 'Signalised four-way intersection', 0, 0),
    (1, 'Four-way roundabout', 1, 1),
    (2, 'Four-way give-way (yield) intersection', 2, 2),
    (3, 'Four-way two-way stop intersection', 3, 2),
    (4, 'Four-way all-way stop intersection', 4, 3),
    (5, 'Single point urban interchange', 5, 0),
    (6, 'Signalised pedestrian crossing', 6, 0),
    (7, 'Four-way roundabout with metering signals', 7, 1);

INSERT INTO template_leg (template_leg_id, template_site_id, orientation) VALUES
    (1, 0, 0),
    (2, 0, 2),
    (3, 0, 4),
    (4, 0, 6),
    (11, 1, 0),
    (12, 1, 2),
    (13, 1, 4),
    (14, 1, 6),
    (21, 2, 0),
    (22, 2, 2),
    (23, 2, 4),
    (24, 2, 6),
    (31, 3, 0),
    (32, 3, 2),
    (33, 3, 4),
    (34, 3, 6),
    (41, 4, 0),
    (42, 4, 2),
    (43, 4, 4),
    (44, 4, 6),
    (51, 5, 0),
    (52, 5, 2),
    (53, 5, 4),
    (54, 5, 6),
    (61, 6, 0),
    (62, 6, 4),
    (71, 7, 0),
    (72, 7, 2),
    (73, 7, 4),
    (74, 7, 6);

INSERT INTO template_lane_approach (template_lane_approach_id, template_leg_id, laneno, discipline, type) VALUES
    (1, 1, 1, 7, 0),
    (2, 2, 1, 7, 0),
    (3, 3, 1, 7, 0),
    (4, 4, 1, 7, 0),
    (11, 11, 1, 7, 0),
    (12, 12, 1, 7, 0),
    (13, 13, 1, 7, 0),
    (14, 14, 1, 7, 0),
    (21, 21, 1, 7, 0),
    (22, 22, 1, 7, 0),
    (23, 23, 1, 7, 0),
    (24, 24, 1, 7, 0),
    (31, 31, 1, 7, 0),
    (32, 32, 1, 7, 0),
    (33, 33, 1, 7, 0),
    (34, 34, 1, 7, 0),
    (41, 41, 1, 7, 0),
    (42, 42, 1, 7, 0),
    (43, 43, 1, 7, 0),
    (44, 44, 1, 7, 0),
    (51, 51, 1, 7, 0),
    (52, 52, 1, 7, 0),
    (53, 53, 1, 7, 0),
    (54, 54, 1, 7, 0),
    (61, 61, 1, 7, 0),
    (62, 62, 1, 7, 0),
    (71, 71, 1, 7, 0),
    (72, 72, 1, 7, 0),
    (73, 73, 1, 7, 0),
    (74, 74, 1, 7, 0);

INSERT INTO template_lane_exit (template_lane_exit_id, template_leg_id, laneno) VALUES
    (1, 1, 1),
    (2, 2, 1),
    (3, 3, 1),
    (4, 4, 1),
    (11, 11, 1),
    (12, 12, 1),
    (13, 13, 1),
    (14, 14, 1),
    (21, 21, 1),
    (22, 22, 1),
    (23, 23, 1),
    (24, 24, 1),
    (31, 31, 1),
    (32, 32, 1),
    (33, 33, 1),
    (34, 34, 1),
    (41, 41, 1),
    (42, 42, 1),
    (43, 43, 1),
    (44, 44, 1),
    (51, 51, 1),
    (52, 52, 1),
    (53, 53, 1),
    (54, 54, 1),
    (61, 61, 1),
    (62, 62, 1),
    (71, 71, 1),
    (72, 72, 1),
    (73, 73, 1),
    (74, 74, 1);

-- turn_designation 0 = left, 1 = through, 2 = right; type 0 = normal.
INSERT INTO template_movement_vehicle_ltr (template_movement_vehicle_ltr_id, template_site_id, origin, turn_designation, type) VALUES
    (1, 0, 0, 0, 0),
    (2, 0, 0, 1, 0),
    (3, 0, 0, 2, 0),
    (4, 0, 2, 0, 0),
    (5, 0, 2, 1, 0),
    (6, 0, 2, 2, 0),
    (7, 0, 4, 0, 0),
    (8, 0, 4, 1, 0),
    (9, 0, 4, 2, 0),
    (10, 0, 6, 0, 0),
    (11, 0, 6, 1, 0),
    (12, 0, 6, 2, 0),
    (13, 1, 0, 0, 0),
    (14, 1, 0, 1, 0),
    (15, 1, 0, 2, 0),
    (16, 1, 2, 0, 0),
    (17, 1, 2, 1, 0),
    (18, 1, 2, 2, 0),
    (19, 1, 4, 0, 0),
    (20, 1, 4, 1, 0),
    (21, 1, 4, 2, 0),
    (22, 1, 6, 0, 0),
    (23, 1, 6, 1, 0),
    (24, 1, 6, 2, 0),
    (25, 4, 0, 0, 0),
    (26, 4, 0, 1, 0),
    (27, 4, 0, 2, 0),
    (28, 4, 2, 0, 0),
    (29, 4, 2, 1, 0),
    (30, 4, 2, 2, 0),
    (31, 4, 4, 0, 0),
    (32, 4, 4, 1, 0),
    (33, 4, 4, 2, 0),
    (34, 4, 6, 0, 0),
    (35, 4, 6, 1, 0),
    (36, 4, 6, 2, 0),
    (37, 5, 0, 0, 0),
    (38, 5, 0, 1, 0),
    (39, 5, 0, 2, 0),
    (40, 5, 2, 0, 0),
    (41, 5, 2, 1, 0),
    (42, 5, 2, 2, 0),
    (43, 5, 4, 0, 0),
    (44, 5, 4, 1, 0),
    (45, 5, 4, 2, 0),
    (46, 5, 6, 0, 0),
    (47, 5, 6, 1, 0),
    (48, 5, 6, 2, 0),
    (49, 6, 0, 1, 0),
    (50, 6, 4, 1, 0),
    (51, 7, 0, 0, 0),
    (52, 7, 0, 1, 0),
    (53, 7, 0, 2, 0),
    (54, 7, 2, 0, 0),
    (55, 7, 2, 1, 0),
    (56, 7, 2, 2, 0),
    (57, 7, 4, 0, 0),
    (58, 7, 4, 1, 0),
    (59, 7, 4, 2, 0),
    (60, 7, 6, 0, 0),
    (61, 7, 6, 1, 0),
    (62, 7, 6, 2, 0);

INSERT INTO template_movement_ped (template_movement_ped_id, template_site_id, origin, stage, "exists") VALUES
    (1, 0, 0, 0, 1),
    (2, 0, 0, 1, 0),
    (3, 0, 2, 0, 1),
    (4, 0, 2, 1, 0),
    (5, 0, 4, 0, 1),
    (6, 0, 4, 1, 0),
    (7, 0, 6, 0, 1),
    (8, 0, 6, 1, 0),
    (9, 1, 0, 0, 0),
    (10, 1, 0, 1, 0),
    (11, 1, 2, 0, 0),
    (12, 1, 2, 1, 0),
    (13, 1, 4, 0, 0),
    (14, 1, 4, 1, 0),
    (15, 1, 6, 0, 0),
    (16, 1, 6, 1, 0),
    (17, 2, 0, 0, 0),
    (18, 2, 0, 1, 0),
    (19, 2, 2, 0, 0),
    (20, 2, 2, 1, 0),
    (21, 2, 4, 0, 0),
    (22, 2, 4, 1, 0),
    (23, 2, 6, 0, 0),
    (24, 2, 6, 1, 0),
    (25, 3, 0, 0, 0),
    (26, 3, 0, 1, 0),
    (27, 3, 2, 0, 0),
    (28, 3, 2, 1, 0),
    (29, 3, 4, 0, 0),
    (30, 3, 4, 1, 0),
    (31, 3, 6, 0, 0),
    (32, 3, 6, 1, 0),
    (33, 4, 0, 0, 0),
    (34, 4, 0, 1, 0),
    (35, 4, 2, 0, 0),
    (36, 4, 2, 1, 0),
    (37, 4, 4, 0, 0),
    (38, 4, 4, 1, 0),
    (39, 4, 6, 0, 0),
    (40, 4, 6, 1, 0),
    (41, 5, 0, 0, 1),
    (42, 5, 0, 1, 0),
    (43, 5, 2, 0, 1),
    (44, 5, 2, 1, 0),
    (45, 5, 4, 0, 1),
    (46, 5, 4, 1, 0),
    (47, 5, 6, 0, 1),
    (48, 5, 6, 1, 0),
    (49, 6, 0, 0, 1),
    (50, 6, 0, 1, 0),
    (51, 6, 4, 0, 0),
    (52, 6, 4, 1, 0),
    (53, 7, 0, 0, 0),
    (54, 7, 0, 1, 0),
    (55, 7, 2, 0, 0),
    (56, 7, 2, 1, 0),
    (57, 7, 4, 0, 0),
    (58, 7, 4, 1, 0),
    (59, 7, 6, 0, 0),
    (60, 7, 6, 1, 0);

INSERT INTO template_sequence (template_sequence_id, template_site_id, sequence_generator) VALUES
    (1, 0, 0),
    (2, 5, 8),
    (3, 6, 7),
    (4, 7, 10);

-- The freeway of the interchange runs north-south under it.
INSERT INTO template_freeway (template_freeway_id, template_site_id, orientation, num_up_lanes, num_down_lanes) VALUES
    (1, 5, 0, 2, 2);

-- Graph series, ids 0..21 = enumSIResourcesGraphSeriesProperites; datafieldname = the Output_graph_tuple property.
-- Series 18-21 show the percentile queue, speed, fuel and cost with their units in the axis header, in place of
-- 7, 9, 11 and 16, which are hidden by default. 5 is not used: hidden, it reads the field of 4.
INSERT INTO graph_seriesproperty (graph_seriesproperty_id, datafieldname, nameresource, visible, "order", resource_yaxisheader, resource_brush) VALUES
    (0, 'Demand_flow_total', 'outputGraphsSeriesName_DemandFlow_Total', 1, 0, 'outputGraphsYAxisHeader_DemandFlow_Total', 'brushGraphSeries_DemandFlow_Total'),
    (1, 'Capacity_effective', 'outputGraphsSeriesName_Capacity_TotalEffective', 1, 1, 'outputGraphsYAxisHeader_Capacity_TotalEffective', 'brushGraphSeries_Capacity_TotalEffective'),
    (2, 'Deg_satn', 'outputGraphsSeriesName_DegreeOfSaturation', 1, 2, 'outputGraphsYAxisHeader_DegreeOfSaturation', 'brushGraphSeries_DegreeOfSaturation'),
    (3, 'Practical_spare_capacity', 'outputGraphsSeriesName_PracticalSpareCapacity', 1, 3, 'outputGraphsYAxisHeader_PracticalSpareCapacity', 'brushGraphSeries_PracticalSpareCapacity'),
    (4, 'Delay_control_average', 'outputGraphsSeriesName_Delay_Average', 1, 4, 'outputGraphsYAxisHeader_Delay_Average', 'brushGraphSeries_Delay_Average'),
    (5, 'Delay_control_average', 'outputGraphsSeriesName_NOTUSED', 0, 5, 'outputGraphsYAxisHeader_NOTUSED', 'brushGraphSeries_NOTUSED'),
    (6, 'Stop_rate', 'outputGraphsSeriesName_StopRate', 1, 6, 'outputGraphsYAxisHeader_StopRate', 'brushGraphSeries_StopRate'),
    (7, 'Queue_maxback_percentile', 'outputGraphsSeriesName_Queue_Percentile_WorstLane', 0, 7, 'outputGraphsYAxisHeader_Queue_Percentile_WorstLane', 'brushGraphSeries_Queue_Percentile_WorstLane'),
    (8, 'Performance_index', 'outputGraphsSeriesName_PerformanceIndex', 1, 8, 'outputGraphsYAxisHeader_PerformanceIndex', 'brushGraphSeries_PerformanceIndex'),
    (9, 'Travel_speed', 'outputGraphsSeriesName_TravelSpeed', 0, 9, 'outputGraphsYAxisHeader_TravelSpeed', 'brushGraphSeries_TravelSpeed'),
    (10, 'Cycle_time', 'outputGraphsSeriesName_CycleTime', 1, 10, 'outputGraphsYAxisHeader_CycleTime', 'brushGraphSeries_CycleTime'),
    (11, 'Fuel_consumption_total', 'outputGraphsSeriesName_Fuel_Total', 0, 11, 'outputGraphsYAxisHeader_Fuel_Total', 'brushGraphSeries_Fuel_Total'),
    (12, 'Hydrocarbons_total', 'outputGraphsSeriesName_HC_Total', 1, 12, 'outputGraphsYAxisHeader_HC_Total', 'brushGraphSeries_HC_Total'),
    (13, 'Nox_total', 'outputGraphsSeriesName_NOx_Total', 1, 13, 'outputGraphsYAxisHeader_NOx_Total', 'brushGraphSeries_NOx_Total'),
    (14, 'Carbon_monoxide_total', 'outputGraphsSeriesName_CO_Total', 1, 14, 'outputGraphsYAxisHeader_CO_Total', 'brushGraphSeries_CO_Total'),
    (15, 'Carbon_dioxide_total', 'outputGraphsSeriesName_CO2_Total', 1, 15, 'outputGraphsYAxisHeader_CO2_Total', 'brushGraphSeries_CO2_Total'),
    (16, 'Operating_cost_total', 'outputGraphsSeriesName_Cost_Total', 0, 16, 'outputGraphsYAxisHeader_Cost_Total', 'brushGraphSeries_Cost_Total'),
    (17, 'Delay_control_average_worstmov', 'outputGraphsSeriesName_Delay_WorstMovement', 1, 17, 'outputGraphsYAxisHeader_Delay_WorstMovement', 'brushGraphSeries_Delay_WorstMovement'),
    (18, 'Queue_maxback_percentile', 'outputGraphsSeriesName_PercQueueVsPhaseTime', 1, 18, 'outputGraphsYAxisHeader_PercQueueVsPhaseTime', 'brushGraphSeries_PercQueueVsPhaseTime'),
    (19, 'Travel_speed', 'outputGraphsSeriesName_AverageSpeedVsPhaseTime', 1, 19, 'outputGraphsYAxisHeader_AverageSpeedVsPhaseTime', 'brushGraphSeries_AverageSpeedVsPhaseTime'),
    (20, 'Fuel_consumption_total', 'outputGraphsSeriesName_FuelVsPhaseTime', 1, 20, 'outputGraphsYAxisHeader_FuelVsPhaseTime', 'brushGraphSeries_FuelVsPhaseTime'),
    (21, 'Operating_cost_total', 'outputGraphsSeriesName_CostVsPhaseTime', 1, 21, 'outputGraphsYAxisHeader_CostVsPhaseTime', 'brushGraphSeries_CostVsPhaseTime');

-- Completion codes of the analysis engine: error_class 0 = error, 1 = warning, 2 = success
-- (enumSIResourcesSIDRUNCompletionClass); the message takes num_arguments values ({0} = approach name).
INSERT INTO sidrun_error_code (error_code, error_class, num_arguments, errorstring) VALUES
    (0, 2, 0, 'The analysis completed.'),
    (1, 1, 0, 'The analysis completed with warnings.'),
    (201, 0, 1, 'The {0} approach has input data that the analysis cannot use.'),
    (202, 0, 3, 'Lane {1} of the {0} approach has a {2} movement that the analysis cannot use.'),
    (203, 0, 2, 'Lane {1} of the {0} approach has input data that the analysis cannot use.'),
    (204, 0, 2, 'The {1} movement of the {0} approach has input data that the analysis cannot use.'),
    (205, 0, 2, 'The {1} movement of the {0} approach has input data that the analysis cannot use.'),
    (206, 0, 2, 'The {1} of the {0} approach has input data that the analysis cannot use.'),
    (207, 0, 2, 'The {1} of the {0} approach has input data that the analysis cannot use.'),
    (208, 0, 2, 'The {1} of the {0} approach has input data that the analysis cannot use.'),
    (209, 0, 2, 'The {1} of the {0} approach has input data that the analysis cannot use.'),
    (210, 0, 2, 'The {1} of the {0} approach has input data that the analysis cannot use.'),
    (211, 0, 2, 'The {1} of the {0} approach has input data that the analysis cannot use.'),
    (212, 0, 2, 'The {1} of the {0} approach has input data that the analysis cannot use.'),
    (213, 0, 0, 'The site has no leg with an approach lane.'),
    (214, 0, 1, 'The {0} approach has input data that the analysis cannot use.'),
    (215, 0, 1, 'The {0} approach has input data that the analysis cannot use.'),
    (216, 0, 2, 'Lane {1} of the {0} approach has input data that the analysis cannot use.'),
    (217, 0, 2, 'Lane {1} of the {0} approach has input data that the analysis cannot use.'),
    (218, 0, 2, 'Lane {1} of the {0} approach has input data that the analysis cannot use.'),
    (219, 0, 2, 'Lane {1} of the {0} approach has input data that the analysis cannot use.'),
    (220, 0, 1, 'The {0} approach has input data that the analysis cannot use.'),
    (221, 0, 1, 'The {0} approach has input data that the analysis cannot use.'),
    (222, 0, 2, 'The {1} of the {0} approach has input data that the analysis cannot use.'),
    (223, 0, 0, 'The site has no vehicle volumes.'),
    (224, 0, 2, 'Lane {1} of the {0} approach has input data that the analysis cannot use.'),
    (225, 0, 1, 'The {0} approach has input data that the analysis cannot use.'),
    (226, 0, 1, 'The {0} approach has input data that the analysis cannot use.'),
    (227, 0, 1, 'The {0} approach has input data that the analysis cannot use.'),
    (228, 0, 1, 'The {0} approach has input data that the analysis cannot use.'),
    (229, 0, 1, 'The {0} approach has input data that the analysis cannot use.'),
    (234, 0, 1, 'The {0} approach has input data that the analysis cannot use.'),
    (235, 0, 1, 'The {0} approach has input data that the analysis cannot use.'),
    (239, 0, 2, 'The movement from the {0} approach to the {1} exit has input data that the analysis cannot use.'),
    (240, 0, 2, 'The {1} of the {0} approach has input data that the analysis cannot use.'),
    (241, 0, 2, 'The {1} of the {0} approach has input data that the analysis cannot use.'),
    (242, 0, 1, 'Item {0} of the input data cannot be used by the analysis.'),
    (243, 0, 1, 'Item {0} of the input data cannot be used by the analysis.'),
    (244, 0, 2, 'The {1} of the {0} approach has input data that the analysis cannot use.'),
    (245, 0, 3, 'The {1} of the {0} approach has a value ({2}) that the analysis cannot use.'),
    (246, 0, 5, 'The {1} of the {0} approach has values ({2}, {3}, {4}) that the analysis cannot use.'),
    (247, 0, 2, 'The {1} of the {0} approach has input data that the analysis cannot use.'),
    (248, 0, 2, 'The {1} of the {0} approach has input data that the analysis cannot use.'),
    (249, 0, 2, 'The {1} of the {0} approach has input data that the analysis cannot use.'),
    (251, 0, 1, 'The {0} approach has input data that the analysis cannot use.'),
    (255, 0, 2, 'The {1} of the {0} approach has input data that the analysis cannot use.'),
    (256, 0, 1, 'Item {0} of the input data cannot be used by the analysis.'),
    (257, 0, 1, 'The {0} approach has input data that the analysis cannot use.'),
    (259, 0, 1, 'The {0} phase of the metering signals cannot be used by the analysis.'),
    (260, 0, 1, 'The {0} phase of the metering signals cannot be used by the analysis.'),
    (261, 0, 1, 'The {0} phase of the metering signals cannot be used by the analysis.'),
    (262, 0, 1, 'The {0} phase of the metering signals cannot be used by the analysis.'),
    (264, 0, 2, 'The {1} of the {0} approach has input data that the analysis cannot use.'),
    (265, 0, 2, 'The {1} of the {0} approach has input data that the analysis cannot use.'),
    (266, 0, 2, 'The {1} movement of the {0} approach has input data that the analysis cannot use.'),
    (504, 0, 4, 'The {1} and the {2} of the {0} approach conflict in lane {3}.'),
    (505, 0, 2, 'The {1} of the {0} approach has input data that the analysis cannot use.'),
    (506, 0, 3, 'The {1} of the {0} approach has a value ({2}) that the analysis cannot use.'),
    (507, 0, 2, 'The {1} of the {0} approach has input data that the analysis cannot use.'),
    (508, 0, 2, 'The {1} of the {0} approach has input data that the analysis cannot use.'),
    (509, 0, 2, 'The {1} of the {0} approach has input data that the analysis cannot use.'),
    (510, 0, 2, 'The {1} of the {0} approach has input data that the analysis cannot use.'),
    (511, 0, 1, 'Item {0} of the input data cannot be used by the analysis.'),
    (512, 0, 2, 'Lane {1} of the {0} approach has input data that the analysis cannot use.');

INSERT INTO sidrun_warning_code (warning_code, num_arguments, warningstring) VALUES
    (0, 0, 'The input data of the site are outside their usual range.'),
    (1, 0, 'A movement is over capacity (degree of saturation above 1).');

-- Detailed output tables, known by the groupid and tableid the analysis engine writes.
INSERT INTO detailedtablegroup (groupid, groupname) VALUES
    (0, 'Signals'),
    (1, 'Roundabout'),
    (2, 'Movements'),
    (3, 'Lanes');

INSERT INTO detailedtable (detailed_table_id, groupid, tableid, tablename) VALUES
    (1, 0, 1, 'Phase timing'),
    (2, 1, 1, 'Circulating and exiting flows'),
    (3, 2, 1, 'Movement performance'),
    (4, 3, 1, 'Lane performance');

-- Movement displays; displaytype = enumSIResourcesMovementDisplays.
INSERT INTO movementdisplaygroup (movementdisplaygroup_id, name, "order") VALUES
    (1, 'Capacity', 1),
    (2, 'Delay and level of service', 2),
    (3, 'Queues and stops', 3),
    (4, 'Speed and travel time', 4),
    (5, 'Cost, fuel and emissions', 5);

INSERT INTO movementdisplay (movementdisplay_id, movementdisplaygroup_id, title, "order", displaytype) VALUES
    (1, 1, 'Degree of saturation', 1, 0),
    (2, 1, 'Practical spare capacity', 2, 1),
    (3, 1, 'Capacity', 3, 2),
    (4, 2, 'Control delay', 1, 3),
    (5, 2, 'Geometric delay', 2, 5),
    (6, 2, 'Level of service', 3, 6),
    (7, 3, 'Queue', 1, 7),
    (8, 3, 'Queue distance', 2, 8),
    (9, 3, 'Queue storage ratio', 3, 9),
    (10, 3, 'Proportion queued', 4, 10),
    (11, 3, 'Stop rate', 5, 11),
    (12, 3, 'Total stops', 6, 12),
    (13, 4, 'Cruise speed', 1, 13),
    (14, 4, 'Running speed', 2, 14),
    (15, 4, 'Travel speed', 3, 15),
    (16, 4, 'Travel time', 4, 16),
    (17, 5, 'Operating cost', 1, 17),
    (18, 5, 'Fuel consumption', 2, 18),
    (19, 5, 'CO2', 3, 19),
    (20, 5, 'CO', 4, 20),
    (21, 5, 'HC', 5, 21),
    (22, 5, 'NOx', 6, 22);

-- Numeric input items: datatype 0 = integer, 1 = floating point (enumSIDataItemDataType).
INSERT INTO dataitem_numeric (dataitem_numeric_id, name, datatype, min_display_precision) VALUES
    (1, 'numericdataitem_all_red_time', 0, 0),
    (2, 'numericdataitem_approach_cruise_speed', 1, 0),
    (3, 'numericdataitem_approach_half_width_fhwa', 1, 1),
    (4, 'numericdataitem_approach_travel_distance_peds', 1, 1),
    (5, 'numericdataitem_approach_travel_distance_veh', 1, 1),
    (6, 'numericdataitem_arrivals_during_green', 1, 1),
    (7, 'numericdataitem_average_income', 1, 2),
    (8, 'numericdataitem_basic_saturation_flow', 0, 0),
    (9, 'numericdataitem_buses_stopping', 0, 0),
    (10, 'numericdataitem_capacity_adjustment', 1, 1),
    (11, 'numericdataitem_capacity_at_zero_circulating_flow', 1, 0),
    (12, 'numericdataitem_circulating_lanes', 0, 0),
    (13, 'numericdataitem_circulating_width', 1, 1),
    (14, 'numericdataitem_clearance_time_minimum', 0, 0),
    (15, 'numericdataitem_clearance_time_overlap', 0, 0),
    (16, 'numericdataitem_controlling_detector_setback_dist', 1, 1),
    (17, 'numericdataitem_critical_gap', 1, 1),
    (18, 'numericdataitem_cycle_rounding', 0, 0),
    (19, 'numericdataitem_cycle_time_max', 0, 0),
    (20, 'numericdataitem_cycle_time_user_given', 0, 0),
    (21, 'numericdataitem_downstream_distance_peds', 1, 1),
    (22, 'numericdataitem_downstream_distance_veh', 1, 1),
    (23, 'numericdataitem_effective_detection_zone_length_major', 1, 1),
    (24, 'numericdataitem_effective_detection_zone_length_minor', 1, 1),
    (25, 'numericdataitem_end_departures', 1, 1),
    (26, 'numericdataitem_end_gain_peds', 0, 0),
    (27, 'numericdataitem_end_gain_vehicles', 0, 0),
    (28, 'numericdataitem_entry_angle_fhwa', 1, 0),
    (29, 'numericdataitem_entry_radius_fhwa', 1, 1),
    (30, 'numericdataitem_environment_factor', 1, 2),
    (31, 'numericdataitem_exit_cruise_speed', 1, 0),
    (32, 'numericdataitem_exiting_flow_effect', 0, 0),
    (33, 'numericdataitem_extra_bunching', 1, 1),
    (34, 'numericdataitem_extra_start_loss', 0, 0),
    (35, 'numericdataitem_flare_length_fhwa', 1, 1),
    (36, 'numericdataitem_flow_scale', 1, 1),
    (37, 'numericdataitem_followup_headway', 1, 1),
    (38, 'numericdataitem_free_queue_left', 0, 0),
    (39, 'numericdataitem_free_queue_right', 0, 0),
    (40, 'numericdataitem_free_queue_through', 0, 0),
    (41, 'numericdataitem_fuel_resource_cost_factor', 1, 2),
    (42, 'numericdataitem_gap_setting_major', 1, 1),
    (43, 'numericdataitem_gap_setting_minor', 1, 1),
    (44, 'numericdataitem_grade', 1, 1),
    (45, 'numericdataitem_green_time_max_major', 1, 1),
    (46, 'numericdataitem_green_time_max_minor', 1, 1),
    (47, 'numericdataitem_green_time_maximum_peds', 0, 0),
    (48, 'numericdataitem_green_time_maximum_vehicles', 0, 0),
    (49, 'numericdataitem_green_time_minimum_peds', 0, 0),
    (50, 'numericdataitem_green_time_minimum_vehicles', 0, 0),
    (51, 'numericdataitem_growth_rate', 1, 1),
    (52, 'numericdataitem_heavy_vehicle_equivalent', 1, 1),
    (53, 'numericdataitem_hours_per_year', 0, 0),
    (54, 'numericdataitem_island_diameter', 1, 1),
    (55, 'numericdataitem_lane_length', 1, 1),
    (56, 'numericdataitem_lane_width', 1, 1),
    (57, 'numericdataitem_mass_hv', 1, 0),
    (58, 'numericdataitem_mass_lv', 1, 0),
    (59, 'numericdataitem_max_green_dummy', 0, 0),
    (60, 'numericdataitem_median_width', 1, 1),
    (61, 'numericdataitem_minimum_departures', 1, 1),
    (62, 'numericdataitem_minimum_green_dummy', 0, 0),
    (63, 'numericdataitem_minimum_time', 0, 0),
    (64, 'numericdataitem_negotiation_distance', 1, 1),
    (65, 'numericdataitem_negotiation_radius', 1, 1),
    (66, 'numericdataitem_negotiation_speed', 1, 0),
    (67, 'numericdataitem_number_of_years', 0, 0),
    (68, 'numericdataitem_optimum_cycle_time_inc', 0, 0),
    (69, 'numericdataitem_optimum_cycle_time_lower', 0, 0),
    (70, 'numericdataitem_optimum_cycle_time_upper', 0, 0),
    (71, 'numericdataitem_param_a_factor', 1, 2),
    (72, 'numericdataitem_param_a_multi_lane_dominant', 1, 0),
    (73, 'numericdataitem_param_a_multi_lane_subdominant', 1, 0),
    (74, 'numericdataitem_param_a_single_lane', 1, 0),
    (75, 'numericdataitem_param_b_factor', 1, 2),
    (76, 'numericdataitem_param_b_multi_lane_dominant', 1, 5),
    (77, 'numericdataitem_param_b_multi_lane_subdominant', 1, 5),
    (78, 'numericdataitem_param_b_single_lane', 1, 5),
    (79, 'numericdataitem_parking_manoeuvres', 0, 0),
    (80, 'numericdataitem_peak_flow_factor', 1, 1),
    (81, 'numericdataitem_peak_flow_period', 0, 0),
    (82, 'numericdataitem_ped_crossing_distance', 1, 1),
    (83, 'numericdataitem_ped_crossing_speed', 1, 1),
    (84, 'numericdataitem_percentile_queue', 0, 0),
    (85, 'numericdataitem_phase_time', 0, 0),
    (86, 'numericdataitem_practical_degree_of_saturation', 1, 2),
    (87, 'numericdataitem_pump_price_of_fuel', 1, 2),
    (88, 'numericdataitem_queue_space_hv', 1, 1),
    (89, 'numericdataitem_queue_space_lv', 1, 1),
    (90, 'numericdataitem_queue_space_ped', 1, 1),
    (91, 'numericdataitem_ratio_running_cost_fuel_cost', 1, 2),
    (92, 'numericdataitem_saturation_flow_peds', 0, 0),
    (93, 'numericdataitem_saturation_speed', 1, 0),
    (94, 'numericdataitem_scale_factor_inc', 1, 1),
    (95, 'numericdataitem_scale_factor_lower', 1, 1),
    (96, 'numericdataitem_scale_factor_upper', 1, 1),
    (97, 'numericdataitem_start_loss_peds', 0, 0),
    (98, 'numericdataitem_start_loss_vehicles', 0, 0),
    (99, 'numericdataitem_stopline_setback_dist', 1, 1),
    (100, 'numericdataitem_time_value_factor', 1, 2),
    (101, 'numericdataitem_turn_radius', 1, 1),
    (102, 'numericdataitem_unit_time_for_volumes', 0, 0),
    (103, 'numericdataitem_utilisation_ratio', 1, 2),
    (104, 'numericdataitem_vehicle_length_hv', 1, 1),
    (105, 'numericdataitem_vehicle_length_lv', 1, 1),
    (106, 'numericdataitem_vehicle_occupancy', 1, 1),
    (107, 'numericdataitem_volume_hv_percent', 1, 1),
    (108, 'numericdataitem_volume_hv_separate', 1, 0),
    (109, 'numericdataitem_volume_hv_vehicles', 1, 0),
    (110, 'numericdataitem_volume_lv_separate', 1, 0),
    (111, 'numericdataitem_volume_peds', 1, 0),
    (112, 'numericdataitem_volume_total_vehicles', 1, 0),
    (113, 'numericdataitem_walk_time_minimum', 0, 0),
    (114, 'numericdataitem_yellow_time', 0, 0);

-- Their ranges and units (string resource keys) for all base models (-1), and the US customary one (5) where it
-- differs; -1 as sitecontroltype applies to every kind of control.
INSERT INTO dataitemrange_numeric (dataitemrange_numeric_id, dataitem_numeric_id, base_model_id, sitecontroltype, minimum, maximum, units_resource) VALUES
    (1, 1, -1, -1, 0, 30, 'unitstring_Sec'),
    (2, 2, -1, -1, 5, 130, 'unitstring_Km_H'),
    (3, 2, 5, -1, 3, 81, 'unitstring_Mph'),
    (4, 3, -1, -1, 0, 20, 'unitstring_M'),
    (5, 3, 5, -1, 0, 65.6, 'unitstring_Ft'),
    (6, 4, -1, -1, 0, 1000, 'unitstring_M'),
    (7, 4, 5, -1, 0, 3280.8, 'unitstring_Ft'),
    (8, 5, -1, -1, 0, 10000, 'unitstring_M'),
    (9, 5, 5, -1, 0, 32808, 'unitstring_Ft'),
    (10, 6, -1, -1, 0, 100, 'unitstring_Percentage'),
    (11, 7, -1, -1, 0, 1000, 'unitstring_CostUnit_H'),
    (12, 8, -1, -1, 500, 3000, 'unitstring_Veh_H'),
    (13, 9, -1, -1, 0, 500, 'unitstring_Veh_H'),
    (14, 10, -1, -1, -100, 100, 'unitstring_Percentage'),
    (15, 11, -1, -1, 0, 10000, 'unitstring_Veh_H'),
    (16, 12, -1, -1, 1, 5, NULL),
    (17, 13, -1, -1, 0, 30, 'unitstring_M'),
    (18, 13, 5, -1, 0, 98.4, 'unitstring_Ft'),
    (19, 14, -1, -1, 0, 60, 'unitstring_Sec'),
    (20, 15, -1, -1, 0, 30, 'unitstring_Sec'),
    (21, 16, -1, -1, 0, 500, 'unitstring_M'),
    (22, 16, 5, -1, 0, 1640.4, 'unitstring_Ft'),
    (23, 17, -1, -1, 0.5, 20, 'unitstring_Sec'),
    (24, 18, -1, -1, 1, 10, 'unitstring_Sec'),
    (25, 19, -1, -1, 20, 300, 'unitstring_Sec'),
    (26, 20, -1, -1, 20, 300, 'unitstring_Sec'),
    (27, 21, -1, -1, 0, 1000, 'unitstring_M'),
    (28, 21, 5, -1, 0, 3280.8, 'unitstring_Ft'),
    (29, 22, -1, -1, 0, 10000, 'unitstring_M'),
    (30, 22, 5, -1, 0, 32808, 'unitstring_Ft'),
    (31, 23, -1, -1, 0, 100, 'unitstring_M'),
    (32, 23, 5, -1, 0, 328.1, 'unitstring_Ft'),
    (33, 24, -1, -1, 0, 100, 'unitstring_M'),
    (34, 24, 5, -1, 0, 328.1, 'unitstring_Ft'),
    (35, 25, -1, -1, 0, 10, 'unitstring_Sec'),
    (36, 26, -1, -1, 0, 20, 'unitstring_Sec'),
    (37, 27, -1, -1, 0, 20, 'unitstring_Sec'),
    (38, 28, -1, -1, 0, 90, 'unitstring_Degrees'),
    (39, 29, -1, -1, 0, 200, 'unitstring_M'),
    (40, 29, 5, -1, 0, 656.2, 'unitstring_Ft'),
    (41, 30, -1, -1, 0.5, 2, NULL),
    (42, 31, -1, -1, 5, 130, 'unitstring_Km_H'),
    (43, 31, 5, -1, 3, 81, 'unitstring_Mph'),
    (44, 32, -1, -1, 0, 100, 'unitstring_Percentage'),
    (45, 33, -1, -1, 0, 100, 'unitstring_Percentage'),
    (46, 34, -1, -1, 0, 20, 'unitstring_Sec'),
    (47, 35, -1, -1, 0, 200, 'unitstring_M'),
    (48, 35, 5, -1, 0, 656.2, 'unitstring_Ft'),
    (49, 36, -1, -1, 0, 1000, 'unitstring_Percentage'),
    (50, 37, -1, -1, 0.5, 20, 'unitstring_Sec'),
    (51, 38, -1, -1, 0, 100, 'unitstring_Veh'),
    (52, 39, -1, -1, 0, 100, 'unitstring_Veh'),
    (53, 40, -1, -1, 0, 100, 'unitstring_Veh'),
    (54, 41, -1, -1, 0, 10, NULL),
    (55, 42, -1, -1, 0, 20, 'unitstring_Sec'),
    (56, 43, -1, -1, 0, 20, 'unitstring_Sec'),
    (57, 44, -1, -1, -20, 20, 'unitstring_Percentage'),
    (58, 45, -1, -1, 0, 200, 'unitstring_Sec'),
    (59, 46, -1, -1, 0, 200, 'unitstring_Sec'),
    (60, 47, -1, -1, 0, 200, 'unitstring_Sec'),
    (61, 48, -1, -1, 0, 200, 'unitstring_Sec'),
    (62, 49, -1, -1, 0, 100, 'unitstring_Sec'),
    (63, 50, -1, -1, 0, 100, 'unitstring_Sec'),
    (64, 51, -1, -1, -50, 100, 'unitstring_Percentage'),
    (65, 52, -1, -1, 1, 10, NULL),
    (66, 53, -1, -1, 1, 8760, 'unitstring_Hours'),
    (67, 54, -1, -1, 0, 200, 'unitstring_M'),
    (68, 54, 5, -1, 0, 656.2, 'unitstring_Ft'),
    (69, 55, -1, -1, 0, 10000, 'unitstring_M'),
    (70, 55, 5, -1, 0, 32808, 'unitstring_Ft'),
    (71, 56, -1, -1, 2, 10, 'unitstring_M'),
    (72, 56, 5, -1, 6.6, 32.8, 'unitstring_Ft'),
    (73, 57, -1, -1, 1000, 60000, 'unitstring_Kg'),
    (74, 58, -1, -1, 500, 5000, 'unitstring_Kg'),
    (75, 59, -1, -1, 0, 200, 'unitstring_Sec'),
    (76, 60, -1, -1, 0, 100, 'unitstring_M'),
    (77, 60, 5, -1, 0, 328.1, 'unitstring_Ft'),
    (78, 61, -1, -1, 0, 10, 'unitstring_Sec'),
    (79, 62, -1, -1, 0, 100, 'unitstring_Sec'),
    (80, 63, -1, -1, 0, 200, 'unitstring_Sec'),
    (81, 64, -1, -1, 0, 1000, 'unitstring_M'),
    (82, 64, 5, -1, 0, 3280.8, 'unitstring_Ft'),
    (83, 65, -1, -1, 0, 1000, 'unitstring_M'),
    (84, 65, 5, -1, 0, 3280.8, 'unitstring_Ft'),
    (85, 66, -1, -1, 5, 130, 'unitstring_Km_H'),
    (86, 66, 5, -1, 3, 81, 'unitstring_Mph'),
    (87, 67, -1, -1, 1, 100, 'unitstring_Years'),
    (88, 68, -1, -1, 1, 50, 'unitstring_Sec'),
    (89, 69, -1, -1, 20, 300, 'unitstring_Sec'),
    (90, 70, -1, -1, 20, 300, 'unitstring_Sec'),
    (91, 71, -1, -1, 0, 10, NULL),
    (92, 72, -1, -1, 0, 5000, 'unitstring_Veh_H'),
    (93, 73, -1, -1, 0, 5000, 'unitstring_Veh_H'),
    (94, 74, -1, -1, 0, 5000, 'unitstring_Veh_H'),
    (95, 75, -1, -1, 0, 10, NULL),
    (96, 76, -1, -1, 0, 0.01, NULL),
    (97, 77, -1, -1, 0, 0.01, NULL),
    (98, 78, -1, -1, 0, 0.01, NULL),
    (99, 79, -1, -1, 0, 500, 'unitstring_Veh_H'),
    (100, 80, -1, -1, 50, 100, 'unitstring_Percentage'),
    (101, 81, -1, -1, 1, 120, 'unitstring_Min'),
    (102, 82, -1, -1, 0, 100, 'unitstring_M'),
    (103, 82, 5, -1, 0, 328.1, 'unitstring_Ft'),
    (104, 83, -1, -1, 0.5, 3, 'unitstring_M_S'),
    (105, 83, 5, -1, 1.6, 9.8, 'unitstring_Ft_S'),
    (106, 84, -1, -1, 50, 99, 'unitstring_Percentage'),
    (107, 85, -1, -1, 0, 300, 'unitstring_Sec'),
    (108, 86, -1, -1, 0.1, 1.5, NULL),
    (109, 87, -1, -1, 0, 100, 'unitstring_CostUnit_L'),
    (110, 87, 5, -1, 0, 400, 'unitstring_CostUnit_Gal'),
    (111, 88, -1, -1, 5, 50, 'unitstring_M'),
    (112, 88, 5, -1, 16.4, 164, 'unitstring_Ft'),
    (113, 89, -1, -1, 3, 30, 'unitstring_M'),
    (114, 89, 5, -1, 9.8, 98.4, 'unitstring_Ft'),
    (115, 90, -1, -1, 0.1, 10, 'unitstring_M'),
    (116, 90, 5, -1, 0.3, 32.8, 'unitstring_Ft'),
    (117, 91, -1, -1, 0, 10, NULL),
    (118, 92, -1, -1, 100, 20000, 'unitstring_Ped_H'),
    (119, 93, -1, -1, 5, 130, 'unitstring_Km_H'),
    (120, 93, 5, -1, 3, 81, 'unitstring_Mph'),
    (121, 94, -1, -1, 0, 1000, 'unitstring_Percentage'),
    (122, 95, -1, -1, 0, 1000, 'unitstring_Percentage'),
    (123, 96, -1, -1, 0, 1000, 'unitstring_Percentage'),
    (124, 97, -1, -1, 0, 20, 'unitstring_Sec'),
    (125, 98, -1, -1, 0, 20, 'unitstring_Sec'),
    (126, 99, -1, -1, 0, 500, 'unitstring_M'),
    (127, 99, 5, -1, 0, 1640.4, 'unitstring_Ft'),
    (128, 100, -1, -1, 0, 10, NULL),
    (129, 101, -1, -1, 0, 100, 'unitstring_M'),
    (130, 101, 5, -1, 0, 328.1, 'unitstring_Ft'),
    (131, 102, -1, -1, 1, 1440, 'unitstring_Min'),
    (132, 103, -1, -1, 0, 1, NULL),
    (133, 104, -1, -1, 5, 40, 'unitstring_M'),
    (134, 104, 5, -1, 16.4, 131.2, 'unitstring_Ft'),
    (135, 105, -1, -1, 2, 10, 'unitstring_M'),
    (136, 105, 5, -1, 6.6, 32.8, 'unitstring_Ft'),
    (137, 106, -1, -1, 1, 100, NULL),
    (138, 107, -1, -1, 0, 100, 'unitstring_Percentage'),
    (139, 108, -1, -1, 0, 10000, 'unitstring_Veh_H'),
    (140, 109, -1, -1, 0, 10000, 'unitstring_Veh_H'),
    (141, 110, -1, -1, 0, 10000, 'unitstring_Veh_H'),
    (142, 111, -1, -1, 0, 20000, 'unitstring_Ped_H'),
    (143, 112, -1, -1, 0, 10000, 'unitstring_Veh_H'),
    (144, 113, -1, -1, 0, 60, 'unitstring_Sec'),
    (145, 114, -1, -1, 0, 10, 'unitstring_Sec');

/*
 * SIDRUN5.c: a STAND-IN for the native analysis engine SIDRUN5.dll, which is not rebuilt here.
 *
 * The program calls the engine through Site.Process (AlroVex.SI.Data Site.cs) with the custom marshalers of
 * AlroVex.SI.Data/src/SIDRUN. On Windows the real engine does the analysis. Elsewhere the build
 * compiles this file with gcc into libSIDRUN5.so next to the assemblies (stubs/SIDRUN5/
 * SIDRUN5.targets), where Mono finds it for DllImport "SIDRUN5.dll". It is not the real traffic
 * model: it reads the input block as the marshalers lay it out, computes plain results from the
 * inputs with the simple formulas below, writes the output block and the detailed-output XML
 * file, and returns success, or an error code for input it cannot use.
 *
 *   SIDRUNEventDescriptor SIDRUN(const uint8_t *in, uint8_t **out, warning_callback warn)
 *
 * Memory contract (IntelFortranMarshaling): the public fields of SIDRUNInput / SIDRUNOutput follow
 * each other without padding; a struct is one image of 4-byte fields (bool = int32, a
 * SIDRUNFloatUserGiven = {float, int32}); an array is a descriptor {data pointer, element size,
 * offset, flags (bit 0 = allocated), dimensions, reserved} followed by one {elements, stride,
 * lower bound} per dimension; a string is its SizeConst bytes. Everything is read and written
 * with memcpy because the parts need not be aligned. The output block is malloc'ed here when
 * *out is NULL (Mono frees it); array data stays in memory owned here until the next call. Every
 * output array is written as allocated (maybe empty) except the graph, which is written
 * unallocated (with its one dimension descriptor) when the run has no graph.
 *
 * Formulas (metric units throughout; the marshalers convert US customary sites):
 *   demand      q = (light + heavy volume) x 60 / unit time x 100 / peak flow factor (%)
 *                   x flow scale (%) / 100, summed over the O-D movements of each origin and turn;
 *                   a movement's demand is shared among the approach lanes that serve its turn in
 *                   proportion to saturation flow x utilisation ratio.
 *   capacity    lane c = basic saturation flow x g/C under signals (g = effective green of the
 *                   phases its movements run in), or x exp(-qo x tc / 3600) otherwise, where qo is
 *                   the circulating flow passing the entry (roundabouts) or the flow of the
 *                   movements given way to (sign control), and tc the critical gap (4 s if none).
 *   signals     lost time L = yellow + all-red of each phase; flow ratio y = q / s; practical
 *                   cycle C = (1.5 L + 5) / (1 - Y / xp) within [L + 5 per phase, maximum], or the
 *                   user's cycle; green time shared by the phases' critical flow ratios.
 *   deg. satn   x = q / c.
 *   delay       signals d = 0.5 C (1 - u)^2 / (1 - min(1, x) u) + 900 T ((x - 1) + sqrt((x - 1)^2
 *                   + 4 x / (c T))), u = g / C; otherwise d = 3600 / c + 900 T ((x - 1)
 *                   + sqrt((x - 1)^2 + 3600 x / (c 450 T))) + 5; T = peak flow period in hours.
 *   queue       average = q d / 3600; back of queue = arrivals in red + overflow
 *                   0.25 c T ((x - 1) + sqrt((x - 1)^2 + 4 x / (c T))); percentile = mean
 *                   + z sqrt(mean); distance = vehicles x queue space (7 m light, 13 m heavy if
 *                   none given).
 *   stops       signals h = min(1, 0.9 (1 - u) / (1 - y)), otherwise h = min(1, x).
 *   LOS         by average delay: signals 10/20/35/55/80 s, others 10/15/25/35/50 s,
 *                   pedestrians 10/20/30/40/60 s; F whenever x > 1.
 *   travel      distance = approach + exit distance, cruise speed = mean of approach and exit
 *                   speeds (50 km/h if none), travel time = running time + delay.
 *   fuel etc.   fuel L/h = 0.08 L/km (+0.22 per heavy vehicle share) x veh-km + 1 L per veh-h of
 *                   delay; CO2 2.5, CO 0.02, HC 0.003, NOx 0.01 kg per litre; cost = fuel x pump
 *                   price + veh-h x average income x time value factor.
 *   perf. index PI = weight delay x veh-h of delay + weight stops x stops / 100 + weight queue x
 *                   back of queue (weights 1 if none given).
 *   analysis    flow scale / design life / sensitivity runs the site over the range of the varied
 *                   input (demand x scale %, demand x growth over the years, capacity x scale %)
 *                   and writes one graph point each; the selected value is the largest scale or
 *                   year (smallest capacity scale) at which every movement stays within its
 *                   practical degree of saturation (status 1 = found, 2 = not reached within the
 *                   range, 3 = already exceeded at its start).
 *                   An optimum cycle time (signals) picks the cycle of least PI over its range.
 *
 * Errors (event codes of the resources' error table): 213 no leg with an approach lane; 201 (leg)
 * an approach lane without saturation flow; 223 no vehicle volume at all; 204 (leg, turn) a
 * movement with demand but no lane for it; 511 (n) input block not as expected (array n) or the
 * output file cannot be written. Warning 1 (no arguments) through the callback when a movement
 * is over capacity; the run then returns 1 (completed with warnings), else 0.
 */
#include <limits.h>
#include <math.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define LOS_A 1                      /* enumSILOS value of level of service A (B..F follow) */
#define CONTROL_SIGNALS 0            /* Sitecontroltype values */
#define CONTROL_ROUNDABOUT 1
#define SITETYPE_ROUNDABOUT_METERED 7
#define ANALYSIS_SENSITIVITY 1       /* Analysis_method values */
#define ANALYSIS_DESIGN_LIFE 2
#define ANALYSIS_FLOW_SCALE 3
#define GROWTH_LINEAR 0              /* Growth_model values (1 = compound) */
#define STATUS_FOUND 1               /* Analysis_status: found, */
#define STATUS_NOT_REACHED 2         /* not reached within the range, */
#define STATUS_EXCEEDED_AT_START 3   /* already exceeded at its start */
#define CYCLE_OPTIMUM 1              /* Cycle_time_optimisation values */
#define CYCLE_USER_GIVEN 2
#define MAX_GRAPH_POINTS 200

/* ---- the marshalers' memory layout ---- */
typedef struct { float value; int32_t usergiven; } fug_t;
typedef struct { void *arraypointer; int32_t elementsize, offset, flags, dimensions, reserved; } array_desc_t;
typedef struct { int32_t elements, elementwidth, lowerbound; } dim_desc_t;
typedef struct { int32_t event_code, arg0, arg1, arg2, arg3, arg4; } event_t;
typedef void (*warning_callback)(int32_t *, int32_t *, int32_t *, int32_t *, int32_t *);

/* Input parts: SIDRUNInputTypes.cs, field for field. */
typedef struct {
    int32_t irrev_units, Sitetype, Sitecontroltype, Driveonleft, Unittimeforvolumes,
        Peakflowperiod, Level_of_service_method, Percentile_queue, Performance_measure;
} site_in_t;
typedef struct {
    float Weight_delay_veh, Weight_stop_veh, Weight_queue_veh, Weight_delay_peds, Weight_stop_peds,
        Weight_queue_peds, Xp, Fuelpumpprice, Averageincome, Timevaluefactor;
} model_in_t;
typedef struct {
    int32_t Analysis_method, Parameter, Target, Growth_model, Years;
    float Lower, Upper, Inc;
} analysis_in_t;
typedef struct {
    int32_t Cycle_time_optimisation, Cycle_time_user, Cycle_time_maximum, Cycle_rounding,
        Optimum_cycle_time_lower, Optimum_cycle_time_upper, Optimum_cycle_time_inc;
} sequence_in_t;
typedef struct {
    int32_t Metered_leg_orientation, Controlling_leg_orientation, Metered_start_loss,
        Metered_end_gain;
    float Stopline_setback_dist, Controlling_detector_setback_dist;
} metered_in_t;
typedef struct {
    int32_t Orientation, Has_median;
    float Median_width, Extra_bunching, Island_diameter;
    int32_t Num_circulating_lanes;
    float Circulating_width;
} leg_in_t;
typedef struct {
    int32_t Orientation, Laneno, Approachlane, Turnmask;
    float Width, Length, Grade;
    int32_t Shortlane_type, Discipline, Type, Basic_saturation_flow;
    fug_t Utilisation, Saturation_speed, Capacity_adjustment;
} lane_in_t;
typedef struct {
    int32_t Origin, Turn_designation, Type, Signcontrol_slip, Exists, IsSignControlled;
    float Vehicle_length_lv, Vehicle_length_hv, Queue_space_lv, Queue_space_hv, Critical_gap,
        Followup_headway;
    fug_t Practical_degree_of_saturation;
} mov_in_t;
typedef struct {
    int32_t Origin, Destination, Turndesignation, Exists;
    float Volume_light, Volume_heavy, Occupancy, Growth_rate, Flow_scale, Peak_flow_factor,
        Approach_distance, Approach_speed, Exit_distance, Exit_speed;
} od_in_t;
typedef struct {
    int32_t Origin, Stage, Exists;
    float Volume, Peak_flow_factor, Flow_scale, Growth_rate;
    int32_t Saturation_flow;
    float Walking_speed, Approach_distance;
    fug_t Crossing_distance, Exit_distance, Practical_degree_of_saturation;
} ped_in_t;
typedef struct {
    int32_t Sequence_position, Phase_time, Yellow_time, All_red_time, Minimum_time, Maximum_time,
        Optional;
} phase_in_t;
typedef struct {
    int32_t Phase, Movement, Ped, Running;
} phasemov_in_t;
typedef struct {
    int32_t Movement, Opposingmovement;
} opposing_in_t;

/* Output parts: SIDRUNOutputTypes.cs, field for field. */
typedef struct {
    float Demand_flow_total, Demand_flow_LV, Demand_flow_HV, Demand_flow_HV_pct,
        Capacity_effective, Capacity_lane_total, Capacity_mov_total, Deg_satn,
        Practical_spare_capacity, Delay_control_average, Delay_control_average_worstmov,
        Delay_control_total;
    int32_t Level_of_service, Level_of_service_worstmov;
    float Queue_cycav_mean, Queue_cycav_percentile, Queue_maxback_mean, Queue_maxback_percentile,
        Queue_dist_cycav_mean, Queue_dist_cycav_percentile, Queue_dist_maxback_mean,
        Queue_dist_maxback_percentile, Stop_rate, Stops_total, Proportion_queued,
        Performance_index, Travel_distance_total, Travel_distance_average, Travel_time_total,
        Travel_time_average, Travel_speed, Operating_cost_total, Fuel_consumption_total,
        Carbon_dioxide_total, Hydrocarbons_total, Carbon_monoxide_total, Nox_total,
        Operating_cost_rate, Fuel_consumption_rate, Carbon_dioxide_rate, Hydrocarbons_rate,
        Carbon_monoxide_rate, Nox_rate;
    int32_t Level_of_service_worstlane;
    float Delay_control_average_worstlane;
    int32_t Level_of_service_av_int_delay;
} site_vehicle_out_t;
typedef struct {
    float Demand_flow_total, Delay_control_average, Delay_control_average_worstmov,
        Delay_control_total, Stop_rate, Stops_total, Proportion_queued, Travel_distance_total,
        Travel_distance_average, Travel_time_total, Travel_time_average, Travel_speed,
        Operating_cost_total, Performance_index;
} site_person_out_t;
typedef struct {
    float Demand_flow_total, Delay_control_average, Delay_control_average_worstmov,
        Delay_control_total;
    int32_t Level_of_service, Level_of_service_worstmov;
    float Queue_maxback_mean, Queue_dist_maxback_mean, Stop_rate, Stops_total, Proportion_queued,
        Travel_distance_total, Travel_distance_average, Travel_time_total, Travel_time_average,
        Travel_speed, Operating_cost_total, Deg_satn, Performance_index;
} site_ped_out_t;
typedef struct {
    int32_t Metered_displayed_red, Metered_displayed_blank, Metered_effective_red,
        Metered_effective_blank;
    float Blank_time_ratio, Controlling_queue_detection_probability;
} metered_out_t;
typedef struct {
    float Demand_flow_total, Demand_flow_LV, Demand_flow_HV, Demand_flow_HV_pct,
        Capacity_effective, Capacity_lane_total, Capacity_mov_total, Deg_satn,
        Delay_control_average, Delay_control_total;
    int32_t Level_of_service;
    float Queue_cycav_mean, Queue_cycav_percentile, Queue_maxback_mean, Queue_maxback_percentile,
        Queue_dist_cycav_mean, Queue_dist_cycav_percentile, Queue_dist_maxback_mean,
        Queue_dist_maxback_percentile, Stop_rate, Proportion_queued, Performance_index,
        Travel_distance_total, Travel_distance_average, Travel_time_total, Travel_time_average,
        Travel_speed, Operating_cost_total, Fuel_consumption_total, Carbon_dioxide_total,
        Hydrocarbons_total, Carbon_monoxide_total, Nox_total, Operating_cost_rate,
        Fuel_consumption_rate, Carbon_dioxide_rate, Hydrocarbons_rate, Carbon_monoxide_rate,
        Nox_rate;
    int32_t Orientation;
    float Exiting_flow, Circulating_flow, Stops_total;
    int32_t Level_of_service_worstmov, Level_of_service_worstlane, X1_flag;
} leg_out_t;
typedef struct {
    float Capacity, Capacity_end_deps, Capacity_min, Delay_ctrl, Delay_geo, Delay_idle,
        Delay_model_1, Delay_model_2, Delay_n, Delay_q, Flow_total, Prop_queued, Prob_blockage,
        Queue_space, Queue_cycav_1, Queue_cycav_2, Queue_cycav_mean, Queue_cycav_percentile,
        Queue_maxback_1, Queue_maxback_2, Queue_maxback_mean, Queue_maxback_percentile,
        Queue_overflow, Satflow_basic, Satflow_scats, Satflow_scats_mf;
    int32_t Shortlane_flow_moved;
    float Stoprate_1, Stoprate_2, Stoprate_geo, Stoprate_overall, Stoprate_qmovup;
    int32_t T2_reduced, Underutil_flag;
    float Util_factor;
    int32_t Laneno, Orientation;
    float Flow_lv, Flow_hv, Flow_hvpct;
    int32_t Level_of_service, Capacity_shortlane_affected, X1_flag;
} lane_out_t;
typedef struct {
    int32_t lane_index;
    float Crit_gap, Foll_up_hdwy, Flow_tlr;
    int32_t Subdom_eq_dom, Turndesignation, Shortlane_overflow;
} lane_ltr_out_t;
typedef struct {
    int32_t lane_index;
    float Capacity;
    int32_t Green_start_time, Green_end_time;
    float Satflow_full, Satflow_reduced;
    int32_t Shortlane_effect, Greenperiod;
} lane_gp_out_t;
typedef struct {
    float Demand_flow_total, Demand_flow_LV, Demand_flow_HV, Demand_flow_HV_pct, Capacity_mov,
        Deg_satn, Practical_spare_capacity, Delay_control_average, Delay_control_total_veh,
        Delay_control_total_persons, Delay_stopline_average, Delay_geometric;
    int32_t Level_of_service;
    float Queue_cycav_mean, Queue_cycav_percentile, Queue_maxback_mean, Queue_maxback_percentile,
        Queue_dist_cycav_mean, Queue_dist_cycav_percentile, Queue_dist_maxback_mean,
        Queue_dist_maxback_percentile, Queue_storageratio_maxback_mean,
        Queue_storageratio_maxback_percentile, Stop_rate, Stops_total, Proportion_queued,
        Performance_index, Travel_distance_total, Travel_distance_average, Travel_time_total,
        Travel_time_average, Travel_speed, Running_speed, Cruise_speed, Operating_cost_total,
        Fuel_consumption_total, Carbon_dioxide_total, Hydrocarbons_total, Carbon_monoxide_total,
        Nox_total, Operating_cost_rate, Fuel_consumption_rate, Carbon_dioxide_rate,
        Hydrocarbons_rate, Carbon_monoxide_rate, Nox_rate;
    int32_t Green_periods, Origin, Turndesignation, X1_flag;
} mov_out_t;
typedef struct {
    int32_t movement_index, Greenperiod, Start_phase, End_phase, Opposed, Priority, Undetected;
} mov_gp_out_t;
typedef struct {
    float Demand_flow_total, Demand_flow_lv, Demand_flow_hv, Demand_flow_hv_pct;
    int32_t Origin, Destination;
} od_out_t;
typedef struct {
    int32_t Origin, Stage;
    float Demand_flow_total, Capacity_mov, Deg_satn, Delay_control_average, Delay_control_total;
    int32_t Level_of_service;
    float Queue_maxback_mean, Queue_dist_maxback_mean, Stop_rate, Stops_total, Proportion_queued,
        Performance_index, Travel_distance_total, Travel_distance_average, Travel_time_total,
        Travel_time_average, Travel_speed, Operating_cost_total;
    int32_t Green_periods;
} ped_out_t;
typedef struct {
    int32_t ped_index, Start_phase, End_phase, Priority, Greenperiod;
} ped_gp_out_t;
typedef struct {
    int32_t Cycle_time, Cycle_time_minimum, Cycle_time_practical, Adjusted_lost_time_total;
    float Adjusted_flow_ratio_total, Reqd_green_time_ratio_total, Reqd_movement_time_total;
} sequence_out_t;
typedef struct {
    int32_t Phase_time, Displayed_green_time, Change_time, Green_start, Green_end,
        Start_intergreen, Terminating_intergreen, Sequencepos;
    float Phase_split_percent;
} phase_out_t;
typedef struct {
    int32_t Selected_future_year;
    float Largest_movement_flow_scale, Selected_parameter_scale;
    int32_t Analysis_status;
} analysis_out_t;
typedef struct {
    float X_value, Cycle_time, Demand_flow_total, Capacity_effective, Deg_satn,
        Practical_spare_capacity, Delay_control_average, Delay_control_average_worstmov, Stop_rate,
        Queue_maxback_percentile, Performance_index, Travel_speed, Fuel_consumption_total,
        Hydrocarbons_total, Nox_total, Carbon_monoxide_total, Carbon_dioxide_total,
        Operating_cost_total;
} graph_out_t;

/* The whole input, its arrays copied out of the block. */
typedef struct {
    site_in_t site;
    model_in_t model;
    analysis_in_t analysis;
    sequence_in_t sequence;
    metered_in_t metered;
    leg_in_t *legs; int nlegs;
    lane_in_t *lanes; int nlanes;
    mov_in_t *movs; int nmovs;
    od_in_t *ods; int nods;
    ped_in_t *peds; int npeds;
    phase_in_t *phases; int nphases;
    phasemov_in_t *phasemovs; int nphasemovs;
    opposing_in_t *opposings; int nopposings;
    char tempfile[261];
} input_t;

/* The results of one evaluation. */
typedef struct {
    site_vehicle_out_t site_vehicle;
    site_person_out_t site_person;
    site_ped_out_t site_ped;
    metered_out_t metered;
    sequence_out_t sequence;
    analysis_out_t analysis;
    leg_out_t *legs;
    lane_out_t *lanes;
    lane_ltr_out_t *lane_ltrs; int nlane_ltrs;
    lane_gp_out_t *lane_gps; int nlane_gps;
    mov_out_t *movs;
    mov_gp_out_t *mov_gps; int nmov_gps;
    od_out_t *ods;
    ped_out_t *peds;
    ped_gp_out_t *ped_gps; int nped_gps;
    phase_out_t *phases;
    graph_out_t *graph; int ngraph;
} results_t;

/* What one evaluation varies. */
typedef struct {
    double demand_scale;    /* demand x */
    int years;              /* growth years */
    double capacity_scale;  /* saturation flows x */
    int cycle;              /* cycle time (0 = work it out) */
} scenario_t;

/* ---- memory owned by the engine until the next call ---- */
static void *owned[64];
static int nowned;

static void *own(size_t n)
{
    void *p = calloc(n ? n : 1, 1);
    if (p && nowned < 64) owned[nowned++] = p;
    return p;
}

static void free_owned(void)
{
    while (nowned > 0) free(owned[--nowned]);
}

static event_t event(int code, int a0, int a1)
{
    event_t e = { code, a0, a1, INT_MAX, INT_MAX, INT_MAX };
    return e;
}

/* ---- reading the input block ---- */
static const uint8_t *take(const uint8_t *p, void *dst, size_t n)
{
    memcpy(dst, p, n);
    return p + n;
}

/* Reads a one-dimensional array; NULL data with *ok = 0 when it is not laid out as expected. */
static const uint8_t *take_array(const uint8_t *p, size_t elementsize, void **data, int *count, int *ok)
{
    array_desc_t d;
    dim_desc_t dim;
    p = take(p, &d, sizeof d);
    if (d.dimensions != 1 || d.elementsize != (int32_t)elementsize) {
        *ok = 0;
        return p;
    }
    p = take(p, &dim, sizeof dim);
    *count = dim.elements;
    *data = own(elementsize * (size_t)dim.elements);
    if (dim.elements > 0) memcpy(*data, d.arraypointer, elementsize * (size_t)dim.elements);
    return p;
}

/* Returns 0, or the number of the first array that is not as expected. */
static int read_input(const uint8_t *p, input_t *in)
{
    int ok = 1, n = 0;
    memset(in, 0, sizeof *in);
    p = take(p, &in->site, sizeof in->site);
    p = take(p, &in->model, sizeof in->model);
    p = take(p, &in->analysis, sizeof in->analysis);
    p = take(p, &in->sequence, sizeof in->sequence);
    p = take(p, &in->metered, sizeof in->metered);
#define ARRAY(field, count) \
    if (ok) { n++; p = take_array(p, sizeof *in->field, (void **)&in->field, &in->count, &ok); }
    ARRAY(legs, nlegs)
    ARRAY(lanes, nlanes)
    ARRAY(movs, nmovs)
    ARRAY(ods, nods)
    ARRAY(peds, npeds)
    ARRAY(phases, nphases)
    ARRAY(phasemovs, nphasemovs)
    ARRAY(opposings, nopposings)
#undef ARRAY
    if (!ok) return n;
    memcpy(in->tempfile, p, 260);
    in->tempfile[260] = 0;
    return 0;
}

/* ---- small formulas ---- */
static double positive_or(double v, double otherwise) { return v > 0 ? v : otherwise; }
static double dmin(double a, double b) { return a < b ? a : b; }
static double dmax(double a, double b) { return a > b ? a : b; }

static int level_of_service(double delay, double x, const double *thresholds)
{
    int i = 0;
    if (x > 1.0) return LOS_A + 5;
    while (i < 5 && delay > thresholds[i]) i++;
    return LOS_A + i;
}

static const double los_signals[5] = { 10, 20, 35, 55, 80 };
static const double los_unsignalised[5] = { 10, 15, 25, 35, 50 };
static const double los_peds[5] = { 10, 20, 30, 40, 60 };

/* z of the normal distribution for the queue percentile. */
static double percentile_z(int percentile)
{
    if (percentile >= 98) return 2.05;
    if (percentile >= 95) return 1.65;
    if (percentile >= 90) return 1.28;
    if (percentile >= 85) return 1.04;
    if (percentile >= 70) return 0.52;
    return 0.0;
}

static double overflow_queue(double c, double x, double T)
{
    return 0.25 * c * T * ((x - 1) + sqrt((x - 1) * (x - 1) + 4 * x / (c * T)));
}

/* Demand factor of an O-D or pedestrian movement: volumes per unit time to peak flow rates. */
static double demand_factor(const input_t *in, float pff, float flowscale, float growth, const scenario_t *sc)
{
    double f = 60.0 / positive_or(in->site.Unittimeforvolumes, 60) * 100.0 / positive_or(pff, 100)
        * positive_or(flowscale, 100) / 100.0 * sc->demand_scale;
    if (sc->years > 0) {
        f *= in->analysis.Growth_model == GROWTH_LINEAR ? 1 + growth / 100.0 * sc->years : pow(1 + growth / 100.0, sc->years);
    }
    return f;
}

/*
 * Is leg k passed on the circulating road by a vehicle from origin o to destination d? Legs are
 * numbered anticlockwise (south 0, east 2, north 4, west 6); traffic circulates clockwise when
 * driving on the left, so a left turn leaves at the next leg and passes none.
 */
static int passes(const input_t *in, int o, int d, int k)
{
    int span = in->site.Driveonleft ? (o - d + 8) % 8 : (d - o + 8) % 8;
    int at = in->site.Driveonleft ? (o - k + 8) % 8 : (k - o + 8) % 8;
    if (span == 0) span = 8;
    return at > 0 && at < span;
}

/* Sums of a group of movements (a leg or the site). */
typedef struct {
    double q, qh, cap_mov, cap_lane, xmax, vehdelay, delaymax, lanedelaymax, stops, vkt, vht, vkm_avg,
        fuel, co2, hc, co, nox, cost, pi, qcyc, qcycp, qback, qbackp, dcyc, dcycp, dback, dbackp, psc;
    int losmov, loslane, has_psc;
} sums_t;

static void add_movement(sums_t *s, const mov_out_t *m)
{
    double q = m->Demand_flow_total;
    s->q += q;
    s->qh += m->Demand_flow_HV;
    s->cap_mov += m->Capacity_mov;
    s->vehdelay += m->Delay_control_total_veh;
    s->stops += m->Stops_total;
    s->vkt += m->Travel_distance_total;
    s->vht += m->Travel_time_total;
    s->fuel += m->Fuel_consumption_total;
    s->co2 += m->Carbon_dioxide_total;
    s->hc += m->Hydrocarbons_total;
    s->co += m->Carbon_monoxide_total;
    s->nox += m->Nox_total;
    s->cost += m->Operating_cost_total;
    s->pi += m->Performance_index;
    if (q > 0) {
        s->delaymax = dmax(s->delaymax, m->Delay_control_average);
        if (m->Level_of_service > s->losmov) s->losmov = m->Level_of_service;
        if (!s->has_psc || m->Practical_spare_capacity < s->psc) s->psc = m->Practical_spare_capacity;
        s->has_psc = 1;
    }
}

static void add_lane(sums_t *s, const lane_out_t *l, double distance_per_veh)
{
    s->cap_lane += l->Capacity;
    s->xmax = dmax(s->xmax, l->Flow_total / l->Capacity);
    s->qcyc = dmax(s->qcyc, l->Queue_cycav_mean);
    s->qcycp = dmax(s->qcycp, l->Queue_cycav_percentile);
    s->qback = dmax(s->qback, l->Queue_maxback_mean);
    s->qbackp = dmax(s->qbackp, l->Queue_maxback_percentile);
    s->dcyc = dmax(s->dcyc, l->Queue_cycav_mean * distance_per_veh);
    s->dcycp = dmax(s->dcycp, l->Queue_cycav_percentile * distance_per_veh);
    s->dback = dmax(s->dback, l->Queue_maxback_mean * distance_per_veh);
    s->dbackp = dmax(s->dbackp, l->Queue_maxback_percentile * distance_per_veh);
    if (l->Flow_total > 0) {
        s->lanedelaymax = dmax(s->lanedelaymax, l->Delay_ctrl);
        if (l->Level_of_service > s->loslane) s->loslane = l->Level_of_service;
    }
}

/* The measures a leg and the site report alike. */
#define FILL_COMMON(o, s, thresholds) do { \
    double q_ = (s)->q; \
    (o)->Demand_flow_total = q_; \
    (o)->Demand_flow_LV = q_ - (s)->qh; \
    (o)->Demand_flow_HV = (s)->qh; \
    (o)->Demand_flow_HV_pct = q_ > 0 ? 100 * (s)->qh / q_ : 0; \
    (o)->Capacity_lane_total = (s)->cap_lane; \
    (o)->Capacity_mov_total = (s)->cap_mov; \
    (o)->Deg_satn = (s)->xmax; \
    (o)->Capacity_effective = (s)->xmax > 0 ? q_ / (s)->xmax : (s)->cap_lane; \
    (o)->Delay_control_average = q_ > 0 ? 3600 * (s)->vehdelay / q_ : 0; \
    (o)->Delay_control_total = (s)->vehdelay; \
    (o)->Level_of_service = level_of_service((o)->Delay_control_average, 0, thresholds); \
    (o)->Queue_cycav_mean = (s)->qcyc; \
    (o)->Queue_cycav_percentile = (s)->qcycp; \
    (o)->Queue_maxback_mean = (s)->qback; \
    (o)->Queue_maxback_percentile = (s)->qbackp; \
    (o)->Queue_dist_cycav_mean = (s)->dcyc; \
    (o)->Queue_dist_cycav_percentile = (s)->dcycp; \
    (o)->Queue_dist_maxback_mean = (s)->dback; \
    (o)->Queue_dist_maxback_percentile = (s)->dbackp; \
    (o)->Stop_rate = q_ > 0 ? (s)->stops / q_ : 0; \
    (o)->Stops_total = (s)->stops; \
    (o)->Proportion_queued = (o)->Stop_rate; \
    (o)->Performance_index = (s)->pi; \
    (o)->Travel_distance_total = (s)->vkt; \
    (o)->Travel_distance_average = q_ > 0 ? 1000 * (s)->vkt / q_ : 0; \
    (o)->Travel_time_total = (s)->vht; \
    (o)->Travel_time_average = q_ > 0 ? 3600 * (s)->vht / q_ : 0; \
    (o)->Travel_speed = (s)->vht > 0 ? (s)->vkt / (s)->vht : 0; \
    (o)->Operating_cost_total = (s)->cost; \
    (o)->Fuel_consumption_total = (s)->fuel; \
    (o)->Carbon_dioxide_total = (s)->co2; \
    (o)->Hydrocarbons_total = (s)->hc; \
    (o)->Carbon_monoxide_total = (s)->co; \
    (o)->Nox_total = (s)->nox; \
    (o)->Operating_cost_rate = (s)->vkt > 0 ? (s)->cost / (s)->vkt : 0; \
    (o)->Fuel_consumption_rate = (s)->vkt > 0 ? 100 * (s)->fuel / (s)->vkt : 0; \
    (o)->Carbon_dioxide_rate = (s)->vkt > 0 ? 1000 * (s)->co2 / (s)->vkt : 0; \
    (o)->Hydrocarbons_rate = (s)->vkt > 0 ? 1000 * (s)->hc / (s)->vkt : 0; \
    (o)->Carbon_monoxide_rate = (s)->vkt > 0 ? 1000 * (s)->co / (s)->vkt : 0; \
    (o)->Nox_rate = (s)->vkt > 0 ? 1000 * (s)->nox / (s)->vkt : 0; \
    (o)->Level_of_service_worstmov = (s)->losmov ? (s)->losmov : LOS_A; \
    (o)->Level_of_service_worstlane = (s)->loslane ? (s)->loslane : LOS_A; \
} while (0)

/* ---- one evaluation of the site ---- */

/*
 * Fills r (arrays sized by the caller's counts) for one scenario. Returns 0, or an error event
 * code with its arguments in *e.
 */
static int evaluate(const input_t *in, const scenario_t *sc, results_t *r, event_t *e)
{
    int nm = in->nmovs, nl = in->nlanes, np = in->nphases;
    int signals = in->site.Sitecontroltype == CONTROL_SIGNALS;
    int roundabout = in->site.Sitecontroltype == CONTROL_ROUNDABOUT;
    const double *los_thresholds = signals ? los_signals : los_unsignalised;
    double T = positive_or(in->site.Peakflowperiod, 15) / 60.0;
    double z = percentile_z(in->site.Percentile_queue);
    double wsum = in->model.Weight_delay_veh + in->model.Weight_stop_veh + in->model.Weight_queue_veh;
    double wd = wsum > 0 ? in->model.Weight_delay_veh : 1, ws = wsum > 0 ? in->model.Weight_stop_veh : 1,
        wq = wsum > 0 ? in->model.Weight_queue_veh : 1;
    double wpsum = in->model.Weight_delay_peds + in->model.Weight_stop_peds + in->model.Weight_queue_peds;
    double wdp = wpsum > 0 ? in->model.Weight_delay_peds : 1, wsp = wpsum > 0 ? in->model.Weight_stop_peds : 1,
        wqp = wpsum > 0 ? in->model.Weight_queue_peds : 1;
    double timevalue = in->model.Averageincome * positive_or(in->model.Timevaluefactor, 1);
    double *q = calloc((size_t)nm + 1, sizeof(double)), *qh = calloc((size_t)nm + 1, sizeof(double));
    double *dist = calloc((size_t)nm + 1, sizeof(double)), *speed = calloc((size_t)nm + 1, sizeof(double));
    double *occ = calloc((size_t)nm + 1, sizeof(double)), *qo = calloc((size_t)nm + 1, sizeof(double));
    double *g = calloc((size_t)nm + 1, sizeof(double)), *ql = calloc((size_t)nl + 1, sizeof(double));
    double *qml = calloc((size_t)nm * nl + 1, sizeof(double)), *sl = calloc((size_t)nl + 1, sizeof(double));
    double *space = calloc((size_t)nl + 1, sizeof(double)), *circ = calloc(8, sizeof(double));
    double *pg = calloc((size_t)np + 1, sizeof(double)), *pedg = calloc((size_t)in->npeds + 1, sizeof(double));
    int *first = calloc((size_t)nm + in->npeds + 1, sizeof(int)), *last = calloc((size_t)nm + in->npeds + 1, sizeof(int));
    double C = 0, L = 0, Y = 0;
    int i, j, l, p, code = 0;
    sums_t site = { 0 };

    /* Demand of each O-D movement, and of each movement (origin, turn) from its O-D movements. */
    for (i = 0; i < in->nods; i++) {
        const od_in_t *od = &in->ods[i];
        double f = od->Exists ? demand_factor(in, od->Peak_flow_factor, od->Flow_scale, od->Growth_rate, sc) : 0;
        od_out_t *o = &r->ods[i];
        o->Origin = od->Origin;
        o->Destination = od->Destination;
        o->Demand_flow_lv = od->Volume_light * f;
        o->Demand_flow_hv = od->Volume_heavy * f;
        o->Demand_flow_total = o->Demand_flow_lv + o->Demand_flow_hv;
        o->Demand_flow_hv_pct = o->Demand_flow_total > 0 ? 100 * o->Demand_flow_hv / o->Demand_flow_total : 0;
        for (j = 0; j < nm; j++) {
            if (in->movs[j].Exists && in->movs[j].Origin == od->Origin && in->movs[j].Turn_designation == od->Turndesignation) {
                q[j] += o->Demand_flow_total;
                qh[j] += o->Demand_flow_hv;
                dist[j] += o->Demand_flow_total * (od->Approach_distance + od->Exit_distance);
                speed[j] += o->Demand_flow_total * positive_or((od->Approach_speed + od->Exit_speed) / 2, 50);
                occ[j] += o->Demand_flow_total * positive_or(od->Occupancy, 1);
            }
        }
        for (j = 0; j < 8; j++) {
            if (passes(in, od->Origin, od->Destination, j)) circ[j] += o->Demand_flow_total;
        }
    }
    for (j = 0; j < nm; j++) {
        dist[j] = q[j] > 0 ? dist[j] / q[j] : 0;
        speed[j] = q[j] > 0 ? speed[j] / q[j] : 50;
        occ[j] = q[j] > 0 ? occ[j] / q[j] : 1;
    }

    /* Saturation flows, and each movement's demand shared among the lanes that serve it. */
    for (l = 0; l < nl; l++) {
        sl[l] = in->lanes[l].Approachlane ? in->lanes[l].Basic_saturation_flow * sc->capacity_scale : 0;
    }
    for (j = 0; j < nm && !code; j++) {
        const mov_in_t *m = &in->movs[j];
        double w = 0;
        for (l = 0; l < nl; l++) {
            const lane_in_t *lane = &in->lanes[l];
            if (lane->Approachlane && lane->Orientation == m->Origin && (lane->Turnmask >> m->Turn_designation & 1))
                w += sl[l] * positive_or(lane->Utilisation.value, 1);
        }
        if (q[j] > 0 && w <= 0) {
            code = 204;
            *e = event(code, m->Origin, m->Turn_designation);
            break;
        }
        for (l = 0; l < nl && q[j] > 0; l++) {
            const lane_in_t *lane = &in->lanes[l];
            if (lane->Approachlane && lane->Orientation == m->Origin && (lane->Turnmask >> m->Turn_designation & 1)) {
                qml[j * nl + l] = q[j] * sl[l] * positive_or(lane->Utilisation.value, 1) / w;
                ql[l] += qml[j * nl + l];
            }
        }
    }

    /* Signal timing: phases' lost times and critical flow ratios, cycle time and green times. */
    for (i = 0; i < nm + in->npeds; i++) first[i] = -1;
    if (!code && np > 0) {
        double xp = positive_or(in->model.Xp, 0.9), maxcycle = positive_or(in->sequence.Cycle_time_maximum, 150);
        double rounding = positive_or(in->sequence.Cycle_rounding, 1), mincycle, cprac, cmin, G, used = 0, t = 0;
        double *yp = calloc((size_t)np, sizeof(double)), *lost = calloc((size_t)np, sizeof(double));
        int *nrun = calloc((size_t)nm + 1, sizeof(int));
        for (i = 0; i < in->nphasemovs; i++) {
            if (in->phasemovs[i].Running && !in->phasemovs[i].Ped) nrun[in->phasemovs[i].Movement]++;
        }
        for (p = 0; p < np; p++) {
            lost[p] = in->phases[p].Yellow_time + in->phases[p].All_red_time;
            if (lost[p] <= 0) lost[p] = 5;
            L += lost[p];
        }
        for (i = 0; i < in->nphasemovs; i++) {
            const phasemov_in_t *pm = &in->phasemovs[i];
            double s = 0;
            if (!pm->Running || pm->Ped || q[pm->Movement] <= 0) continue;
            for (l = 0; l < nl; l++) {
                if (ql[l] > 0) s += sl[l] * qml[pm->Movement * nl + l] / ql[l];
            }
            if (s > 0) yp[pm->Phase] = dmax(yp[pm->Phase], q[pm->Movement] / s / nrun[pm->Movement]);
        }
        for (p = 0; p < np; p++) Y += yp[p];
        mincycle = L + 5 * np;
        cmin = Y < 1 ? L / (1 - Y) : maxcycle;
        cprac = Y / xp < 1 ? (1.5 * L + 5) / (1 - Y / xp) : maxcycle;
        cmin = ceil(dmin(dmax(cmin, mincycle), maxcycle) / rounding) * rounding;
        cprac = ceil(dmin(dmax(cprac, mincycle), maxcycle) / rounding) * rounding;
        if (sc->cycle > 0) C = sc->cycle;
        else if (in->sequence.Cycle_time_optimisation == CYCLE_USER_GIVEN && in->sequence.Cycle_time_user > 0) C = in->sequence.Cycle_time_user;
        else C = cprac;
        if (C < mincycle) C = mincycle;
        G = C - L;
        for (p = 0; p < np; p++) {
            pg[p] = floor(Y > 0 ? G * yp[p] / Y : G / np);
            used += pg[p];
        }
        pg[0] += G - used;
        for (p = 0; p < np; p++) {
            phase_out_t *o = &r->phases[p];
            o->Displayed_green_time = (int32_t)pg[p];
            o->Change_time = (int32_t)lost[p];
            o->Phase_time = o->Displayed_green_time + o->Change_time;
            o->Green_start = (int32_t)t;
            o->Green_end = (int32_t)(t + pg[p]);
            o->Terminating_intergreen = o->Change_time;
            o->Start_intergreen = (int32_t)lost[(p + np - 1) % np];
            o->Sequencepos = in->phases[p].Sequence_position;
            o->Phase_split_percent = (float)(100.0 * o->Phase_time / C);
            t += o->Phase_time;
        }
        r->sequence.Cycle_time = (int32_t)C;
        r->sequence.Cycle_time_minimum = (int32_t)cmin;
        r->sequence.Cycle_time_practical = (int32_t)cprac;
        r->sequence.Adjusted_lost_time_total = (int32_t)L;
        r->sequence.Adjusted_flow_ratio_total = (float)Y;
        r->sequence.Reqd_green_time_ratio_total = (float)(Y / xp);
        r->sequence.Reqd_movement_time_total = (float)(L + Y / xp * C);
        /* Green of each movement and pedestrian movement: the phases it runs in. */
        for (i = 0; i < in->nphasemovs; i++) {
            const phasemov_in_t *pm = &in->phasemovs[i];
            int k = pm->Ped ? nm + pm->Movement : pm->Movement;
            if (!pm->Running) continue;
            if (pm->Ped) pedg[pm->Movement] += pg[pm->Phase];
            else g[pm->Movement] += pg[pm->Phase];
            if (first[k] < 0 || pm->Phase < first[k]) first[k] = pm->Phase;
            if (pm->Phase > last[k]) last[k] = pm->Phase;
        }
        free(yp);
        free(lost);
        free(nrun);
    }

    /* Flow passing each movement's entry or given way to (unsignalised). */
    for (j = 0; j < nm; j++) qo[j] = roundabout ? circ[in->movs[j].Origin & 7] : 0;
    if (!roundabout) {
        for (i = 0; i < in->nopposings; i++) qo[in->opposings[i].Movement] += q[in->opposings[i].Opposingmovement];
    }

    /* Lanes. */
    for (l = 0; l < nl && !code; l++) {
        const lane_in_t *lane = &in->lanes[l];
        lane_out_t *o = &r->lanes[l];
        double u = 0, opposing = 0, tc = 0, c, x, d, d1 = 0, d2, y, back, h, heavy = 0, lspace = 0;
        int served = 0;
        o->Orientation = lane->Orientation;
        o->Laneno = lane->Laneno;
        if (!lane->Approachlane) continue;
        for (j = 0; j < nm; j++) {
            const mov_in_t *m = &in->movs[j];
            if (m->Origin != lane->Orientation || !(lane->Turnmask >> m->Turn_designation & 1)) continue;
            served++;
            u = dmax(u, C > 0 ? g[j] / C : 1);
            opposing = dmax(opposing, qo[j]);
            tc = dmax(tc, positive_or(m->Critical_gap, 4));
            if (q[j] > 0) {
                heavy += qml[j * nl + l] * qh[j] / q[j];
                lspace += qml[j * nl + l] * ((1 - qh[j] / q[j]) * positive_or(m->Queue_space_lv, 7) + qh[j] / q[j] * positive_or(m->Queue_space_hv, 13));
            }
            r->lane_ltrs[r->nlane_ltrs].lane_index = l;
            r->lane_ltrs[r->nlane_ltrs].Turndesignation = m->Turn_designation;
            r->lane_ltrs[r->nlane_ltrs].Flow_tlr = (float)qml[j * nl + l];
            r->lane_ltrs[r->nlane_ltrs].Crit_gap = signals ? 0 : (float)positive_or(m->Critical_gap, 4);
            r->lane_ltrs[r->nlane_ltrs].Foll_up_hdwy = signals ? 0 : (float)positive_or(m->Followup_headway, 2.5);
            r->nlane_ltrs++;
        }
        space[l] = ql[l] > 0 ? lspace / ql[l] : 7;
        if (!served) u = signals ? 0 : 1;
        c = sl[l] * (signals ? u : exp(-opposing * (tc > 0 ? tc : 4) / 3600));
        if (c < 1) c = 1;
        x = ql[l] / c;
        y = sl[l] > 0 ? ql[l] / sl[l] : 0;
        d2 = 900 * T * ((x - 1) + sqrt((x - 1) * (x - 1) + 4 * x / (c * T)));
        if (signals) {
            d1 = u < 1 ? 0.5 * C * (1 - u) * (1 - u) / (1 - dmin(1, x) * u) : 0;
            d = d1 + d2;
            back = ql[l] * C * (1 - u) / 3600 + overflow_queue(c, x, T);
            h = dmin(1, 0.9 * (1 - u) / (1 - dmin(y, 0.99)));
        } else {
            d1 = 3600 / c;
            d2 = 900 * T * ((x - 1) + sqrt((x - 1) * (x - 1) + 3600 * x / (c * 450 * T)));
            d = d1 + d2 + 5;
            back = ql[l] * d / 3600 + overflow_queue(c, x, T);
            h = dmin(1, x);
        }
        o->Capacity = o->Capacity_min = o->Capacity_end_deps = (float)c;
        o->Flow_total = (float)ql[l];
        o->Flow_hv = (float)heavy;
        o->Flow_lv = (float)(ql[l] - heavy);
        o->Flow_hvpct = ql[l] > 0 ? (float)(100 * heavy / ql[l]) : 0;
        o->Delay_ctrl = o->Delay_q = (float)d;
        o->Delay_model_1 = (float)d1;
        o->Delay_model_2 = (float)d2;
        o->Queue_space = (float)space[l];
        o->Queue_cycav_mean = o->Queue_cycav_1 = (float)(ql[l] * d / 3600);
        o->Queue_cycav_percentile = (float)(o->Queue_cycav_mean + z * sqrt(o->Queue_cycav_mean));
        o->Queue_maxback_mean = o->Queue_maxback_1 = (float)back;
        o->Queue_maxback_percentile = (float)(back + z * sqrt(back));
        o->Queue_overflow = (float)overflow_queue(c, x, T);
        o->Satflow_basic = (float)sl[l];
        o->Prop_queued = o->Stoprate_overall = o->Stoprate_1 = (float)h;
        o->Util_factor = (float)positive_or(lane->Utilisation.value, 1);
        o->Level_of_service = level_of_service(d, x, los_thresholds);
        if (signals && np > 0 && served && u > 0) {
            lane_gp_out_t *gp = &r->lane_gps[r->nlane_gps++];
            int startp = np, endp = -1;
            for (j = 0; j < nm; j++) {
                if (in->movs[j].Origin == lane->Orientation && (lane->Turnmask >> in->movs[j].Turn_designation & 1) && first[j] >= 0) {
                    if (first[j] < startp) startp = first[j];
                    if (last[j] > endp) endp = last[j];
                }
            }
            gp->lane_index = l;
            gp->Greenperiod = 1;
            gp->Green_start_time = r->phases[startp].Green_start;
            gp->Green_end_time = r->phases[endp].Green_end;
            gp->Capacity = (float)c;
            gp->Satflow_full = gp->Satflow_reduced = (float)sl[l];
        }
    }

    /* Movements: lane results shared by flow, then travel, fuel, cost and performance index. */
    for (j = 0; j < nm && !code; j++) {
        const mov_in_t *m = &in->movs[j];
        mov_out_t *o = &r->movs[j];
        double c = 0, d = 0, h = 0, x, xp, vkt, vht, running, tt, fuel, delayveh, lanes_d = 0;
        int nserved = 0;
        o->Origin = m->Origin;
        o->Turndesignation = m->Turn_designation;
        for (l = 0; l < nl; l++) {
            const lane_in_t *lane = &in->lanes[l];
            const lane_out_t *lo = &r->lanes[l];
            int k, nlanemovs = 0;
            if (!lane->Approachlane || lane->Orientation != m->Origin || !(lane->Turnmask >> m->Turn_designation & 1)) continue;
            for (k = 0; k < nm; k++) {
                if (in->movs[k].Origin == lane->Orientation && (lane->Turnmask >> in->movs[k].Turn_designation & 1)) nlanemovs++;
            }
            c += lo->Capacity * (ql[l] > 0 ? qml[j * nl + l] / ql[l] : 1.0 / nlanemovs);
            d += lo->Delay_ctrl * qml[j * nl + l];
            h += lo->Stoprate_overall * qml[j * nl + l];
            lanes_d += lo->Delay_ctrl;
            nserved++;
            o->Queue_cycav_mean = dmax(o->Queue_cycav_mean, lo->Queue_cycav_mean);
            o->Queue_cycav_percentile = dmax(o->Queue_cycav_percentile, lo->Queue_cycav_percentile);
            o->Queue_maxback_mean = dmax(o->Queue_maxback_mean, lo->Queue_maxback_mean);
            o->Queue_maxback_percentile = dmax(o->Queue_maxback_percentile, lo->Queue_maxback_percentile);
            o->Queue_dist_cycav_mean = dmax(o->Queue_dist_cycav_mean, lo->Queue_cycav_mean * space[l]);
            o->Queue_dist_cycav_percentile = dmax(o->Queue_dist_cycav_percentile, lo->Queue_cycav_percentile * space[l]);
            o->Queue_dist_maxback_mean = dmax(o->Queue_dist_maxback_mean, lo->Queue_maxback_mean * space[l]);
            o->Queue_dist_maxback_percentile = dmax(o->Queue_dist_maxback_percentile, lo->Queue_maxback_percentile * space[l]);
            if (lane->Length > 0) {
                o->Queue_storageratio_maxback_mean = dmax(o->Queue_storageratio_maxback_mean, lo->Queue_maxback_mean * space[l] / lane->Length);
                o->Queue_storageratio_maxback_percentile = dmax(o->Queue_storageratio_maxback_percentile, lo->Queue_maxback_percentile * space[l] / lane->Length);
            }
        }
        d = q[j] > 0 ? d / q[j] : (nserved ? lanes_d / nserved : 0);
        h = q[j] > 0 ? h / q[j] : 0;
        x = c > 0 ? q[j] / c : 0;
        xp = positive_or(m->Practical_degree_of_saturation.value, positive_or(in->model.Xp, signals ? 0.9 : 0.85));
        vkt = q[j] * dist[j] / 1000;
        running = dist[j] / 1000 / speed[j] * 3600;
        tt = running + d;
        vht = q[j] * tt / 3600;
        delayveh = q[j] * d / 3600;
        fuel = vkt * (0.08 + 0.22 * (q[j] > 0 ? qh[j] / q[j] : 0)) + delayveh * 1.0;
        o->Demand_flow_total = (float)q[j];
        o->Demand_flow_HV = (float)qh[j];
        o->Demand_flow_LV = (float)(q[j] - qh[j]);
        o->Demand_flow_HV_pct = q[j] > 0 ? (float)(100 * qh[j] / q[j]) : 0;
        o->Capacity_mov = (float)c;
        o->Deg_satn = (float)x;
        o->Practical_spare_capacity = x > 0 ? (float)(100 * (xp / x - 1)) : 0;
        o->Delay_control_average = o->Delay_stopline_average = (float)d;
        o->Delay_control_total_veh = (float)delayveh;
        o->Delay_control_total_persons = (float)(delayveh * occ[j]);
        o->Level_of_service = level_of_service(d, x, los_thresholds);
        o->Stop_rate = o->Proportion_queued = (float)h;
        o->Stops_total = (float)(h * q[j]);
        o->Travel_distance_total = (float)vkt;
        o->Travel_distance_average = (float)dist[j];
        o->Travel_time_total = (float)vht;
        o->Travel_time_average = (float)tt;
        o->Travel_speed = tt > 0 ? (float)(dist[j] / 1000 / (tt / 3600)) : 0;
        o->Running_speed = o->Cruise_speed = (float)speed[j];
        o->Fuel_consumption_total = (float)fuel;
        o->Carbon_dioxide_total = (float)(2.5 * fuel);
        o->Carbon_monoxide_total = (float)(0.02 * fuel);
        o->Hydrocarbons_total = (float)(0.003 * fuel);
        o->Nox_total = (float)(0.01 * fuel);
        o->Operating_cost_total = (float)(fuel * in->model.Fuelpumpprice + vht * timevalue);
        if (vkt > 0) {
            o->Operating_cost_rate = (float)(o->Operating_cost_total / vkt);
            o->Fuel_consumption_rate = (float)(100 * fuel / vkt);
            o->Carbon_dioxide_rate = (float)(1000 * o->Carbon_dioxide_total / vkt);
            o->Carbon_monoxide_rate = (float)(1000 * o->Carbon_monoxide_total / vkt);
            o->Hydrocarbons_rate = (float)(1000 * o->Hydrocarbons_total / vkt);
            o->Nox_rate = (float)(1000 * o->Nox_total / vkt);
        }
        o->Performance_index = (float)(wd * delayveh + ws * o->Stops_total / 100 + wq * o->Queue_maxback_mean);
        o->Green_periods = signals ? (first[j] >= 0) : 1;
        if (signals && first[j] >= 0) {
            mov_gp_out_t *gp = &r->mov_gps[r->nmov_gps++];
            gp->movement_index = j;
            gp->Greenperiod = 1;
            gp->Start_phase = in->phases[first[j]].Sequence_position;
            gp->End_phase = in->phases[last[j]].Sequence_position;
        }
    }

    /* Legs and the site. */
    for (i = 0; i < in->nlegs && !code; i++) {
        const leg_in_t *leg = &in->legs[i];
        leg_out_t *o = &r->legs[i];
        sums_t s = { 0 };
        for (j = 0; j < nm; j++) {
            if (in->movs[j].Origin == leg->Orientation) add_movement(&s, &r->movs[j]);
        }
        for (l = 0; l < nl; l++) {
            if (in->lanes[l].Approachlane && in->lanes[l].Orientation == leg->Orientation) add_lane(&s, &r->lanes[l], space[l]);
        }
        FILL_COMMON(o, &s, los_thresholds);
        o->Orientation = leg->Orientation;
        for (j = 0; j < in->nods; j++) {
            if (in->ods[j].Destination == leg->Orientation) o->Exiting_flow += r->ods[j].Demand_flow_total;
        }
        o->Circulating_flow = roundabout ? (float)circ[leg->Orientation & 7] : 0;
    }
    for (j = 0; j < nm && !code; j++) add_movement(&site, &r->movs[j]);
    for (l = 0; l < nl && !code; l++) {
        if (in->lanes[l].Approachlane) add_lane(&site, &r->lanes[l], space[l]);
    }
    if (!code) {
        site_vehicle_out_t *o = &r->site_vehicle;
        FILL_COMMON(o, &site, los_thresholds);
        o->Practical_spare_capacity = (float)site.psc;
        o->Delay_control_average_worstmov = (float)site.delaymax;
        o->Delay_control_average_worstlane = (float)site.lanedelaymax;
        o->Level_of_service_av_int_delay = o->Level_of_service;
    }

    /* Pedestrians, and persons (vehicle occupants and pedestrians). */
    if (!code) {
        double pq = 0, pdelay = 0, pdmax = 0, pstops = 0, pdist = 0, ptime = 0, pcost = 0, ppi = 0, pback = 0, pxmax = 0;
        double vq = 0, vdelay = 0, vstops = 0, vdist = 0, vtime = 0;
        int plos = LOS_A;
        for (i = 0; i < in->npeds; i++) {
            const ped_in_t *ped = &in->peds[i];
            ped_out_t *o = &r->peds[i];
            double f = ped->Exists ? demand_factor(in, ped->Peak_flow_factor, ped->Flow_scale, ped->Growth_rate, sc) : 0;
            double qp = ped->Volume * f, gp = signals && C > 0 ? pedg[i] : C, c, d, h, dist, tt;
            double sat = positive_or(ped->Saturation_flow, 10000);
            c = C > 0 ? sat * gp / C : sat;
            if (c < 1) c = 1;
            d = C > 0 && signals ? (C - gp) * (C - gp) / (2 * C) : 0;
            h = C > 0 && signals ? (C - gp) / C : 0;
            dist = ped->Approach_distance + ped->Crossing_distance.value + ped->Exit_distance.value;
            tt = dist / positive_or(ped->Walking_speed, 1.2) + d;
            o->Origin = ped->Origin;
            o->Stage = ped->Stage;
            o->Demand_flow_total = (float)qp;
            o->Capacity_mov = (float)c;
            o->Deg_satn = (float)(qp / c);
            o->Delay_control_average = (float)d;
            o->Delay_control_total = (float)(qp * d / 3600);
            o->Level_of_service = level_of_service(d, qp / c, los_peds);
            o->Queue_maxback_mean = (float)(qp * (C - gp) / 3600);
            o->Stop_rate = o->Proportion_queued = (float)h;
            o->Stops_total = (float)(h * qp);
            o->Travel_distance_total = (float)(qp * dist / 1000);
            o->Travel_distance_average = (float)dist;
            o->Travel_time_total = (float)(qp * tt / 3600);
            o->Travel_time_average = (float)tt;
            o->Travel_speed = tt > 0 ? (float)(dist / 1000 / (tt / 3600)) : 0;
            o->Operating_cost_total = (float)(o->Travel_time_total * timevalue);
            o->Performance_index = (float)(wdp * o->Delay_control_total + wsp * o->Stops_total / 100 + wqp * o->Queue_maxback_mean);
            o->Green_periods = signals ? (first[nm + i] >= 0) : 1;
            if (signals && first[nm + i] >= 0) {
                ped_gp_out_t *pgo = &r->ped_gps[r->nped_gps++];
                pgo->ped_index = i;
                pgo->Greenperiod = 1;
                pgo->Start_phase = in->phases[first[nm + i]].Sequence_position;
                pgo->End_phase = in->phases[last[nm + i]].Sequence_position;
            }
            pq += qp;
            pdelay += o->Delay_control_total;
            pstops += o->Stops_total;
            pdist += o->Travel_distance_total;
            ptime += o->Travel_time_total;
            pcost += o->Operating_cost_total;
            ppi += o->Performance_index;
            pback = dmax(pback, o->Queue_maxback_mean);
            pxmax = dmax(pxmax, o->Deg_satn);
            if (qp > 0) {
                pdmax = dmax(pdmax, d);
                if (o->Level_of_service > plos) plos = o->Level_of_service;
            }
        }
        r->site_ped.Demand_flow_total = (float)pq;
        r->site_ped.Delay_control_average = pq > 0 ? (float)(3600 * pdelay / pq) : 0;
        r->site_ped.Delay_control_average_worstmov = (float)pdmax;
        r->site_ped.Delay_control_total = (float)pdelay;
        r->site_ped.Level_of_service = level_of_service(r->site_ped.Delay_control_average, 0, los_peds);
        r->site_ped.Level_of_service_worstmov = plos;
        r->site_ped.Queue_maxback_mean = (float)pback;
        r->site_ped.Stop_rate = r->site_ped.Proportion_queued = pq > 0 ? (float)(pstops / pq) : 0;
        r->site_ped.Stops_total = (float)pstops;
        r->site_ped.Travel_distance_total = (float)pdist;
        r->site_ped.Travel_distance_average = pq > 0 ? (float)(1000 * pdist / pq) : 0;
        r->site_ped.Travel_time_total = (float)ptime;
        r->site_ped.Travel_time_average = pq > 0 ? (float)(3600 * ptime / pq) : 0;
        r->site_ped.Travel_speed = ptime > 0 ? (float)(pdist / ptime) : 0;
        r->site_ped.Operating_cost_total = (float)pcost;
        r->site_ped.Deg_satn = (float)pxmax;
        r->site_ped.Performance_index = (float)ppi;

        for (j = 0; j < nm; j++) {
            const mov_out_t *m = &r->movs[j];
            vq += m->Demand_flow_total * occ[j];
            vdelay += m->Delay_control_total_persons;
            vstops += m->Stops_total * occ[j];
            vdist += m->Travel_distance_total * occ[j];
            vtime += m->Travel_time_total * occ[j];
        }
        r->site_person.Demand_flow_total = (float)(vq + pq);
        r->site_person.Delay_control_total = (float)(vdelay + pdelay);
        r->site_person.Delay_control_average = vq + pq > 0 ? (float)(3600 * (vdelay + pdelay) / (vq + pq)) : 0;
        r->site_person.Delay_control_average_worstmov = (float)dmax(site.delaymax, pdmax);
        r->site_person.Stops_total = (float)(vstops + pstops);
        r->site_person.Stop_rate = r->site_person.Proportion_queued = vq + pq > 0 ? (float)((vstops + pstops) / (vq + pq)) : 0;
        r->site_person.Travel_distance_total = (float)(vdist + pdist);
        r->site_person.Travel_distance_average = vq + pq > 0 ? (float)(1000 * (vdist + pdist) / (vq + pq)) : 0;
        r->site_person.Travel_time_total = (float)(vtime + ptime);
        r->site_person.Travel_time_average = vq + pq > 0 ? (float)(3600 * (vtime + ptime) / (vq + pq)) : 0;
        r->site_person.Travel_speed = vtime + ptime > 0 ? (float)((vdist + pdist) / (vtime + ptime)) : 0;
        r->site_person.Operating_cost_total = (float)(site.cost + pcost);
        r->site_person.Performance_index = (float)(site.pi + ppi);
    }

    /* Metering signals of a metered roundabout: the second phase is the red display. */
    if (!code && in->site.Sitetype == SITETYPE_ROUNDABOUT_METERED && C > 0) {
        metered_out_t *o = &r->metered;
        double red = np > 1 ? r->phases[1].Displayed_green_time : 0, effred, setback = in->metered.Controlling_detector_setback_dist;
        effred = dmax(0, red + in->metered.Metered_start_loss - in->metered.Metered_end_gain);
        o->Metered_displayed_red = (int32_t)red;
        o->Metered_displayed_blank = (int32_t)(C - red);
        o->Metered_effective_red = (int32_t)effred;
        o->Metered_effective_blank = (int32_t)(C - effred);
        o->Blank_time_ratio = (float)((C - effred) / C);
        for (i = 0; i < in->nlegs && setback > 0; i++) {
            if (in->legs[i].Orientation == in->metered.Controlling_leg_orientation)
                o->Controlling_queue_detection_probability = (float)dmin(1, r->legs[i].Queue_dist_maxback_mean / setback);
        }
    }

    free(q); free(qh); free(dist); free(speed); free(occ); free(qo); free(g); free(ql); free(qml);
    free(sl); free(space); free(circ); free(pg); free(pedg); free(first); free(last);
    return code;
}

/*
 * Results arrays sized for the input (lane turns: one per lane and movement at most), in memory
 * owned until the next call, or freed by free_results.
 */
static void allocate_results(const input_t *in, results_t *r, int keep)
{
#define ALLOCATE(field, count) r->field = keep ? own(sizeof *r->field * (count)) : calloc((count) + 1, sizeof *r->field)
    memset(r, 0, sizeof *r);
    ALLOCATE(legs, (size_t)in->nlegs);
    ALLOCATE(lanes, (size_t)in->nlanes);
    ALLOCATE(lane_ltrs, (size_t)in->nlanes * (size_t)in->nmovs);
    ALLOCATE(lane_gps, (size_t)in->nlanes);
    ALLOCATE(movs, (size_t)in->nmovs);
    ALLOCATE(mov_gps, (size_t)in->nmovs);
    ALLOCATE(ods, (size_t)in->nods);
    ALLOCATE(peds, (size_t)in->npeds);
    ALLOCATE(ped_gps, (size_t)in->npeds);
    ALLOCATE(phases, (size_t)in->nphases);
#undef ALLOCATE
}

static void free_results(results_t *r)
{
    free(r->legs); free(r->lanes); free(r->lane_ltrs); free(r->lane_gps); free(r->movs);
    free(r->mov_gps); free(r->ods); free(r->peds); free(r->ped_gps); free(r->phases);
}

/* Every movement within its practical degree of saturation? */
static int meets_target(const results_t *r)
{
    return r->site_vehicle.Practical_spare_capacity >= 0;
}

/* ---- the analysis runs: one graph point per value of the varied input ---- */
static int run_analysis(const input_t *in, scenario_t *base, results_t *main, event_t *e)
{
    int method = in->analysis.Analysis_method, optimum = 0, n = 0, found = 0, code = 0, past_first = 0, past_last = 0;
    double lower, upper, inc, x, best = 0, bestpi = 0;
    if (method == ANALYSIS_FLOW_SCALE || method == ANALYSIS_SENSITIVITY) {
        lower = in->analysis.Lower;
        upper = in->analysis.Upper;
        inc = in->analysis.Inc;
        if (inc <= 0 || upper < lower) { lower = 50; upper = 150; inc = 10; }
    } else if (method == ANALYSIS_DESIGN_LIFE) {
        lower = 0;
        upper = positive_or(in->analysis.Years, 10);
        inc = 1;
    } else if (in->nphases > 0 && in->sequence.Cycle_time_optimisation == CYCLE_OPTIMUM) {
        optimum = 1;
        lower = positive_or(in->sequence.Optimum_cycle_time_lower, 40);
        upper = positive_or(in->sequence.Optimum_cycle_time_upper, 150);
        inc = positive_or(in->sequence.Optimum_cycle_time_inc, 5);
    } else {
        return 0;
    }
    main->graph = own(sizeof *main->graph * MAX_GRAPH_POINTS);
    for (x = lower; x <= upper + 1e-6 && n < MAX_GRAPH_POINTS && !code; x += inc) {
        scenario_t sc = *base;
        results_t r;
        graph_out_t *gp = &main->graph[n++];
        if (method == ANALYSIS_FLOW_SCALE) sc.demand_scale = x / 100;
        else if (method == ANALYSIS_SENSITIVITY) sc.capacity_scale = x / 100;
        else if (method == ANALYSIS_DESIGN_LIFE) sc.years = (int)x;
        else sc.cycle = (int)x;
        allocate_results(in, &r, 0);
        code = evaluate(in, &sc, &r, e);
        gp->X_value = (float)x;
        gp->Cycle_time = (float)r.sequence.Cycle_time;
        gp->Demand_flow_total = r.site_vehicle.Demand_flow_total;
        gp->Capacity_effective = r.site_vehicle.Capacity_effective;
        gp->Deg_satn = r.site_vehicle.Deg_satn;
        gp->Practical_spare_capacity = r.site_vehicle.Practical_spare_capacity;
        gp->Delay_control_average = r.site_vehicle.Delay_control_average;
        gp->Delay_control_average_worstmov = r.site_vehicle.Delay_control_average_worstmov;
        gp->Stop_rate = r.site_vehicle.Stop_rate;
        gp->Queue_maxback_percentile = r.site_vehicle.Queue_maxback_percentile;
        gp->Performance_index = r.site_vehicle.Performance_index;
        gp->Travel_speed = r.site_vehicle.Travel_speed;
        gp->Fuel_consumption_total = r.site_vehicle.Fuel_consumption_total;
        gp->Hydrocarbons_total = r.site_vehicle.Hydrocarbons_total;
        gp->Nox_total = r.site_vehicle.Nox_total;
        gp->Carbon_monoxide_total = r.site_vehicle.Carbon_monoxide_total;
        gp->Carbon_dioxide_total = r.site_vehicle.Carbon_dioxide_total;
        gp->Operating_cost_total = r.site_vehicle.Operating_cost_total;
        if (optimum) {
            if (!found || gp->Performance_index < bestpi) { best = x; bestpi = gp->Performance_index; found = 1; }
        } else {
            /* Largest demand scale or year, smallest capacity scale, that meets the target. The
               objective is passed where demand first exceeds the target (capacity first meets it). */
            int meets = meets_target(&r), past = method == ANALYSIS_SENSITIVITY ? meets : !meets;
            if (n == 1) past_first = past;
            past_last = past;
            if (meets && (method != ANALYSIS_SENSITIVITY || !found)) best = x;
            found |= meets;
        }
        free_results(&r);
    }
    main->ngraph = n;
    if (optimum) base->cycle = (int)best;
    main->analysis.Analysis_status = optimum ? STATUS_FOUND : past_first ? STATUS_EXCEEDED_AT_START
        : !past_last ? STATUS_NOT_REACHED : STATUS_FOUND;
    main->analysis.Selected_future_year = method == ANALYSIS_DESIGN_LIFE ? (int)best : 0;
    main->analysis.Largest_movement_flow_scale = method == ANALYSIS_FLOW_SCALE ? (float)best : 0;
    main->analysis.Selected_parameter_scale = method == ANALYSIS_SENSITIVITY ? (float)best : 0;
    return code;
}

/* ---- the detailed output tables (XML temp file; @@@key@@@ tokens are string resources) ---- */
static char los_letter(int los) { return (char)('A' + los - LOS_A); }

static int write_tables(const input_t *in, const results_t *r)
{
    FILE *f = fopen(in->tempfile, "w");
    int i;
    if (!f) return 0;
    fprintf(f, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<output>\n");
    if (in->site.Sitecontroltype == CONTROL_SIGNALS && in->nphases > 0) {
        fprintf(f, "<tblbody tableid=\"1\" groupid=\"0\">\nCycle time %d @@@unitstring_Sec@@@\n"
            "Phase  Phase time  Green  Change  Split %%\n", r->sequence.Cycle_time);
        for (i = 0; i < in->nphases; i++) {
            const phase_out_t *p = &r->phases[i];
            fprintf(f, "%5d  %10d  %5d  %6d  %7.1f\n", p->Sequencepos, p->Phase_time, p->Displayed_green_time,
                p->Change_time, p->Phase_split_percent);
        }
        fprintf(f, "</tblbody>\n");
    }
    if (in->site.Sitecontroltype == CONTROL_ROUNDABOUT) {
        fprintf(f, "<tblbody tableid=\"1\" groupid=\"1\">\nLeg  Circulating flow  Exiting flow\n"
            "     @@@unitstring_Veh_H@@@  @@@unitstring_Veh_H@@@\n");
        for (i = 0; i < in->nlegs; i++) {
            fprintf(f, "@@@enumLegOrientation_%d@@@  %8.0f  %8.0f\n", r->legs[i].Orientation, r->legs[i].Circulating_flow,
                r->legs[i].Exiting_flow);
        }
        fprintf(f, "</tblbody>\n");
    }
    fprintf(f, "<tblbody tableid=\"1\" groupid=\"2\">\nLeg  Turn  Demand  HV %%  Capacity  Deg. satn  Delay  LOS  Back of queue\n"
        "          @@@unitstring_Veh_H@@@        @@@unitstring_Veh_H@@@              @@@unitstring_Sec@@@         @@@unitstring_M@@@\n");
    for (i = 0; i < in->nmovs; i++) {
        const mov_out_t *m = &r->movs[i];
        if (!in->movs[i].Exists) continue;
        fprintf(f, "@@@enumLegOrientation_%d@@@  @@@enumSITurnDesignationsShort_%d@@@  %6.0f  %4.1f  %8.0f  %9.3f  %5.1f  %c  %8.1f\n",
            m->Origin, m->Turndesignation, m->Demand_flow_total, m->Demand_flow_HV_pct, m->Capacity_mov, m->Deg_satn,
            m->Delay_control_average, los_letter(m->Level_of_service), m->Queue_dist_maxback_percentile);
    }
    fprintf(f, "</tblbody>\n<tblbody tableid=\"1\" groupid=\"3\">\nLeg  Lane  Flow  Capacity  Deg. satn  Delay  LOS  Back of queue\n"
        "          @@@unitstring_Veh_H@@@  @@@unitstring_Veh_H@@@              @@@unitstring_Sec@@@         @@@unitstring_Veh@@@\n");
    for (i = 0; i < in->nlanes; i++) {
        const lane_out_t *l = &r->lanes[i];
        if (!in->lanes[i].Approachlane) continue;
        fprintf(f, "@@@enumLegOrientation_%d@@@  %4d  %6.0f  %8.0f  %9.3f  %5.1f  %c  %8.1f\n", l->Orientation, l->Laneno,
            l->Flow_total, l->Capacity, l->Flow_total / l->Capacity, l->Delay_ctrl, los_letter(l->Level_of_service),
            l->Queue_maxback_percentile);
    }
    fprintf(f, "</tblbody>\n</output>\n");
    return fclose(f) == 0;
}

/* ---- writing the output block ---- */
static uint8_t *put_array(uint8_t *w, size_t *size, void *data, int count, size_t elementsize, int allocated)
{
    array_desc_t d = { data, (int32_t)elementsize, -(int32_t)elementsize, allocated ? 1 : 0, 1, 0 };
    dim_desc_t dim = { count, (int32_t)elementsize, 1 };
    *size += sizeof d + sizeof dim;
    if (!w) return w;
    memcpy(w, &d, sizeof d);
    memcpy(w + sizeof d, &dim, sizeof dim);
    return w + sizeof d + sizeof dim;
}

/* Writes the block at w (NULL: only counts its size). */
static size_t write_output(uint8_t *w, const input_t *in, const results_t *r)
{
    size_t size = sizeof r->site_vehicle + sizeof r->site_person + sizeof r->site_ped + sizeof r->metered
        + sizeof r->sequence + sizeof r->analysis;
    if (w) {
        memcpy(w, &r->site_vehicle, sizeof r->site_vehicle); w += sizeof r->site_vehicle;
        memcpy(w, &r->site_person, sizeof r->site_person); w += sizeof r->site_person;
        memcpy(w, &r->site_ped, sizeof r->site_ped); w += sizeof r->site_ped;
        memcpy(w, &r->metered, sizeof r->metered); w += sizeof r->metered;
        memcpy(w, &r->sequence, sizeof r->sequence); w += sizeof r->sequence;
        memcpy(w, &r->analysis, sizeof r->analysis); w += sizeof r->analysis;
    }
    w = put_array(w, &size, r->legs, in->nlegs, sizeof *r->legs, 1);
    w = put_array(w, &size, r->lanes, in->nlanes, sizeof *r->lanes, 1);
    w = put_array(w, &size, r->lane_ltrs, r->nlane_ltrs, sizeof *r->lane_ltrs, 1);
    w = put_array(w, &size, r->lane_gps, r->nlane_gps, sizeof *r->lane_gps, 1);
    w = put_array(w, &size, r->movs, in->nmovs, sizeof *r->movs, 1);
    w = put_array(w, &size, r->mov_gps, r->nmov_gps, sizeof *r->mov_gps, 1);
    w = put_array(w, &size, r->ods, in->nods, sizeof *r->ods, 1);
    w = put_array(w, &size, r->peds, in->npeds, sizeof *r->peds, 1);
    w = put_array(w, &size, r->ped_gps, r->nped_gps, sizeof *r->ped_gps, 1);
    w = put_array(w, &size, r->phases, in->nphases, sizeof *r->phases, 1);
    put_array(w, &size, r->graph, r->ngraph, sizeof *r->graph, r->graph != NULL);
    return size;
}

/* ---- the entry point ---- */
__attribute__((visibility("default")))
event_t SIDRUN(const uint8_t *in, uint8_t **out, warning_callback warn)
{
    input_t input;
    results_t results;
    scenario_t base = { 1.0, 0, 1.0, 0 };
    event_t e = event(0, INT_MAX, INT_MAX);
    int i, j, bad, code, approachlanes = 0, overcapacity = 0;
    double volume = 0;

    free_owned();
    bad = read_input(in, &input);
    if (bad) return event(511, bad, INT_MAX);

    /* Input it cannot use. */
    for (i = 0; i < input.nlanes; i++) {
        if (!input.lanes[i].Approachlane) continue;
        approachlanes++;
        if (input.lanes[i].Basic_saturation_flow <= 0) return event(201, input.lanes[i].Orientation, INT_MAX);
    }
    if (input.nlegs == 0 || approachlanes == 0) return event(213, INT_MAX, INT_MAX);
    for (i = 0; i < input.nods; i++) {
        if (input.ods[i].Exists) volume += input.ods[i].Volume_light + input.ods[i].Volume_heavy;
    }
    if (volume <= 0) return event(223, INT_MAX, INT_MAX);

    allocate_results(&input, &results, 1);
    code = run_analysis(&input, &base, &results, &e);
    if (!code) code = evaluate(&input, &base, &results, &e);
    if (code) return e;
    if (!write_tables(&input, &results)) return event(511, 0, INT_MAX);

    for (j = 0; j < input.nmovs; j++) {
        if (results.movs[j].Deg_satn > 1.0) overcapacity = 1;
    }
    if (overcapacity && warn) {
        int32_t c1 = 1, c2 = INT_MAX, c3 = INT_MAX, c4 = INT_MAX, c5 = INT_MAX;
        warn(&c1, &c2, &c3, &c4, &c5);
        e.event_code = 1;
    }

    if (*out == NULL) *out = malloc(write_output(NULL, &input, &results));
    write_output(*out, &input, &results);
    return e;
}

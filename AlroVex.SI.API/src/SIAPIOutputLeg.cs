/*
 * Gives COM clients a read-only view of one leg's computed results: demand flows, capacities,
 * degree of saturation, delays, levels of service, queues, stops, travel, operating cost and
 * emission totals and rates, and exiting and circulating flow. The setter only stores the internal
 * output leg. Each getter reads its value from that leg at call time, so nothing here is cached
 * and results follow any later change to the stored leg. InternalOutputLeg must be assigned before
 * any getter is used, because every getter dereferences it. The three level-of-service properties
 * are the only ones that convert their value.
 */
using System;
using System.Runtime.InteropServices;

using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("04368D42-D329-4cbe-B354-01FA21232DAA")]
    public sealed class SIAPIOutputLeg : ISIAPIOutputLeg
    {
        private Output_leg _internalOutputLeg;

        /// <summary>
        /// No checks are made here; assigning null makes every getter throw a
        /// NullReferenceException.
        /// </summary>
        internal Output_leg InternalOutputLeg
        {
            get
            {
                return _internalOutputLeg;
            }
            set
            {
                _internalOutputLeg = value;
            }
        }
        /// <summary>
        /// No setters are offered, so COM clients cannot alter leg results through this object.
        /// </summary>
        public int Orientation
        {
            get { return _internalOutputLeg.Orientation; }
        }
        /// <summary>
        /// The flows are read as stored; this class does not add or split them, so any relation
        /// between total, light and heavy flow comes from the internal leg.
        /// </summary>
        public Single Demand_flow_total
        {
            get { return _internalOutputLeg.Demand_flow_total; }
        }
        public Single Demand_flow_LV
        {
            get { return _internalOutputLeg.Demand_flow_LV; }
        }
        public Single Demand_flow_HV
        {
            get { return _internalOutputLeg.Demand_flow_HV; }
        }
        public Single Demand_flow_HV_pct
        {
            get { return _internalOutputLeg.Demand_flow_HV_pct; }
        }
        public Single Capacity_effective
        {
            get { return _internalOutputLeg.Capacity_effective; }
        }
        public Single Capacity_lane_total
        {
            get { return _internalOutputLeg.Capacity_lane_total; }
        }
        public Single Capacity_mov_total
        {
            get { return _internalOutputLeg.Capacity_mov_total; }
        }
        public Single Deg_satn
        {
            get { return _internalOutputLeg.Deg_satn; }
        }
        public Single Delay_control_average
        {
            get { return _internalOutputLeg.Delay_control_average; }
        }
        public Single Delay_control_total
        {
            get { return _internalOutputLeg.Delay_control_total; }
        }
        /// <summary>
        /// Casts the stored integer to enumSILOS and returns the member name; an integer with no
        /// named member is returned as its digits.
        /// </summary>
        public string Level_of_service
        {
            get { return ((enumSILOS)_internalOutputLeg.Level_of_service).ToString(); }
        }
        /// <summary>
        /// Same conversion as Level_of_service, applied to the worst-movement value.
        /// </summary>
        public string Level_of_service_worstmov
        {
            get { return ((enumSILOS)_internalOutputLeg.Level_of_service_worstmov).ToString(); }
        }
        /// <summary>
        /// Same conversion again, applied to the worst-lane value.
        /// </summary>
        public string Level_of_service_worstlane
        {
            get { return ((enumSILOS)_internalOutputLeg.Level_of_service_worstlane).ToString(); }
        }
        public Single Queue_cycav_mean
        {
            get { return _internalOutputLeg.Queue_cycav_mean; }
        }
        public Single Queue_cycav_percentile
        {
            get { return _internalOutputLeg.Queue_cycav_percentile; }
        }
        public Single Queue_maxback_mean
        {
            get { return _internalOutputLeg.Queue_maxback_mean; }
        }
        public Single Queue_maxback_percentile
        {
            get { return _internalOutputLeg.Queue_maxback_percentile; }
        }
        /// <summary>
        /// The distance-based queue values are separate fields on the internal leg and are not
        /// derived here from the queue values above.
        /// </summary>
        public Single Queue_dist_cycav_mean
        {
            get { return _internalOutputLeg.Queue_dist_cycav_mean; }
        }
        public Single Queue_dist_cycav_percentile
        {
            get { return _internalOutputLeg.Queue_dist_cycav_percentile; }
        }
        public Single Queue_dist_maxback_mean
        {
            get { return _internalOutputLeg.Queue_dist_maxback_mean; }
        }
        public Single Queue_dist_maxback_percentile
        {
            get { return _internalOutputLeg.Queue_dist_maxback_percentile; }
        }
        public Single Stop_rate
        {
            get { return _internalOutputLeg.Stop_rate; }
        }
        public Single Stops_total
        {
            get { return _internalOutputLeg.Stops_total; }
        }
        public Single Proportion_queued
        {
            get { return _internalOutputLeg.Proportion_queued; }
        }
        public Single Performance_index
        {
            get { return _internalOutputLeg.Performance_index; }
        }
        public Single Travel_distance_total
        {
            get { return _internalOutputLeg.Travel_distance_total; }
        }
        public Single Travel_distance_average
        {
            get { return _internalOutputLeg.Travel_distance_average; }
        }
        public Single Travel_time_total
        {
            get { return _internalOutputLeg.Travel_time_total; }
        }
        public Single Travel_time_average
        {
            get { return _internalOutputLeg.Travel_time_average; }
        }
        public Single Travel_speed
        {
            get { return _internalOutputLeg.Travel_speed; }
        }
        public Single Operating_cost_total
        {
            get { return _internalOutputLeg.Operating_cost_total; }
        }
        public Single Fuel_consumption_total
        {
            get { return _internalOutputLeg.Fuel_consumption_total; }
        }
        public Single Carbon_dioxide_total
        {
            get { return _internalOutputLeg.Carbon_dioxide_total; }
        }
        public Single Hydrocarbons_total
        {
            get { return _internalOutputLeg.Hydrocarbons_total; }
        }
        public Single Carbon_monoxide_total
        {
            get { return _internalOutputLeg.Carbon_monoxide_total; }
        }
        public Single Nox_total
        {
            get { return _internalOutputLeg.Nox_total; }
        }
        /// <summary>
        /// The rate properties are read directly and are not computed here from the totals and
        /// travel distance.
        /// </summary>
        public Single Operating_cost_rate
        {
            get { return _internalOutputLeg.Operating_cost_rate; }
        }
        public Single Fuel_consumption_rate
        {
            get { return _internalOutputLeg.Fuel_consumption_rate; }
        }
        public Single Carbon_dioxide_rate
        {
            get { return _internalOutputLeg.Carbon_dioxide_rate; }
        }
        public Single Hydrocarbons_rate
        {
            get { return _internalOutputLeg.Hydrocarbons_rate; }
        }
        public Single Carbon_monoxide_rate
        {
            get { return _internalOutputLeg.Carbon_monoxide_rate; }
        }
        public Single Nox_rate
        {
            get { return _internalOutputLeg.Nox_rate; }
        }
        public Single Exiting_flow
        {
            get { return _internalOutputLeg.Exiting_flow; }
        }
        public Single Circulating_flow
        {
            get { return _internalOutputLeg.Circulating_flow; }
        }
        /// <summary>
        /// Returned as the raw integer flag, without conversion to an enum.
        /// </summary>
        public int X1_flag
        {
            get { return _internalOutputLeg.X1_flag; }
        }
    }
}

/*
 * Gives COM clients a read-only view of one point of an output graph. Each getter reads the named
 * measure straight from the wrapped Output_graph_tuple at call time. Nothing is computed or cached
 * here, so the values track any later change to that tuple. The internal tuple must be assigned
 * through InternalOutputGraphTuple before any getter is used, since every getter dereferences it.
 */
using System;
using System.Runtime.InteropServices;

using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("5043302B-7A5F-459f-A9E1-DEC2DA5FE6B3")]
    public sealed class SIAPIOutputGraphTuple : ISIAPIOutputGraphTuple
    {
        private Output_graph_tuple _internalOutputGraphTuple;
        
        /// <summary>
        /// The setter only stores the value without checks, so assigning null makes every later
        /// getter throw a NullReferenceException.
        /// </summary>
        internal Output_graph_tuple InternalOutputGraphTuple
        {
            get
            {
                return _internalOutputGraphTuple;
            }
            set
            {
                _internalOutputGraphTuple = value;
            }
        }
        /// <summary>
        /// No setters are offered for any measure, so COM clients cannot alter graph results
        /// through this object.
        /// </summary>
        public Single X_value
        {
            get { return _internalOutputGraphTuple.X_value; }
        }
        public Single Demand_flow_total
        {
            get { return _internalOutputGraphTuple.Demand_flow_total; }
        }
        public Single Capacity_effective
        {
            get { return _internalOutputGraphTuple.Capacity_effective; }
        }
        public Single Deg_satn
        {
            get { return _internalOutputGraphTuple.Deg_satn; }
        }
        public Single Practical_spare_capacity
        {
            get { return _internalOutputGraphTuple.Practical_spare_capacity; }
        }
        public Single Delay_control_average
        {
            get { return _internalOutputGraphTuple.Delay_control_average; }
        }
        public Single Stop_rate
        {
            get { return _internalOutputGraphTuple.Stop_rate; }
        }
        public Single Queue_maxback_percentile
        {
            get { return _internalOutputGraphTuple.Queue_maxback_percentile; }
        }
        public Single Performance_index
        {
            get { return _internalOutputGraphTuple.Performance_index; }
        }
        public Single Travel_speed
        {
            get { return _internalOutputGraphTuple.Travel_speed; }
        }
        public Single Cycle_time
        {
            get { return _internalOutputGraphTuple.Cycle_time; }
        }
        public Single Fuel_consumption_total
        {
            get { return _internalOutputGraphTuple.Fuel_consumption_total; }
        }
        public Single Hydrocarbons_total
        {
            get { return _internalOutputGraphTuple.Hydrocarbons_total; }
        }
        public Single Nox_total
        {
            get { return _internalOutputGraphTuple.Nox_total; }
        }
        public Single Carbon_monoxide_total
        {
            get { return _internalOutputGraphTuple.Carbon_monoxide_total; }
        }
        public Single Carbon_dioxide_total
        {
            get { return _internalOutputGraphTuple.Carbon_dioxide_total; }
        }
        public Single Operating_cost_total
        {
            get { return _internalOutputGraphTuple.Operating_cost_total; }
        }
        /// <summary>
        /// Read through like the other measures; this class does no aggregation of its own.
        /// </summary>
        public Single Delay_control_average_worstmov
        {
            get { return _internalOutputGraphTuple.Delay_control_average_worstmov; }
        }
    }
}

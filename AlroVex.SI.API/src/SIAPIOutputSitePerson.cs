/*
 * Exposes the person-based site totals from an output set to COM clients as read-only values. The
 * record is set through InternalOutputSitePerson, and each getter reads it directly with no null
 * check, so every property throws until a record is assigned. Values are read from the record at
 * the time of each call, not copied when it was set.
 */
using System.Runtime.InteropServices;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("ED7820A7-7F5D-4b59-9B62-6A288BD1A3F8")]
    public sealed class SIAPIOutputSitePerson : ISIAPIOutputSitePerson
    {
        private Output_site_person _internalOutputSitePerson;

        internal Output_site_person InternalOutputSitePerson
        {
            get { return _internalOutputSitePerson; }
            set { _internalOutputSitePerson = value; }
        }
        /// <summary>
        /// Values are passed through as floats with no unit conversion or rounding.
        /// </summary>
        public float Demand_flow_total { get { return _internalOutputSitePerson.Demand_flow_total; } }
        public float Delay_control_average { get { return _internalOutputSitePerson.Delay_control_average; } }
        /// <summary>
        /// This is the only value here with no counterpart on the per-movement pedestrian wrapper.
        /// </summary>
        public float Delay_control_average_worstmov { get { return _internalOutputSitePerson.Delay_control_average_worstmov; } }
        public float Delay_control_total { get { return _internalOutputSitePerson.Delay_control_total; } }
        public float Stop_rate { get { return _internalOutputSitePerson.Stop_rate; } }
        public float Stops_total { get { return _internalOutputSitePerson.Stops_total; } }
        public float Proportion_queued { get { return _internalOutputSitePerson.Proportion_queued; } }
        public float Performance_index { get { return _internalOutputSitePerson.Performance_index; } }
        public float Travel_distance_total { get { return _internalOutputSitePerson.Travel_distance_total; } }
        public float Travel_distance_average { get { return _internalOutputSitePerson.Travel_distance_average; } }
        public float Travel_time_total { get { return _internalOutputSitePerson.Travel_time_total; } }
        public float Travel_time_average { get { return _internalOutputSitePerson.Travel_time_average; } }
        public float Travel_speed { get { return _internalOutputSitePerson.Travel_speed; } }
        public float Operating_cost_total { get { return _internalOutputSitePerson.Operating_cost_total; } }
    }
}

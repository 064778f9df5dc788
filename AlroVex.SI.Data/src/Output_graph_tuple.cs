/*
 * Maps one row of the output_graph_tuple table to an object that LINQ to SQL can track and
 * DataContractSerializer can copy. Each public property wraps the private field named by its
 * Column Storage, so the data context fills fields directly when it loads a row, while user code
 * goes through the setters. A setter returns early on an equal value; otherwise it raises
 * PropertyChanging, stores the value, then raises PropertyChanged, which lets a change tracker
 * copy the old row before it becomes dirty. Setting the Outputset association also sets the
 * Outputset_id key and updates the Output_graph_tuples collections of both the old and the new
 * parent. The constructor and OnDeserializing both run Initialize, so the parent reference starts
 * empty either way.
 */
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Data
{
    /// <summary>
    /// One point of the graphs of an output set: the value on the x axis (cycle time, flow scale,
    /// year or sensitivity parameter, by the analysis method) and the site results at that value. The
    /// graph series name these results by their property names (Graph_seriesproperty.Datafieldname).
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "output_graph_tuple")]
    [DataContract()]
    public class Output_graph_tuple : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// LINQ to SQL writes this field directly when it loads a row or syncs the identity after
        /// insert; those writes bypass the setter and raise no events.
        /// </summary>
        private int _Output_graph_tuple_id;
        /// <summary>
        /// The Outputset setter also writes this field without going through the Outputset_id
        /// setter, so that change is announced only under the name Outputset; it becomes 0 when the
        /// parent is set to null.
        /// </summary>
        private int _Outputset_id;
        /// <summary>
        /// Like every result here this is a 4-byte float, so whole numbers such as years or cycle
        /// times are exact only up to 16,777,216 (2^24); above that, neighbouring integers collapse
        /// to the same value.
        /// </summary>
        private float _X_value;
        /// <summary>
        /// The result fields from here to _Operating_cost_total each map to a Real NOT NULL column
        /// of the same name, so a row can't hold an absent result: a field never set goes to the
        /// database as 0.
        /// </summary>
        private float _Cycle_time;
        private float _Demand_flow_total;
        private float _Capacity_effective;
        private float _Deg_satn;
        private float _Practical_spare_capacity;
        private float _Delay_control_average;
        private float _Delay_control_average_worstmov;
        private float _Stop_rate;
        private float _Queue_maxback_percentile;
        private float _Performance_index;
        private float _Travel_speed;
        private float _Fuel_consumption_total;
        private float _Hydrocarbons_total;
        private float _Nox_total;
        private float _Carbon_monoxide_total;
        private float _Carbon_dioxide_total;
        private float _Operating_cost_total;
        /// <summary>
        /// Holds the loaded or assigned parent. Its HasLoadedOrAssignedValue is false until then,
        /// so the Outputset setter lets the first assignment through even when it equals the
        /// current null entity; assigning null to a fresh tuple still runs the body and sets the
        /// key to 0.
        /// </summary>
        private EntityRef<Outputset> _Outputset;
        /// <summary>
        /// The changing args carry an empty name, so one static instance serves every setter of
        /// every tuple; listeners learn only that something is about to change, and the name
        /// arrives later in PropertyChanged.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// Start-up state belongs in Initialize rather than here, because deserialization reaches
        /// only OnDeserializing; anything added to this constructor body alone would be missing on
        /// deserialized tuples.
        /// </summary>
        public Output_graph_tuple() { Initialize(); }

        /// <summary>
        /// Identity key filled in by the database. AutoSync copies it back into this object after
        /// insert, so it stays 0 until changes are submitted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "output_graph_tuple_id", Storage = "_Output_graph_tuple_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        [DataMember(Order = 1)]
        public int Output_graph_tuple_id
        {
            get { return this._Output_graph_tuple_id; }
            // The inequality test means that reassigning the same key raises nothing, so it does
            // not count as a change.
            set { if ((this._Output_graph_tuple_id != value)) { this.SendPropertyChanging(); this._Output_graph_tuple_id = value; this.SendPropertyChanged("Output_graph_tuple_id"); } }
        }

        /// <summary>
        /// Plain key column; setting Outputset_id directly changes neither the loaded Outputset nor
        /// any Output_graph_tuples collection, so assign Outputset to keep the object graph
        /// consistent.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "outputset_id", Storage = "_Outputset_id", DbType = "Int NOT NULL")]
        [DataMember(Order = 2)]
        public int Outputset_id
        {
            get { return this._Outputset_id; }
            set { if ((this._Outputset_id != value)) { this.SendPropertyChanging(); this._Outputset_id = value; this.SendPropertyChanged("Outputset_id"); } }
        }

        /// <summary>
        /// The DataMember Order values 1 to 20 follow the column order; DataContractSerializer
        /// expects members in that order when reading, so renumbering one leaves it at its default
        /// when tuples serialized before the change are read back.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "x_value", Storage = "_X_value", DbType = "Real NOT NULL")]
        [DataMember(Order = 3)]
        public float X_value
        {
            get { return this._X_value; }
            // The comparison is exact float equality: setting 0.1f twice raises events only once,
            // but NaN never equals itself, so every assignment of NaN raises both events and marks
            // the row changed.
            set { if ((this._X_value != value)) { this.SendPropertyChanging(); this._X_value = value; this.SendPropertyChanged("X_value"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "cycle_time", Storage = "_Cycle_time", DbType = "Real NOT NULL")]
        [DataMember(Order = 4)]
        public float Cycle_time
        {
            get { return this._Cycle_time; }
            set { if ((this._Cycle_time != value)) { this.SendPropertyChanging(); this._Cycle_time = value; this.SendPropertyChanged("Cycle_time"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "demand_flow_total", Storage = "_Demand_flow_total", DbType = "Real NOT NULL")]
        [DataMember(Order = 5)]
        public float Demand_flow_total
        {
            get { return this._Demand_flow_total; }
            set { if ((this._Demand_flow_total != value)) { this.SendPropertyChanging(); this._Demand_flow_total = value; this.SendPropertyChanged("Demand_flow_total"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "capacity_effective", Storage = "_Capacity_effective", DbType = "Real NOT NULL")]
        [DataMember(Order = 6)]
        public float Capacity_effective
        {
            get { return this._Capacity_effective; }
            set { if ((this._Capacity_effective != value)) { this.SendPropertyChanging(); this._Capacity_effective = value; this.SendPropertyChanged("Capacity_effective"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "deg_satn", Storage = "_Deg_satn", DbType = "Real NOT NULL")]
        [DataMember(Order = 7)]
        public float Deg_satn
        {
            get { return this._Deg_satn; }
            set { if ((this._Deg_satn != value)) { this.SendPropertyChanging(); this._Deg_satn = value; this.SendPropertyChanged("Deg_satn"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "practical_spare_capacity", Storage = "_Practical_spare_capacity", DbType = "Real NOT NULL")]
        [DataMember(Order = 8)]
        public float Practical_spare_capacity
        {
            get { return this._Practical_spare_capacity; }
            set { if ((this._Practical_spare_capacity != value)) { this.SendPropertyChanging(); this._Practical_spare_capacity = value; this.SendPropertyChanged("Practical_spare_capacity"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "delay_control_average", Storage = "_Delay_control_average", DbType = "Real NOT NULL")]
        [DataMember(Order = 9)]
        public float Delay_control_average
        {
            get { return this._Delay_control_average; }
            set { if ((this._Delay_control_average != value)) { this.SendPropertyChanging(); this._Delay_control_average = value; this.SendPropertyChanged("Delay_control_average"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "delay_control_average_worstmov", Storage = "_Delay_control_average_worstmov", DbType = "Real NOT NULL")]
        [DataMember(Order = 10)]
        public float Delay_control_average_worstmov
        {
            get { return this._Delay_control_average_worstmov; }
            set { if ((this._Delay_control_average_worstmov != value)) { this.SendPropertyChanging(); this._Delay_control_average_worstmov = value; this.SendPropertyChanged("Delay_control_average_worstmov"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "stop_rate", Storage = "_Stop_rate", DbType = "Real NOT NULL")]
        [DataMember(Order = 11)]
        public float Stop_rate
        {
            get { return this._Stop_rate; }
            set { if ((this._Stop_rate != value)) { this.SendPropertyChanging(); this._Stop_rate = value; this.SendPropertyChanged("Stop_rate"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "queue_maxback_percentile", Storage = "_Queue_maxback_percentile", DbType = "Real NOT NULL")]
        [DataMember(Order = 12)]
        public float Queue_maxback_percentile
        {
            get { return this._Queue_maxback_percentile; }
            set { if ((this._Queue_maxback_percentile != value)) { this.SendPropertyChanging(); this._Queue_maxback_percentile = value; this.SendPropertyChanged("Queue_maxback_percentile"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "performance_index", Storage = "_Performance_index", DbType = "Real NOT NULL")]
        [DataMember(Order = 13)]
        public float Performance_index
        {
            get { return this._Performance_index; }
            set { if ((this._Performance_index != value)) { this.SendPropertyChanging(); this._Performance_index = value; this.SendPropertyChanged("Performance_index"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "travel_speed", Storage = "_Travel_speed", DbType = "Real NOT NULL")]
        [DataMember(Order = 14)]
        public float Travel_speed
        {
            get { return this._Travel_speed; }
            set { if ((this._Travel_speed != value)) { this.SendPropertyChanging(); this._Travel_speed = value; this.SendPropertyChanged("Travel_speed"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "fuel_consumption_total", Storage = "_Fuel_consumption_total", DbType = "Real NOT NULL")]
        [DataMember(Order = 15)]
        public float Fuel_consumption_total
        {
            get { return this._Fuel_consumption_total; }
            set { if ((this._Fuel_consumption_total != value)) { this.SendPropertyChanging(); this._Fuel_consumption_total = value; this.SendPropertyChanged("Fuel_consumption_total"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "hydrocarbons_total", Storage = "_Hydrocarbons_total", DbType = "Real NOT NULL")]
        [DataMember(Order = 16)]
        public float Hydrocarbons_total
        {
            get { return this._Hydrocarbons_total; }
            set { if ((this._Hydrocarbons_total != value)) { this.SendPropertyChanging(); this._Hydrocarbons_total = value; this.SendPropertyChanged("Hydrocarbons_total"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "nox_total", Storage = "_Nox_total", DbType = "Real NOT NULL")]
        [DataMember(Order = 17)]
        public float Nox_total
        {
            get { return this._Nox_total; }
            set { if ((this._Nox_total != value)) { this.SendPropertyChanging(); this._Nox_total = value; this.SendPropertyChanged("Nox_total"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "carbon_monoxide_total", Storage = "_Carbon_monoxide_total", DbType = "Real NOT NULL")]
        [DataMember(Order = 18)]
        public float Carbon_monoxide_total
        {
            get { return this._Carbon_monoxide_total; }
            set { if ((this._Carbon_monoxide_total != value)) { this.SendPropertyChanging(); this._Carbon_monoxide_total = value; this.SendPropertyChanged("Carbon_monoxide_total"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "carbon_dioxide_total", Storage = "_Carbon_dioxide_total", DbType = "Real NOT NULL")]
        [DataMember(Order = 19)]
        public float Carbon_dioxide_total
        {
            get { return this._Carbon_dioxide_total; }
            set { if ((this._Carbon_dioxide_total != value)) { this.SendPropertyChanging(); this._Carbon_dioxide_total = value; this.SendPropertyChanged("Carbon_dioxide_total"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "operating_cost_total", Storage = "_Operating_cost_total", DbType = "Real NOT NULL")]
        [DataMember(Order = 20)]
        public float Operating_cost_total
        {
            get { return this._Operating_cost_total; }
            // Last result column, with DataMember Order 20; a new column would take the next Order
            // number so the existing members keep their serialized positions.
            set { if ((this._Operating_cost_total != value)) { this.SendPropertyChanging(); this._Operating_cost_total = value; this.SendPropertyChanged("Operating_cost_total"); } }
        }

        /// <summary>
        /// Keeps both ends of the link in step. Assigning null resets the key to 0, and DeleteOnNull
        /// makes LINQ to SQL delete the orphaned row on submit.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Outputset_Output_graph_tuple", Storage = "_Outputset", ThisKey = "Outputset_id", OtherKey = "Outputset_id", IsForeignKey = true, DeleteOnNull = true)]
        public Outputset Outputset { get { return this._Outputset.Entity; } set { Outputset previousValue = this._Outputset.Entity; if (((previousValue != value) || (this._Outputset.HasLoadedOrAssignedValue == false))) { this.SendPropertyChanging(); if ((previousValue != null)) { this._Outputset.Entity = null; previousValue.Output_graph_tuples.Remove(this); } this._Outputset.Entity = value; if ((value != null)) { value.Output_graph_tuples.Add(this); this._Outputset_id = value.Outputset_id; } else { this._Outputset_id = default(int); } this.SendPropertyChanged("Outputset"); } } }

        /// <summary>
        /// A LINQ to SQL data context subscribes here for the entities it tracks, and uses the
        /// event to save the original values before the first change.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after the store with the property name; the association setter raises it only as
        /// Outputset, although Outputset_id changes too, so a listener bound to Outputset_id sees
        /// no event.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every setter calls this before the field is written, so an exception thrown by a
        /// listener leaves the old value in place and skips PropertyChanged. It is virtual so a
        /// subclass can add to or replace the notification.
        /// </summary>
        protected virtual void SendPropertyChanging() { if ((this.PropertyChanging != null)) { this.PropertyChanging(this, emptyChangingEventArgs); } }

        /// <summary>
        /// Builds new args each time because they carry the name; it runs after the store, so a
        /// listener that reads the property sees the new value.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName) { if ((this.PropertyChanged != null)) { this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); } }

        /// <summary>
        /// Deserialisation does not run constructors, so OnDeserializing calls this to give the
        /// entity reference its empty default state.
        /// </summary>
        private void Initialize() { this._Outputset = default(EntityRef<Outputset>); }

        /// <summary>
        /// The Outputset association has no DataMember, so a deserialized tuple carries only
        /// Outputset_id; this runs before members are read, and the parent reference stays empty
        /// until it is loaded or assigned.
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserializing()]
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context) { Initialize(); }
    }
}

/*
 * Maps one row of the output_site_pedestrian table to an object that LINQ to SQL can track and
 * DataContractSerializer can serialize. Each column has a private field and a public property.
 * Each setter skips equal values, raises PropertyChanging before the write and raises
 * PropertyChanged with the property name after it, so a change tracker sees the old state before
 * it is overwritten. The Outputset property keeps three things in step: the outputset_id key, this
 * object's entity reference and the parent's Output_site_pedestrians collection. Initialize clears
 * that reference at construction and again before deserialization.
 */
namespace AlroVex.SI.Data
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Table binds the class to output_site_pedestrian. DataContract means only members marked
    /// DataMember are serialized, so the Outputset reference and the two events are left out of
    /// serialized output.
    /// </summary>
    [Table(Name="output_site_pedestrian")]
    [DataContract]
    public class Output_site_pedestrian : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name goes to every PropertyChanging handler.
        /// Handlers therefore learn only that some column of this row is about to change, not which
        /// one. Reusing it avoids allocating new args on each set.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        
        /// <summary>
        /// Key of the parent Outputset row. It is written either through the Outputset_id property,
        /// which raises events, or directly by the Outputset setter, which raises no events for
        /// this column.
        /// </summary>
        private int _Outputset_id;
        
        private float _Demand_flow_total;
        
        private float _Delay_control_average;
        
        private float _Delay_control_average_worstmov;
        
        private float _Delay_control_total;
        
        /// <summary>
        /// Held as an int and mapped to an Int column, unlike the Real-mapped measures declared
        /// around it.
        /// </summary>
        private int _Level_of_service;
        
        /// <summary>
        /// Also an int column, paired with Level_of_service in the same way
        /// Delay_control_average_worstmov pairs with Delay_control_average.
        /// </summary>
        private int _Level_of_service_worstmov;
        
        private float _Queue_maxback_mean;
        
        private float _Queue_dist_maxback_mean;
        
        private float _Stop_rate;
        
        private float _Stops_total;
        
        private float _Proportion_queued;
        
        private float _Travel_distance_total;
        
        private float _Travel_distance_average;
        
        private float _Travel_time_total;
        
        private float _Travel_time_average;
        
        private float _Travel_speed;
        
        private float _Operating_cost_total;
        
        private float _Deg_satn;
        
        private float _Performance_index;
        
        /// <summary>
        /// Primary key value; a newly constructed object holds 0 here until the database assigns
        /// one on insert.
        /// </summary>
        private int _Output_site_pedestrian_id;
        
        /// <summary>
        /// Link to the parent row. It holds no value until it is loaded from the database or
        /// assigned, a state the Outputset setter tests through HasLoadedOrAssignedValue.
        /// </summary>
        private EntityRef<Outputset> _Outputset;
        
        /// <summary>
        /// Calls Initialize so the parent reference starts empty, the same state OnDeserializing
        /// restores.
        /// </summary>
        public Output_site_pedestrian()
        {
            this.Initialize();
        }
        
        /// <summary>
        /// DataMember Order values in this class run from 1 to 21 in declaration order and fix the
        /// element order of serialized output. DbType Int NOT NULL is why the property is a plain
        /// int rather than a nullable one.
        /// </summary>
        [DataMember(Order=1)]
        [Column(Name="outputset_id", Storage="_Outputset_id", DbType="Int NOT NULL")]
        public int Outputset_id
        {
            get
            {
                return this._Outputset_id;
            }
            set
            {
                // The equality test keeps a repeated assignment of the same value from raising
                // events or marking the row as modified.
                if ((this._Outputset_id != value))
                {
                    // Raised before the field changes, so a listener can capture the row's old
                    // state first.
                    this.SendPropertyChanging();
                    this._Outputset_id = value;
                    // The name passed here must match the property name for binding or tracking
                    // code that filters on it.
                    this.SendPropertyChanged("Outputset_id");
                }
            }
        }
        
        /// <summary>
        /// Real maps to a 4-byte SQL float, which matches the C# float. NOT NULL is why no nullable
        /// type is used.
        /// </summary>
        [DataMember(Order=2)]
        [Column(Name="demand_flow_total", Storage="_Demand_flow_total", DbType="Real NOT NULL")]
        public float Demand_flow_total
        {
            get
            {
                return this._Demand_flow_total;
            }
            set
            {
                // A float NaN never equals itself, so assigning NaN passes this test and raises
                // both events on every call, even when the field already holds NaN.
                if ((this._Demand_flow_total != value))
                {
                    this.SendPropertyChanging();
                    this._Demand_flow_total = value;
                    this.SendPropertyChanged("Demand_flow_total");
                }
            }
        }
        
        [DataMember(Order=3)]
        [Column(Name="delay_control_average", Storage="_Delay_control_average", DbType="Real NOT NULL")]
        public float Delay_control_average
        {
            get
            {
                return this._Delay_control_average;
            }
            set
            {
                if ((this._Delay_control_average != value))
                {
                    this.SendPropertyChanging();
                    this._Delay_control_average = value;
                    this.SendPropertyChanged("Delay_control_average");
                }
            }
        }
        
        [DataMember(Order=4)]
        [Column(Name="delay_control_average_worstmov", Storage="_Delay_control_average_worstmov", DbType="Real NOT NULL")]
        public float Delay_control_average_worstmov
        {
            get
            {
                return this._Delay_control_average_worstmov;
            }
            set
            {
                if ((this._Delay_control_average_worstmov != value))
                {
                    this.SendPropertyChanging();
                    this._Delay_control_average_worstmov = value;
                    this.SendPropertyChanged("Delay_control_average_worstmov");
                }
            }
        }
        
        [DataMember(Order=5)]
        [Column(Name="delay_control_total", Storage="_Delay_control_total", DbType="Real NOT NULL")]
        public float Delay_control_total
        {
            get
            {
                return this._Delay_control_total;
            }
            set
            {
                if ((this._Delay_control_total != value))
                {
                    this.SendPropertyChanging();
                    this._Delay_control_total = value;
                    this.SendPropertyChanged("Delay_control_total");
                }
            }
        }
        
        /// <summary>
        /// Stored as a whole number, so values are compared exactly in the setter's equality test.
        /// </summary>
        [DataMember(Order=6)]
        [Column(Name="level_of_service", Storage="_Level_of_service", DbType="Int NOT NULL")]
        public int Level_of_service
        {
            get
            {
                return this._Level_of_service;
            }
            set
            {
                if ((this._Level_of_service != value))
                {
                    this.SendPropertyChanging();
                    this._Level_of_service = value;
                    this.SendPropertyChanged("Level_of_service");
                }
            }
        }
        
        [DataMember(Order=7)]
        [Column(Name="level_of_service_worstmov", Storage="_Level_of_service_worstmov", DbType="Int NOT NULL")]
        public int Level_of_service_worstmov
        {
            get
            {
                return this._Level_of_service_worstmov;
            }
            set
            {
                if ((this._Level_of_service_worstmov != value))
                {
                    this.SendPropertyChanging();
                    this._Level_of_service_worstmov = value;
                    this.SendPropertyChanged("Level_of_service_worstmov");
                }
            }
        }
        
        /// <summary>
        /// From here on each float column follows the same compare, notify, write, notify pattern
        /// as Demand_flow_total.
        /// </summary>
        [DataMember(Order=8)]
        [Column(Name="queue_maxback_mean", Storage="_Queue_maxback_mean", DbType="Real NOT NULL")]
        public float Queue_maxback_mean
        {
            get
            {
                return this._Queue_maxback_mean;
            }
            set
            {
                if ((this._Queue_maxback_mean != value))
                {
                    this.SendPropertyChanging();
                    this._Queue_maxback_mean = value;
                    this.SendPropertyChanged("Queue_maxback_mean");
                }
            }
        }
        
        [DataMember(Order=9)]
        [Column(Name="queue_dist_maxback_mean", Storage="_Queue_dist_maxback_mean", DbType="Real NOT NULL")]
        public float Queue_dist_maxback_mean
        {
            get
            {
                return this._Queue_dist_maxback_mean;
            }
            set
            {
                if ((this._Queue_dist_maxback_mean != value))
                {
                    this.SendPropertyChanging();
                    this._Queue_dist_maxback_mean = value;
                    this.SendPropertyChanged("Queue_dist_maxback_mean");
                }
            }
        }
        
        [DataMember(Order=10)]
        [Column(Name="stop_rate", Storage="_Stop_rate", DbType="Real NOT NULL")]
        public float Stop_rate
        {
            get
            {
                return this._Stop_rate;
            }
            set
            {
                if ((this._Stop_rate != value))
                {
                    this.SendPropertyChanging();
                    this._Stop_rate = value;
                    this.SendPropertyChanged("Stop_rate");
                }
            }
        }
        
        [DataMember(Order=11)]
        [Column(Name="stops_total", Storage="_Stops_total", DbType="Real NOT NULL")]
        public float Stops_total
        {
            get
            {
                return this._Stops_total;
            }
            set
            {
                if ((this._Stops_total != value))
                {
                    this.SendPropertyChanging();
                    this._Stops_total = value;
                    this.SendPropertyChanged("Stops_total");
                }
            }
        }
        
        [DataMember(Order=12)]
        [Column(Name="proportion_queued", Storage="_Proportion_queued", DbType="Real NOT NULL")]
        public float Proportion_queued
        {
            get
            {
                return this._Proportion_queued;
            }
            set
            {
                if ((this._Proportion_queued != value))
                {
                    this.SendPropertyChanging();
                    this._Proportion_queued = value;
                    this.SendPropertyChanged("Proportion_queued");
                }
            }
        }
        
        [DataMember(Order=13)]
        [Column(Name="travel_distance_total", Storage="_Travel_distance_total", DbType="Real NOT NULL")]
        public float Travel_distance_total
        {
            get
            {
                return this._Travel_distance_total;
            }
            set
            {
                if ((this._Travel_distance_total != value))
                {
                    this.SendPropertyChanging();
                    this._Travel_distance_total = value;
                    this.SendPropertyChanged("Travel_distance_total");
                }
            }
        }
        
        [DataMember(Order=14)]
        [Column(Name="travel_distance_average", Storage="_Travel_distance_average", DbType="Real NOT NULL")]
        public float Travel_distance_average
        {
            get
            {
                return this._Travel_distance_average;
            }
            set
            {
                if ((this._Travel_distance_average != value))
                {
                    this.SendPropertyChanging();
                    this._Travel_distance_average = value;
                    this.SendPropertyChanged("Travel_distance_average");
                }
            }
        }
        
        [DataMember(Order=15)]
        [Column(Name="travel_time_total", Storage="_Travel_time_total", DbType="Real NOT NULL")]
        public float Travel_time_total
        {
            get
            {
                return this._Travel_time_total;
            }
            set
            {
                if ((this._Travel_time_total != value))
                {
                    this.SendPropertyChanging();
                    this._Travel_time_total = value;
                    this.SendPropertyChanged("Travel_time_total");
                }
            }
        }
        
        [DataMember(Order=16)]
        [Column(Name="travel_time_average", Storage="_Travel_time_average", DbType="Real NOT NULL")]
        public float Travel_time_average
        {
            get
            {
                return this._Travel_time_average;
            }
            set
            {
                if ((this._Travel_time_average != value))
                {
                    this.SendPropertyChanging();
                    this._Travel_time_average = value;
                    this.SendPropertyChanged("Travel_time_average");
                }
            }
        }
        
        [DataMember(Order=17)]
        [Column(Name="travel_speed", Storage="_Travel_speed", DbType="Real NOT NULL")]
        public float Travel_speed
        {
            get
            {
                return this._Travel_speed;
            }
            set
            {
                if ((this._Travel_speed != value))
                {
                    this.SendPropertyChanging();
                    this._Travel_speed = value;
                    this.SendPropertyChanged("Travel_speed");
                }
            }
        }
        
        [DataMember(Order=18)]
        [Column(Name="operating_cost_total", Storage="_Operating_cost_total", DbType="Real NOT NULL")]
        public float Operating_cost_total
        {
            get
            {
                return this._Operating_cost_total;
            }
            set
            {
                if ((this._Operating_cost_total != value))
                {
                    this.SendPropertyChanging();
                    this._Operating_cost_total = value;
                    this.SendPropertyChanged("Operating_cost_total");
                }
            }
        }
        
        /// <summary>
        /// Order 19; the gaps left by deleted or reordered members would change serialized element
        /// order, so Order values are kept in sequence.
        /// </summary>
        [DataMember(Order=19)]
        [Column(Name="deg_satn", Storage="_Deg_satn", DbType="Real NOT NULL")]
        public float Deg_satn
        {
            get
            {
                return this._Deg_satn;
            }
            set
            {
                if ((this._Deg_satn != value))
                {
                    this.SendPropertyChanging();
                    this._Deg_satn = value;
                    this.SendPropertyChanged("Deg_satn");
                }
            }
        }
        
        [DataMember(Order=20)]
        [Column(Name="performance_index", Storage="_Performance_index", DbType="Real NOT NULL")]
        public float Performance_index
        {
            get
            {
                return this._Performance_index;
            }
            set
            {
                if ((this._Performance_index != value))
                {
                    this.SendPropertyChanging();
                    this._Performance_index = value;
                    this.SendPropertyChanged("Performance_index");
                }
            }
        }
        
        /// <summary>
        /// IsDbGenerated with AutoSync.OnInsert lets the database assign this identity key, and
        /// LINQ to SQL copies the new value back into the field after insert. IsPrimaryKey makes it
        /// the key used to find this row for updates and deletes.
        /// </summary>
        [DataMember(Order=21)]
        [Column(Name="output_site_pedestrian_id", Storage="_Output_site_pedestrian_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int Output_site_pedestrian_id
        {
            get
            {
                return this._Output_site_pedestrian_id;
            }
            set
            {
                // After an insert the synced value arrives through the storage field, not through
                // this setter.
                if ((this._Output_site_pedestrian_id != value))
                {
                    this.SendPropertyChanging();
                    this._Output_site_pedestrian_id = value;
                    this.SendPropertyChanged("Output_site_pedestrian_id");
                }
            }
        }
        
        /// <summary>
        /// ThisKey and OtherKey join this row's outputset_id to the parent's Outputset_id.
        /// DeleteOnNull makes LINQ to SQL delete this row on submit when the reference is set to
        /// null, because the key column cannot hold null. This property has no DataMember, so it is
        /// not serialized.
        /// </summary>
        [Association(Name="Outputset_Output_site_pedestrian", Storage="_Outputset", ThisKey="Outputset_id", OtherKey="Outputset_id", IsForeignKey=true, DeleteOnNull=true)]
        public Outputset Outputset
        {
            get
            {
                return this._Outputset.Entity;
            }
            set
            {
                Outputset previousValue = this._Outputset.Entity;
                // The second test lets the block run when the reference was never loaded or
                // assigned. Example: a new object whose Outputset was never touched and is
                // assigned null still enters here, and its key is set to 0.
                if (((previousValue != value) 
                            || (this._Outputset.HasLoadedOrAssignedValue == false)))
                {
                    // Raised once for the whole re-link, before any field or collection is
                    // touched.
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before Remove. If removal calls back into this
                        // setter with null, previousValue and value are both null and a value
                        // counts as assigned, so the condition above is false and nothing repeats.
                        this._Outputset.Entity = null;
                        previousValue.Output_site_pedestrians.Remove(this);
                    }
                    this._Outputset.Entity = value;
                    if ((value != null))
                    {
                        // Adding this row to the new parent's collection keeps both sides of the
                        // link consistent.
                        value.Output_site_pedestrians.Add(this);
                        // The parent key is copied into the field directly, so no Outputset_id
                        // events fire. Example: assigning a parent whose Outputset_id is 7 leaves
                        // this row's Outputset_id at 7.
                        this._Outputset_id = value.Outputset_id;
                    }
                    else
                    {
                        // With no parent the key falls back to 0, the default for int.
                        this._Outputset_id = default(int);
                    }
                    // Only Outputset is reported as changed, even though the key field may have
                    // changed as well.
                    this.SendPropertyChanged("Outputset");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Virtual so a subclass can change how notification is raised. The null test skips raising
        /// when no handler is attached.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Builds fresh args carrying the given name on each call, unlike the shared args used for
        /// PropertyChanging.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Assigning a default EntityRef leaves the parent reference in its nothing-loaded,
        /// nothing-assigned state, which the Outputset setter depends on.
        /// </summary>
        private void Initialize()
        {
            this._Outputset = default(EntityRef<Outputset>);
        }
        
       /// <summary>
       /// DataContractSerializer creates objects without running their constructor, and
       /// OnDeserializing runs before members are filled, so on that path this is where the parent
       /// reference gets initialized. EditorBrowsable Never hides the method from editor completion
       /// lists.
       /// </summary>
       [global::System.Runtime.Serialization.OnDeserializingAttribute()]
       [EditorBrowsableAttribute(EditorBrowsableState.Never)]
       public void OnDeserializing(StreamingContext context)
       {
        this.Initialize();
       }
    }
}

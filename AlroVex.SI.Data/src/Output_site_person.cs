/*
 * Maps one row of the output_site_person table to an object for LINQ to SQL change tracking and
 * for DataContractSerializer. It has fifteen data columns plus an identity key, each backed by a
 * field with a setter that ignores equal values and raises PropertyChanging before and
 * PropertyChanged after the write. The Outputset property links the row to its parent, keeping
 * outputset_id, the entity reference and the parent's Output_site_persons collection consistent.
 * Initialize empties that reference for both construction and deserialization.
 */
namespace AlroVex.SI.Data
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Only members marked DataMember are serialized under DataContract, so the parent reference
    /// and the events are excluded. Table ties the class to output_site_person.
    /// </summary>
    [DataContract]
    [Table(Name="output_site_person")]
    public class Output_site_person : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared empty-named args for every PropertyChanging raise. Listeners cannot tell which
        /// column is about to change, and no allocation happens per set.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        
        /// <summary>
        /// Parent key; the Outputset setter writes this field directly, bypassing the Outputset_id
        /// property's events.
        /// </summary>
        private int _Outputset_id;
        
        private float _Demand_flow_total;
        
        private float _Delay_control_average;
        
        private float _Delay_control_average_worstmov;
        
        private float _Delay_control_total;
        
        private float _Stop_rate;
        
        private float _Stops_total;
        
        private float _Proportion_queued;
        
        private float _Travel_distance_total;
        
        private float _Travel_distance_average;
        
        private float _Travel_time_total;
        
        private float _Travel_time_average;
        
        private float _Travel_speed;
        
        private float _Operating_cost_total;
        
        private float _Performance_index;
        
        /// <summary>
        /// Identity value assigned by the database; 0 on a new object until it is inserted.
        /// </summary>
        private int _Output_site_person_id;
        
        /// <summary>
        /// Parent link that stays unloaded and unassigned until read from the database or set,
        /// which the Outputset setter tests.
        /// </summary>
        private EntityRef<Outputset> _Outputset;
        
        /// <summary>
        /// Initialize puts the parent reference into the same empty state that OnDeserializing
        /// restores.
        /// </summary>
        public Output_site_person()
        {
            this.Initialize();
        }
        
        /// <summary>
        /// Order values in this class run from 1 to 16 and set the order of serialized elements.
        /// The Int NOT NULL column maps to a non-nullable int.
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
                // Skipping equal values keeps the row from being reported as changed when nothing
                // differs.
                if ((this._Outputset_id != value))
                {
                    // Raised before the assignment so a tracker can record the original value.
                    this.SendPropertyChanging();
                    this._Outputset_id = value;
                    this.SendPropertyChanged("Outputset_id");
                }
            }
        }
        
        /// <summary>
        /// Real columns hold 4-byte floats, matching the C# type; NOT NULL rules out a nullable
        /// property.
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
                // A NaN never equals itself, so assigning NaN always passes this test and raises
                // both events.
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
        /// Order 6 here follows Delay_control_total directly, since this table has no
        /// level-of-service or queue columns.
        /// </summary>
        [DataMember(Order=6)]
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
        
        [DataMember(Order=7)]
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
        
        [DataMember(Order=8)]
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
        
        [DataMember(Order=9)]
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
        
        [DataMember(Order=10)]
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
        
        [DataMember(Order=11)]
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
        
        [DataMember(Order=12)]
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
        
        [DataMember(Order=13)]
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
        
        [DataMember(Order=14)]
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
        
        [DataMember(Order=15)]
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
        /// The database generates this key on insert, and AutoSync.OnInsert copies it back into the
        /// field afterwards. As primary key it identifies the row for updates and deletes.
        /// </summary>
        [DataMember(Order=16)]
        [Column(Name="output_site_person_id", Storage="_Output_site_person_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int Output_site_person_id
        {
            get
            {
                return this._Output_site_person_id;
            }
            set
            {
                if ((this._Output_site_person_id != value))
                {
                    this.SendPropertyChanging();
                    this._Output_site_person_id = value;
                    this.SendPropertyChanged("Output_site_person_id");
                }
            }
        }
        
        /// <summary>
        /// Joins this row's outputset_id to the parent's Outputset_id. With DeleteOnNull, setting
        /// the reference to null leads LINQ to SQL to delete this row on submit, since the key
        /// cannot be null. No DataMember, so it is not serialized.
        /// </summary>
        [Association(Name="Outputset_Output_site_person", Storage="_Outputset", ThisKey="Outputset_id", OtherKey="Outputset_id", IsForeignKey=true, DeleteOnNull=true)]
        public Outputset Outputset
        {
            get
            {
                return this._Outputset.Entity;
            }
            set
            {
                Outputset previousValue = this._Outputset.Entity;
                // Also enters when the reference has never been loaded or assigned, so a first
                // assignment of null still runs and resets the key to 0.
                if (((previousValue != value) 
                            || (this._Outputset.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing first means a re-entrant call from the collection removal finds
                        // previousValue and value both null with a value already assigned, so the
                        // block does not run again.
                        this._Outputset.Entity = null;
                        previousValue.Output_site_persons.Remove(this);
                    }
                    this._Outputset.Entity = value;
                    if ((value != null))
                    {
                        // Registers this row with the new parent so the collection and the
                        // reference agree.
                        value.Output_site_persons.Add(this);
                        // Copies the key without raising Outputset_id events. Example: a parent
                        // with Outputset_id 12 sets this row's key to 12.
                        this._Outputset_id = value.Outputset_id;
                    }
                    else
                    {
                        // No parent leaves the key at 0.
                        this._Outputset_id = default(int);
                    }
                    // Only the Outputset name is reported, even though the key field may also have
                    // changed.
                    this.SendPropertyChanged("Outputset");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Overridable notification hook that does nothing when no handler is subscribed.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// New args are created on each call, carrying the name the setter passed in.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// A default EntityRef means nothing loaded or assigned, the starting state the Outputset
        /// setter expects.
        /// </summary>
        private void Initialize()
        {
            this._Outputset = default(EntityRef<Outputset>);
        }
        
       /// <summary>
       /// DataContractSerializer skips constructors, and this method runs before members are
       /// filled, so the parent reference gets initialized here on that path. EditorBrowsable Never
       /// keeps it out of editor completion lists.
       /// </summary>
       [global::System.Runtime.Serialization.OnDeserializingAttribute()]
       [EditorBrowsableAttribute(EditorBrowsableState.Never)]
       public void OnDeserializing(StreamingContext context)
       {
        this.Initialize();
       }
    }
}

/*
 * Maps one row of the model_movement_vehicle_od table to an object that LINQ to SQL can track and
 * that DataContractSerializer can copy member by member in the Order given. Every column property
 * follows one pattern. Its setter compares the new value with the backing field and, only when
 * they differ, raises PropertyChanging, stores the value and raises PropertyChanged with the
 * property's name, which is how a change tracker or bound view learns of edits. The Model property
 * ties the row to its parent Model through Model_id and keeps the parent's
 * Model_movement_vehicle_ods collection and this key in step. Initialize empties that link on
 * construction and again before deserialization, because the link itself is not a data member.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// Origin-destination movement defaults of a model (Movement_vehicle_od), and the speeds of
    /// freeway ramps.
    /// </summary>
    [Table(Name="model_movement_vehicle_od")]
    [DataContract]
    public partial class Model_movement_vehicle_od : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared argument object, carrying an empty property name, is passed to every
        /// PropertyChanging raise across all instances, so announcing a pending change allocates
        /// nothing. Listeners cannot learn from this event which property is about to change, only
        /// from the PropertyChanged that follows.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Each Column attribute names one of these fields as its Storage, so when rows are read
        /// from the database LINQ to SQL writes the fields directly and the setters, with their
        /// change events, are not run.
        /// </summary>
        private int _Model_movement_vehicle_od_id;
        /// <summary>
        /// Foreign key to the parent Model; the Model setter also writes it, storing 0 here when
        /// the parent is cleared.
        /// </summary>
        private int _Model_id;
        private float _Occupancy;
        private float _Volume_light;
        private float _Volume_heavy;
        private float _Growth_rate;
        private float _Flow_scale;
        private float _Peak_flow_factor;
        private float _Approach_distance;
        private float _Approach_speed;
        private float _Exit_distance;
        private float _Exit_speed;
        private float _Negotiation_distance;
        private bool _Negotiation_distance_user;
        private float _Negotiation_radius;
        private bool _Negotiation_radius_user;
        private float _Negotiation_speed;
        private bool _Negotiation_speed_user;
        private bool _Exit_distance_user;
        private int _Negotiation_radius_option;
        private float _Approach_speed_freeway;
        private float _Exit_speed_freeway;
        /// <summary>
        /// Holds the parent Model reference, which may be unloaded, loaded or explicitly assigned;
        /// the Model setter relies on HasLoadedOrAssignedValue to tell these states apart.
        /// </summary>
        private EntityRef<Model> _Model;

        /// <summary>
        /// Construction goes through Initialize so the parent reference starts in the same empty
        /// state that deserialization restores.
        /// </summary>
        public Model_movement_vehicle_od()
        {
            this.Initialize();
        }

        /// <summary>
        /// Identity primary key generated by the database: a new row keeps 0 until it is inserted,
        /// after which AutoSync.OnInsert has the generated value read back into this field.
        /// </summary>
        [Column(Name="model_movement_vehicle_od_id", Storage="_Model_movement_vehicle_od_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_movement_vehicle_od_id
        {
            get
            {
                return this._Model_movement_vehicle_od_id;
            }
            set
            {
                // Equal values return early, so reassigning the current value raises no events and
                // marks nothing as changed; for the float columns below, NaN never equals itself,
                // so assigning NaN always goes through.
                if ((this._Model_movement_vehicle_od_id != value))
                {
                    // PropertyChanging is raised before the field is overwritten so a tracker can
                    // capture the original value, and PropertyChanged follows the store.
                    this.SendPropertyChanging();
                    this._Model_movement_vehicle_od_id = value;
                    this.SendPropertyChanged("Model_movement_vehicle_od_id");
                }
            }
        }

        /// <summary>
        /// Setting Model_id here changes only the key; the loaded Model reference and the parent's
        /// collection are not updated, whereas assigning Model updates both.
        /// </summary>
        [Column(Name="model_id", Storage="_Model_id", DbType="Int NOT NULL")]
        [DataMember(Order=2)]
        public int Model_id
        {
            get
            {
                return this._Model_id;
            }
            set
            {
                if ((this._Model_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_id = value;
                    this.SendPropertyChanged("Model_id");
                }
            }
        }

        [Column(Name="occupancy", Storage="_Occupancy", DbType="Real NOT NULL")]
        [DataMember(Order=3)]
        public float Occupancy
        {
            get
            {
                return this._Occupancy;
            }
            set
            {
                if ((this._Occupancy != value))
                {
                    this.SendPropertyChanging();
                    this._Occupancy = value;
                    this.SendPropertyChanged("Occupancy");
                }
            }
        }

        [Column(Name="volume_light", Storage="_Volume_light", DbType="Real NOT NULL")]
        [DataMember(Order=4)]
        public float Volume_light
        {
            get
            {
                return this._Volume_light;
            }
            set
            {
                if ((this._Volume_light != value))
                {
                    this.SendPropertyChanging();
                    this._Volume_light = value;
                    this.SendPropertyChanged("Volume_light");
                }
            }
        }

        [Column(Name="volume_heavy", Storage="_Volume_heavy", DbType="Real NOT NULL")]
        [DataMember(Order=5)]
        public float Volume_heavy
        {
            get
            {
                return this._Volume_heavy;
            }
            set
            {
                if ((this._Volume_heavy != value))
                {
                    this.SendPropertyChanging();
                    this._Volume_heavy = value;
                    this.SendPropertyChanged("Volume_heavy");
                }
            }
        }

        [Column(Name="growth_rate", Storage="_Growth_rate", DbType="Real NOT NULL")]
        [DataMember(Order=6)]
        public float Growth_rate
        {
            get
            {
                return this._Growth_rate;
            }
            set
            {
                if ((this._Growth_rate != value))
                {
                    this.SendPropertyChanging();
                    this._Growth_rate = value;
                    this.SendPropertyChanged("Growth_rate");
                }
            }
        }

        [Column(Name="flow_scale", Storage="_Flow_scale", DbType="Real NOT NULL")]
        [DataMember(Order=7)]
        public float Flow_scale
        {
            get
            {
                return this._Flow_scale;
            }
            set
            {
                if ((this._Flow_scale != value))
                {
                    this.SendPropertyChanging();
                    this._Flow_scale = value;
                    this.SendPropertyChanged("Flow_scale");
                }
            }
        }

        [Column(Name="peak_flow_factor", Storage="_Peak_flow_factor", DbType="Real NOT NULL")]
        [DataMember(Order=8)]
        public float Peak_flow_factor
        {
            get
            {
                return this._Peak_flow_factor;
            }
            set
            {
                if ((this._Peak_flow_factor != value))
                {
                    this.SendPropertyChanging();
                    this._Peak_flow_factor = value;
                    this.SendPropertyChanged("Peak_flow_factor");
                }
            }
        }

        [Column(Name="approach_distance", Storage="_Approach_distance", DbType="Real NOT NULL")]
        [DataMember(Order=9)]
        public float Approach_distance
        {
            get
            {
                return this._Approach_distance;
            }
            set
            {
                if ((this._Approach_distance != value))
                {
                    this.SendPropertyChanging();
                    this._Approach_distance = value;
                    this.SendPropertyChanged("Approach_distance");
                }
            }
        }

        [Column(Name="approach_speed", Storage="_Approach_speed", DbType="Real NOT NULL")]
        [DataMember(Order=10)]
        public float Approach_speed
        {
            get
            {
                return this._Approach_speed;
            }
            set
            {
                if ((this._Approach_speed != value))
                {
                    this.SendPropertyChanging();
                    this._Approach_speed = value;
                    this.SendPropertyChanged("Approach_speed");
                }
            }
        }

        [Column(Name="exit_distance", Storage="_Exit_distance", DbType="Real NOT NULL")]
        [DataMember(Order=11)]
        public float Exit_distance
        {
            get
            {
                return this._Exit_distance;
            }
            set
            {
                if ((this._Exit_distance != value))
                {
                    this.SendPropertyChanging();
                    this._Exit_distance = value;
                    this.SendPropertyChanged("Exit_distance");
                }
            }
        }

        [Column(Name="exit_speed", Storage="_Exit_speed", DbType="Real NOT NULL")]
        [DataMember(Order=12)]
        public float Exit_speed
        {
            get
            {
                return this._Exit_speed;
            }
            set
            {
                if ((this._Exit_speed != value))
                {
                    this.SendPropertyChanging();
                    this._Exit_speed = value;
                    this.SendPropertyChanged("Exit_speed");
                }
            }
        }

        [Column(Name="negotiation_distance", Storage="_Negotiation_distance", DbType="Real NOT NULL")]
        [DataMember(Order=13)]
        public float Negotiation_distance
        {
            get
            {
                return this._Negotiation_distance;
            }
            set
            {
                if ((this._Negotiation_distance != value))
                {
                    this.SendPropertyChanging();
                    this._Negotiation_distance = value;
                    this.SendPropertyChanged("Negotiation_distance");
                }
            }
        }

        /// <summary>
        /// Each bool column is stored as Bit NOT NULL and sits beside a value of similar name, but
        /// the setters do not link them: changing Negotiation_distance leaves
        /// Negotiation_distance_user as it was, so callers must set both themselves.
        /// </summary>
        [Column(Name="negotiation_distance_user", Storage="_Negotiation_distance_user", DbType="Bit NOT NULL")]
        [DataMember(Order=14)]
        public bool Negotiation_distance_user
        {
            get
            {
                return this._Negotiation_distance_user;
            }
            set
            {
                if ((this._Negotiation_distance_user != value))
                {
                    this.SendPropertyChanging();
                    this._Negotiation_distance_user = value;
                    this.SendPropertyChanged("Negotiation_distance_user");
                }
            }
        }

        [Column(Name="negotiation_radius", Storage="_Negotiation_radius", DbType="Real NOT NULL")]
        [DataMember(Order=15)]
        public float Negotiation_radius
        {
            get
            {
                return this._Negotiation_radius;
            }
            set
            {
                if ((this._Negotiation_radius != value))
                {
                    this.SendPropertyChanging();
                    this._Negotiation_radius = value;
                    this.SendPropertyChanged("Negotiation_radius");
                }
            }
        }

        [Column(Name="negotiation_radius_user", Storage="_Negotiation_radius_user", DbType="Bit NOT NULL")]
        [DataMember(Order=16)]
        public bool Negotiation_radius_user
        {
            get
            {
                return this._Negotiation_radius_user;
            }
            set
            {
                if ((this._Negotiation_radius_user != value))
                {
                    this.SendPropertyChanging();
                    this._Negotiation_radius_user = value;
                    this.SendPropertyChanged("Negotiation_radius_user");
                }
            }
        }

        [Column(Name="negotiation_speed", Storage="_Negotiation_speed", DbType="Real NOT NULL")]
        [DataMember(Order=17)]
        public float Negotiation_speed
        {
            get
            {
                return this._Negotiation_speed;
            }
            set
            {
                if ((this._Negotiation_speed != value))
                {
                    this.SendPropertyChanging();
                    this._Negotiation_speed = value;
                    this.SendPropertyChanged("Negotiation_speed");
                }
            }
        }

        [Column(Name="negotiation_speed_user", Storage="_Negotiation_speed_user", DbType="Bit NOT NULL")]
        [DataMember(Order=18)]
        public bool Negotiation_speed_user
        {
            get
            {
                return this._Negotiation_speed_user;
            }
            set
            {
                if ((this._Negotiation_speed_user != value))
                {
                    this.SendPropertyChanging();
                    this._Negotiation_speed_user = value;
                    this.SendPropertyChanged("Negotiation_speed_user");
                }
            }
        }

        [Column(Name="exit_distance_user", Storage="_Exit_distance_user", DbType="Bit NOT NULL")]
        [DataMember(Order=19)]
        public bool Exit_distance_user
        {
            get
            {
                return this._Exit_distance_user;
            }
            set
            {
                if ((this._Exit_distance_user != value))
                {
                    this.SendPropertyChanging();
                    this._Exit_distance_user = value;
                    this.SendPropertyChanged("Exit_distance_user");
                }
            }
        }

        /// <summary>
        /// Plain int column with no range check in the setter; any value, negative included, is
        /// stored and persisted as given.
        /// </summary>
        [Column(Name="negotiation_radius_option", Storage="_Negotiation_radius_option", DbType="Int NOT NULL")]
        [DataMember(Order=20)]
        public int Negotiation_radius_option
        {
            get
            {
                return this._Negotiation_radius_option;
            }
            set
            {
                if ((this._Negotiation_radius_option != value))
                {
                    this.SendPropertyChanging();
                    this._Negotiation_radius_option = value;
                    this.SendPropertyChanged("Negotiation_radius_option");
                }
            }
        }

        /// <summary>
        /// The two freeway speeds are separate columns from Approach_speed and Exit_speed and are
        /// set and announced independently of them.
        /// </summary>
        [Column(Name="approach_speed_freeway", Storage="_Approach_speed_freeway", DbType="Real NOT NULL")]
        [DataMember(Order=21)]
        public float Approach_speed_freeway
        {
            get
            {
                return this._Approach_speed_freeway;
            }
            set
            {
                if ((this._Approach_speed_freeway != value))
                {
                    this.SendPropertyChanging();
                    this._Approach_speed_freeway = value;
                    this.SendPropertyChanged("Approach_speed_freeway");
                }
            }
        }

        [Column(Name="exit_speed_freeway", Storage="_Exit_speed_freeway", DbType="Real NOT NULL")]
        [DataMember(Order=22)]
        public float Exit_speed_freeway
        {
            get
            {
                return this._Exit_speed_freeway;
            }
            set
            {
                if ((this._Exit_speed_freeway != value))
                {
                    this.SendPropertyChanging();
                    this._Exit_speed_freeway = value;
                    this.SendPropertyChanged("Exit_speed_freeway");
                }
            }
        }

        /// <summary>
        /// DeleteOnNull means that once this reference is set to null, LINQ to SQL deletes the row
        /// on the next SubmitChanges instead of saving it without a parent.
        /// </summary>
        [Association(Name="Model_Model_movement_vehicle_od", Storage="_Model", ThisKey="Model_id", OtherKey="Model_id", IsForeignKey=true, DeleteOnNull=true)]
        public Model Model
        {
            get
            {
                return this._Model.Entity;
            }
            set
            {
                Model previousValue = this._Model.Entity;
                // The HasLoadedOrAssignedValue test lets an assignment proceed even when the value
                // seems unchanged, for example null assigned to a reference that was never loaded,
                // so that the reference is recorded as assigned.
                if (((previousValue != value)
                            || (this._Model.HasLoadedOrAssignedValue == false)))
                {
                    // A single PropertyChanging is raised for the whole move, before either
                    // collection or the key is touched.
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The link is cleared before this row leaves the old parent's collection:
                        // if that removal calls back into this setter with null, previousValue now
                        // equals value and the reference counts as assigned, so the nested call
                        // does nothing.
                        this._Model.Entity = null;
                        previousValue.Model_movement_vehicle_ods.Remove(this);
                    }
                    // Example: moving from a Model whose Model_id is 3 to one whose Model_id is 7
                    // removes this row from the first collection, adds it to the second and leaves
                    // _Model_id at 7.
                    this._Model.Entity = value;
                    if ((value != null))
                    {
                        value.Model_movement_vehicle_ods.Add(this);
                        // The key is written to the field rather than through Model_id, so no
                        // separate Model_id change event is raised; only the Model name is
                        // announced below.
                        this._Model_id = value.Model_id;
                    }
                    else
                    {
                        // Clearing the parent sets the key to 0; with DeleteOnNull the row is then
                        // deleted on submit rather than saved with that key.
                        this._Model_id = default(int);
                    }
                    this.SendPropertyChanged("Model");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a partial or derived class can change how notification is raised; handlers
        /// are invoked only when at least one subscriber exists.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Unlike SendPropertyChanging, a new argument object is created on each call because it
        /// carries the property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Resets to the default EntityRef, which holds no entity and has nothing loaded or
        /// assigned.
        /// </summary>
        private void Initialize()
        {
            this._Model = default(EntityRef<Model>);
        }

        /// <summary>
        /// DataContractSerializer does not run constructors, and Model is not a data member, so
        /// this callback before deserialization is what leaves the parent reference empty; a
        /// deserialized row carries Model_id but no Model.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}

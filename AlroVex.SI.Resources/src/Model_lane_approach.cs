/*
 * Maps a model_lane_approach row to a LINQ to SQL entity that sits between a parent Model_lane,
 * linked through Model_lane_id, and a collection of Model_lane_approach_signalised rows. It stores
 * discipline and type codes and a basic saturation flow. It also stores three float values, each
 * paired with a bool column that has the same name plus _user. Setters raise PropertyChanging and
 * PropertyChanged only on a real change, so a DataContext can track edits. The Model_lane setter
 * and the attach and detach callbacks in Model_lane together keep the lane's Model_lane_approaches
 * collection and this row's Model_lane_id consistent. ModelLaneApproachSignalised returns the
 * first child as a single value.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// Approach lane defaults (Lane_approach).
    /// </summary>
    [Table(Name="model_lane_approach")]
    [DataContract]
    public partial class Model_lane_approach : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// A single shared empty-name instance serves every PropertyChanging notification, so
        /// listeners are not told which property is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Model_lane_approach_id;
        private int _Model_lane_id;
        private int _Discipline;
        private int _Type;
        /// <summary>
        /// Each _user flag is a separate Bit column. Nothing in this class reads it when the
        /// matching float is set, so the two values are stored independently.
        /// </summary>
        private bool _Utilisation_user;
        private float _Utilisation;
        private bool _Saturation_speed_user;
        private float _Saturation_speed;
        private bool _Capacity_adjustment_user;
        private float _Capacity_adjustment;
        private int _Basic_saturation_flow;
        /// <summary>
        /// Holds the child signalised rows linked through Model_lane_approach_id. Initialize
        /// creates it with this class's attach and detach callbacks.
        /// </summary>
        private EntitySet<Model_lane_approach_signalised> _Model_lane_approach_signaliseds;
        /// <summary>
        /// Holds the parent lane, whose key is mirrored in _Model_lane_id. It is not serialised, so
        /// copies carry only the key.
        /// </summary>
        private EntityRef<Model_lane> _Model_lane;

        public Model_lane_approach()
        {
            this.Initialize();
        }

        /// <summary>
        /// A database identity that AutoSync copies back after insert; a new, unsaved approach
        /// holds 0 here.
        /// </summary>
        [Column(Name="model_lane_approach_id", Storage="_Model_lane_approach_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_lane_approach_id
        {
            get
            {
                return this._Model_lane_approach_id;
            }
            set
            {
                // Like every column setter here, this returns early on an equal value, so no event
                // fires and the entity is not marked as changed.
                if ((this._Model_lane_approach_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_lane_approach_id = value;
                    this.SendPropertyChanged("Model_lane_approach_id");
                }
            }
        }

        /// <summary>
        /// Setting this key directly leaves the loaded Model_lane reference untouched; only the
        /// Model_lane setter updates both together.
        /// </summary>
        [Column(Name="model_lane_id", Storage="_Model_lane_id", DbType="Int NOT NULL")]
        [DataMember(Order=2)]
        public int Model_lane_id
        {
            get
            {
                return this._Model_lane_id;
            }
            set
            {
                if ((this._Model_lane_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_lane_id = value;
                    this.SendPropertyChanged("Model_lane_id");
                }
            }
        }

        [Column(Name="discipline", Storage="_Discipline", DbType="Int NOT NULL")]
        [DataMember(Order=3)]
        public int Discipline
        {
            get
            {
                return this._Discipline;
            }
            set
            {
                if ((this._Discipline != value))
                {
                    this.SendPropertyChanging();
                    this._Discipline = value;
                    this.SendPropertyChanged("Discipline");
                }
            }
        }

        [Column(Name="type", Storage="_Type", DbType="Int NOT NULL")]
        [DataMember(Order=4)]
        public int Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                if ((this._Type != value))
                {
                    this.SendPropertyChanging();
                    this._Type = value;
                    this.SendPropertyChanged("Type");
                }
            }
        }

        /// <summary>
        /// Stored as Bit NOT NULL, so the flag is always true or false in the table.
        /// </summary>
        [Column(Name="utilisation_user", Storage="_Utilisation_user", DbType="Bit NOT NULL")]
        [DataMember(Order=5)]
        public bool Utilisation_user
        {
            get
            {
                return this._Utilisation_user;
            }
            set
            {
                if ((this._Utilisation_user != value))
                {
                    this.SendPropertyChanging();
                    this._Utilisation_user = value;
                    this.SendPropertyChanged("Utilisation_user");
                }
            }
        }

        [Column(Name="utilisation", Storage="_Utilisation", DbType="Real NOT NULL")]
        [DataMember(Order=6)]
        public float Utilisation
        {
            get
            {
                return this._Utilisation;
            }
            set
            {
                if ((this._Utilisation != value))
                {
                    this.SendPropertyChanging();
                    this._Utilisation = value;
                    this.SendPropertyChanged("Utilisation");
                }
            }
        }

        [Column(Name="saturation_speed_user", Storage="_Saturation_speed_user", DbType="Bit NOT NULL")]
        [DataMember(Order=7)]
        public bool Saturation_speed_user
        {
            get
            {
                return this._Saturation_speed_user;
            }
            set
            {
                if ((this._Saturation_speed_user != value))
                {
                    this.SendPropertyChanging();
                    this._Saturation_speed_user = value;
                    this.SendPropertyChanged("Saturation_speed_user");
                }
            }
        }

        [Column(Name="saturation_speed", Storage="_Saturation_speed", DbType="Real NOT NULL")]
        [DataMember(Order=8)]
        public float Saturation_speed
        {
            get
            {
                return this._Saturation_speed;
            }
            set
            {
                if ((this._Saturation_speed != value))
                {
                    this.SendPropertyChanging();
                    this._Saturation_speed = value;
                    this.SendPropertyChanged("Saturation_speed");
                }
            }
        }

        [Column(Name="capacity_adjustment_user", Storage="_Capacity_adjustment_user", DbType="Bit NOT NULL")]
        [DataMember(Order=9)]
        public bool Capacity_adjustment_user
        {
            get
            {
                return this._Capacity_adjustment_user;
            }
            set
            {
                if ((this._Capacity_adjustment_user != value))
                {
                    this.SendPropertyChanging();
                    this._Capacity_adjustment_user = value;
                    this.SendPropertyChanged("Capacity_adjustment_user");
                }
            }
        }

        [Column(Name="capacity_adjustment", Storage="_Capacity_adjustment", DbType="Real NOT NULL")]
        [DataMember(Order=10)]
        public float Capacity_adjustment
        {
            get
            {
                return this._Capacity_adjustment;
            }
            set
            {
                if ((this._Capacity_adjustment != value))
                {
                    this.SendPropertyChanging();
                    this._Capacity_adjustment = value;
                    this.SendPropertyChanged("Capacity_adjustment");
                }
            }
        }

        /// <summary>
        /// An integer column, unlike the Real columns around it, so fractional values cannot be
        /// stored.
        /// </summary>
        [Column(Name="basic_saturation_flow", Storage="_Basic_saturation_flow", DbType="Int NOT NULL")]
        [DataMember(Order=11)]
        public int Basic_saturation_flow
        {
            get
            {
                return this._Basic_saturation_flow;
            }
            set
            {
                if ((this._Basic_saturation_flow != value))
                {
                    this.SendPropertyChanging();
                    this._Basic_saturation_flow = value;
                    this.SendPropertyChanged("Basic_saturation_flow");
                }
            }
        }

        /// <summary>
        /// The signalised rows are serialised as member 12. The setter's Assign replaces their
        /// contents inside the existing set, so the attach and detach callbacks run for each row.
        /// </summary>
        [Association(Name="Model_lane_approach_Model_lane_approach_signalised", Storage="_Model_lane_approach_signaliseds", ThisKey="Model_lane_approach_id", OtherKey="Model_lane_approach_id")]
        [DataMember(Order=12, EmitDefaultValue=false)]
        public EntitySet<Model_lane_approach_signalised> Model_lane_approach_signaliseds
        {
            get
            {
                return this._Model_lane_approach_signaliseds;
            }
            set
            {
                this._Model_lane_approach_signaliseds.Assign(value);
            }
        }

        /// <summary>
        /// With DeleteOnNull=true, setting Model_lane to null, including through Model_lane's
        /// detach callback, marks this approach for deletion on SubmitChanges.
        /// </summary>
        [Association(Name="Model_lane_Model_lane_approach", Storage="_Model_lane", ThisKey="Model_lane_id", OtherKey="Model_lane_id", IsForeignKey=true, DeleteOnNull=true)]
        public Model_lane Model_lane
        {
            get
            {
                return this._Model_lane.Entity;
            }
            set
            {
                Model_lane previousValue = this._Model_lane.Entity;
                // The HasLoadedOrAssignedValue test lets the first assignment run even when it
                // matches the unloaded value, so afterwards the reference counts as assigned.
                if (((previousValue != value)
                            || (this._Model_lane.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Model_lane's detach_Model_lane_approaches sets Model_lane back to null
                        // during Remove. Because the reference is already null here and marked as
                        // assigned, that re-entry sees no change and returns at once.
                        this._Model_lane.Entity = null;
                        previousValue.Model_lane_approaches.Remove(this);
                    }
                    // The reference is set before Add for the same reason. The lane's attach
                    // callback assigns this lane again, finds it already in place and stops. For
                    // example, with lane L whose Model_lane_id is 12, assigning Model_lane = L
                    // adds this approach to L's collection and sets Model_lane_id to 12, raising
                    // only the Model_lane events.
                    this._Model_lane.Entity = value;
                    if ((value != null))
                    {
                        value.Model_lane_approaches.Add(this);
                        this._Model_lane_id = value.Model_lane_id;
                    }
                    else
                    {
                        // Without a parent lane the key falls back to 0.
                        this._Model_lane_id = default(int);
                    }
                    this.SendPropertyChanged("Model_lane");
                }
            }
        }

        /// <summary>
        /// Returns the first signalised row, or null when there is none; reading it may load the
        /// collection. It is neither a column nor a data member, so it is not stored or serialised.
        /// </summary>
        public Model_lane_approach_signalised ModelLaneApproachSignalised
        {
            get
            {
                return this.Model_lane_approach_signaliseds.FirstOrDefault();
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Fires before each change so a tracker can capture the original values; it always carries
        /// an empty property name.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Runs when a signalised row is added to the collection. It raises PropertyChanging on
        /// this approach and then links the row back through its Model_lane_approach property.
        /// </summary>
        private void attach_Model_lane_approach_signaliseds(Model_lane_approach_signalised entity)
        {
            this.SendPropertyChanging();
            entity.Model_lane_approach = this;
        }

        /// <summary>
        /// Runs when a signalised row is removed and clears the row's link to this approach.
        /// </summary>
        private void detach_Model_lane_approach_signaliseds(Model_lane_approach_signalised entity)
        {
            this.SendPropertyChanging();
            entity.Model_lane_approach = null;
        }

        private void Initialize()
        {
            // Binding the callbacks here is what keeps both ends of the association in step, and
            // the collection setter's Assign depends on this field having been created first.
            this._Model_lane_approach_signaliseds = new EntitySet<Model_lane_approach_signalised>(new Action<Model_lane_approach_signalised>(this.attach_Model_lane_approach_signaliseds), new Action<Model_lane_approach_signalised>(this.detach_Model_lane_approach_signaliseds));
            this._Model_lane = default(EntityRef<Model_lane>);
        }

        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            // Data contract deserialisation does not run the constructor, so this call recreates
            // the collection and resets the parent reference before the members are filled.
            this.Initialize();
        }
    }
}

/*
 * Maps one row of model_movement_ped, the pedestrian movement defaults belonging to one Model, to
 * an object that LINQ to SQL tracks and a data contract serializer writes in DataMember order 1 to
 * 16. Each column setter ignores an unchanged value. On a real change it raises PropertyChanging
 * with a shared empty-named argument, stores the value, and raises PropertyChanged with the
 * property's name, which is how a tracking context notices the row is dirty. Several values sit
 * beside a Bit column whose name ends in _user; the two are stored separately, and nothing here
 * links them. The Model association copies the parent's Model_id into the foreign key and keeps
 * the parent's Model_movement_peds collection in step. Initialize runs from both the constructor
 * and the deserializing callback.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// Pedestrian movement defaults of a model (Movement_ped); origin, stage and existence come from
    /// the site being built.
    /// </summary>
    [Table(Name="model_movement_ped")]
    [DataContract]
    public partial class Model_movement_ped : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared argument with an empty property name serves every PropertyChanging event, so
        /// listeners learn only that this row is about to change, not which column.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Every column field below is a non-nullable value type matching a NOT NULL column, so a
        /// new object starts with 0 or false in each until its values are set.
        /// </summary>
        private int _Model_movement_ped_id;
        private int _Model_id;
        private float _Volume;
        private float _Practical_degree_of_saturation;
        private bool _Practical_degree_of_saturation_user;
        private float _Approach_distance;
        private float _Peak_flow_factor;
        private float _Queue_space;
        private float _Walking_speed;
        private float _Flow_scale;
        private float _Growth_rate;
        private float _Exit_distance;
        private bool _Exit_distance_user;
        private int _Saturation_flow;
        private float _Crossing_distance;
        private bool _Crossing_distance_user;
        /// <summary>
        /// Holds the owning Model once loaded or assigned. The Model property reads and writes it.
        /// </summary>
        private EntityRef<Model> _Model;

        public Model_movement_ped()
        {
            this.Initialize();
        }

        /// <summary>
        /// The database assigns this identity key, and AutoSync.OnInsert reads it back after
        /// insert. Until the first submit it reads 0.
        /// </summary>
        [Column(Name="model_movement_ped_id", Storage="_Model_movement_ped_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_movement_ped_id
        {
            get
            {
                return this._Model_movement_ped_id;
            }
            set
            {
                if ((this._Model_movement_ped_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_movement_ped_id = value;
                    this.SendPropertyChanged("Model_movement_ped_id");
                }
            }
        }

        /// <summary>
        /// Foreign key to the owning Model. Setting it directly changes only the number; the loaded
        /// Model object and its Model_movement_peds collection stay as they were.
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

        /// <summary>
        /// Like every float column here, this one uses exact comparison: any different bit pattern
        /// counts as a change. NaN never equals itself, so assigning NaN always raises both events.
        /// </summary>
        [Column(Name="volume", Storage="_Volume", DbType="Real NOT NULL")]
        [DataMember(Order=3)]
        public float Volume
        {
            get
            {
                return this._Volume;
            }
            set
            {
                if ((this._Volume != value))
                {
                    this.SendPropertyChanging();
                    this._Volume = value;
                    this.SendPropertyChanged("Volume");
                }
            }
        }

        [Column(Name="practical_degree_of_saturation", Storage="_Practical_degree_of_saturation", DbType="Real NOT NULL")]
        [DataMember(Order=4)]
        public float Practical_degree_of_saturation
        {
            get
            {
                return this._Practical_degree_of_saturation;
            }
            set
            {
                if ((this._Practical_degree_of_saturation != value))
                {
                    this.SendPropertyChanging();
                    this._Practical_degree_of_saturation = value;
                    this.SendPropertyChanged("Practical_degree_of_saturation");
                }
            }
        }

        /// <summary>
        /// Stored as its own Bit column beside Practical_degree_of_saturation. Setting either one
        /// never changes the other.
        /// </summary>
        [Column(Name="practical_degree_of_saturation_user", Storage="_Practical_degree_of_saturation_user", DbType="Bit NOT NULL")]
        [DataMember(Order=5)]
        public bool Practical_degree_of_saturation_user
        {
            get
            {
                return this._Practical_degree_of_saturation_user;
            }
            set
            {
                if ((this._Practical_degree_of_saturation_user != value))
                {
                    this.SendPropertyChanging();
                    this._Practical_degree_of_saturation_user = value;
                    this.SendPropertyChanged("Practical_degree_of_saturation_user");
                }
            }
        }

        [Column(Name="approach_distance", Storage="_Approach_distance", DbType="Real NOT NULL")]
        [DataMember(Order=6)]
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

        /// <summary>
        /// A Real column mapped to float, with the same exact-comparison guard as the other float
        /// columns.
        /// </summary>
        [Column(Name="peak_flow_factor", Storage="_Peak_flow_factor", DbType="Real NOT NULL")]
        [DataMember(Order=7)]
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

        [Column(Name="queue_space", Storage="_Queue_space", DbType="Real NOT NULL")]
        [DataMember(Order=8)]
        public float Queue_space
        {
            get
            {
                return this._Queue_space;
            }
            set
            {
                if ((this._Queue_space != value))
                {
                    this.SendPropertyChanging();
                    this._Queue_space = value;
                    this.SendPropertyChanged("Queue_space");
                }
            }
        }

        [Column(Name="walking_speed", Storage="_Walking_speed", DbType="Real NOT NULL")]
        [DataMember(Order=9)]
        public float Walking_speed
        {
            get
            {
                return this._Walking_speed;
            }
            set
            {
                if ((this._Walking_speed != value))
                {
                    this.SendPropertyChanging();
                    this._Walking_speed = value;
                    this.SendPropertyChanged("Walking_speed");
                }
            }
        }

        /// <summary>
        /// No range is enforced here; any float, including zero or a negative value, is stored and
        /// raised as a change.
        /// </summary>
        [Column(Name="flow_scale", Storage="_Flow_scale", DbType="Real NOT NULL")]
        [DataMember(Order=10)]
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

        /// <summary>
        /// Stored as written. Nothing in this class limits or converts the value.
        /// </summary>
        [Column(Name="growth_rate", Storage="_Growth_rate", DbType="Real NOT NULL")]
        [DataMember(Order=11)]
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

        [Column(Name="exit_distance", Storage="_Exit_distance", DbType="Real NOT NULL")]
        [DataMember(Order=12)]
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

        /// <summary>
        /// Paired by name with Exit_distance. The two are set and raise their events independently.
        /// </summary>
        [Column(Name="exit_distance_user", Storage="_Exit_distance_user", DbType="Bit NOT NULL")]
        [DataMember(Order=13)]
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
        /// The one integer column among the movement values, so the comparison here is exact with
        /// no floating-point edge cases.
        /// </summary>
        [Column(Name="saturation_flow", Storage="_Saturation_flow", DbType="Int NOT NULL")]
        [DataMember(Order=14)]
        public int Saturation_flow
        {
            get
            {
                return this._Saturation_flow;
            }
            set
            {
                if ((this._Saturation_flow != value))
                {
                    this.SendPropertyChanging();
                    this._Saturation_flow = value;
                    this.SendPropertyChanged("Saturation_flow");
                }
            }
        }

        [Column(Name="crossing_distance", Storage="_Crossing_distance", DbType="Real NOT NULL")]
        [DataMember(Order=15)]
        public float Crossing_distance
        {
            get
            {
                return this._Crossing_distance;
            }
            set
            {
                if ((this._Crossing_distance != value))
                {
                    this.SendPropertyChanging();
                    this._Crossing_distance = value;
                    this.SendPropertyChanged("Crossing_distance");
                }
            }
        }

        /// <summary>
        /// Paired by name with Crossing_distance, but each column changes and raises its events on
        /// its own.
        /// </summary>
        [Column(Name="crossing_distance_user", Storage="_Crossing_distance_user", DbType="Bit NOT NULL")]
        [DataMember(Order=16)]
        public bool Crossing_distance_user
        {
            get
            {
                return this._Crossing_distance_user;
            }
            set
            {
                if ((this._Crossing_distance_user != value))
                {
                    this.SendPropertyChanging();
                    this._Crossing_distance_user = value;
                    this.SendPropertyChanged("Crossing_distance_user");
                }
            }
        }

        /// <summary>
        /// Not a DataMember, so serialized copies carry only Model_id, not the Model object.
        /// DeleteOnNull makes LINQ to SQL delete this row on submit when its Model is set to null,
        /// since Model_id cannot be null.
        /// </summary>
        [Association(Name="Model_Model_movement_ped", Storage="_Model", ThisKey="Model_id", OtherKey="Model_id", IsForeignKey=true, DeleteOnNull=true)]
        public Model Model
        {
            get
            {
                return this._Model.Entity;
            }
            set
            {
                Model previousValue = this._Model.Entity;
                // The second test makes the first assignment run even when null is assigned to a
                // reference never loaded. In that case null equals null, but
                // HasLoadedOrAssignedValue is false, so Model_id is reset to 0 and the reference
                // becomes assigned.
                if (((previousValue != value)
                            || (this._Model.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the old Model's collection is changed,
                        // so this row already points at no Model while it is removed from that
                        // list.
                        this._Model.Entity = null;
                        previousValue.Model_movement_peds.Remove(this);
                    }
                    this._Model.Entity = value;
                    if ((value != null))
                    {
                        // This row is added to the new Model's collection before the key is
                        // copied. The key is written straight to the field, so Model_id raises no
                        // change event of its own.
                        value.Model_movement_peds.Add(this);
                        this._Model_id = value.Model_id;
                    }
                    else
                    {
                        // With no Model the key becomes 0. Combined with DeleteOnNull, the row is
                        // deleted on submit rather than kept.
                        this._Model_id = default(int);
                    }
                    // One event named after the association reports both the reference change and
                    // the key change.
                    this.SendPropertyChanged("Model");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called before each field change. Skipped when no handler is attached, and always passes
        /// the shared empty-named argument.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Creates a new argument each time so that listeners receive the name of the property that
        /// changed.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void Initialize()
        {
            // Resets the reference to an empty EntityRef; the Model setter's second test depends
            // on this starting state.
            this._Model = default(EntityRef<Model>);
        }

        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            // DataContractSerializer does not run constructors, so this callback applies the
            // constructor's Initialize before the serialized members are read.
            this.Initialize();
        }
    }
}

/*
 * Maps a row of model_sequence, which holds the cycle time and optimisation defaults of one model,
 * to an object that LINQ to SQL can track and a data contract serializer can send. Each scalar
 * setter acts only when the value differs: it raises PropertyChanging, writes its field, then
 * raises PropertyChanged. The sequence sits between a parent Model, linked by Model_id, and a set
 * of child actuated signal rows, linked by Model_sequence_id. The Model setter and the set's
 * attach and detach callbacks keep both sides of each link consistent. ModelSequenceActuatedSignal
 * exposes the first child as a single object, and Initialize builds the child set with its
 * callbacks; it must run on construction and before deserialization.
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
    /// Sequence defaults of a model (Sequence), one row for signal sites and one (Meteredroundabout)
    /// for the metering signals of metered roundabouts.
    /// </summary>
    [Table(Name="model_sequence")]
    [DataContract]
    public partial class Model_sequence : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by every PropertyChanging raise; the empty name tells listeners only that some
        /// property of this object is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Model_sequence_id;
        private int _Model_id;
        private int _Cycle_rounding;
        private int _Cycle_time_maximum;
        private bool _Green_split_priority;
        private int _Cycle_time_optimisation;
        private int _Optimum_cycle_time_lower;
        private bool _Optimum_cycle_time_lower_user;
        private int _Optimum_cycle_time_upper;
        private int _Optimum_cycle_time_inc;
        private int _Cycle_time_user;
        private bool _Analyse;
        private bool _Meteredroundabout;
        /// <summary>
        /// Holds the child rows whose Model_sequence_id equals this row's key. Initialize creates
        /// it with callbacks that set each child's back reference as the child is added or removed.
        /// </summary>
        private EntitySet<Model_sequence_actuatedsignal> _Model_sequence_actuatedsignals;
        private EntityRef<Model> _Model;

        public Model_sequence()
        {
            this.Initialize();
        }

        /// <summary>
        /// An identity generated by the database. It is 0 on a new object until insert, and
        /// children attached before then copy that 0 into their own key.
        /// </summary>
        [Column(Name="model_sequence_id", Storage="_Model_sequence_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_sequence_id
        {
            get
            {
                return this._Model_sequence_id;
            }
            set
            {
                if ((this._Model_sequence_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_sequence_id = value;
                    this.SendPropertyChanged("Model_sequence_id");
                }
            }
        }

        /// <summary>
        /// Key of the owning model. The Model setter writes it directly, without raising this
        /// property's events.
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

        [Column(Name="cycle_rounding", Storage="_Cycle_rounding", DbType="Int NOT NULL")]
        [DataMember(Order=3)]
        public int Cycle_rounding
        {
            get
            {
                return this._Cycle_rounding;
            }
            set
            {
                if ((this._Cycle_rounding != value))
                {
                    this.SendPropertyChanging();
                    this._Cycle_rounding = value;
                    this.SendPropertyChanged("Cycle_rounding");
                }
            }
        }

        [Column(Name="cycle_time_maximum", Storage="_Cycle_time_maximum", DbType="Int NOT NULL")]
        [DataMember(Order=4)]
        public int Cycle_time_maximum
        {
            get
            {
                return this._Cycle_time_maximum;
            }
            set
            {
                if ((this._Cycle_time_maximum != value))
                {
                    this.SendPropertyChanging();
                    this._Cycle_time_maximum = value;
                    this.SendPropertyChanged("Cycle_time_maximum");
                }
            }
        }

        [Column(Name="green_split_priority", Storage="_Green_split_priority", DbType="Bit NOT NULL")]
        [DataMember(Order=5)]
        public bool Green_split_priority
        {
            get
            {
                return this._Green_split_priority;
            }
            set
            {
                if ((this._Green_split_priority != value))
                {
                    this.SendPropertyChanging();
                    this._Green_split_priority = value;
                    this.SendPropertyChanged("Green_split_priority");
                }
            }
        }

        [Column(Name="cycle_time_optimisation", Storage="_Cycle_time_optimisation", DbType="Int NOT NULL")]
        [DataMember(Order=6)]
        public int Cycle_time_optimisation
        {
            get
            {
                return this._Cycle_time_optimisation;
            }
            set
            {
                if ((this._Cycle_time_optimisation != value))
                {
                    this.SendPropertyChanging();
                    this._Cycle_time_optimisation = value;
                    this.SendPropertyChanged("Cycle_time_optimisation");
                }
            }
        }

        /// <summary>
        /// Lower, upper and increment are each stored exactly as given; nothing here checks that
        /// lower does not exceed upper or that the increment is above zero.
        /// </summary>
        [Column(Name="optimum_cycle_time_lower", Storage="_Optimum_cycle_time_lower", DbType="Int NOT NULL")]
        [DataMember(Order=7)]
        public int Optimum_cycle_time_lower
        {
            get
            {
                return this._Optimum_cycle_time_lower;
            }
            set
            {
                if ((this._Optimum_cycle_time_lower != value))
                {
                    this.SendPropertyChanging();
                    this._Optimum_cycle_time_lower = value;
                    this.SendPropertyChanged("Optimum_cycle_time_lower");
                }
            }
        }

        [Column(Name="optimum_cycle_time_lower_user", Storage="_Optimum_cycle_time_lower_user", DbType="Bit NOT NULL")]
        [DataMember(Order=8)]
        public bool Optimum_cycle_time_lower_user
        {
            get
            {
                return this._Optimum_cycle_time_lower_user;
            }
            set
            {
                if ((this._Optimum_cycle_time_lower_user != value))
                {
                    this.SendPropertyChanging();
                    this._Optimum_cycle_time_lower_user = value;
                    this.SendPropertyChanged("Optimum_cycle_time_lower_user");
                }
            }
        }

        [Column(Name="optimum_cycle_time_upper", Storage="_Optimum_cycle_time_upper", DbType="Int NOT NULL")]
        [DataMember(Order=9)]
        public int Optimum_cycle_time_upper
        {
            get
            {
                return this._Optimum_cycle_time_upper;
            }
            set
            {
                if ((this._Optimum_cycle_time_upper != value))
                {
                    this.SendPropertyChanging();
                    this._Optimum_cycle_time_upper = value;
                    this.SendPropertyChanged("Optimum_cycle_time_upper");
                }
            }
        }

        [Column(Name="optimum_cycle_time_inc", Storage="_Optimum_cycle_time_inc", DbType="Int NOT NULL")]
        [DataMember(Order=10)]
        public int Optimum_cycle_time_inc
        {
            get
            {
                return this._Optimum_cycle_time_inc;
            }
            set
            {
                if ((this._Optimum_cycle_time_inc != value))
                {
                    this.SendPropertyChanging();
                    this._Optimum_cycle_time_inc = value;
                    this.SendPropertyChanged("Optimum_cycle_time_inc");
                }
            }
        }

        [Column(Name="cycle_time_user", Storage="_Cycle_time_user", DbType="Int NOT NULL")]
        [DataMember(Order=11)]
        public int Cycle_time_user
        {
            get
            {
                return this._Cycle_time_user;
            }
            set
            {
                if ((this._Cycle_time_user != value))
                {
                    this.SendPropertyChanging();
                    this._Cycle_time_user = value;
                    this.SendPropertyChanged("Cycle_time_user");
                }
            }
        }

        [Column(Name="analyse", Storage="_Analyse", DbType="Bit NOT NULL")]
        [DataMember(Order=12)]
        public bool Analyse
        {
            get
            {
                return this._Analyse;
            }
            set
            {
                if ((this._Analyse != value))
                {
                    this.SendPropertyChanging();
                    this._Analyse = value;
                    this.SendPropertyChanged("Analyse");
                }
            }
        }

        /// <summary>
        /// Stored like any other column. Nothing here stops two rows of the same model from
        /// carrying the same value.
        /// </summary>
        [Column(Name="meteredroundabout", Storage="_Meteredroundabout", DbType="Bit NOT NULL")]
        [DataMember(Order=13)]
        public bool Meteredroundabout
        {
            get
            {
                return this._Meteredroundabout;
            }
            set
            {
                if ((this._Meteredroundabout != value))
                {
                    this.SendPropertyChanging();
                    this._Meteredroundabout = value;
                    this.SendPropertyChanged("Meteredroundabout");
                }
            }
        }

        /// <summary>
        /// The child holds the foreign key, so this side has none. EmitDefaultValue=false would
        /// omit the member only when the set is null, and because Initialize always creates a set,
        /// the member is written even when the set is empty.
        /// </summary>
        [Association(Name="Model_sequence_Model_sequence_actuatedsignal", Storage="_Model_sequence_actuatedsignals", ThisKey="Model_sequence_id", OtherKey="Model_sequence_id")]
        [DataMember(Order=14, EmitDefaultValue=false)]
        public EntitySet<Model_sequence_actuatedsignal> Model_sequence_actuatedsignals
        {
            get
            {
                return this._Model_sequence_actuatedsignals;
            }
            set
            {
                // Assign replaces the current contents with the given items, running detach for
                // each removed child and attach for each added one, so back references follow. The
                // set object itself is kept, not swapped.
                this._Model_sequence_actuatedsignals.Assign(value);
            }
        }

        /// <summary>
        /// With DeleteOnNull, a sequence whose Model is set to null is deleted on submit. The
        /// parent is not a DataMember, so a serialized sequence carries Model_id but not the Model
        /// object.
        /// </summary>
        [Association(Name="Model_Model_sequence", Storage="_Model", ThisKey="Model_id", OtherKey="Model_id", IsForeignKey=true, DeleteOnNull=true)]
        public Model Model
        {
            get
            {
                return this._Model.Entity;
            }
            set
            {
                Model previousValue = this._Model.Entity;
                // An assignment of the same value still runs while the reference is neither loaded
                // nor assigned, and that run marks the reference as assigned.
                if (((previousValue != value)
                            || (this._Model.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before Remove. Any call back into this setter
                        // during the removal then sees null on both sides and returns at once.
                        this._Model.Entity = null;
                        previousValue.Model_sequences.Remove(this);
                    }
                    this._Model.Entity = value;
                    if ((value != null))
                    {
                        // The sequence is added to the new model's collection before its key is
                        // copied; if that model has not been inserted yet, the key copied is 0.
                        value.Model_sequences.Add(this);
                        this._Model_id = value.Model_id;
                    }
                    else
                    {
                        this._Model_id = default(int);
                    }
                    this.SendPropertyChanged("Model");
                }
            }
        }

        /// <summary>
        /// Returns the first child in the set, or null when the set is empty; with two or more
        /// children, the rest are ignored. Reading this enumerates the set, which can trigger a
        /// deferred load of the children.
        /// </summary>
        public Model_sequence_actuatedsignal ModelSequenceActuatedSignal
        {
            get
            {
                return this.Model_sequence_actuatedsignals.FirstOrDefault();
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Must be raised before a field changes so that a tracking DataContext can take the
        /// original values. Attach and detach call it too, so adding or removing a child marks this
        /// sequence as changing.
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
        /// The set runs this when a child is added. Setting the child's Model_sequence reference
        /// also copies this row's key into the child, and if the child already points here, its
        /// setter does nothing further.
        /// </summary>
        private void attach_Model_sequence_actuatedsignals(Model_sequence_actuatedsignal entity)
        {
            this.SendPropertyChanging();
            entity.Model_sequence = this;
        }

        /// <summary>
        /// The set runs this when a child is removed. Clearing the child's reference sets its key
        /// to 0, and because DeleteOnNull is set on that association, submitting changes deletes
        /// the child.
        /// </summary>
        private void detach_Model_sequence_actuatedsignals(Model_sequence_actuatedsignal entity)
        {
            this.SendPropertyChanging();
            entity.Model_sequence = null;
        }

        private void Initialize()
        {
            // Binds both callbacks to this instance; without them, a child's back reference would
            // not follow adds and removes on the set.
            this._Model_sequence_actuatedsignals = new EntitySet<Model_sequence_actuatedsignal>(new Action<Model_sequence_actuatedsignal>(this.attach_Model_sequence_actuatedsignals), new Action<Model_sequence_actuatedsignal>(this.detach_Model_sequence_actuatedsignals));
            this._Model = default(EntityRef<Model>);
        }

        /// <summary>
        /// Data contract deserialization skips constructors, so this hook runs Initialize first.
        /// Without it, the child set would be null and Assign in the Model_sequence_actuatedsignals
        /// setter would throw.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}

/*
 * Maps one model_modelsetting row as a LINQ to SQL entity that holds eight integer setting
 * columns, its own key, and the key of its Model. It also exposes the set of
 * Model_modelsetting_roundabout rows that point back to it. Scalar setters raise PropertyChanging,
 * store the value and raise PropertyChanged, but only when the value really differs. Links are
 * kept two-way: the Model setter adds or removes this object in the Model's Model_modelsettings
 * collection, and the roundabout set's attach and detach callbacks set or clear each child's
 * Model_modelsetting reference. Initialize builds that set with its callbacks, so the constructor
 * and the deserialization hook both call it before anything touches the set.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// Model setting defaults of a model (Site_modelsetting).
    /// </summary>
    [Table(Name="model_modelsetting")]
    [DataContract]
    public partial class Model_modelsetting : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name, reused for every property, so listeners
        /// cannot tell which field is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Identity column filled by the database. Model_modelsetting_roundabout copies this value
        /// into its own Model_modelsetting_id, so a child attached before insert receives 0.
        /// </summary>
        private int _Model_modelsetting_id;
        /// <summary>
        /// Foreign key to Model, kept in step by the Model setter: 5 after attaching a Model whose
        /// Model_id is 5, and 0 after detaching.
        /// </summary>
        private int _Model_id;
        private int _Level_of_service_method;
        private int _Level_of_service_target;
        private int _Performance_measure;
        private int _Percentile_queue;
        private int _Hours_per_year;
        private int _Gap_acceptance_capacity;
        private int _Gap_acceptance_hvmethod;
        /// <summary>
        /// Child rows matched on Model_modelsetting_id. The set is created only in Initialize,
        /// together with the attach and detach callbacks that keep both sides linked.
        /// </summary>
        private EntitySet<Model_modelsetting_roundabout> _Model_modelsetting_roundabouts;
        /// <summary>
        /// Parent reference. It starts empty with no deferred source, so Model reads null until
        /// assigned or loaded.
        /// </summary>
        private EntityRef<Model> _Model;

        public Model_modelsetting()
        {
            this.Initialize();
        }

        [Column(Name="model_modelsetting_id", Storage="_Model_modelsetting_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_modelsetting_id
        {
            get
            {
                return this._Model_modelsetting_id;
            }
            set
            {
                // Equal values end the setter without events, so assigning the same key again
                // leaves change tracking untouched.
                if ((this._Model_modelsetting_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_modelsetting_id = value;
                    this.SendPropertyChanged("Model_modelsetting_id");
                }
            }
        }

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
        /// The eight setting columns are Int NOT NULL, so each starts at 0 on a new object and is
        /// persisted as an integer code.
        /// </summary>
        [Column(Name="level_of_service_method", Storage="_Level_of_service_method", DbType="Int NOT NULL")]
        [DataMember(Order=3)]
        public int Level_of_service_method
        {
            get
            {
                return this._Level_of_service_method;
            }
            set
            {
                // Same compare, notify, store, notify order as every scalar setter here.
                // PropertyChanging must precede the write so a tracker can capture the old value.
                if ((this._Level_of_service_method != value))
                {
                    this.SendPropertyChanging();
                    this._Level_of_service_method = value;
                    this.SendPropertyChanged("Level_of_service_method");
                }
            }
        }

        [Column(Name="level_of_service_target", Storage="_Level_of_service_target", DbType="Int NOT NULL")]
        [DataMember(Order=4)]
        public int Level_of_service_target
        {
            get
            {
                return this._Level_of_service_target;
            }
            set
            {
                if ((this._Level_of_service_target != value))
                {
                    this.SendPropertyChanging();
                    this._Level_of_service_target = value;
                    this.SendPropertyChanged("Level_of_service_target");
                }
            }
        }

        [Column(Name="performance_measure", Storage="_Performance_measure", DbType="Int NOT NULL")]
        [DataMember(Order=5)]
        public int Performance_measure
        {
            get
            {
                return this._Performance_measure;
            }
            set
            {
                if ((this._Performance_measure != value))
                {
                    this.SendPropertyChanging();
                    this._Performance_measure = value;
                    this.SendPropertyChanged("Performance_measure");
                }
            }
        }

        [Column(Name="percentile_queue", Storage="_Percentile_queue", DbType="Int NOT NULL")]
        [DataMember(Order=6)]
        public int Percentile_queue
        {
            get
            {
                return this._Percentile_queue;
            }
            set
            {
                if ((this._Percentile_queue != value))
                {
                    this.SendPropertyChanging();
                    this._Percentile_queue = value;
                    this.SendPropertyChanged("Percentile_queue");
                }
            }
        }

        [Column(Name="hours_per_year", Storage="_Hours_per_year", DbType="Int NOT NULL")]
        [DataMember(Order=7)]
        public int Hours_per_year
        {
            get
            {
                return this._Hours_per_year;
            }
            set
            {
                if ((this._Hours_per_year != value))
                {
                    this.SendPropertyChanging();
                    this._Hours_per_year = value;
                    this.SendPropertyChanged("Hours_per_year");
                }
            }
        }

        [Column(Name="gap_acceptance_capacity", Storage="_Gap_acceptance_capacity", DbType="Int NOT NULL")]
        [DataMember(Order=8)]
        public int Gap_acceptance_capacity
        {
            get
            {
                return this._Gap_acceptance_capacity;
            }
            set
            {
                if ((this._Gap_acceptance_capacity != value))
                {
                    this.SendPropertyChanging();
                    this._Gap_acceptance_capacity = value;
                    this.SendPropertyChanged("Gap_acceptance_capacity");
                }
            }
        }

        [Column(Name="gap_acceptance_hvmethod", Storage="_Gap_acceptance_hvmethod", DbType="Int NOT NULL")]
        [DataMember(Order=9)]
        public int Gap_acceptance_hvmethod
        {
            get
            {
                return this._Gap_acceptance_hvmethod;
            }
            set
            {
                if ((this._Gap_acceptance_hvmethod != value))
                {
                    this.SendPropertyChanging();
                    this._Gap_acceptance_hvmethod = value;
                    this.SendPropertyChanged("Gap_acceptance_hvmethod");
                }
            }
        }

        /// <summary>
        /// The children are serialized after the nine scalar members. EmitDefaultValue=false leaves
        /// the member out of the output when it is null.
        /// </summary>
        [Association(Name="Model_modelsetting_Model_modelsetting_roundabout", Storage="_Model_modelsetting_roundabouts", ThisKey="Model_modelsetting_id", OtherKey="Model_modelsetting_id")]
        [DataMember(Order=10, EmitDefaultValue=false)]
        public EntitySet<Model_modelsetting_roundabout> Model_modelsetting_roundabouts
        {
            get
            {
                return this._Model_modelsetting_roundabouts;
            }
            set
            {
                // Assign replaces the contents of the existing set and keeps the same object, so
                // the attach and detach callbacks stay wired. This is also why Initialize must
                // create the set before the serializer calls this setter.
                this._Model_modelsetting_roundabouts.Assign(value);
            }
        }

        /// <summary>
        /// The parent is not a DataMember, so the serialized form nests from this object down to
        /// its roundabout children and never back up to Model. DeleteOnNull makes a null Model
        /// delete this row on submit.
        /// </summary>
        [Association(Name="Model_Model_modelsetting", Storage="_Model", ThisKey="Model_id", OtherKey="Model_id", IsForeignKey=true, DeleteOnNull=true)]
        public Model Model
        {
            get
            {
                return this._Model.Entity;
            }
            set
            {
                Model previousValue = this._Model.Entity;
                // Passes on a real change, or on the first assignment of a reference that was
                // never loaded or assigned, including null to null.
                if (((previousValue != value)
                            || (this._Model.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing first means that if the old Model's collection calls back into
                        // this setter while removing this object, the setter sees null to null on
                        // an assigned reference and stops.
                        this._Model.Entity = null;
                        previousValue.Model_modelsettings.Remove(this);
                    }
                    // Stored before Add, so a callback from the new Model's collection finds the
                    // same value already set and does nothing.
                    this._Model.Entity = value;
                    if ((value != null))
                    {
                        value.Model_modelsettings.Add(this);
                        // Copies the parent's key into the field, not the property, so the only
                        // events for this assignment are the pair around the setter.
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

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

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
        /// Called by the EntitySet when a roundabout is added. It raises PropertyChanging on this
        /// object, then sets the child's Model_modelsetting, which writes the child's key and
        /// back-reference. Because the child's setter stores the reference before calling Add, a
        /// chain that starts from the child's side ends at this callback without looping.
        /// </summary>
        private void attach_Model_modelsetting_roundabouts(Model_modelsetting_roundabout entity)
        {
            this.SendPropertyChanging();
            entity.Model_modelsetting = this;
        }

        private void detach_Model_modelsetting_roundabouts(Model_modelsetting_roundabout entity)
        {
            // Called on removal. Setting the child's parent to null also resets the child's
            // Model_modelsetting_id to 0, and its DeleteOnNull mapping marks the child row for
            // deletion on submit.
            this.SendPropertyChanging();
            entity.Model_modelsetting = null;
        }

        private void Initialize()
        {
            // The set is created with the two callbacks so every Add, Remove or Assign keeps the
            // children's back-references current. Without them, children would keep stale parent
            // keys.
            this._Model_modelsetting_roundabouts = new EntitySet<Model_modelsetting_roundabout>(new Action<Model_modelsetting_roundabout>(this.attach_Model_modelsetting_roundabouts), new Action<Model_modelsetting_roundabout>(this.detach_Model_modelsetting_roundabouts));
            // Resets the parent reference so a deserialized instance starts with no Model, like a
            // new one.
            this._Model = default(EntityRef<Model>);
        }

        /// <summary>
        /// DataContractSerializer skips constructors, so this hook is what creates the roundabout
        /// set before the Model_modelsetting_roundabouts member is deserialized into it through
        /// Assign.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}

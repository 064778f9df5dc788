/*
 * Maps one row of the model_fuelemissionparameter table to a LINQ to SQL entity that can also be
 * serialised as a data contract. The row holds five float coefficients and integer vehicle and
 * emission class values, and it belongs to a parent Model. Each column setter raises
 * PropertyChanging before a real change and PropertyChanged after it, so a DataContext can track
 * edits until SubmitChanges. The Model association setter keeps both sides in step: it moves this
 * row between the parents' Model_fuelemissionparameters collections and copies the parent's key
 * into Model_id. Initialize runs both on construction and before deserialisation, so the
 * association field is always ready.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// Fuel and emission parameters of a model (Fuelemissionparameter), one row for each vehicle class
    /// and emission class.
    /// </summary>
    [Table(Name="model_fuelemissionparameter")]
    [DataContract]
    public partial class Model_fuelemissionparameter : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// A single shared instance with an empty property name serves every PropertyChanging call,
        /// so nothing is allocated per change. Listeners learn only that a change is coming, not
        /// which property it affects.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Model_fuelemissionparameter_id;
        private int _Model_id;
        private float _Idle;
        private float _Beta1;
        private float _Beta2;
        private int _Vehicle_class;
        private int _Emission_class;
        private float _A;
        private float _B;
        /// <summary>
        /// Holds the parent Model, whose key is mirrored in _Model_id. It is not a data member, so
        /// serialised copies carry only the key.
        /// </summary>
        private EntityRef<Model> _Model;

        public Model_fuelemissionparameter()
        {
            this.Initialize();
        }

        /// <summary>
        /// The database generates this identity on insert, and AutoSync.OnInsert reads it back into
        /// the object. A new, unsaved row therefore holds 0 here until SubmitChanges inserts it.
        /// </summary>
        [Column(Name="model_fuelemissionparameter_id", Storage="_Model_fuelemissionparameter_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_fuelemissionparameter_id
        {
            get
            {
                return this._Model_fuelemissionparameter_id;
            }
            set
            {
                // Equal values return early, so assigning the same number again raises no events
                // and does not mark the entity as changed. Every column setter in this class
                // follows the same pattern.
                if ((this._Model_fuelemissionparameter_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_fuelemissionparameter_id = value;
                    this.SendPropertyChanged("Model_fuelemissionparameter_id");
                }
            }
        }

        /// <summary>
        /// Setting this key directly changes only the stored number and leaves the loaded Model
        /// reference as it was. The Model setter below is the path that keeps both in step.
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
        /// Each float column is declared Real NOT NULL, so a value is always stored and never null.
        /// </summary>
        [Column(Name="idle", Storage="_Idle", DbType="Real NOT NULL")]
        [DataMember(Order=3)]
        public float Idle
        {
            get
            {
                return this._Idle;
            }
            set
            {
                if ((this._Idle != value))
                {
                    this.SendPropertyChanging();
                    this._Idle = value;
                    this.SendPropertyChanged("Idle");
                }
            }
        }

        [Column(Name="beta1", Storage="_Beta1", DbType="Real NOT NULL")]
        [DataMember(Order=4)]
        public float Beta1
        {
            get
            {
                return this._Beta1;
            }
            set
            {
                if ((this._Beta1 != value))
                {
                    this.SendPropertyChanging();
                    this._Beta1 = value;
                    this.SendPropertyChanged("Beta1");
                }
            }
        }

        [Column(Name="beta2", Storage="_Beta2", DbType="Real NOT NULL")]
        [DataMember(Order=5)]
        public float Beta2
        {
            get
            {
                return this._Beta2;
            }
            set
            {
                if ((this._Beta2 != value))
                {
                    this.SendPropertyChanging();
                    this._Beta2 = value;
                    this.SendPropertyChanged("Beta2");
                }
            }
        }

        [Column(Name="vehicle_class", Storage="_Vehicle_class", DbType="Int NOT NULL")]
        [DataMember(Order=6)]
        public int Vehicle_class
        {
            get
            {
                return this._Vehicle_class;
            }
            set
            {
                if ((this._Vehicle_class != value))
                {
                    this.SendPropertyChanging();
                    this._Vehicle_class = value;
                    this.SendPropertyChanged("Vehicle_class");
                }
            }
        }

        [Column(Name="emission_class", Storage="_Emission_class", DbType="Int NOT NULL")]
        [DataMember(Order=7)]
        public int Emission_class
        {
            get
            {
                return this._Emission_class;
            }
            set
            {
                if ((this._Emission_class != value))
                {
                    this.SendPropertyChanging();
                    this._Emission_class = value;
                    this.SendPropertyChanged("Emission_class");
                }
            }
        }

        [Column(Name="a", Storage="_A", DbType="Real NOT NULL")]
        [DataMember(Order=8)]
        public float A
        {
            get
            {
                return this._A;
            }
            set
            {
                if ((this._A != value))
                {
                    this.SendPropertyChanging();
                    this._A = value;
                    this.SendPropertyChanged("A");
                }
            }
        }

        [Column(Name="b", Storage="_B", DbType="Real NOT NULL")]
        [DataMember(Order=9)]
        public float B
        {
            get
            {
                return this._B;
            }
            set
            {
                if ((this._B != value))
                {
                    this.SendPropertyChanging();
                    this._B = value;
                    this.SendPropertyChanged("B");
                }
            }
        }

        /// <summary>
        /// With DeleteOnNull=true, setting Model to null marks this row for deletion on the next
        /// SubmitChanges instead of leaving it without a parent.
        /// </summary>
        [Association(Name="Model_Model_fuelemissionparameter", Storage="_Model", ThisKey="Model_id", OtherKey="Model_id", IsForeignKey=true, DeleteOnNull=true)]
        public Model Model
        {
            get
            {
                return this._Model.Entity;
            }
            set
            {
                Model previousValue = this._Model.Entity;
                // The HasLoadedOrAssignedValue test makes the first assignment always run, even
                // when it matches the current unloaded value (for example null), so afterwards the
                // reference counts as assigned.
                if (((previousValue != value)
                            || (this._Model.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before Remove, so if the parent collection's
                        // callback sets Model back to null, re-entry into this setter sees no
                        // change and stops instead of looping.
                        this._Model.Entity = null;
                        previousValue.Model_fuelemissionparameters.Remove(this);
                    }
                    this._Model.Entity = value;
                    if ((value != null))
                    {
                        value.Model_fuelemissionparameters.Add(this);
                        // The key is written to the field directly, so no separate Model_id event
                        // fires. For example, assigning a Model whose Model_id is 7 leaves
                        // Model_id at 7 and raises only the Model events.
                        this._Model_id = value.Model_id;
                    }
                    else
                    {
                        // With no parent, the key falls back to 0.
                        this._Model_id = default(int);
                    }
                    this.SendPropertyChanged("Model");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before each change so a change tracker can capture the original values first; it
        /// always sends an empty property name.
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
        /// Gives the association field its default, not-yet-loaded state. It is called from the
        /// constructor and from OnDeserializing, because data contract deserialisation does not run
        /// constructors.
        /// </summary>
        private void Initialize()
        {
            this._Model = default(EntityRef<Model>);
        }

        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            // This runs before the serializer fills the data members, so the association starts
            // unassigned on every deserialised copy.
            this.Initialize();
        }
    }
}

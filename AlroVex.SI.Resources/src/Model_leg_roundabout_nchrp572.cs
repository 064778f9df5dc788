/*
 * Maps one row of the model_leg_roundabout_nchrp572 table as a LINQ to SQL entity. The row holds
 * six single-precision a and b parameters for single-lane, multilane dominant and multilane
 * subdominant cases, and belongs to one Model_leg_roundabout row. Every scalar setter follows the
 * same path: compare the value, raise PropertyChanging, store it, then raise PropertyChanged, so a
 * tracking DataContext sees each real change once. The Model_leg_roundabout property keeps the
 * foreign key field and the parent's Model_leg_roundabout_nchrp572s collection in step with the
 * object reference. Initialize must run before any member is used, so the constructor and the
 * deserialization hook both call it.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// NCHRP 572 roundabout leg defaults (Leg_roundabout_nchrp572).
    /// </summary>
    [Table(Name="model_leg_roundabout_nchrp572")]
    [DataContract]
    public partial class Model_leg_roundabout_nchrp572 : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// A single instance is shared by every setter. Because its property name is empty,
        /// listeners learn only that something on this object is about to change, not which
        /// property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Identity value produced by the database. It stays 0 on a new object until an insert is
        /// submitted and AutoSync.OnInsert copies the generated key back.
        /// </summary>
        private int _Model_leg_roundabout_nchrp572_id;
        /// <summary>
        /// Foreign key to the parent leg, also written directly by the Model_leg_roundabout setter.
        /// Attaching a parent whose Model_leg_roundabout_id is 12 stores 12 here, and detaching
        /// stores 0.
        /// </summary>
        private int _Model_leg_roundabout_id;
        private float _Param_a_singlelane;
        private float _Param_b_singlelane;
        private float _Param_a_multilane_dominant;
        private float _Param_b_multilane_dominant;
        private float _Param_a_multilane_subdominant;
        private float _Param_b_multilane_subdominant;
        /// <summary>
        /// Holds the parent reference. A default EntityRef has no deferred source, so Entity reads
        /// null until a value is assigned or a context loads one.
        /// </summary>
        private EntityRef<Model_leg_roundabout> _Model_leg_roundabout;

        public Model_leg_roundabout_nchrp572()
        {
            this.Initialize();
        }

        /// <summary>
        /// Primary key. DataMember Order 1 fixes its place in the serialized contract, and the
        /// remaining members follow in ascending Order.
        /// </summary>
        [Column(Name="model_leg_roundabout_nchrp572_id", Storage="_Model_leg_roundabout_nchrp572_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_leg_roundabout_nchrp572_id
        {
            get
            {
                return this._Model_leg_roundabout_nchrp572_id;
            }
            set
            {
                // Reassigning the current value returns here without raising either event, so the
                // context records no change.
                if ((this._Model_leg_roundabout_nchrp572_id != value))
                {
                    // PropertyChanging is raised before the field is written so that a listening
                    // change tracker can still read the old value. Writing first would let it
                    // capture the new one instead.
                    this.SendPropertyChanging();
                    this._Model_leg_roundabout_nchrp572_id = value;
                    this.SendPropertyChanged("Model_leg_roundabout_nchrp572_id");
                }
            }
        }

        /// <summary>
        /// Plain int column, so a bare id can be set without loading the parent. This setter leaves
        /// the Model_leg_roundabout reference holding whatever entity it already had.
        /// </summary>
        [Column(Name="model_leg_roundabout_id", Storage="_Model_leg_roundabout_id", DbType="Int NOT NULL")]
        [DataMember(Order=2)]
        public int Model_leg_roundabout_id
        {
            get
            {
                return this._Model_leg_roundabout_id;
            }
            set
            {
                if ((this._Model_leg_roundabout_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_leg_roundabout_id = value;
                    this.SendPropertyChanged("Model_leg_roundabout_id");
                }
            }
        }

        /// <summary>
        /// The six parameters map to SQL Real NOT NULL columns. A new object carries 0 in each
        /// until they are set.
        /// </summary>
        [Column(Name="param_a_singlelane", Storage="_Param_a_singlelane", DbType="Real NOT NULL")]
        [DataMember(Order=3)]
        public float Param_a_singlelane
        {
            get
            {
                return this._Param_a_singlelane;
            }
            set
            {
                // Floats are compared with !=, so assigning 1.5 over 1.5 does nothing. NaN never
                // equals itself, so storing NaN raises both events on every assignment.
                if ((this._Param_a_singlelane != value))
                {
                    this.SendPropertyChanging();
                    this._Param_a_singlelane = value;
                    this.SendPropertyChanged("Param_a_singlelane");
                }
            }
        }

        [Column(Name="param_b_singlelane", Storage="_Param_b_singlelane", DbType="Real NOT NULL")]
        [DataMember(Order=4)]
        public float Param_b_singlelane
        {
            get
            {
                return this._Param_b_singlelane;
            }
            set
            {
                if ((this._Param_b_singlelane != value))
                {
                    this.SendPropertyChanging();
                    this._Param_b_singlelane = value;
                    this.SendPropertyChanged("Param_b_singlelane");
                }
            }
        }

        [Column(Name="param_a_multilane_dominant", Storage="_Param_a_multilane_dominant", DbType="Real NOT NULL")]
        [DataMember(Order=5)]
        public float Param_a_multilane_dominant
        {
            get
            {
                return this._Param_a_multilane_dominant;
            }
            set
            {
                if ((this._Param_a_multilane_dominant != value))
                {
                    this.SendPropertyChanging();
                    this._Param_a_multilane_dominant = value;
                    this.SendPropertyChanged("Param_a_multilane_dominant");
                }
            }
        }

        [Column(Name="param_b_multilane_dominant", Storage="_Param_b_multilane_dominant", DbType="Real NOT NULL")]
        [DataMember(Order=6)]
        public float Param_b_multilane_dominant
        {
            get
            {
                return this._Param_b_multilane_dominant;
            }
            set
            {
                if ((this._Param_b_multilane_dominant != value))
                {
                    this.SendPropertyChanging();
                    this._Param_b_multilane_dominant = value;
                    this.SendPropertyChanged("Param_b_multilane_dominant");
                }
            }
        }

        [Column(Name="param_a_multilane_subdominant", Storage="_Param_a_multilane_subdominant", DbType="Real NOT NULL")]
        [DataMember(Order=7)]
        public float Param_a_multilane_subdominant
        {
            get
            {
                return this._Param_a_multilane_subdominant;
            }
            set
            {
                if ((this._Param_a_multilane_subdominant != value))
                {
                    this.SendPropertyChanging();
                    this._Param_a_multilane_subdominant = value;
                    this.SendPropertyChanged("Param_a_multilane_subdominant");
                }
            }
        }

        [Column(Name="param_b_multilane_subdominant", Storage="_Param_b_multilane_subdominant", DbType="Real NOT NULL")]
        [DataMember(Order=8)]
        public float Param_b_multilane_subdominant
        {
            get
            {
                return this._Param_b_multilane_subdominant;
            }
            set
            {
                if ((this._Param_b_multilane_subdominant != value))
                {
                    this.SendPropertyChanging();
                    this._Param_b_multilane_subdominant = value;
                    this.SendPropertyChanged("Param_b_multilane_subdominant");
                }
            }
        }

        /// <summary>
        /// There is no DataMember here, so the serializer writes only the Model_leg_roundabout_id
        /// key and never the parent object. DeleteOnNull makes LINQ to SQL delete this row on
        /// submit once the parent is set to null, because the NOT NULL key cannot be cleared.
        /// </summary>
        [Association(Name="Model_leg_roundabout_Model_leg_roundabout_nchrp572", Storage="_Model_leg_roundabout", ThisKey="Model_leg_roundabout_id", OtherKey="Model_leg_roundabout_id", IsForeignKey=true, DeleteOnNull=true)]
        public Model_leg_roundabout Model_leg_roundabout
        {
            get
            {
                return this._Model_leg_roundabout.Entity;
            }
            set
            {
                Model_leg_roundabout previousValue = this._Model_leg_roundabout.Entity;
                // The HasLoadedOrAssignedValue test lets a first assignment through even when the
                // old and new values are both null, so the reference becomes marked as assigned
                // and the key is written.
                if (((previousValue != value)
                            || (this._Model_leg_roundabout.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the old parent's collection is told to
                        // remove this object. If that collection calls back into this setter,
                        // previousValue is already null and the call does nothing.
                        this._Model_leg_roundabout.Entity = null;
                        previousValue.Model_leg_roundabout_nchrp572s.Remove(this);
                    }
                    // The new parent is stored before Add for the same reason: a callback from the
                    // parent's collection finds this value already in place and returns at once.
                    this._Model_leg_roundabout.Entity = value;
                    if ((value != null))
                    {
                        value.Model_leg_roundabout_nchrp572s.Add(this);
                        // Writes the field rather than the property, so no separate
                        // Model_leg_roundabout_id notifications are raised beyond the pair around
                        // this setter.
                        this._Model_leg_roundabout_id = value.Model_leg_roundabout_id;
                    }
                    else
                    {
                        this._Model_leg_roundabout_id = default(int);
                    }
                    this.SendPropertyChanged("Model_leg_roundabout");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invokes handlers only when at least one is attached, always passing the shared
        /// empty-name arguments.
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
                // Unlike the changing event, each call allocates new arguments that carry the
                // property's name.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Resets the parent reference to an empty EntityRef. DataContractSerializer creates
        /// objects without running constructors, so for a deserialized instance this is the only
        /// setup it gets.
        /// </summary>
        private void Initialize()
        {
            this._Model_leg_roundabout = default(EntityRef<Model_leg_roundabout>);
        }

        /// <summary>
        /// The serializer calls this before any member is read from the stream, which gives a
        /// deserialized object the same starting state as one built by the constructor.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}

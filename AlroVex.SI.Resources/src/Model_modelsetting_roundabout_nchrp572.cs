/*
 * Maps one row of model_modelsetting_roundabout_nchrp572 to an object that LINQ to SQL tracks and
 * a data contract serializer writes, in the order given by the DataMember numbers 1 to 5. Every
 * column setter first compares the new value with the stored one. Only on a real change does it
 * raise PropertyChanging with a shared empty argument, store the value, and then raise
 * PropertyChanged with the property's name. The parent association writes the foreign key itself
 * and keeps the parent's Model_modelsetting_roundabout_nchrp572s collection in step. Initialize is
 * called by both the constructor and the deserializing callback, so the reference field is reset
 * in both paths.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// NCHRP 572 roundabout model setting defaults (Site_modelsettings_roundabout_nchrp572).
    /// </summary>
    [Table(Name="model_modelsetting_roundabout_nchrp572")]
    [DataContract]
    public partial class Model_modelsetting_roundabout_nchrp572 : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One argument object with an empty property name is shared by every PropertyChanging
        /// event on every instance, so a change costs no allocation for this event.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Model_modelsetting_roundabout_nchrp572_id;
        private int _Model_modelsetting_roundabout_id;
        private float _Factor_param_a;
        private float _Factor_param_b;
        private bool _Include_od_pattern_effects;
        /// <summary>
        /// Holds the parent row when loaded or assigned. The association setter reads its Entity
        /// and HasLoadedOrAssignedValue.
        /// </summary>
        private EntityRef<Model_modelsetting_roundabout> _Model_modelsetting_roundabout;

        public Model_modelsetting_roundabout_nchrp572()
        {
            this.Initialize();
        }

        /// <summary>
        /// The database generates this identity key, and AutoSync.OnInsert copies it into the field
        /// after an insert. Before the first submit it reads 0.
        /// </summary>
        [Column(Name="model_modelsetting_roundabout_nchrp572_id", Storage="_Model_modelsetting_roundabout_nchrp572_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_modelsetting_roundabout_nchrp572_id
        {
            get
            {
                return this._Model_modelsetting_roundabout_nchrp572_id;
            }
            set
            {
                if ((this._Model_modelsetting_roundabout_nchrp572_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_modelsetting_roundabout_nchrp572_id = value;
                    this.SendPropertyChanged("Model_modelsetting_roundabout_nchrp572_id");
                }
            }
        }

        /// <summary>
        /// Plain foreign key column. Changing it here does not touch the loaded parent object or
        /// the parent's collection; only the association setter updates those.
        /// </summary>
        [Column(Name="model_modelsetting_roundabout_id", Storage="_Model_modelsetting_roundabout_id", DbType="Int NOT NULL")]
        [DataMember(Order=2)]
        public int Model_modelsetting_roundabout_id
        {
            get
            {
                return this._Model_modelsetting_roundabout_id;
            }
            set
            {
                if ((this._Model_modelsetting_roundabout_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_modelsetting_roundabout_id = value;
                    this.SendPropertyChanged("Model_modelsetting_roundabout_id");
                }
            }
        }

        /// <summary>
        /// A Real column mapped to a single-precision float. The guard below uses exact comparison,
        /// so even a tiny difference counts as a change.
        /// </summary>
        [Column(Name="factor_param_a", Storage="_Factor_param_a", DbType="Real NOT NULL")]
        [DataMember(Order=3)]
        public float Factor_param_a
        {
            get
            {
                return this._Factor_param_a;
            }
            set
            {
                // Because NaN never equals NaN, assigning NaN raises both events every time, even
                // when NaN is already stored.
                if ((this._Factor_param_a != value))
                {
                    this.SendPropertyChanging();
                    this._Factor_param_a = value;
                    this.SendPropertyChanged("Factor_param_a");
                }
            }
        }

        [Column(Name="factor_param_b", Storage="_Factor_param_b", DbType="Real NOT NULL")]
        [DataMember(Order=4)]
        public float Factor_param_b
        {
            get
            {
                return this._Factor_param_b;
            }
            set
            {
                // The same exact-comparison guard as Factor_param_a applies here, including the
                // case where NaN is assigned.
                if ((this._Factor_param_b != value))
                {
                    this.SendPropertyChanging();
                    this._Factor_param_b = value;
                    this.SendPropertyChanged("Factor_param_b");
                }
            }
        }

        /// <summary>
        /// Stored as a non-null Bit column, so a row always holds either true or false.
        /// </summary>
        [Column(Name="include_od_pattern_effects", Storage="_Include_od_pattern_effects", DbType="Bit NOT NULL")]
        [DataMember(Order=5)]
        public bool Include_od_pattern_effects
        {
            get
            {
                return this._Include_od_pattern_effects;
            }
            set
            {
                if ((this._Include_od_pattern_effects != value))
                {
                    this.SendPropertyChanging();
                    this._Include_od_pattern_effects = value;
                    this.SendPropertyChanged("Include_od_pattern_effects");
                }
            }
        }

        /// <summary>
        /// This property is not a DataMember, so serialized copies carry only
        /// Model_modelsetting_roundabout_id. DeleteOnNull marks this row for deletion on submit
        /// when its parent is cleared.
        /// </summary>
        [Association(Name="Model_modelsetting_roundabout_Model_modelsetting_roundabout_nchrp572", Storage="_Model_modelsetting_roundabout", ThisKey="Model_modelsetting_roundabout_id", OtherKey="Model_modelsetting_roundabout_id", IsForeignKey=true, DeleteOnNull=true)]
        public Model_modelsetting_roundabout Model_modelsetting_roundabout
        {
            get
            {
                return this._Model_modelsetting_roundabout.Entity;
            }
            set
            {
                Model_modelsetting_roundabout previousValue = this._Model_modelsetting_roundabout.Entity;
                // The setter runs when the parent actually differs, or when the reference has
                // never been loaded or assigned. The second case lets a first assignment of null
                // still take effect and reset the key to 0.
                if (((previousValue != value)
                            || (this._Model_modelsetting_roundabout.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before removing this row from the old parent's
                        // collection, so during that removal this row no longer points at the old
                        // parent.
                        this._Model_modelsetting_roundabout.Entity = null;
                        previousValue.Model_modelsetting_roundabout_nchrp572s.Remove(this);
                    }
                    this._Model_modelsetting_roundabout.Entity = value;
                    if ((value != null))
                    {
                        // Linking proceeds in this order: add this row to the new parent's
                        // collection, then copy the parent's key into the field directly. Going
                        // through the field means no separate PropertyChanged fires for
                        // Model_modelsetting_roundabout_id.
                        value.Model_modelsetting_roundabout_nchrp572s.Add(this);
                        this._Model_modelsetting_roundabout_id = value.Model_modelsetting_roundabout_id;
                    }
                    else
                    {
                        // Without a parent, the key falls back to 0.
                        this._Model_modelsetting_roundabout_id = default(int);
                    }
                    // A single PropertyChanged event names the association, even though both the
                    // reference and the key may have changed.
                    this.SendPropertyChanged("Model_modelsetting_roundabout");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Only raised when at least one handler is attached. The argument never names a property.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates a new argument for each call, carrying the name passed in by the setter.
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
            // Resets the reference to an empty EntityRef with no loaded or assigned value, which
            // the association setter's second test checks.
            this._Model_modelsetting_roundabout = default(EntityRef<Model_modelsetting_roundabout>);
        }

        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            // The serializer skips constructors, so this callback gives deserialized copies the
            // same starting reference state that the constructor gives new objects.
            this.Initialize();
        }
    }
}

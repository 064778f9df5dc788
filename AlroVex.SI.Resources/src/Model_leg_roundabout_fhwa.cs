/*
 * Maps a model_leg_roundabout_fhwa row to a LINQ to SQL entity that is also a data contract,
 * holding numeric and flag columns for one Model_leg_roundabout parent. Every column property
 * compares the new value with its field. Only when they differ does it raise PropertyChanging,
 * write the field and raise PropertyChanged with its name. The Model_leg_roundabout property ties
 * the row to its parent: it adds the row to or removes it from the parent's
 * Model_leg_roundabout_fhwas set and copies the parent's id into Model_leg_roundabout_id.
 * Initialize, called from the constructor and before deserialization, resets the parent reference
 * to its unassigned state.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// FHWA 2000 roundabout leg defaults (Leg_roundabout_fhwa).
    /// </summary>
    [Table(Name="model_leg_roundabout_fhwa")]
    [DataContract]
    public partial class Model_leg_roundabout_fhwa : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// A single argument instance with an empty name is shared by every set on every instance.
        /// It tells listeners the object is changing without naming a property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Model_leg_roundabout_fhwa_id;
        private int _Model_leg_roundabout_id;
        private float _App_half_width;
        private float _Entry_angle;
        private float _Entry_radius;
        private bool _Entry_radius_user;
        private float _Flare_length;
        private bool _Grade_separated;
        private float _Capacity_at_zero_flow;
        private bool _Capacity_at_zero_flow_user;
        /// <summary>
        /// Starts unloaded and unassigned, and the parent setter treats that state as always
        /// needing a write.
        /// </summary>
        private EntityRef<Model_leg_roundabout> _Model_leg_roundabout;

        public Model_leg_roundabout_fhwa()
        {
            this.Initialize();
        }

        /// <summary>
        /// Server-generated on insert and copied back by AutoSync, so new rows read 0 until they
        /// are submitted.
        /// </summary>
        [Column(Name="model_leg_roundabout_fhwa_id", Storage="_Model_leg_roundabout_fhwa_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_leg_roundabout_fhwa_id
        {
            get
            {
                return this._Model_leg_roundabout_fhwa_id;
            }
            set
            {
                if ((this._Model_leg_roundabout_fhwa_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_leg_roundabout_fhwa_id = value;
                    this.SendPropertyChanged("Model_leg_roundabout_fhwa_id");
                }
            }
        }

        /// <summary>
        /// Key to the parent. It only matches Model_leg_roundabout when set through that property,
        /// since setting the key alone leaves the parent reference as it was.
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

        [Column(Name="app_half_width", Storage="_App_half_width", DbType="Real NOT NULL")]
        [DataMember(Order=3)]
        public float App_half_width
        {
            get
            {
                return this._App_half_width;
            }
            set
            {
                if ((this._App_half_width != value))
                {
                    this.SendPropertyChanging();
                    this._App_half_width = value;
                    this.SendPropertyChanged("App_half_width");
                }
            }
        }

        [Column(Name="entry_angle", Storage="_Entry_angle", DbType="Real NOT NULL")]
        [DataMember(Order=4)]
        public float Entry_angle
        {
            get
            {
                return this._Entry_angle;
            }
            set
            {
                if ((this._Entry_angle != value))
                {
                    this.SendPropertyChanging();
                    this._Entry_angle = value;
                    this.SendPropertyChanged("Entry_angle");
                }
            }
        }

        /// <summary>
        /// Entry_radius and Entry_radius_user are separate columns: setting the radius never
        /// changes the flag, and the reverse holds too.
        /// </summary>
        [Column(Name="entry_radius", Storage="_Entry_radius", DbType="Real NOT NULL")]
        [DataMember(Order=5)]
        public float Entry_radius
        {
            get
            {
                return this._Entry_radius;
            }
            set
            {
                if ((this._Entry_radius != value))
                {
                    this.SendPropertyChanging();
                    this._Entry_radius = value;
                    this.SendPropertyChanged("Entry_radius");
                }
            }
        }

        [Column(Name="entry_radius_user", Storage="_Entry_radius_user", DbType="Bit NOT NULL")]
        [DataMember(Order=6)]
        public bool Entry_radius_user
        {
            get
            {
                return this._Entry_radius_user;
            }
            set
            {
                if ((this._Entry_radius_user != value))
                {
                    this.SendPropertyChanging();
                    this._Entry_radius_user = value;
                    this.SendPropertyChanged("Entry_radius_user");
                }
            }
        }

        [Column(Name="flare_length", Storage="_Flare_length", DbType="Real NOT NULL")]
        [DataMember(Order=7)]
        public float Flare_length
        {
            get
            {
                return this._Flare_length;
            }
            set
            {
                if ((this._Flare_length != value))
                {
                    this.SendPropertyChanging();
                    this._Flare_length = value;
                    this.SendPropertyChanged("Flare_length");
                }
            }
        }

        [Column(Name="grade_separated", Storage="_Grade_separated", DbType="Bit NOT NULL")]
        [DataMember(Order=8)]
        public bool Grade_separated
        {
            get
            {
                return this._Grade_separated;
            }
            set
            {
                if ((this._Grade_separated != value))
                {
                    this.SendPropertyChanging();
                    this._Grade_separated = value;
                    this.SendPropertyChanged("Grade_separated");
                }
            }
        }

        /// <summary>
        /// Real NOT NULL maps to float, so values are held in single precision; for example, 0.1
        /// set here reads back as the nearest float, not exactly 0.1.
        /// </summary>
        [Column(Name="capacity_at_zero_flow", Storage="_Capacity_at_zero_flow", DbType="Real NOT NULL")]
        [DataMember(Order=9)]
        public float Capacity_at_zero_flow
        {
            get
            {
                return this._Capacity_at_zero_flow;
            }
            set
            {
                if ((this._Capacity_at_zero_flow != value))
                {
                    this.SendPropertyChanging();
                    this._Capacity_at_zero_flow = value;
                    this.SendPropertyChanged("Capacity_at_zero_flow");
                }
            }
        }

        [Column(Name="capacity_at_zero_flow_user", Storage="_Capacity_at_zero_flow_user", DbType="Bit NOT NULL")]
        [DataMember(Order=10)]
        public bool Capacity_at_zero_flow_user
        {
            get
            {
                return this._Capacity_at_zero_flow_user;
            }
            set
            {
                if ((this._Capacity_at_zero_flow_user != value))
                {
                    this.SendPropertyChanging();
                    this._Capacity_at_zero_flow_user = value;
                    this.SendPropertyChanged("Capacity_at_zero_flow_user");
                }
            }
        }

        /// <summary>
        /// Not a data member, so serializing this row writes the key but never the parent. With
        /// DeleteOnNull, the row is marked for deletion on submit when this is set to null.
        /// Removing the row from the parent's Model_leg_roundabout_fhwas set does the same through
        /// the parent's detach callback.
        /// </summary>
        [Association(Name="Model_leg_roundabout_Model_leg_roundabout_fhwa", Storage="_Model_leg_roundabout", ThisKey="Model_leg_roundabout_id", OtherKey="Model_leg_roundabout_id", IsForeignKey=true, DeleteOnNull=true)]
        public Model_leg_roundabout Model_leg_roundabout
        {
            get
            {
                return this._Model_leg_roundabout.Entity;
            }
            set
            {
                Model_leg_roundabout previousValue = this._Model_leg_roundabout.Entity;
                // Passes on a real change or on the first write to an unassigned reference, so a
                // first assignment of null still sets the key to 0.
                if (((previousValue != value)
                            || (this._Model_leg_roundabout.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing first means the parent's detach callback, which sets this
                        // property to null, finds null already stored and returns. That ordering
                        // is what stops the removal from re-entering this setter.
                        this._Model_leg_roundabout.Entity = null;
                        previousValue.Model_leg_roundabout_fhwas.Remove(this);
                    }
                    // Stored before Add so the attach callback, which assigns this same parent
                    // back, finds no change and returns.
                    this._Model_leg_roundabout.Entity = value;
                    if ((value != null))
                    {
                        value.Model_leg_roundabout_fhwas.Add(this);
                        // For example, linking to a parent whose Model_leg_roundabout_id is 4 sets
                        // this field to 4. A parent not yet inserted passes 0, and a null parent
                        // resets the key to 0 below.
                        this._Model_leg_roundabout_id = value.Model_leg_roundabout_id;
                    }
                    else
                    {
                        this._Model_leg_roundabout_id = default(int);
                    }
                    // Raised once for the link. The key change made above raises no events of its
                    // own, because the field is written directly.
                    this.SendPropertyChanged("Model_leg_roundabout");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            // Checked for null before raising, so with no subscriber a set only writes the field.
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            // Builds new arguments carrying the property name for each call, unlike the shared
            // changing arguments.
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void Initialize()
        {
            // The only setup this entity needs, since it has no child sets.
            this._Model_leg_roundabout = default(EntityRef<Model_leg_roundabout>);
        }

        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            // Restores the unassigned parent reference before members are read, as deserialization
            // bypasses the constructor.
            this.Initialize();
        }
    }
}

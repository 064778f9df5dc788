/*
 * Maps one row of the model_sitemodelparameters_signalised table to an object for LINQ to SQL and
 * for data-contract serialization. The row holds numeric defaults tied to a parent
 * Model_sitemodelparameter row. Each scalar setter compares the new value with the old one, raises
 * PropertyChanging, stores the field and then raises PropertyChanged, so a change tracker
 * listening to these events sees each edit before and after it happens. The parent link is kept in
 * an EntityRef. Its setter also updates the parent's Model_sitemodelparameters_signaliseds
 * collection and copies the parent's key into the foreign-key field. Initialize resets that
 * reference both when the object is constructed and before it is deserialized.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// Site model parameter defaults of signal sites (Sitemodelparameters_signalised).
    /// </summary>
    [Table(Name="model_sitemodelparameters_signalised")]
    [DataContract]
    public partial class Model_sitemodelparameters_signalised : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name is passed on every PropertyChanging
        /// raise. No allocation is made per call, and listeners learn only that some property is
        /// about to change, not which one.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Primary key, filled by the database identity column; it is 0 on a new object unless set.
        /// </summary>
        private int _Model_sitemodelparameters_signalised_id;
        /// <summary>
        /// Foreign key to the parent row. The association setter writes this field directly, so it
        /// equals the assigned parent's Model_sitemodelparameter_id, or 0 when the parent is set to
        /// null.
        /// </summary>
        private int _Model_sitemodelparameter_id;
        private float _Ped_clear_overlap;
        private float _Ped_min_clear_time;
        private float _Min_walk_time;
        private int _Def_min_green_veh;
        private float _Def_tor_alpha;
        private float _Def_tor_beta;
        private float _ALPMAX;
        private float _BETMAX;
        private int _DBASAT;
        private float _Def_lane_width;
        private float _DQSPV_LV;
        private float _DQSPV_HV;
        private float _DQSPV_peds;
        private float _Xp;
        private float _Xp_uninterrupted;
        private float _ALPMIN;
        private float _BETMIN;
        private float _Def_tor_endeps;
        /// <summary>
        /// Holds the parent entity as loaded or assigned. EntityRef is a struct, so its default
        /// value means that nothing has been loaded or assigned yet.
        /// </summary>
        private EntityRef<Model_sitemodelparameter> _Model_sitemodelparameter;

        public Model_sitemodelparameters_signalised()
        {
            // Sets up the empty parent reference; OnDeserializing repeats this same call on the
            // deserialization path.
            this.Initialize();
        }

        /// <summary>
        /// IsDbGenerated together with AutoSync.OnInsert means the value comes from the database on
        /// insert and is read back into the object afterwards.
        /// </summary>
        [Column(Name="model_sitemodelparameters_signalised_id", Storage="_Model_sitemodelparameters_signalised_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_sitemodelparameters_signalised_id
        {
            get
            {
                return this._Model_sitemodelparameters_signalised_id;
            }
            set
            {
                // The equality check skips both notifications when the value is unchanged, so
                // assigning the same number again leaves a change tracker untouched.
                if ((this._Model_sitemodelparameters_signalised_id != value))
                {
                    // PropertyChanging comes before the field write, so a listener that captures
                    // state on this event sees the old value. Raising it after the write would
                    // hand that listener the new value instead.
                    this.SendPropertyChanging();
                    this._Model_sitemodelparameters_signalised_id = value;
                    this.SendPropertyChanged("Model_sitemodelparameters_signalised_id");
                }
            }
        }

        [Column(Name="model_sitemodelparameter_id", Storage="_Model_sitemodelparameter_id", DbType="Int NOT NULL")]
        [DataMember(Order=2)]
        public int Model_sitemodelparameter_id
        {
            get
            {
                return this._Model_sitemodelparameter_id;
            }
            set
            {
                // Writing the key here does not touch the _Model_sitemodelparameter reference or
                // the parent's collection. Only the association setter keeps both sides in step.
                if ((this._Model_sitemodelparameter_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_sitemodelparameter_id = value;
                    this.SendPropertyChanged("Model_sitemodelparameter_id");
                }
            }
        }

        [Column(Name="ped_clear_overlap", Storage="_Ped_clear_overlap", DbType="Real NOT NULL")]
        [DataMember(Order=3)]
        public float Ped_clear_overlap
        {
            get
            {
                return this._Ped_clear_overlap;
            }
            set
            {
                // For float fields the != comparison is exact, so changing 1.0f to 1.0000001f
                // still notifies. Because NaN never equals itself, assigning NaN raises both
                // events every time.
                if ((this._Ped_clear_overlap != value))
                {
                    this.SendPropertyChanging();
                    this._Ped_clear_overlap = value;
                    this.SendPropertyChanged("Ped_clear_overlap");
                }
            }
        }

        [Column(Name="ped_min_clear_time", Storage="_Ped_min_clear_time", DbType="Real NOT NULL")]
        [DataMember(Order=4)]
        public float Ped_min_clear_time
        {
            get
            {
                return this._Ped_min_clear_time;
            }
            set
            {
                if ((this._Ped_min_clear_time != value))
                {
                    this.SendPropertyChanging();
                    this._Ped_min_clear_time = value;
                    this.SendPropertyChanged("Ped_min_clear_time");
                }
            }
        }

        [Column(Name="min_walk_time", Storage="_Min_walk_time", DbType="Real NOT NULL")]
        [DataMember(Order=5)]
        public float Min_walk_time
        {
            get
            {
                return this._Min_walk_time;
            }
            set
            {
                if ((this._Min_walk_time != value))
                {
                    this.SendPropertyChanging();
                    this._Min_walk_time = value;
                    this.SendPropertyChanged("Min_walk_time");
                }
            }
        }

        [Column(Name="def_min_green_veh", Storage="_Def_min_green_veh", DbType="Int NOT NULL")]
        [DataMember(Order=6)]
        public int Def_min_green_veh
        {
            get
            {
                return this._Def_min_green_veh;
            }
            set
            {
                if ((this._Def_min_green_veh != value))
                {
                    this.SendPropertyChanging();
                    this._Def_min_green_veh = value;
                    this.SendPropertyChanged("Def_min_green_veh");
                }
            }
        }

        [Column(Name="def_tor_alpha", Storage="_Def_tor_alpha", DbType="Real NOT NULL")]
        [DataMember(Order=7)]
        public float Def_tor_alpha
        {
            get
            {
                return this._Def_tor_alpha;
            }
            set
            {
                if ((this._Def_tor_alpha != value))
                {
                    this.SendPropertyChanging();
                    this._Def_tor_alpha = value;
                    this.SendPropertyChanged("Def_tor_alpha");
                }
            }
        }

        [Column(Name="def_tor_beta", Storage="_Def_tor_beta", DbType="Real NOT NULL")]
        [DataMember(Order=8)]
        public float Def_tor_beta
        {
            get
            {
                return this._Def_tor_beta;
            }
            set
            {
                if ((this._Def_tor_beta != value))
                {
                    this.SendPropertyChanging();
                    this._Def_tor_beta = value;
                    this.SendPropertyChanged("Def_tor_beta");
                }
            }
        }

        [Column(Name="alpmax", Storage="_ALPMAX", DbType="Real NOT NULL")]
        [DataMember(Order=9)]
        public float ALPMAX
        {
            get
            {
                return this._ALPMAX;
            }
            set
            {
                if ((this._ALPMAX != value))
                {
                    this.SendPropertyChanging();
                    this._ALPMAX = value;
                    this.SendPropertyChanged("ALPMAX");
                }
            }
        }

        [Column(Name="betmax", Storage="_BETMAX", DbType="Real NOT NULL")]
        [DataMember(Order=10)]
        public float BETMAX
        {
            get
            {
                return this._BETMAX;
            }
            set
            {
                if ((this._BETMAX != value))
                {
                    this.SendPropertyChanging();
                    this._BETMAX = value;
                    this.SendPropertyChanged("BETMAX");
                }
            }
        }

        /// <summary>
        /// An integer column among mostly float ones. Because it is mapped NOT NULL, the 0 default
        /// of a new object is the value inserted if the property is never set.
        /// </summary>
        [Column(Name="dbasat", Storage="_DBASAT", DbType="Int NOT NULL")]
        [DataMember(Order=11)]
        public int DBASAT
        {
            get
            {
                return this._DBASAT;
            }
            set
            {
                if ((this._DBASAT != value))
                {
                    this.SendPropertyChanging();
                    this._DBASAT = value;
                    this.SendPropertyChanged("DBASAT");
                }
            }
        }

        [Column(Name="def_lane_width", Storage="_Def_lane_width", DbType="Real NOT NULL")]
        [DataMember(Order=12)]
        public float Def_lane_width
        {
            get
            {
                return this._Def_lane_width;
            }
            set
            {
                if ((this._Def_lane_width != value))
                {
                    this.SendPropertyChanging();
                    this._Def_lane_width = value;
                    this.SendPropertyChanged("Def_lane_width");
                }
            }
        }

        [Column(Name="dqspv_lv", Storage="_DQSPV_LV", DbType="Real NOT NULL")]
        [DataMember(Order=13)]
        public float DQSPV_LV
        {
            get
            {
                return this._DQSPV_LV;
            }
            set
            {
                if ((this._DQSPV_LV != value))
                {
                    this.SendPropertyChanging();
                    this._DQSPV_LV = value;
                    this.SendPropertyChanged("DQSPV_LV");
                }
            }
        }

        [Column(Name="dqspv_hv", Storage="_DQSPV_HV", DbType="Real NOT NULL")]
        [DataMember(Order=14)]
        public float DQSPV_HV
        {
            get
            {
                return this._DQSPV_HV;
            }
            set
            {
                if ((this._DQSPV_HV != value))
                {
                    this.SendPropertyChanging();
                    this._DQSPV_HV = value;
                    this.SendPropertyChanged("DQSPV_HV");
                }
            }
        }

        [Column(Name="dqspv_peds", Storage="_DQSPV_peds", DbType="Real NOT NULL")]
        [DataMember(Order=15)]
        public float DQSPV_peds
        {
            get
            {
                return this._DQSPV_peds;
            }
            set
            {
                if ((this._DQSPV_peds != value))
                {
                    this.SendPropertyChanging();
                    this._DQSPV_peds = value;
                    this.SendPropertyChanged("DQSPV_peds");
                }
            }
        }

        [Column(Name="xp", Storage="_Xp", DbType="Real NOT NULL")]
        [DataMember(Order=16)]
        public float Xp
        {
            get
            {
                return this._Xp;
            }
            set
            {
                if ((this._Xp != value))
                {
                    this.SendPropertyChanging();
                    this._Xp = value;
                    this.SendPropertyChanged("Xp");
                }
            }
        }

        [Column(Name="xp_uninterrupted", Storage="_Xp_uninterrupted", DbType="Real NOT NULL")]
        [DataMember(Order=17)]
        public float Xp_uninterrupted
        {
            get
            {
                return this._Xp_uninterrupted;
            }
            set
            {
                if ((this._Xp_uninterrupted != value))
                {
                    this.SendPropertyChanging();
                    this._Xp_uninterrupted = value;
                    this.SendPropertyChanged("Xp_uninterrupted");
                }
            }
        }

        [Column(Name="alpmin", Storage="_ALPMIN", DbType="Real NOT NULL")]
        [DataMember(Order=18)]
        public float ALPMIN
        {
            get
            {
                return this._ALPMIN;
            }
            set
            {
                if ((this._ALPMIN != value))
                {
                    this.SendPropertyChanging();
                    this._ALPMIN = value;
                    this.SendPropertyChanged("ALPMIN");
                }
            }
        }

        [Column(Name="betmin", Storage="_BETMIN", DbType="Real NOT NULL")]
        [DataMember(Order=19)]
        public float BETMIN
        {
            get
            {
                return this._BETMIN;
            }
            set
            {
                if ((this._BETMIN != value))
                {
                    this.SendPropertyChanging();
                    this._BETMIN = value;
                    this.SendPropertyChanged("BETMIN");
                }
            }
        }

        /// <summary>
        /// Last serialized member. The DataMember Order values run from 1 to 20 in column order,
        /// and the association property below has no DataMember, so the parent entity is not
        /// serialized with this object.
        /// </summary>
        [Column(Name="def_tor_endeps", Storage="_Def_tor_endeps", DbType="Real NOT NULL")]
        [DataMember(Order=20)]
        public float Def_tor_endeps
        {
            get
            {
                return this._Def_tor_endeps;
            }
            set
            {
                if ((this._Def_tor_endeps != value))
                {
                    this.SendPropertyChanging();
                    this._Def_tor_endeps = value;
                    this.SendPropertyChanged("Def_tor_endeps");
                }
            }
        }

        /// <summary>
        /// ThisKey and OtherKey pair the foreign-key field with the parent's key. With
        /// DeleteOnNull=true, setting this property to null makes LINQ to SQL delete this row on
        /// the next submit.
        /// </summary>
        [Association(Name="Model_sitemodelparameter_Model_sitemodelparameters_signalised", Storage="_Model_sitemodelparameter", ThisKey="Model_sitemodelparameter_id", OtherKey="Model_sitemodelparameter_id", IsForeignKey=true, DeleteOnNull=true)]
        public Model_sitemodelparameter Model_sitemodelparameter
        {
            get
            {
                return this._Model_sitemodelparameter.Entity;
            }
            set
            {
                Model_sitemodelparameter previousValue = this._Model_sitemodelparameter.Entity;
                // This is a reference comparison. The HasLoadedOrAssignedValue test forces the
                // body to run on the first assignment even when old and new are both null, and
                // that run marks the reference as assigned.
                if (((previousValue != value)
                            || (this._Model_sitemodelparameter.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before this object is removed from the old
                        // parent's collection. If that removal calls back into this setter with
                        // null, previousValue and value are then both null, the reference already
                        // counts as assigned, and the guarded block is skipped.
                        this._Model_sitemodelparameter.Entity = null;
                        previousValue.Model_sitemodelparameters_signaliseds.Remove(this);
                    }
                    this._Model_sitemodelparameter.Entity = value;
                    if ((value != null))
                    {
                        // Example: assigning a parent whose key is 7 when none was set makes
                        // Entity the parent, adds this object to that parent's
                        // Model_sitemodelparameters_signaliseds, and then sets the foreign-key
                        // field to 7.
                        value.Model_sitemodelparameters_signaliseds.Add(this);
                        // The field is written directly, bypassing the Model_sitemodelparameter_id
                        // setter. No change event is raised for the key itself; only the
                        // "Model_sitemodelparameter" notification below is sent.
                        this._Model_sitemodelparameter_id = value.Model_sitemodelparameter_id;
                    }
                    else
                    {
                        // With no parent the key falls back to 0, the int default.
                        this._Model_sitemodelparameter_id = default(int);
                    }
                    this.SendPropertyChanged("Model_sitemodelparameter");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every setter calls this before it writes a field. It is virtual, so a subclass can
        /// intercept or replace the notification.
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
                // A new PropertyChangedEventArgs that carries the property name is built on each
                // call, unlike the shared changing args.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void Initialize()
        {
            // Resets the parent link to an empty EntityRef, with nothing loaded or assigned.
            this._Model_sitemodelparameter = default(EntityRef<Model_sitemodelparameter>);
        }

        /// <summary>
        /// Runs before a data-contract deserializer fills the members. That deserializer does not
        /// call the constructor, so this gives the object the same empty parent reference the
        /// constructor would set. EditorBrowsable hides the method from editor member lists.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}

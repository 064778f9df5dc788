/*
 * Maps one model_modelsetting_roundabout row as a LINQ to SQL entity under a Model_modelsetting.
 * The row holds the integer columns Los_method and Capacity_model plus four boolean model flags,
 * and it owns two child sets, Model_modelsetting_roundabout_fhwas and
 * Model_modelsetting_roundabout_nchrp572s. Scalar setters raise PropertyChanging, write the field
 * and raise PropertyChanged only on a real change. The Model_modelsetting setter and
 * Model_modelsetting's attach callback cooperate so that linking from either side sets the
 * reference, the key and the collection membership. Initialize creates both child sets with their
 * callbacks and the parent reference, and runs from the constructor and before deserialization.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// Model setting defaults of roundabouts (Site_modelsettings_roundabout).
    /// </summary>
    [Table(Name="model_modelsetting_roundabout")]
    [DataContract]
    public partial class Model_modelsetting_roundabout : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Reused by every setter. Its empty name gives listeners no hint about which property is
        /// changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Database identity key, read back after insert. Both child sets match their rows against
        /// this value.
        /// </summary>
        private int _Model_modelsetting_roundabout_id;
        /// <summary>
        /// Key of the owning Model_modelsetting. The Model_modelsetting setter writes it directly:
        /// attaching a setting whose key is 9 stores 9, and assigning null stores 0.
        /// </summary>
        private int _Model_modelsetting_id;
        private int _Los_method;
        /// <summary>
        /// The four flags are SQL Bit NOT NULL columns and start false on a new object.
        /// </summary>
        private bool _Fhwa_2000_model;
        private bool _Naasra_1986_model;
        private bool _German_model;
        private bool _Hcm_2000_model;
        private int _Capacity_model;
        /// <summary>
        /// Two independent child sets, each created in Initialize with its own attach and detach
        /// pair so membership changes rewrite the child's parent link.
        /// </summary>
        private EntitySet<Model_modelsetting_roundabout_fhwa> _Model_modelsetting_roundabout_fhwas;
        private EntitySet<Model_modelsetting_roundabout_nchrp572> _Model_modelsetting_roundabout_nchrp572s;
        /// <summary>
        /// Empty until assigned or loaded. With no deferred source, Model_modelsetting reads null
        /// on a new or deserialized object.
        /// </summary>
        private EntityRef<Model_modelsetting> _Model_modelsetting;

        public Model_modelsetting_roundabout()
        {
            this.Initialize();
        }

        [Column(Name="model_modelsetting_roundabout_id", Storage="_Model_modelsetting_roundabout_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_modelsetting_roundabout_id
        {
            get
            {
                return this._Model_modelsetting_roundabout_id;
            }
            set
            {
                // No events fire and no change is tracked when the stored key already equals the
                // new value.
                if ((this._Model_modelsetting_roundabout_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_modelsetting_roundabout_id = value;
                    this.SendPropertyChanged("Model_modelsetting_roundabout_id");
                }
            }
        }

        [Column(Name="model_modelsetting_id", Storage="_Model_modelsetting_id", DbType="Int NOT NULL")]
        [DataMember(Order=2)]
        public int Model_modelsetting_id
        {
            get
            {
                return this._Model_modelsetting_id;
            }
            set
            {
                if ((this._Model_modelsetting_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_modelsetting_id = value;
                    this.SendPropertyChanged("Model_modelsetting_id");
                }
            }
        }

        /// <summary>
        /// Int NOT NULL column that defaults to 0 on a new object.
        /// </summary>
        [Column(Name="los_method", Storage="_Los_method", DbType="Int NOT NULL")]
        [DataMember(Order=3)]
        public int Los_method
        {
            get
            {
                return this._Los_method;
            }
            set
            {
                if ((this._Los_method != value))
                {
                    this.SendPropertyChanging();
                    this._Los_method = value;
                    this.SendPropertyChanged("Los_method");
                }
            }
        }

        [Column(Name="fhwa_2000_model", Storage="_Fhwa_2000_model", DbType="Bit NOT NULL")]
        [DataMember(Order=4)]
        public bool Fhwa_2000_model
        {
            get
            {
                return this._Fhwa_2000_model;
            }
            set
            {
                // For a bool this check means that only a flip from true to false or back raises
                // the event pair.
                if ((this._Fhwa_2000_model != value))
                {
                    this.SendPropertyChanging();
                    this._Fhwa_2000_model = value;
                    this.SendPropertyChanged("Fhwa_2000_model");
                }
            }
        }

        [Column(Name="naasra_1986_model", Storage="_Naasra_1986_model", DbType="Bit NOT NULL")]
        [DataMember(Order=5)]
        public bool Naasra_1986_model
        {
            get
            {
                return this._Naasra_1986_model;
            }
            set
            {
                if ((this._Naasra_1986_model != value))
                {
                    this.SendPropertyChanging();
                    this._Naasra_1986_model = value;
                    this.SendPropertyChanged("Naasra_1986_model");
                }
            }
        }

        [Column(Name="german_model", Storage="_German_model", DbType="Bit NOT NULL")]
        [DataMember(Order=6)]
        public bool German_model
        {
            get
            {
                return this._German_model;
            }
            set
            {
                if ((this._German_model != value))
                {
                    this.SendPropertyChanging();
                    this._German_model = value;
                    this.SendPropertyChanged("German_model");
                }
            }
        }

        [Column(Name="hcm_2000_model", Storage="_Hcm_2000_model", DbType="Bit NOT NULL")]
        [DataMember(Order=7)]
        public bool Hcm_2000_model
        {
            get
            {
                return this._Hcm_2000_model;
            }
            set
            {
                if ((this._Hcm_2000_model != value))
                {
                    this.SendPropertyChanging();
                    this._Hcm_2000_model = value;
                    this.SendPropertyChanged("Hcm_2000_model");
                }
            }
        }

        /// <summary>
        /// Int NOT NULL column. It is written only on a real change, like every scalar here.
        /// </summary>
        [Column(Name="capacity_model", Storage="_Capacity_model", DbType="Int NOT NULL")]
        [DataMember(Order=8)]
        public int Capacity_model
        {
            get
            {
                return this._Capacity_model;
            }
            set
            {
                if ((this._Capacity_model != value))
                {
                    this.SendPropertyChanging();
                    this._Capacity_model = value;
                    this.SendPropertyChanged("Capacity_model");
                }
            }
        }

        /// <summary>
        /// Both child sets are DataMembers, at Order 9 and 10, so the serialized form carries this
        /// object's children but not its parent. EmitDefaultValue=false drops a set that is null.
        /// </summary>
        [Association(Name="Model_modelsetting_roundabout_Model_modelsetting_roundabout_fhwa", Storage="_Model_modelsetting_roundabout_fhwas", ThisKey="Model_modelsetting_roundabout_id", OtherKey="Model_modelsetting_roundabout_id")]
        [DataMember(Order=9, EmitDefaultValue=false)]
        public EntitySet<Model_modelsetting_roundabout_fhwa> Model_modelsetting_roundabout_fhwas
        {
            get
            {
                return this._Model_modelsetting_roundabout_fhwas;
            }
            set
            {
                // Assign refills the existing set instead of swapping the field, which keeps the
                // callbacks from Initialize in force. During deserialization this setter relies on
                // Initialize having created the set.
                this._Model_modelsetting_roundabout_fhwas.Assign(value);
            }
        }

        [Association(Name="Model_modelsetting_roundabout_Model_modelsetting_roundabout_nchrp572", Storage="_Model_modelsetting_roundabout_nchrp572s", ThisKey="Model_modelsetting_roundabout_id", OtherKey="Model_modelsetting_roundabout_id")]
        [DataMember(Order=10, EmitDefaultValue=false)]
        public EntitySet<Model_modelsetting_roundabout_nchrp572> Model_modelsetting_roundabout_nchrp572s
        {
            get
            {
                return this._Model_modelsetting_roundabout_nchrp572s;
            }
            set
            {
                this._Model_modelsetting_roundabout_nchrp572s.Assign(value);
            }
        }

        /// <summary>
        /// Not serialized: only Model_modelsetting_id crosses the data contract. DeleteOnNull turns
        /// a null parent into a delete of this row on submit.
        /// </summary>
        [Association(Name="Model_modelsetting_Model_modelsetting_roundabout", Storage="_Model_modelsetting", ThisKey="Model_modelsetting_id", OtherKey="Model_modelsetting_id", IsForeignKey=true, DeleteOnNull=true)]
        public Model_modelsetting Model_modelsetting
        {
            get
            {
                return this._Model_modelsetting.Entity;
            }
            set
            {
                Model_modelsetting previousValue = this._Model_modelsetting.Entity;
                // A reference never loaded or assigned always passes, so even an initial null
                // assignment marks it as assigned and sets the key to 0.
                if (((previousValue != value)
                            || (this._Model_modelsetting.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before Remove: Model_modelsetting's detach callback sets this
                        // property back to null, and because the field is already null the nested
                        // call sees no change and returns.
                        this._Model_modelsetting.Entity = null;
                        previousValue.Model_modelsetting_roundabouts.Remove(this);
                    }
                    // Stored before Add, so when Model_modelsetting's attach callback assigns this
                    // property the same parent, the nested call exits at the equality test instead
                    // of recursing.
                    this._Model_modelsetting.Entity = value;
                    if ((value != null))
                    {
                        value.Model_modelsetting_roundabouts.Add(this);
                        // Taken from the parent after the link is made. A parent not yet inserted
                        // still has key 0, so 0 is copied.
                        this._Model_modelsetting_id = value.Model_modelsetting_id;
                    }
                    else
                    {
                        this._Model_modelsetting_id = default(int);
                    }
                    // Raised once, after the reference, the collections and the key all agree.
                    this.SendPropertyChanged("Model_modelsetting");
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
        /// Runs when an item enters the first child set. It signals that this object is changing,
        /// then points the child's Model_modelsetting_roundabout property at this object.
        /// </summary>
        private void attach_Model_modelsetting_roundabout_fhwas(Model_modelsetting_roundabout_fhwa entity)
        {
            this.SendPropertyChanging();
            entity.Model_modelsetting_roundabout = this;
        }

        private void detach_Model_modelsetting_roundabout_fhwas(Model_modelsetting_roundabout_fhwa entity)
        {
            this.SendPropertyChanging();
            // Removal clears the child's Model_modelsetting_roundabout property, so the child no
            // longer refers to this object.
            entity.Model_modelsetting_roundabout = null;
        }

        /// <summary>
        /// Same pattern for the second child set: each added item gets this object as its
        /// Model_modelsetting_roundabout.
        /// </summary>
        private void attach_Model_modelsetting_roundabout_nchrp572s(Model_modelsetting_roundabout_nchrp572 entity)
        {
            this.SendPropertyChanging();
            entity.Model_modelsetting_roundabout = this;
        }

        private void detach_Model_modelsetting_roundabout_nchrp572s(Model_modelsetting_roundabout_nchrp572 entity)
        {
            this.SendPropertyChanging();
            entity.Model_modelsetting_roundabout = null;
        }

        private void Initialize()
        {
            // Each set is built with its own attach and detach callbacks so that every Add, Remove
            // or Assign updates the children's back-references.
            this._Model_modelsetting_roundabout_fhwas = new EntitySet<Model_modelsetting_roundabout_fhwa>(new Action<Model_modelsetting_roundabout_fhwa>(this.attach_Model_modelsetting_roundabout_fhwas), new Action<Model_modelsetting_roundabout_fhwa>(this.detach_Model_modelsetting_roundabout_fhwas));
            this._Model_modelsetting_roundabout_nchrp572s = new EntitySet<Model_modelsetting_roundabout_nchrp572>(new Action<Model_modelsetting_roundabout_nchrp572>(this.attach_Model_modelsetting_roundabout_nchrp572s), new Action<Model_modelsetting_roundabout_nchrp572>(this.detach_Model_modelsetting_roundabout_nchrp572s));
            // Starts the parent reference empty so a deserialized object has no Model_modelsetting
            // until one is assigned or loaded.
            this._Model_modelsetting = default(EntityRef<Model_modelsetting>);
        }

        /// <summary>
        /// DataContractSerializer bypasses the constructor, so without this hook the child sets
        /// would not exist when their members are read and Assign would be called on null.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}

/*
 * Maps a model_leg_roundabout row to a LINQ to SQL entity that is also a data contract. It sits
 * under one Model_leg and owns two child sets, Model_leg_roundabout_fhwas and
 * Model_leg_roundabout_nchrp572s. Column properties follow the guarded pattern: raise
 * PropertyChanging, write only a changed value, then raise PropertyChanged. Each child set carries
 * its own attach and detach callbacks, so adding or removing a child sets or clears that child's
 * Model_leg_roundabout link and its key. Two read-only shortcuts expose the first row of each set.
 * Initialize runs from the constructor and before deserialization, and must have built the sets
 * before any of this is used.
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
    /// Roundabout leg defaults (Leg_roundabout).
    /// </summary>
    [Table(Name="model_leg_roundabout")]
    [DataContract]
    public partial class Model_leg_roundabout : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Model_leg_roundabout_id;
        private int _Model_leg_id;
        private float _Island_diameter;
        private int _Num_circulating_lanes;
        private int _Entry_circ_adj;
        private float _Environment_factor;
        private float _Circulating_width;
        /// <summary>
        /// Two independent child sets, both keyed on this row's id; a child added to one set has no
        /// effect on the other.
        /// </summary>
        private EntitySet<Model_leg_roundabout_fhwa> _Model_leg_roundabout_fhwas;
        private EntitySet<Model_leg_roundabout_nchrp572> _Model_leg_roundabout_nchrp572s;
        private EntityRef<Model_leg> _Model_leg;

        public Model_leg_roundabout()
        {
            this.Initialize();
        }

        /// <summary>
        /// Identity key that the children copy into their Model_leg_roundabout_id. Before the first
        /// submit it is 0, and AutoSync fills it in after the insert.
        /// </summary>
        [Column(Name="model_leg_roundabout_id", Storage="_Model_leg_roundabout_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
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
        /// Key to the parent leg. The Model_leg setter writes this field directly when the link is
        /// assigned, which skips this property's own events.
        /// </summary>
        [Column(Name="model_leg_id", Storage="_Model_leg_id", DbType="Int NOT NULL")]
        [DataMember(Order=2)]
        public int Model_leg_id
        {
            get
            {
                return this._Model_leg_id;
            }
            set
            {
                if ((this._Model_leg_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_leg_id = value;
                    this.SendPropertyChanged("Model_leg_id");
                }
            }
        }

        [Column(Name="island_diameter", Storage="_Island_diameter", DbType="Real NOT NULL")]
        [DataMember(Order=3)]
        public float Island_diameter
        {
            get
            {
                return this._Island_diameter;
            }
            set
            {
                // Float compared with !=, so assigning NaN always counts as a change and raises
                // both events, while -0.0 over 0.0 counts as equal and raises nothing.
                if ((this._Island_diameter != value))
                {
                    this.SendPropertyChanging();
                    this._Island_diameter = value;
                    this.SendPropertyChanged("Island_diameter");
                }
            }
        }

        /// <summary>
        /// Plain int with no bounds in this class, so 0 or a negative count is stored as given.
        /// </summary>
        [Column(Name="num_circulating_lanes", Storage="_Num_circulating_lanes", DbType="Int NOT NULL")]
        [DataMember(Order=4)]
        public int Num_circulating_lanes
        {
            get
            {
                return this._Num_circulating_lanes;
            }
            set
            {
                if ((this._Num_circulating_lanes != value))
                {
                    this.SendPropertyChanging();
                    this._Num_circulating_lanes = value;
                    this.SendPropertyChanged("Num_circulating_lanes");
                }
            }
        }

        [Column(Name="entry_circ_adj", Storage="_Entry_circ_adj", DbType="Int NOT NULL")]
        [DataMember(Order=5)]
        public int Entry_circ_adj
        {
            get
            {
                return this._Entry_circ_adj;
            }
            set
            {
                if ((this._Entry_circ_adj != value))
                {
                    this.SendPropertyChanging();
                    this._Entry_circ_adj = value;
                    this.SendPropertyChanged("Entry_circ_adj");
                }
            }
        }

        [Column(Name="environment_factor", Storage="_Environment_factor", DbType="Real NOT NULL")]
        [DataMember(Order=6)]
        public float Environment_factor
        {
            get
            {
                return this._Environment_factor;
            }
            set
            {
                if ((this._Environment_factor != value))
                {
                    this.SendPropertyChanging();
                    this._Environment_factor = value;
                    this.SendPropertyChanged("Environment_factor");
                }
            }
        }

        [Column(Name="circulating_width", Storage="_Circulating_width", DbType="Real NOT NULL")]
        [DataMember(Order=7)]
        public float Circulating_width
        {
            get
            {
                return this._Circulating_width;
            }
            set
            {
                if ((this._Circulating_width != value))
                {
                    this.SendPropertyChanging();
                    this._Circulating_width = value;
                    this.SendPropertyChanged("Circulating_width");
                }
            }
        }

        /// <summary>
        /// Serialized after the columns, at orders 8 and 9. The children do not serialize this row
        /// back, so the object graph stays a tree.
        /// </summary>
        [Association(Name="Model_leg_roundabout_Model_leg_roundabout_fhwa", Storage="_Model_leg_roundabout_fhwas", ThisKey="Model_leg_roundabout_id", OtherKey="Model_leg_roundabout_id")]
        [DataMember(Order=8, EmitDefaultValue=false)]
        public EntitySet<Model_leg_roundabout_fhwa> Model_leg_roundabout_fhwas
        {
            get
            {
                return this._Model_leg_roundabout_fhwas;
            }
            set
            {
                // Assign keeps the existing set, so the callbacks from Initialize still run for
                // each row added or removed.
                this._Model_leg_roundabout_fhwas.Assign(value);
            }
        }

        [Association(Name="Model_leg_roundabout_Model_leg_roundabout_nchrp572", Storage="_Model_leg_roundabout_nchrp572s", ThisKey="Model_leg_roundabout_id", OtherKey="Model_leg_roundabout_id")]
        [DataMember(Order=9, EmitDefaultValue=false)]
        public EntitySet<Model_leg_roundabout_nchrp572> Model_leg_roundabout_nchrp572s
        {
            get
            {
                return this._Model_leg_roundabout_nchrp572s;
            }
            set
            {
                this._Model_leg_roundabout_nchrp572s.Assign(value);
            }
        }

        /// <summary>
        /// With DeleteOnNull, clearing Model_leg marks this row for deletion on submit. That
        /// happens whether the property is set directly or this row is removed from the leg's set.
        /// </summary>
        [Association(Name="Model_leg_Model_leg_roundabout", Storage="_Model_leg", ThisKey="Model_leg_id", OtherKey="Model_leg_id", IsForeignKey=true, DeleteOnNull=true)]
        public Model_leg Model_leg
        {
            get
            {
                return this._Model_leg.Entity;
            }
            set
            {
                Model_leg previousValue = this._Model_leg.Entity;
                // Passes when the leg differs or the reference is still unassigned, so the first
                // assignment always records both the link and the key.
                if (((previousValue != value)
                            || (this._Model_leg.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before Remove because the leg's detach callback sets Model_leg
                        // to null again. The reference already holds null and counts as assigned,
                        // so that nested call returns without repeating the work.
                        this._Model_leg.Entity = null;
                        previousValue.Model_leg_roundabouts.Remove(this);
                    }
                    // Assigned before Add so that the leg's attach callback, which sets Model_leg
                    // to this same leg, finds no change and returns.
                    this._Model_leg.Entity = value;
                    if ((value != null))
                    {
                        value.Model_leg_roundabouts.Add(this);
                        // The key is copied from the new leg: for example, a leg with Model_leg_id
                        // 15 makes this field 15. A null leg resets it to 0 in the branch below.
                        this._Model_leg_id = value.Model_leg_id;
                    }
                    else
                    {
                        this._Model_leg_id = default(int);
                    }
                    this.SendPropertyChanged("Model_leg");
                }
            }
        }

        /// <summary>
        /// Returns the first row of the set, or null when the set is empty; extra rows are ignored.
        /// It is not a column or data member, so it is neither stored nor serialized.
        /// </summary>
        public Model_leg_roundabout_fhwa ModelLegRoundaboutFHWA
        {
            get
            {
                return this.Model_leg_roundabout_fhwas.FirstOrDefault();
            }
        }

        /// <summary>
        /// Same rule for the second set: the first row or null, independent of
        /// ModelLegRoundaboutFHWA.
        /// </summary>
        public Model_leg_roundabout_nchrp572 ModelLegRoundaboutNCHRP572
        {
            get
            {
                return this.Model_leg_roundabout_nchrp572s.FirstOrDefault();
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
        /// Runs when a row is added to the first set. PropertyChanging is raised first to mark this
        /// row as changing, then the child's Model_leg_roundabout setter links the child and copies
        /// this row's id.
        /// </summary>
        private void attach_Model_leg_roundabout_fhwas(Model_leg_roundabout_fhwa entity)
        {
            this.SendPropertyChanging();
            entity.Model_leg_roundabout = this;
        }

        /// <summary>
        /// Runs on removal. Clearing the child's link resets its key to 0 and, through
        /// DeleteOnNull, schedules the child for deletion.
        /// </summary>
        private void detach_Model_leg_roundabout_fhwas(Model_leg_roundabout_fhwa entity)
        {
            this.SendPropertyChanging();
            entity.Model_leg_roundabout = null;
        }

        /// <summary>
        /// Same linking for the second set, whose children get the same key and back reference.
        /// </summary>
        private void attach_Model_leg_roundabout_nchrp572s(Model_leg_roundabout_nchrp572 entity)
        {
            this.SendPropertyChanging();
            entity.Model_leg_roundabout = this;
        }

        private void detach_Model_leg_roundabout_nchrp572s(Model_leg_roundabout_nchrp572 entity)
        {
            this.SendPropertyChanging();
            entity.Model_leg_roundabout = null;
        }

        private void Initialize()
        {
            // Each set is paired with its own callbacks, so changes to one set never run the other
            // set's callbacks.
            this._Model_leg_roundabout_fhwas = new EntitySet<Model_leg_roundabout_fhwa>(new Action<Model_leg_roundabout_fhwa>(this.attach_Model_leg_roundabout_fhwas), new Action<Model_leg_roundabout_fhwa>(this.detach_Model_leg_roundabout_fhwas));
            this._Model_leg_roundabout_nchrp572s = new EntitySet<Model_leg_roundabout_nchrp572>(new Action<Model_leg_roundabout_nchrp572>(this.attach_Model_leg_roundabout_nchrp572s), new Action<Model_leg_roundabout_nchrp572>(this.detach_Model_leg_roundabout_nchrp572s));
            this._Model_leg = default(EntityRef<Model_leg>);
        }

        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            // Rebuilds both sets and the leg reference before the serializer reads members,
            // because constructors are not run on deserialization.
            this.Initialize();
        }
    }
}

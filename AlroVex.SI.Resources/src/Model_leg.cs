/*
 * Maps a model_leg row to a LINQ to SQL entity that is also a data contract, with a Model parent
 * above it and a set of Model_leg_roundabout children below it. Column setters write the field
 * only when the value differs, raising PropertyChanging before the write and PropertyChanged after
 * it. Adding a row to the child set or removing one runs the attach or detach callback, which sets
 * that child's Model_leg. The child's setter then fixes its key and keeps both sides of the link
 * in step. Initialize builds the child set with those callbacks; the constructor and the
 * deserialization hook both run it before any association is touched.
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
    /// Leg defaults of a model (Leg); the name and orientation come from the site being built.
    /// </summary>
    [Table(Name="model_leg")]
    [DataContract]
    public partial class Model_leg : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Model_leg_id;
        private int _Model_id;
        private bool _Has_median;
        private float _Median_width;
        private float _Extra_bunching;
        private EntitySet<Model_leg_roundabout> _Model_leg_roundabouts;
        private EntityRef<Model> _Model;

        public Model_leg()
        {
            this.Initialize();
        }

        /// <summary>
        /// Server-generated key that child rows copy into their Model_leg_id when they are linked.
        /// A leg not yet inserted passes 0 to its children until the database assigns its value.
        /// </summary>
        [Column(Name="model_leg_id", Storage="_Model_leg_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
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

        [Column(Name="has_median", Storage="_Has_median", DbType="Bit NOT NULL")]
        [DataMember(Order=3)]
        public bool Has_median
        {
            get
            {
                return this._Has_median;
            }
            set
            {
                if ((this._Has_median != value))
                {
                    this.SendPropertyChanging();
                    this._Has_median = value;
                    this.SendPropertyChanged("Has_median");
                }
            }
        }

        [Column(Name="median_width", Storage="_Median_width", DbType="Real NOT NULL")]
        [DataMember(Order=4)]
        public float Median_width
        {
            get
            {
                return this._Median_width;
            }
            set
            {
                // The float is compared with !=, so setting NaN never matches the stored value and
                // always raises both events, while 0.0 and -0.0 count as equal and raise none.
                if ((this._Median_width != value))
                {
                    this.SendPropertyChanging();
                    this._Median_width = value;
                    this.SendPropertyChanged("Median_width");
                }
            }
        }

        [Column(Name="extra_bunching", Storage="_Extra_bunching", DbType="Real NOT NULL")]
        [DataMember(Order=5)]
        public float Extra_bunching
        {
            get
            {
                return this._Extra_bunching;
            }
            set
            {
                if ((this._Extra_bunching != value))
                {
                    this.SendPropertyChanging();
                    this._Extra_bunching = value;
                    this.SendPropertyChanged("Extra_bunching");
                }
            }
        }

        /// <summary>
        /// The child rows are serialized after the columns. A leg travels with its roundabout rows,
        /// but those rows do not carry the leg back, which keeps the serialized graph a tree.
        /// </summary>
        [Association(Name="Model_leg_Model_leg_roundabout", Storage="_Model_leg_roundabouts", ThisKey="Model_leg_id", OtherKey="Model_leg_id")]
        [DataMember(Order=6, EmitDefaultValue=false)]
        public EntitySet<Model_leg_roundabout> Model_leg_roundabouts
        {
            get
            {
                return this._Model_leg_roundabouts;
            }
            set
            {
                // Assign replaces the contents of the existing set rather than swapping the
                // instance, so the attach and detach callbacks wired in Initialize keep firing for
                // every row added or removed.
                this._Model_leg_roundabouts.Assign(value);
            }
        }

        [Association(Name="Model_Model_leg", Storage="_Model", ThisKey="Model_id", OtherKey="Model_id", IsForeignKey=true, DeleteOnNull=true)]
        public Model Model
        {
            get
            {
                return this._Model.Entity;
            }
            set
            {
                Model previousValue = this._Model.Entity;
                // Same guarded update as the other parent links. The reference is cleared before
                // this leg is removed from the old parent's Model_legs and set before it is added
                // to the new one, so callbacks that assign back find nothing to do. With
                // DeleteOnNull, a null parent deletes this leg on submit.
                if (((previousValue != value)
                            || (this._Model.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Model.Entity = null;
                        previousValue.Model_legs.Remove(this);
                    }
                    this._Model.Entity = value;
                    if ((value != null))
                    {
                        value.Model_legs.Add(this);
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
        /// Not a column or data member, so it is neither stored nor serialized. It returns the
        /// first child in the set, or null when the leg has none. Nothing here limits the set to
        /// one row, so any further rows are ignored. Reading it enumerates the set, which may load
        /// the children on first use.
        /// </summary>
        public Model_leg_roundabout ModelLegRoundabout
        {
            get
            {
                return this.Model_leg_roundabouts.FirstOrDefault();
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
        /// Called by the child set when a row is added. The leg is reported as changing, then the
        /// child's Model_leg setter links the child to this leg and copies this leg's id into the
        /// child's key.
        /// </summary>
        private void attach_Model_leg_roundabouts(Model_leg_roundabout entity)
        {
            this.SendPropertyChanging();
            entity.Model_leg = this;
        }

        /// <summary>
        /// Called when a row is removed. Setting the child's Model_leg to null resets its key to 0
        /// and, through DeleteOnNull on that link, marks the child row for deletion on submit.
        /// </summary>
        private void detach_Model_leg_roundabouts(Model_leg_roundabout entity)
        {
            this.SendPropertyChanging();
            entity.Model_leg = null;
        }

        private void Initialize()
        {
            // The callbacks passed here are what tie changes to this set to the children's
            // Model_leg links.
            this._Model_leg_roundabouts = new EntitySet<Model_leg_roundabout>(new Action<Model_leg_roundabout>(this.attach_Model_leg_roundabouts), new Action<Model_leg_roundabout>(this.detach_Model_leg_roundabouts));
            this._Model = default(EntityRef<Model>);
        }

        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            // Deserialization skips the constructor, so this rebuilds the child set with its
            // callbacks and resets the parent reference before the serializer fills
            // Model_leg_roundabouts.
            this.Initialize();
        }
    }
}

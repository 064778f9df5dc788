/*
 * Maps a model_lane row to a LINQ to SQL entity that holds grade, length, width and short-lane
 * type values. Each lane belongs to one Model and owns a collection of Model_lane_approach rows.
 * The two ends of each association cooperate. Adding an approach to Model_lane_approaches runs
 * attach_Model_lane_approaches, which sets the approach's Model_lane to this lane, and that setter
 * then copies this lane's key into the approach. ModelLaneApproach exposes the first approach as a
 * single value. Initialize builds the collection with these callbacks at construction and again
 * before deserialisation.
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
    /// Lane defaults of a model (Lane); the lane number comes from the site being built.
    /// </summary>
    [Table(Name="model_lane")]
    [DataContract]
    public partial class Model_lane : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// A single shared empty-name argument object is reused for every PropertyChanging
        /// notification.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Model_lane_id;
        private int _Model_id;
        private float _Grade;
        private float _Length;
        private int _Shortlane_type;
        private float _Width;
        /// <summary>
        /// Holds the child approaches linked through Model_lane_id. Initialize creates it with
        /// attach and detach callbacks, so it is never null after construction or deserialisation.
        /// </summary>
        private EntitySet<Model_lane_approach> _Model_lane_approaches;
        private EntityRef<Model> _Model;

        public Model_lane()
        {
            this.Initialize();
        }

        /// <summary>
        /// A database identity that is read back after insert; a new, unsaved lane holds 0 here.
        /// </summary>
        [Column(Name="model_lane_id", Storage="_Model_lane_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_lane_id
        {
            get
            {
                return this._Model_lane_id;
            }
            set
            {
                // The setters return early when the value is unchanged, so repeated assignments
                // neither raise events nor mark the lane as changed.
                if ((this._Model_lane_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_lane_id = value;
                    this.SendPropertyChanged("Model_lane_id");
                }
            }
        }

        /// <summary>
        /// Changing this key by hand does not update the loaded Model reference; only the Model
        /// setter keeps the two consistent.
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

        [Column(Name="grade", Storage="_Grade", DbType="Real NOT NULL")]
        [DataMember(Order=3)]
        public float Grade
        {
            get
            {
                return this._Grade;
            }
            set
            {
                if ((this._Grade != value))
                {
                    this.SendPropertyChanging();
                    this._Grade = value;
                    this.SendPropertyChanged("Grade");
                }
            }
        }

        [Column(Name="length", Storage="_Length", DbType="Real NOT NULL")]
        [DataMember(Order=4)]
        public float Length
        {
            get
            {
                return this._Length;
            }
            set
            {
                if ((this._Length != value))
                {
                    this.SendPropertyChanging();
                    this._Length = value;
                    this.SendPropertyChanged("Length");
                }
            }
        }

        [Column(Name="shortlane_type", Storage="_Shortlane_type", DbType="Int NOT NULL")]
        [DataMember(Order=5)]
        public int Shortlane_type
        {
            get
            {
                return this._Shortlane_type;
            }
            set
            {
                if ((this._Shortlane_type != value))
                {
                    this.SendPropertyChanging();
                    this._Shortlane_type = value;
                    this.SendPropertyChanged("Shortlane_type");
                }
            }
        }

        [Column(Name="width", Storage="_Width", DbType="Real NOT NULL")]
        [DataMember(Order=6)]
        public float Width
        {
            get
            {
                return this._Width;
            }
            set
            {
                if ((this._Width != value))
                {
                    this.SendPropertyChanging();
                    this._Width = value;
                    this.SendPropertyChanged("Width");
                }
            }
        }

        /// <summary>
        /// The approaches are serialised as member 7, unlike the Model reference, which is not a
        /// data member.
        /// </summary>
        [Association(Name="Model_lane_Model_lane_approach", Storage="_Model_lane_approaches", ThisKey="Model_lane_id", OtherKey="Model_lane_id")]
        [DataMember(Order=7, EmitDefaultValue=false)]
        public EntitySet<Model_lane_approach> Model_lane_approaches
        {
            get
            {
                return this._Model_lane_approaches;
            }
            set
            {
                // Assign replaces the contents of the existing set rather than the set object
                // itself, so the attach and detach callbacks still run for each approach moved in
                // or out.
                this._Model_lane_approaches.Assign(value);
            }
        }

        /// <summary>
        /// With DeleteOnNull=true, setting Model to null marks the lane for deletion on
        /// SubmitChanges.
        /// </summary>
        [Association(Name="Model_Model_lane", Storage="_Model", ThisKey="Model_id", OtherKey="Model_id", IsForeignKey=true, DeleteOnNull=true)]
        public Model Model
        {
            get
            {
                return this._Model.Entity;
            }
            set
            {
                Model previousValue = this._Model.Entity;
                // The first assignment always passes because the reference has not yet been loaded
                // or assigned, even when the value is unchanged.
                if (((previousValue != value)
                            || (this._Model.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing the reference before Remove lets any re-entry into this setter
                        // from the collection's callbacks see no change and return.
                        this._Model.Entity = null;
                        previousValue.Model_lanes.Remove(this);
                    }
                    this._Model.Entity = value;
                    if ((value != null))
                    {
                        value.Model_lanes.Add(this);
                        // The parent's key is copied straight into the field, so only the Model
                        // events fire and Model_id follows silently. A null parent leaves the key
                        // at 0.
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
        /// Returns the first approach, or null when the lane has none; reading it may load the
        /// collection. It has no Column or DataMember, so it is neither stored nor serialised.
        /// </summary>
        public Model_lane_approach ModelLaneApproach
        {
            get
            {
                return this.Model_lane_approaches.FirstOrDefault();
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
        /// The EntitySet calls this when an approach is added. PropertyChanging on this lane fires
        /// first, and then the approach's Model_lane setter links back to this lane and copies
        /// Model_lane_id.
        /// </summary>
        private void attach_Model_lane_approaches(Model_lane_approach entity)
        {
            this.SendPropertyChanging();
            entity.Model_lane = this;
        }

        /// <summary>
        /// Called on removal. Setting the approach's Model_lane to null also triggers DeleteOnNull
        /// on that association, so the removed approach is deleted on SubmitChanges rather than
        /// left orphaned.
        /// </summary>
        private void detach_Model_lane_approaches(Model_lane_approach entity)
        {
            this.SendPropertyChanging();
            entity.Model_lane = null;
        }

        private void Initialize()
        {
            // The callbacks are bound here, so both the constructor and OnDeserializing must call
            // Initialize before the collection is used; the setter's Assign relies on this field
            // being set.
            this._Model_lane_approaches = new EntitySet<Model_lane_approach>(new Action<Model_lane_approach>(this.attach_Model_lane_approaches), new Action<Model_lane_approach>(this.detach_Model_lane_approaches));
            this._Model = default(EntityRef<Model>);
        }

        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            // Deserialisation skips the constructor, so without this call the collection field
            // would stay null.
            this.Initialize();
        }
    }
}

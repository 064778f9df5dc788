/*
 * Maps one model_meteredroundabout row as a LINQ to SQL entity that stores two float setback
 * distances and two integer values, Metered_start_loss and Metered_end_gain, for one Model. Each
 * scalar setter compares the value, raises PropertyChanging, writes the field and raises
 * PropertyChanged, and skips all of this when nothing changes. The Model property keeps three
 * things aligned: the object reference, the Model_id key, and the parent's
 * Model_meteredroundabouts collection. Initialize prepares the reference and runs both on
 * construction and before deserialization.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// Roundabout metering defaults of a model (Site_meteredroundabout); the metered and controlling
    /// legs come from the site.
    /// </summary>
    [Table(Name="model_meteredroundabout")]
    [DataContract]
    public partial class Model_meteredroundabout : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by all setters. The empty name tells listeners only that this object is about to
        /// change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Database identity key. It reads 0 until an insert is submitted, after which
        /// AutoSync.OnInsert refreshes it from the database.
        /// </summary>
        private int _Model_meteredroundabout_id;
        /// <summary>
        /// Key of the owning Model row. The Model setter overwrites it: a parent with Model_id 3
        /// stores 3, and assigning null stores 0.
        /// </summary>
        private int _Model_id;
        private float _Stopline_setback_dist;
        private int _Metered_start_loss;
        private int _Metered_end_gain;
        private float _Controlling_detector_setback_dist;
        /// <summary>
        /// Starts as an empty reference with no deferred loader, so Model reads null until assigned
        /// or loaded by a context.
        /// </summary>
        private EntityRef<Model> _Model;

        public Model_meteredroundabout()
        {
            this.Initialize();
        }

        [Column(Name="model_meteredroundabout_id", Storage="_Model_meteredroundabout_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_meteredroundabout_id
        {
            get
            {
                return this._Model_meteredroundabout_id;
            }
            set
            {
                // An unchanged value ends the setter here, so neither event fires and the row is
                // not marked as modified.
                if ((this._Model_meteredroundabout_id != value))
                {
                    // Must come before the write, because a change tracker listening to
                    // PropertyChanging copies the object's state at that moment.
                    this.SendPropertyChanging();
                    this._Model_meteredroundabout_id = value;
                    this.SendPropertyChanged("Model_meteredroundabout_id");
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
        /// Both setback distances are SQL Real NOT NULL, so a new object starts at 0.0 for each.
        /// </summary>
        [Column(Name="stopline_setback_dist", Storage="_Stopline_setback_dist", DbType="Real NOT NULL")]
        [DataMember(Order=3)]
        public float Stopline_setback_dist
        {
            get
            {
                return this._Stopline_setback_dist;
            }
            set
            {
                if ((this._Stopline_setback_dist != value))
                {
                    this.SendPropertyChanging();
                    this._Stopline_setback_dist = value;
                    this.SendPropertyChanged("Stopline_setback_dist");
                }
            }
        }

        /// <summary>
        /// Integer column. Like the other scalars it is written only when the new value differs
        /// from the stored one.
        /// </summary>
        [Column(Name="metered_start_loss", Storage="_Metered_start_loss", DbType="Int NOT NULL")]
        [DataMember(Order=4)]
        public int Metered_start_loss
        {
            get
            {
                return this._Metered_start_loss;
            }
            set
            {
                if ((this._Metered_start_loss != value))
                {
                    this.SendPropertyChanging();
                    this._Metered_start_loss = value;
                    this.SendPropertyChanged("Metered_start_loss");
                }
            }
        }

        [Column(Name="metered_end_gain", Storage="_Metered_end_gain", DbType="Int NOT NULL")]
        [DataMember(Order=5)]
        public int Metered_end_gain
        {
            get
            {
                return this._Metered_end_gain;
            }
            set
            {
                if ((this._Metered_end_gain != value))
                {
                    this.SendPropertyChanging();
                    this._Metered_end_gain = value;
                    this.SendPropertyChanged("Metered_end_gain");
                }
            }
        }

        [Column(Name="controlling_detector_setback_dist", Storage="_Controlling_detector_setback_dist", DbType="Real NOT NULL")]
        [DataMember(Order=6)]
        public float Controlling_detector_setback_dist
        {
            get
            {
                return this._Controlling_detector_setback_dist;
            }
            set
            {
                if ((this._Controlling_detector_setback_dist != value))
                {
                    this.SendPropertyChanging();
                    this._Controlling_detector_setback_dist = value;
                    this.SendPropertyChanged("Controlling_detector_setback_dist");
                }
            }
        }

        /// <summary>
        /// The parent carries no DataMember, so serialization sends only Model_id. DeleteOnNull
        /// means that setting Model to null and submitting deletes this row rather than leaving a
        /// NOT NULL key without a parent.
        /// </summary>
        [Association(Name="Model_Model_meteredroundabout", Storage="_Model", ThisKey="Model_id", OtherKey="Model_id", IsForeignKey=true, DeleteOnNull=true)]
        public Model Model
        {
            get
            {
                return this._Model.Entity;
            }
            set
            {
                Model previousValue = this._Model.Entity;
                // A reference that was never loaded or assigned always passes this test, even for
                // a null-to-null assignment, so the first assignment marks the reference and sets
                // the key.
                if (((previousValue != value)
                            || (this._Model.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is emptied before the old Model's collection removes this
                        // object. Any callback into this setter then sees no change and returns.
                        this._Model.Entity = null;
                        previousValue.Model_meteredroundabouts.Remove(this);
                    }
                    // The new Model is stored before it adds this object to its collection, so a
                    // callback from that collection meets an unchanged value and does nothing.
                    this._Model.Entity = value;
                    if ((value != null))
                    {
                        value.Model_meteredroundabouts.Add(this);
                        // The field is written directly, so no extra Model_id notifications are
                        // raised. PropertyChanging has already fired once for this assignment.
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
                // Only fires when a handler is attached. The same empty-name arguments are reused
                // on every call.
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
        /// DataContractSerializer does not run constructors, so this method is the one place the
        /// reference field is given its starting value.
        /// </summary>
        private void Initialize()
        {
            this._Model = default(EntityRef<Model>);
        }

        /// <summary>
        /// Runs before member values are read in, so the Model reference starts empty just as in a
        /// newly constructed object.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}

/*
 * Maps one row of the sequencemovement_ped table for LINQ to SQL and data-contract serialization:
 * timing settings for one pedestrian movement within one Sequence. The row names its pedestrian
 * movement not by a foreign key but by the pair Movement_ped_origin and Movement_ped_stage, which
 * Movement_ped matches against the site's movements. Each column setter skips unchanged values;
 * otherwise it raises PropertyChanging, stores the value and raises PropertyChanged. The apply
 * methods copy one named property by reflection to the other rows of the same Sequence, or of
 * every Sequence in the site. The Sequence link, and through it Site, must be set first.
 */
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using AlroVex.SI.Resources;

namespace AlroVex.SI.Data
{
    [Table(Name = "sequencemovement_ped")]
    [DataContract]
    public class Sequencemovement_ped : IApplyToSequence, IApplyToIntersection, INotifyPropertyChanged, INotifyPropertyChanging
    {
        /// <summary>
        /// One shared argument object, so every PropertyChanging listener sees an empty property
        /// name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private int _Sequencemovement_ped_id;
        private int _Sequence_id;
        private float _Crossing_speed;
        private int _Minimum_walk_time;
        private int _Minimum_clearance_time;
        private int _Clearance_time_overlap;
        private int _Start_loss;
        private int _End_gain;
        /// <summary>
        /// Together with _Movement_ped_stage this forms the lookup key for Movement_ped; nothing
        /// here checks that the pair matches an existing movement.
        /// </summary>
        private int _Movement_ped_origin;
        private int _Movement_ped_stage;
        private int _Minimum_green_time;
        private bool _Minimum_green_time_user;
        private int _Maximum_green_time;
        private bool _Maximum_green_time_user;
        /// <summary>
        /// Parent link; its key is mirrored into _Sequence_id by the Sequence setter.
        /// </summary>
        private EntityRef<Sequence> _Sequence;

        /// <summary>
        /// The data-contract serializer skips constructors, so this resets the association slot for
        /// deserialized instances as the constructors do.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [OnDeserializing]
        public void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }

        public Sequencemovement_ped()
        {
            Initialize();
        }

        /// <summary>
        /// Resets the association first, then hands the model and this instance to
        /// ObjectReflector.Copy.
        /// </summary>
        public Sequencemovement_ped(Model_sequencemovement_ped ModelSequencemovementPed)
        {
            Initialize();
            ObjectReflector.Copy(typeof(Model_sequencemovement_ped), typeof(Sequencemovement_ped),
                                 ModelSequencemovementPed, this, true);
        }

        /// <summary>
        /// After the copy, origin and stage are overwritten from mov, so whatever the model held
        /// for them is replaced and the row points at mov.
        /// </summary>
        public Sequencemovement_ped(Model_sequencemovement_ped ModelSequencemovementPed, Movement_ped mov)
        {
            Initialize();
            ObjectReflector.Copy(typeof(Model_sequencemovement_ped), typeof(Sequencemovement_ped), ModelSequencemovementPed, this, true);
            Movement_ped_origin = mov.Origin;
            Movement_ped_stage = mov.Stage;
        }

        /// <summary>
        /// Returns the first site movement with the same origin and stage, or null when none
        /// matches. For example, origin 2 and stage 1 finds the movement with Origin 2 and Stage 1,
        /// even if another has Origin 2 and Stage 3. Throws when Sequence or its Site is null.
        /// </summary>
        public Movement_ped Movement_ped { get { return Sequence.Site.Movement_peds.FirstOrDefault(i => i.Origin == Movement_ped_origin && i.Stage == Movement_ped_stage); } }

        #region Specialized apply methods

        /// <summary>
        /// Reads the named property once and writes it into every row of this row's Sequence. Rows
        /// already holding the value raise no events. An unknown name leaves pi null, so GetValue
        /// throws.
        /// </summary>
        public void ApplyToSequence(string property)
        {
            PropertyInfo pi = typeof(Sequencemovement_ped).GetProperty(property);
            object value = pi.GetValue(this, null);
            foreach (Sequencemovement_ped i in Sequence.Sequencemovement_peds)
            {
                pi.SetValue(i, value, null);
            }
        }

        /// <summary>
        /// Walks every Sequence of the site and every pedestrian row in each, whatever pedestrian
        /// movement a row belongs to. With two sequences of three rows each, six setters run.
        /// </summary>
        public void ApplyToIntersection(string property)
        {
            PropertyInfo pi = typeof(Sequencemovement_ped).GetProperty(property);
            object value = pi.GetValue(this, null);
            foreach (Sequence i in Sequence.Site.Sequences)
            {
                foreach (Sequencemovement_ped j in i.Sequencemovement_peds)
                {
                    pi.SetValue(j, value, null);
                }
            }
        }

        #endregion

        /// <summary>
        /// Identity key generated by the database and read back on insert through
        /// AutoSync.OnInsert.
        /// </summary>
        [DataMember(Order = 1)]
        [Column(Name = "sequencemovement_ped_id", Storage = "_Sequencemovement_ped_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int Sequencemovement_ped_id
        {
            get { return _Sequencemovement_ped_id; }
            set
            {
                if (_Sequencemovement_ped_id != value)
                {
                    SendPropertyChanging();
                    _Sequencemovement_ped_id = value;
                    SendPropertyChanged("Sequencemovement_ped_id");
                }
            }
        }

        /// <summary>
        /// The Sequence setter writes this backing field directly, so relinking raises the event
        /// for Sequence, not for Sequence_id.
        /// </summary>
        [DataMember(Order = 2)]
        [Column(Name = "sequence_id", Storage = "_Sequence_id", DbType = "Int NOT NULL")]
        public int Sequence_id
        {
            get { return _Sequence_id; }
            set
            {
                if (_Sequence_id != value)
                {
                    SendPropertyChanging();
                    _Sequence_id = value;
                    SendPropertyChanged("Sequence_id");
                }
            }
        }

        /// <summary>
        /// Compared with !=, and NaN never equals itself, so reassigning NaN raises both events
        /// every time.
        /// </summary>
        [DataMember(Order = 3)]
        [Column(Name = "crossing_speed", Storage = "_Crossing_speed", DbType = "Real NOT NULL")]
        public float Crossing_speed
        {
            get { return _Crossing_speed; }
            set
            {
                if (_Crossing_speed != value)
                {
                    SendPropertyChanging();
                    _Crossing_speed = value;
                    SendPropertyChanged("Crossing_speed");
                }
            }
        }

        [DataMember(Order = 4)]
        [Column(Name = "minimum_walk_time", Storage = "_Minimum_walk_time", DbType = "Int NOT NULL")]
        public int Minimum_walk_time
        {
            get { return _Minimum_walk_time; }
            set
            {
                if (_Minimum_walk_time != value)
                {
                    SendPropertyChanging();
                    _Minimum_walk_time = value;
                    SendPropertyChanged("Minimum_walk_time");
                }
            }
        }

        [DataMember(Order = 5)]
        [Column(Name = "minimum_clearance_time", Storage = "_Minimum_clearance_time", DbType = "Int NOT NULL")]
        public int Minimum_clearance_time
        {
            get { return _Minimum_clearance_time; }
            set
            {
                if (_Minimum_clearance_time != value)
                {
                    SendPropertyChanging();
                    _Minimum_clearance_time = value;
                    SendPropertyChanged("Minimum_clearance_time");
                }
            }
        }

        [DataMember(Order = 6)]
        [Column(Name = "clearance_time_overlap", Storage = "_Clearance_time_overlap", DbType = "Int NOT NULL")]
        public int Clearance_time_overlap
        {
            get { return _Clearance_time_overlap; }
            set
            {
                if (_Clearance_time_overlap != value)
                {
                    SendPropertyChanging();
                    _Clearance_time_overlap = value;
                    SendPropertyChanged("Clearance_time_overlap");
                }
            }
        }

        [DataMember(Order = 7)]
        [Column(Name = "start_loss", Storage = "_Start_loss", DbType = "Int NOT NULL")]
        public int Start_loss
        {
            get { return _Start_loss; }
            set
            {
                if (_Start_loss != value)
                {
                    SendPropertyChanging();
                    _Start_loss = value;
                    SendPropertyChanged("Start_loss");
                }
            }
        }

        [DataMember(Order = 8)]
        [Column(Name = "end_gain", Storage = "_End_gain", DbType = "Int NOT NULL")]
        public int End_gain
        {
            get { return _End_gain; }
            set
            {
                if (_End_gain != value)
                {
                    SendPropertyChanging();
                    _End_gain = value;
                    SendPropertyChanged("End_gain");
                }
            }
        }

        /// <summary>
        /// Changing this or Movement_ped_stage changes which movement Movement_ped finds; a pair
        /// with no match makes it return null.
        /// </summary>
        [DataMember(Order = 9)]
        [Column(Name = "movement_ped_origin", Storage = "_Movement_ped_origin", DbType = "Int NOT NULL")]
        public int Movement_ped_origin
        {
            get { return _Movement_ped_origin; }
            set
            {
                if (_Movement_ped_origin != value)
                {
                    SendPropertyChanging();
                    _Movement_ped_origin = value;
                    SendPropertyChanged("Movement_ped_origin");
                }
            }
        }

        [DataMember(Order = 10)]
        [Column(Name = "movement_ped_stage", Storage = "_Movement_ped_stage", DbType = "Int NOT NULL")]
        public int Movement_ped_stage
        {
            get { return _Movement_ped_stage; }
            set
            {
                if (_Movement_ped_stage != value)
                {
                    SendPropertyChanging();
                    _Movement_ped_stage = value;
                    SendPropertyChanged("Movement_ped_stage");
                }
            }
        }

        [DataMember(Order = 11)]
        [Column(Name = "minimum_green_time", Storage = "_Minimum_green_time", DbType = "Int NOT NULL")]
        public int Minimum_green_time
        {
            get { return _Minimum_green_time; }
            set
            {
                if (_Minimum_green_time != value)
                {
                    SendPropertyChanging();
                    _Minimum_green_time = value;
                    SendPropertyChanged("Minimum_green_time");
                }
            }
        }

        [DataMember(Order = 12)]
        [Column(Name = "minimum_green_time_user", Storage = "_Minimum_green_time_user", DbType = "Bit NOT NULL")]
        public bool Minimum_green_time_user
        {
            get { return _Minimum_green_time_user; }
            set
            {
                if (_Minimum_green_time_user != value)
                {
                    SendPropertyChanging();
                    _Minimum_green_time_user = value;
                    SendPropertyChanged("Minimum_green_time_user");
                }
            }
        }

        [DataMember(Order = 13)]
        [Column(Name = "maximum_green_time", Storage = "_Maximum_green_time", DbType = "Int NOT NULL")]
        public int Maximum_green_time
        {
            get { return _Maximum_green_time; }
            set
            {
                if (_Maximum_green_time != value)
                {
                    SendPropertyChanging();
                    _Maximum_green_time = value;
                    SendPropertyChanged("Maximum_green_time");
                }
            }
        }

        [DataMember(Order = 14)]
        [Column(Name = "maximum_green_time_user", Storage = "_Maximum_green_time_user", DbType = "Bit NOT NULL")]
        public bool Maximum_green_time_user
        {
            get { return _Maximum_green_time_user; }
            set
            {
                if (_Maximum_green_time_user != value)
                {
                    SendPropertyChanging();
                    _Maximum_green_time_user = value;
                    SendPropertyChanged("Maximum_green_time_user");
                }
            }
        }

        [Association(Name = "Sequence_Sequencemovement_ped", Storage = "_Sequence", ThisKey = "Sequence_id", OtherKey = "Sequence_id", IsForeignKey = true, DeleteOnNull = true)]
        public Sequence Sequence
        {
            get { return _Sequence.Entity; }
            set
            {
                Sequence previousValue = _Sequence.Entity;
                // The second test makes the first assignment on a never-loaded link run even with
                // null, so the key still gets set.
                if (previousValue != value || !_Sequence.HasLoadedOrAssignedValue)
                {
                    SendPropertyChanging();
                    // The old link is cleared before the old Sequence drops this row, and then the
                    // new Sequence gains it, so both ends of the relation agree.
                    if (previousValue != null)
                    {
                        _Sequence.Entity = null;
                        previousValue.Sequencemovement_peds.Remove(this);
                    }
                    _Sequence.Entity = value;
                    if (value != null)
                    {
                        value.Sequencemovement_peds.Add(this);
                        // A Sequence with Sequence_id 5 sets the key to 5; assigning null sets it
                        // to 0.
                        _Sequence_id = value.Sequence_id;
                    }
                    else
                    {
                        _Sequence_id = 0;
                    }
                    SendPropertyChanged("Sequence");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises nothing when there are no subscribers; virtual, so subclasses may replace how the
        /// event goes out.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates a new argument carrying the property name each time, unlike the shared empty
        /// one used for PropertyChanging.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// An empty EntityRef has HasLoadedOrAssignedValue false, which the Sequence setter tests.
        /// </summary>
        private void Initialize()
        {
            _Sequence = default(EntityRef<Sequence>);
        }
    }
}

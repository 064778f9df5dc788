/*
 * Maps a row of model_sequence_actuatedsignal, six float settings split into major and minor
 * movement pairs, to an object that LINQ to SQL can track and a data contract serializer can send.
 * Each scalar setter acts only when the value differs: it raises PropertyChanging, writes its
 * field, then raises PropertyChanged. The Model_sequence reference is the child side of a link
 * whose parent side is Model_sequence.Model_sequence_actuatedsignals. Its setter and that set's
 * attach and detach callbacks call into each other, and the order of steps in the setter keeps
 * them from recursing. Initialize must run on construction and before deserialization.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// Actuated signal defaults of a sequence (Sequence_actuatedsignal).
    /// </summary>
    [Table(Name="model_sequence_actuatedsignal")]
    [DataContract]
    public partial class Model_sequence_actuatedsignal : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One empty-named args object, reused for every PropertyChanging raise.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Model_sequence_actuatedsignal_id;
        private int _Model_sequence_id;
        private float _Vagap_major_mov;
        private float _Vagap_minor_mov;
        private float _Vamaxg_major_mov;
        private float _Vamaxg_minor_mov;
        private float _Eff_det_zone_length_major_mov;
        private float _Eff_det_zone_length_minor_mov;
        private EntityRef<Model_sequence> _Model_sequence;

        public Model_sequence_actuatedsignal()
        {
            this.Initialize();
        }

        /// <summary>
        /// An identity assigned by the database and read back on insert; it is 0 until then.
        /// </summary>
        [Column(Name="model_sequence_actuatedsignal_id", Storage="_Model_sequence_actuatedsignal_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_sequence_actuatedsignal_id
        {
            get
            {
                return this._Model_sequence_actuatedsignal_id;
            }
            set
            {
                if ((this._Model_sequence_actuatedsignal_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_sequence_actuatedsignal_id = value;
                    this.SendPropertyChanged("Model_sequence_actuatedsignal_id");
                }
            }
        }

        /// <summary>
        /// Key of the owning sequence. The Model_sequence setter writes this field directly; for
        /// example, attaching to a sequence whose id is 7 sets this to 7, with only the
        /// Model_sequence events raised.
        /// </summary>
        [Column(Name="model_sequence_id", Storage="_Model_sequence_id", DbType="Int NOT NULL")]
        [DataMember(Order=2)]
        public int Model_sequence_id
        {
            get
            {
                return this._Model_sequence_id;
            }
            set
            {
                if ((this._Model_sequence_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_sequence_id = value;
                    this.SendPropertyChanged("Model_sequence_id");
                }
            }
        }

        /// <summary>
        /// The gap and maximum settings and the two zone lengths accept any float, including
        /// negatives. NaN never compares equal to itself, so reassigning NaN raises both events
        /// every time.
        /// </summary>
        [Column(Name="vagap_major_mov", Storage="_Vagap_major_mov", DbType="Real NOT NULL")]
        [DataMember(Order=3)]
        public float Vagap_major_mov
        {
            get
            {
                return this._Vagap_major_mov;
            }
            set
            {
                if ((this._Vagap_major_mov != value))
                {
                    this.SendPropertyChanging();
                    this._Vagap_major_mov = value;
                    this.SendPropertyChanged("Vagap_major_mov");
                }
            }
        }

        [Column(Name="vagap_minor_mov", Storage="_Vagap_minor_mov", DbType="Real NOT NULL")]
        [DataMember(Order=4)]
        public float Vagap_minor_mov
        {
            get
            {
                return this._Vagap_minor_mov;
            }
            set
            {
                if ((this._Vagap_minor_mov != value))
                {
                    this.SendPropertyChanging();
                    this._Vagap_minor_mov = value;
                    this.SendPropertyChanged("Vagap_minor_mov");
                }
            }
        }

        [Column(Name="vamaxg_major_mov", Storage="_Vamaxg_major_mov", DbType="Real NOT NULL")]
        [DataMember(Order=5)]
        public float Vamaxg_major_mov
        {
            get
            {
                return this._Vamaxg_major_mov;
            }
            set
            {
                if ((this._Vamaxg_major_mov != value))
                {
                    this.SendPropertyChanging();
                    this._Vamaxg_major_mov = value;
                    this.SendPropertyChanged("Vamaxg_major_mov");
                }
            }
        }

        [Column(Name="vamaxg_minor_mov", Storage="_Vamaxg_minor_mov", DbType="Real NOT NULL")]
        [DataMember(Order=6)]
        public float Vamaxg_minor_mov
        {
            get
            {
                return this._Vamaxg_minor_mov;
            }
            set
            {
                if ((this._Vamaxg_minor_mov != value))
                {
                    this.SendPropertyChanging();
                    this._Vamaxg_minor_mov = value;
                    this.SendPropertyChanged("Vamaxg_minor_mov");
                }
            }
        }

        [Column(Name="eff_det_zone_length_major_mov", Storage="_Eff_det_zone_length_major_mov", DbType="Real NOT NULL")]
        [DataMember(Order=7)]
        public float Eff_det_zone_length_major_mov
        {
            get
            {
                return this._Eff_det_zone_length_major_mov;
            }
            set
            {
                if ((this._Eff_det_zone_length_major_mov != value))
                {
                    this.SendPropertyChanging();
                    this._Eff_det_zone_length_major_mov = value;
                    this.SendPropertyChanged("Eff_det_zone_length_major_mov");
                }
            }
        }

        [Column(Name="eff_det_zone_length_minor_mov", Storage="_Eff_det_zone_length_minor_mov", DbType="Real NOT NULL")]
        [DataMember(Order=8)]
        public float Eff_det_zone_length_minor_mov
        {
            get
            {
                return this._Eff_det_zone_length_minor_mov;
            }
            set
            {
                if ((this._Eff_det_zone_length_minor_mov != value))
                {
                    this.SendPropertyChanging();
                    this._Eff_det_zone_length_minor_mov = value;
                    this.SendPropertyChanged("Eff_det_zone_length_minor_mov");
                }
            }
        }

        /// <summary>
        /// With DeleteOnNull, clearing this reference, for instance by removing the row from its
        /// sequence's set, causes the row to be deleted on submit. The reference is not a
        /// DataMember, so only Model_sequence_id travels with a serialized row.
        /// </summary>
        [Association(Name="Model_sequence_Model_sequence_actuatedsignal", Storage="_Model_sequence", ThisKey="Model_sequence_id", OtherKey="Model_sequence_id", IsForeignKey=true, DeleteOnNull=true)]
        public Model_sequence Model_sequence
        {
            get
            {
                return this._Model_sequence.Entity;
            }
            set
            {
                Model_sequence previousValue = this._Model_sequence.Entity;
                // Runs on a real change, or on a same-value assignment while the reference is
                // still unloaded and unassigned, which marks it as assigned.
                if (((previousValue != value)
                            || (this._Model_sequence.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared first because Remove runs Model_sequence's detach callback,
                        // which sets this property to null again. With Entity already null, that
                        // nested call finds nothing to change and returns.
                        this._Model_sequence.Entity = null;
                        previousValue.Model_sequence_actuatedsignals.Remove(this);
                    }
                    // Set before Add because Add runs the attach callback, which assigns this same
                    // sequence back. Since Entity already holds it, the nested assignment changes
                    // nothing instead of looping.
                    this._Model_sequence.Entity = value;
                    if ((value != null))
                    {
                        value.Model_sequence_actuatedsignals.Add(this);
                        // Copied after Add; if the sequence has not been inserted yet, its key is
                        // 0 here.
                        this._Model_sequence_id = value.Model_sequence_id;
                    }
                    else
                    {
                        // Without a parent, the key becomes 0.
                        this._Model_sequence_id = default(int);
                    }
                    this.SendPropertyChanged("Model_sequence");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before any field write so that a tracking DataContext can keep the original
        /// values; listeners cannot tell which property is changing.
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
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void Initialize()
        {
            // Leaves the parent reference empty and unloaded.
            this._Model_sequence = default(EntityRef<Model_sequence>);
        }

        /// <summary>
        /// Needed because deserialization creates the object without running its constructor.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}

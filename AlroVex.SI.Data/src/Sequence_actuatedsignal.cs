/*
 * Stores the actuated-signal settings of one Sequence as a LINQ to SQL row that is also a data
 * contract, holding six float values split into major and minor movement variants. One constructor
 * copies these values from a Model_sequence_actuatedsignal. Each column setter raises
 * PropertyChanging before, and PropertyChanged after, a real change of value. The Sequence
 * property keeps the Sequence_id foreign key and the parent's Sequence_actuatedsignals collection
 * in step.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;
using AlroVex.SI.Resources;

namespace AlroVex.SI.Data
{
    [DataContract]
    [Table(Name = "sequence_actuatedsignals")]
    public class Sequence_actuatedsignal : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// A single instance with an empty property name is reused for every PropertyChanging
        /// event, so listeners are never told which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private int _Sequence_actuatedsignals_id;
        private int _Sequence_id;
        private float _Vagap_major_mov;
        private float _Vagap_minor_mov;
        private float _Vamaxg_major_mov;
        private float _Vamaxg_minor_mov;
        private float _Eff_det_zone_length_major_mov;
        private float _Eff_det_zone_length_minor_mov;
        /// <summary>
        /// Link to the owning Sequence. Initialize resets it, and the Sequence property keeps it in
        /// step with _Sequence_id.
        /// </summary>
        private EntityRef<Sequence> _Sequence;

        /// <summary>
        /// Resets the Sequence link before ObjectReflector.Copy copies values from the model, so
        /// any link handling during the copy starts from an unset reference.
        /// </summary>
        public Sequence_actuatedsignal(Model_sequence_actuatedsignal modelSequenceActuatedsignal)
        {
            Initialize();
            ObjectReflector.Copy(typeof(Model_sequence_actuatedsignal), typeof(Sequence_actuatedsignal), modelSequenceActuatedsignal, this, true);
        }

        /// <summary>
        /// Resets only the Sequence link. Every column keeps its type default until it is assigned.
        /// </summary>
        public Sequence_actuatedsignal()
        {
            Initialize();
        }

        /// <summary>
        /// The database generates the key, and LINQ to SQL writes it back into this property after
        /// an insert.
        /// </summary>
        [DataMember(Order = 1)]
        [Column(Name = "sequence_actuatedsignals_id", Storage = "_Sequence_actuatedsignals_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int Sequence_actuatedsignals_id
        {
            get { return _Sequence_actuatedsignals_id; }
            set
            {
                if (_Sequence_actuatedsignals_id != value)
                {
                    SendPropertyChanging();
                    _Sequence_actuatedsignals_id = value;
                    SendPropertyChanged("Sequence_actuatedsignals_id");
                }
            }
        }

        /// <summary>
        /// Foreign key to the owning sequence. Assigning Sequence overwrites it through the backing
        /// field, which raises no Sequence_id notification.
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

        [DataMember(Order = 3)]
        [Column(Name = "vagap_major_mov", Storage = "_Vagap_major_mov", DbType = "Real NOT NULL")]
        public float Vagap_major_mov
        {
            get { return _Vagap_major_mov; }
            set
            {
                if (_Vagap_major_mov != value)
                {
                    SendPropertyChanging();
                    _Vagap_major_mov = value;
                    SendPropertyChanged("Vagap_major_mov");
                }
            }
        }

        [DataMember(Order = 4)]
        [Column(Name = "vagap_minor_mov", Storage = "_Vagap_minor_mov", DbType = "Real NOT NULL")]
        public float Vagap_minor_mov
        {
            get { return _Vagap_minor_mov; }
            set
            {
                if (_Vagap_minor_mov != value)
                {
                    SendPropertyChanging();
                    _Vagap_minor_mov = value;
                    SendPropertyChanged("Vagap_minor_mov");
                }
            }
        }

        [DataMember(Order = 5)]
        [Column(Name = "vamaxg_major_mov", Storage = "_Vamaxg_major_mov", DbType = "Real NOT NULL")]
        public float Vamaxg_major_mov
        {
            get { return _Vamaxg_major_mov; }
            set
            {
                if (_Vamaxg_major_mov != value)
                {
                    SendPropertyChanging();
                    _Vamaxg_major_mov = value;
                    SendPropertyChanged("Vamaxg_major_mov");
                }
            }
        }

        [DataMember(Order = 6)]
        [Column(Name = "vamaxg_minor_mov", Storage = "_Vamaxg_minor_mov", DbType = "Real NOT NULL")]
        public float Vamaxg_minor_mov
        {
            get { return _Vamaxg_minor_mov; }
            set
            {
                if (_Vamaxg_minor_mov != value)
                {
                    SendPropertyChanging();
                    _Vamaxg_minor_mov = value;
                    SendPropertyChanged("Vamaxg_minor_mov");
                }
            }
        }

        [DataMember(Order = 7)]
        [Column(Name = "eff_det_zone_length_major_mov", Storage = "_Eff_det_zone_length_major_mov", DbType = "Real NOT NULL")]
        public float Eff_det_zone_length_major_mov
        {
            get { return _Eff_det_zone_length_major_mov; }
            set
            {
                if (_Eff_det_zone_length_major_mov != value)
                {
                    SendPropertyChanging();
                    _Eff_det_zone_length_major_mov = value;
                    SendPropertyChanged("Eff_det_zone_length_major_mov");
                }
            }
        }

        [DataMember(Order = 8)]
        [Column(Name = "eff_det_zone_length_minor_mov", Storage = "_Eff_det_zone_length_minor_mov", DbType = "Real NOT NULL")]
        public float Eff_det_zone_length_minor_mov
        {
            get { return _Eff_det_zone_length_minor_mov; }
            set
            {
                if (_Eff_det_zone_length_minor_mov != value)
                {
                    SendPropertyChanging();
                    _Eff_det_zone_length_minor_mov = value;
                    SendPropertyChanged("Eff_det_zone_length_minor_mov");
                }
            }
        }

        /// <summary>
        /// LINQ to SQL association to the parent sequence through Sequence_id. Because DeleteOnNull
        /// is set, detaching this row from its sequence marks it for deletion when changes are
        /// submitted.
        /// </summary>
        [Association(Name = "Sequence_Sequence_actuatedsignal", Storage = "_Sequence", ThisKey = "Sequence_id", OtherKey = "Sequence_id", IsForeignKey = true, DeleteOnNull = true)]
        public Sequence Sequence
        {
            get { return _Sequence.Entity; }
            set
            {
                Sequence previous = _Sequence.Entity;
                // The HasLoadedOrAssignedValue test lets the first assignment run even when both
                // the old and new values are null.
                if (previous != value || !_Sequence.HasLoadedOrAssignedValue)
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        // The link is cleared before the row is removed from the old sequence's
                        // collection. If that removal leads back into this setter with null,
                        // previous is then null and nothing is undone twice.
                        _Sequence.Entity = null;
                        previous.Sequence_actuatedsignals.Remove(this);
                    }
                    _Sequence.Entity = value;
                    if (value != null)
                    {
                        value.Sequence_actuatedsignals.Add(this);
                        // Copies the parent's key so that the stored foreign key matches the new
                        // link.
                        _Sequence_id = value.Sequence_id;
                    }
                    else
                    {
                        // With no parent, the foreign key is reset to 0.
                        _Sequence_id = 0;
                    }
                    SendPropertyChanged("Sequence");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every column setter calls this before changing its field, so LINQ to SQL change tracking
        /// can record the original values.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null) PropertyChanging(this, emptyChangingEventArgs);
        }

        /// <summary>
        /// Called after a field changes, with the name of the property that changed.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Resets the Sequence link to an empty reference. Both constructors and OnDeserializing
        /// call it.
        /// </summary>
        private void Initialize()
        {
            _Sequence = default(EntityRef<Sequence>);
        }

        /// <summary>
        /// Data contract deserialization does not run constructors, so this hook performs the
        /// Sequence link reset that a constructor would otherwise do.
        /// </summary>
        [OnDeserializing]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }
    }
}

/*
 * Maps one row of the phasemovement_ped table for LINQ to SQL and for data contract serialization,
 * pairing a Phase with a pedestrian movement. The movement is not held as an association: only its
 * Origin and Stage are stored, and Movement_ped searches the site's movement list for that pair by
 * walking Phase, Sequence and Site. Every column setter raises PropertyChanging before and
 * PropertyChanged after a real change, which is how a DataContext tracks edits. The Phase setter
 * keeps the phase's Phasemovement_peds collection and Phase_id in step with the reference.
 * Initialize resets the association holder both on construction and before deserialization.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace AlroVex.SI.Data
{
    #region Phasemovement_ped

    [DataContract]
    [Table(Name = "phasemovement_ped")]
    public class Phasemovement_ped : INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region Constructor

        /// <summary>
        /// Copies the movement's Origin and Stage as the key pair; Phase is left unset, so the row
        /// must still be attached to a phase before Movement_ped can be read.
        /// </summary>
        public Phasemovement_ped(Movement_ped mov) {
            Initialize();
            Movement_ped_origin = mov.Origin;
            Movement_ped_stage = mov.Stage;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Resolved on each read by matching both Origin and Stage in the site's Movement_peds; it
        /// needs Phase, its Sequence and its Site to be non-null, and returns null when no movement
        /// matches, or the first one in list order when several do.
        /// </summary>
        public Movement_ped Movement_ped {
            get {
                return this.Phase.Sequence.Site.Movement_peds.FirstOrDefault(i => i.Origin == Movement_ped_origin && i.Stage == Movement_ped_stage);
            }
        }

        #endregion

        private int _Phasemovement_ped_id;

        private int _Phase_id;

        private bool _Running;

        private bool _Terminates;

        private bool _Undetected;

        private int _Movement_ped_origin;

        private int _Movement_ped_stage;

        private EntityRef<Phase> _Phase;

        #region Constructor
        public Phasemovement_ped()
        {
            Initialize();
        }
        #endregion

        /// <summary>
        /// Database identity key: the server generates it and AutoSync.OnInsert makes LINQ to SQL
        /// read it back into this field after an insert, so a new unsaved row holds 0.
        /// </summary>
        [DataMember(Order = 1)]
        [Column(Name = "phasemovement_ped_id", Storage = "_Phasemovement_ped_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int Phasemovement_ped_id
        {
            get
            {
                return this._Phasemovement_ped_id;
            }
            set
            {
                // Equal values return early, so repeated assignments raise no events and mark
                // nothing as changed.
                if ((this._Phasemovement_ped_id != value))
                {
                    this.SendPropertyChanging();
                    this._Phasemovement_ped_id = value;
                    this.SendPropertyChanged("Phasemovement_ped_id");
                }
            }
        }

        /// <summary>
        /// Foreign key to the phase; setting it directly does not update the Phase reference,
        /// whereas assigning Phase rewrites this value.
        /// </summary>
        [DataMember(Order = 2)]
        [Column(Name = "phase_id", Storage = "_Phase_id", DbType = "Int NOT NULL")]
        public int Phase_id
        {
            get
            {
                return this._Phase_id;
            }
            set
            {
                if ((this._Phase_id != value))
                {
                    this.SendPropertyChanging();
                    this._Phase_id = value;
                    this.SendPropertyChanged("Phase_id");
                }
            }
        }

        [DataMember(Order = 3)]
        [Column(Name = "running", Storage = "_Running", DbType = "Bit NOT NULL")]
        public bool Running
        {
            get
            {
                return this._Running;
            }
            set
            {
                if ((this._Running != value))
                {
                    this.SendPropertyChanging();
                    this._Running = value;
                    this.SendPropertyChanged("Running");
                }
            }
        }

        [DataMember(Order = 4)]
        [Column(Name = "terminates", Storage = "_Terminates", DbType = "Bit NOT NULL")]
        public bool Terminates
        {
            get
            {
                return this._Terminates;
            }
            set
            {
                if ((this._Terminates != value))
                {
                    this.SendPropertyChanging();
                    this._Terminates = value;
                    this.SendPropertyChanged("Terminates");
                }
            }
        }

        [DataMember(Order = 5)]
        [Column(Name = "undetected", Storage = "_Undetected", DbType = "Bit NOT NULL")]
        public bool Undetected
        {
            get
            {
                return this._Undetected;
            }
            set
            {
                if ((this._Undetected != value))
                {
                    this.SendPropertyChanging();
                    this._Undetected = value;
                    this.SendPropertyChanged("Undetected");
                }
            }
        }

        [DataMember(Order = 6)]
        [Column(Name = "movement_ped_origin", Storage = "_Movement_ped_origin", DbType = "Int NOT NULL")]
        public int Movement_ped_origin
        {
            get
            {
                return this._Movement_ped_origin;
            }
            set
            {
                if ((this._Movement_ped_origin != value))
                {
                    this.SendPropertyChanging();
                    this._Movement_ped_origin = value;
                    this.SendPropertyChanged("Movement_ped_origin");
                }
            }
        }

        [DataMember(Order = 7)]
        [Column(Name = "movement_ped_stage", Storage = "_Movement_ped_stage", DbType = "Int NOT NULL")]
        public int Movement_ped_stage
        {
            get
            {
                return this._Movement_ped_stage;
            }
            set
            {
                if ((this._Movement_ped_stage != value))
                {
                    this.SendPropertyChanging();
                    this._Movement_ped_stage = value;
                    this.SendPropertyChanged("Movement_ped_stage");
                }
            }
        }

        /// <summary>
        /// DeleteOnNull means that setting this to null marks the row for deletion at the next
        /// SubmitChanges rather than leaving it without a phase.
        /// </summary>
        [Association(Name = "Phase_Phasemovement_ped", Storage = "_Phase", ThisKey = "Phase_id", OtherKey = "Phase_id", IsForeignKey = true, DeleteOnNull = true)]
        public Phase Phase
        {
            get
            {
                return this._Phase.Entity;
            }
            set
            {
                Phase previousValue = this._Phase.Entity;
                // The HasLoadedOrAssignedValue test lets the first assignment through even when it
                // equals the current value, so setting null on a fresh row still runs the body and
                // zeroes Phase_id.
                if (((previousValue != value)
                            || (this._Phase.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the row leaves the old phase's
                        // collection, so the row no longer points at that phase by the time the
                        // collection changes.
                        this._Phase.Entity = null;
                        previousValue.Phasemovement_peds.Remove(this);
                    }
                    this._Phase.Entity = value;
                    if ((value != null))
                    {
                        value.Phasemovement_peds.Add(this);
                        // The key is written to the field, not the Phase_id property, so no
                        // separate Phase_id change event is raised.
                        this._Phase_id = value.Phase_id;
                    }
                    else
                    {
                        this._Phase_id = default(int);
                    }
                    this.SendPropertyChanged("Phase");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging() {
            if ((this.PropertyChanging != null)) {
                // One shared args instance with an empty property name is reused for every
                // changing notification, so listeners are not told which property is changing.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Runs from both constructors and from OnDeserializing, because data contract
        /// deserialization builds the object without running a constructor and would not reach this
        /// reset otherwise.
        /// </summary>
        private void Initialize() {
            _Phase = default(EntityRef<Phase>);
        }

        [global::System.Runtime.Serialization.OnDeserializing()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context) {
            Initialize();
        }

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
    #endregion
}

/*
 * A LINQ to SQL and data-contract entity for the phasemovement_vehicle table, linking one Phase to
 * a vehicle movement and carrying the Running, Terminates and Undetected flags for it. The
 * movement is stored as an origin and turn-designation pair, not as a reference, and is looked up
 * on demand through the phase's sequence and site. IsOpposed is computed on each read from the
 * other entries of the same phase; since it has no setter, InvalidateIsOpposed is how a change to
 * it is announced. Every column setter raises PropertyChanging and PropertyChanged only when the
 * value actually differs, and the Phase setter keeps both sides of the association in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using AlroVex.SI.Resources;

namespace AlroVex.SI.Data
{
    [DataContract]
    [Table(Name="phasemovement_vehicle")]
    public class Phasemovement_vehicle : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private int _Phasemovement_vehicle_id;
        private int _Phase_id;
        private bool _Running;
        private bool _Terminates;
        private bool _Undetected;
        private int _Movement_vehicle_ltr_origin;
        private int _Movement_vehicle_ltr_turndesignation;

        /// <summary>
        /// Holds the Phase as loaded from the database or assigned in code; Initialize resets it to
        /// its unloaded, unassigned state.
        /// </summary>
        private EntityRef<Phase> _Phase;

        #region Constructors
        
        /// <summary>
        /// Only the movement's key pair is copied; Phase is still unset here, so reading
        /// Movement_vehicle_ltr or IsOpposed before a Phase is assigned fails with a
        /// NullReferenceException on Phase.Sequence.
        /// </summary>
        public Phasemovement_vehicle(Movement_vehicle_ltr mov)
        {
            Initialize();

            // The origin is cast to int to fit the integer column, and the getter below compares
            // it back against each site movement's Origin.
            this.Movement_vehicle_ltr_origin = (int)mov.Origin;
            this.Movement_vehicle_ltr_turndesignation = mov.Turn_designation;
        }

        /// <summary>
        /// Searches the site's movement list for the entry whose origin and turn designation both
        /// match the stored pair, returning null when none does; each read repeats this linear
        /// search.
        /// </summary>
        public Movement_vehicle_ltr Movement_vehicle_ltr
        {
            get
            { 
                return Phase.Sequence.Site.Movement_vehicle_ltrs.FirstOrDefault(i => i.Origin==Movement_vehicle_ltr_origin && i.Turn_designation==Movement_vehicle_ltr_turndesignation); 
            }
        }

        /// <summary>
        /// True when at least one movement flagged Opposing for this movement is Running in the
        /// same phase from another origin. Example: this movement has origin 1 and lists an
        /// Opposing movement with origin 3, turn 2; the phase holds a Running entry for origin 3,
        /// turn 2, so the join yields one pair, Count is 1 and the result is true. If that entry is
        /// not Running, it is filtered out first and the result is false.
        /// </summary>
        public bool IsOpposed
        {
            get
            {
                return
                    (Movement_vehicle_ltr.SelectableOpposingMovements_vehicles
                    .Where(i => i.Opposing)
                    .Join(
                    (Phase.Phasemovement_vehicles_exists.Where(i => i.Running && i.Movement_vehicle_ltr.Origin != Movement_vehicle_ltr.Origin))
                    , om_veh => om_veh.OpposingMovement_vehicle_ltr
                    , rpm_veh => rpm_veh.Movement_vehicle_ltr
                    , (om_veh, rpm_veh) => om_veh.Movement_vehicle_ltr
                    ))
                    .Count()>0;
            }
        }

        /// <summary>
        /// IsOpposed has no backing field, so nothing raises its change on its own; calling this
        /// tells bound listeners to read it again.
        /// </summary>
        public void InvalidateIsOpposed()
        {
            SendPropertyChanged("IsOpposed");
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public Phasemovement_vehicle()
        {
            Initialize();
        }

        #endregion

        #region Public properties

        /// <summary>
        /// The key is generated by the database; AutoSync.OnInsert copies the new value back into
        /// this object after an insert.
        /// </summary>
        [Column(Name = "phasemovement_vehicle_id", Storage = "_Phasemovement_vehicle_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        [DataMember(Order = 1)]
        public int Phasemovement_vehicle_id
        {
            get
            {
                return this._Phasemovement_vehicle_id;
            }
            set
            {
                if (this._Phasemovement_vehicle_id != value)
                {
                    // Raised before the field changes so that change tracking can record the
                    // original value.
                    this.SendPropertyChanging();
                    this._Phasemovement_vehicle_id = value;
                    this.SendPropertyChanged("Phasemovement_vehicle_id");
                }
            }
        }

        [Column(Name = "phase_id", Storage = "_Phase_id", DbType = "Int NOT NULL")]
        [DataMember(Order = 2)]
        public int Phase_id
        {
            get
            {
                return this._Phase_id;
            }
            set
            {
                if (this._Phase_id != value)
                {
                    this.SendPropertyChanging();
                    this._Phase_id = value;
                    this.SendPropertyChanged("Phase_id");
                }
            }
        }

        [Column(Name = "running", Storage = "_Running", DbType = "Bit NOT NULL")]
        [DataMember(Order = 3)]
        public bool Running
        {
            get
            {
                return this._Running;
            }
            set
            {
                if (this._Running != value)
                {
                    this.SendPropertyChanging();
                    this._Running = value;
                    this.SendPropertyChanged("Running");
                }
            }
        }

        [Column(Name = "terminates", Storage = "_Terminates", DbType = "Bit NOT NULL")]
        [DataMember(Order = 4)]
        public bool Terminates
        {
            get
            {
                return this._Terminates;
            }
            set
            {
                if (this._Terminates != value)
                {
                    this.SendPropertyChanging();
                    this._Terminates = value;
                    this.SendPropertyChanged("Terminates");
                }
            }
        }

        [Column(Name = "undetected", Storage = "_Undetected", DbType = "Bit NOT NULL")]
        [DataMember(Order = 5)]
        public bool Undetected
        {
            get
            {
                return this._Undetected;
            }
            set
            {
                if (this._Undetected != value)
                {
                    this.SendPropertyChanging();
                    this._Undetected = value;
                    this.SendPropertyChanged("Undetected");
                }
            }
        }
        
        /// <summary>
        /// Used together with Movement_vehicle_ltr_turndesignation as the pair that identifies the
        /// movement within the site.
        /// </summary>
        [Column(Name = "movement_vehicle_ltr_origin", Storage = "_Movement_vehicle_ltr_origin", DbType = "Int NOT NULL")]
        [DataMember(Order = 6)]
        public int Movement_vehicle_ltr_origin
        {
            get
            {
                return this._Movement_vehicle_ltr_origin;
            }
            set
            {
                if (this._Movement_vehicle_ltr_origin != value)
                {
                    this.SendPropertyChanging();
                    this._Movement_vehicle_ltr_origin = value;
                    this.SendPropertyChanged("Movement_vehicle_ltr_origin");
                }
            }
        }
        
        [Column(Name = "movement_vehicle_ltr_turndesignation", Storage = "_Movement_vehicle_ltr_turndesignation", DbType = "Int NOT NULL")]
        [DataMember(Order = 7)]
        public int Movement_vehicle_ltr_turndesignation
        {
            get
            {
                return this._Movement_vehicle_ltr_turndesignation;
            }
            set
            {
                if (this._Movement_vehicle_ltr_turndesignation != value)
                {
                    this.SendPropertyChanging();
                    this._Movement_vehicle_ltr_turndesignation = value;
                    this.SendPropertyChanged("Movement_vehicle_ltr_turndesignation");
                }
            }
        }

        /// <summary>
        /// With DeleteOnNull set, assigning null to Phase marks this row for deletion when changes
        /// are submitted.
        /// </summary>
        [Association(Name = "Phase_Phasemovement_vehicle", Storage = "_Phase", ThisKey = "Phase_id", OtherKey = "Phase_id", IsForeignKey = true, DeleteOnNull = true)]
        public Phase Phase
        {
            get
            {
                return this._Phase.Entity;
            }
            set
            {
                Phase previousValue = this._Phase.Entity;
                // The HasLoadedOrAssignedValue check lets the first assignment go through even
                // when the new value equals the current one, so the reference becomes marked as
                // assigned.
                if (((previousValue != value) 
                            || (this._Phase.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before removing this entity from the old
                        // phase's collection, so if that removal re-enters this setter with null
                        // it finds no change to make.
                        this._Phase.Entity = null;
                        previousValue.Phasemovement_vehicles.Remove(this);
                    }
                    this._Phase.Entity = value;
                    if ((value != null))
                    {
                        value.Phasemovement_vehicles.Add(this);
                        // The key is written to the backing field directly, so no separate
                        // Phase_id notification is raised.
                        this._Phase_id = value.Phase_id;
                    }
                    else
                    {
                        // A null phase leaves the foreign key at 0.
                        this._Phase_id = default(System.Int32);
                    }
                    this.SendPropertyChanged("Phase");
                }
            }
        }
        #endregion

        #region Event handlers

        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Passes one shared argument object with an empty property name instead of naming the
        /// property that is changing.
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

        #endregion

        private void Initialize()
        {
            this._Phase = default(EntityRef<Phase>);
        }

        /// <summary>
        /// The data contract serializer does not run constructors, so this hook resets the
        /// association before members are filled in.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [OnDeserializing()]
        public void OnDeserializing(System.Runtime.Serialization.StreamingContext context)
        {
            Initialize();
        }

        /// <summary>
        /// One instance is shared because the empty name carries no per-call data.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}

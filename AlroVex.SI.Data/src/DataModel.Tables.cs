/*
 * Defines two LINQ to SQL entity classes: a metered-roundabout record that belongs to a Site, and
 * a set of sign-controlled model parameters that belongs to a Sitemodelparameter. Each column
 * property raises PropertyChanging before a write and PropertyChanged after it, and only when the
 * value really differs, so a change-tracking DataContext sees every edit. The association setters
 * keep both ends in step by leaving the old parent's collection, joining the new one and copying
 * the parent key into the foreign-key field. The roundabout class also picks metered and
 * controlling legs from the Site's legs by orientation, and those helpers need Site assigned
 * before they are called.
 */
using AlroVex.SI.Resources;

namespace AlroVex.SI.Data
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Maps one row of site_meteredroundabout, and is also serializable through DataContract. Leg
    /// choices are stored as orientation integers, not as Leg references, and the MeteredLeg and
    /// ControllingLeg properties turn them back into legs by looking them up on the Site.
    /// </summary>
    [DataContract()]
    [Table(Name = "site_meteredroundabout")]
    public class Site_meteredroundabout : INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region Fields
        /// <summary>
        /// Database-generated identity value. It stays 0 until the row has been inserted and synced
        /// back.
        /// </summary>
        private int _Site_meteredroundabout_id;
        private int _Site_id;
        private float _Stopline_setback_dist;
        private int _Metered_start_loss;
        private int _Metered_end_gain;
        private float _Controlling_detector_setback_dist;
        /// <summary>
        /// Holds the Orientation of the metered leg. 0 is both the default and a valid orientation,
        /// so a new row refers to the orientation-0 leg until something sets this.
        /// </summary>
        private int _Metered_leg_orientation;
        /// <summary>
        /// Holds the Orientation of the controlling leg, resolved the same way as the metered one.
        /// </summary>
        private int _Controlling_leg_orientation;
        #endregion
        
        #region Navigation Properties

        /// <summary>
        /// Deferred reference to the owning Site. It is reset by Initialize and is not a
        /// DataMember, so it is not carried through serialization.
        /// </summary>
        private EntityRef<Site> _Site;

        #endregion

        /// <summary>
        /// Copies the two setback distances and the two start/end values from the model. Leg
        /// orientations and Site are not copied, so call a reset method once Site is assigned.
        /// </summary>
        public Site_meteredroundabout(Model_meteredroundabout ModelMeteredRoundabout)
        {
            // Runs before the property writes so the Site reference starts out in its default,
            // unloaded state.
            Initialize();
            Stopline_setback_dist = ModelMeteredRoundabout.Stopline_setback_dist;
            Metered_start_loss = ModelMeteredRoundabout.Metered_start_loss;
            Metered_end_gain = ModelMeteredRoundabout.Metered_end_gain;
            Controlling_detector_setback_dist = ModelMeteredRoundabout.Controlling_detector_setback_dist;
        }

        #region simplifying properties

        public Leg MeteredLeg
        {
            get
            {
                // Returns null when no leg of the Site has the stored orientation, for example
                // after legs are renumbered. It throws NullReferenceException when Site is null.
                return Site.Legs.FirstOrDefault(i => i.Orientation == Metered_leg_orientation);
            }
            // Assigning null leaves the stored orientation unchanged rather than clearing it.
            set { if (value != null) Metered_leg_orientation = value.Orientation; }
        }

        public Leg ControllingLeg
        {
            get
            {
                return Site.Legs.FirstOrDefault(i => i.Orientation == Controlling_leg_orientation);
            }
            set { if (value != null) Controlling_leg_orientation = value.Orientation; }
        }

        public Sequence MeteredSequence
        {
            // Both phase properties below read from this sequence, so they follow whatever
            // Site.CurrentSequence is at the time of the call.
            get { return Site.CurrentSequence; }
        }

        public Phase BlankPhase
        {
            // Relies on the metered sequence having a phase at position 0.
            get { return MeteredSequence.Phases[0]; }
        }

        public Phase RedPhase
        {
            // Relies on the metered sequence having a phase at position 1, directly after the
            // blank phase.
            get { return MeteredSequence.Phases[1]; }
        }


        /// <summary>
        /// This method sets meteredLeg to the first available orientation after 0 deg (taking renumbered legs into account).<br />
        /// Typically with the default arrow settings this would be the N leg if it's present then E then S then W<br />
        /// It then calls ResetControllingLeg to do the same for the controlling leg
        /// </summary>
        public void ResetMeteredAndControllingLegs()
        {
            // Unlike the two single-leg resets, this does not check Site for null first. Example,
            // drive on right, SortedLegs orientations 0, 90, 180, 270, with 0 a one-way exit: the
            // metered leg is 90. First throws InvalidOperationException when every leg is a
            // one-way exit.
            MeteredLeg = Site.Driveonleft ? GetLegsSortedAntiClockwise().First(i => i.IsOneWayExit == false) : Site.SortedLegs.First(i => i.IsOneWayExit == false);
            // Reads the orientation just stored above, so the controlling leg is chosen to differ
            // from the new metered leg. Swapping these two steps would compare against the old
            // value.
            ResetControllingLeg(Metered_leg_orientation);
        }

        /// <summary>
        /// The sets the metered leg to the first available orientation after 0 deg (which may not be 0 deg if its has been renumbered), and not the same orientation as the controlling leg<br />
        /// It assumes that there are at least 2 legs to the roundabout.
        /// </summary>
        public void ResetMeteredLeg(int controllinglegorientation)
        {
            // Checked up front so a missing Site fails with a message instead of a null
            // dereference inside the query.
            if (Site == null)
            {
                throw new Exception("Site is null, cannot set Detector");
            }

            // Drive-on-left sites walk the anticlockwise order here and drive-on-right sites walk
            // SortedLegs. First throws InvalidOperationException when no non-exit leg has an
            // orientation other than controllinglegorientation.
            MeteredLeg = Site.Driveonleft ? GetLegsSortedAntiClockwise().First((i => (i.Orientation != controllinglegorientation) && (i.IsOneWayExit == false))) : Site.SortedLegs.First((i => (i.Orientation != controllinglegorientation) && (i.IsOneWayExit == false)));
        }

        /// <summary>
        /// Sets the controlling leg to the first available leg that is not the metered leg and not a one-way exit
        /// </summary>
        /// <param name="meteredlegorientation">the orientation of the metered leg</param>
        public void ResetControllingLeg(int meteredlegorientation)
        {
           // Same guard as ResetMeteredLeg, with its own message.
           if (Site == null)
            {
                throw new Exception("Site is null, cannot set Controller");
            }

            // Mirrors ResetMeteredLeg with the condition negated and the branches swapped, so
            // drive-on-left still uses the anticlockwise list. Example, orientations 0, 90, 180
            // with no one-way exits and metered leg 0: drive on right gives 90, drive on left
            // walks 0, 180, 90 and gives 180.
            ControllingLeg = !Site.Driveonleft ? Site.SortedLegs.First((i => (i.Orientation != meteredlegorientation) && (i.IsOneWayExit == false))) : GetLegsSortedAntiClockwise().First((i => (i.Orientation != meteredlegorientation) && (i.IsOneWayExit == false)));
        }

        /// <summary>
        /// Returns the legs in the reverse of SortedLegs order, but keeps an orientation-0 leg at
        /// the front so both walks start from the same leg. Example: SortedLegs 0, 90, 180, 270
        /// reverses to 270, 180, 90, 0, and then 0 moves to the front, giving 0, 270, 180, 90.
        /// </summary>
        private IEnumerable<Leg> GetLegsSortedAntiClockwise()
        {
            if (Site == null)
            {
                throw new Exception();
            }
            // Builds a new list, so the Remove and Insert below do not change Site.SortedLegs.
            var legsAnticlockwise = new List<Leg>(Site.SortedLegs.Reverse());
            // Last throws InvalidOperationException when the Site has no legs. If no leg has
            // orientation 0, as after renumbering, the plain reversed order is returned.
            if (legsAnticlockwise.Last().Orientation == 0)
            {
                var lastleg = legsAnticlockwise.Last();
                // Remove then Insert moves the same Leg object from the end to position 0 without
                // duplicating it.
                legsAnticlockwise.Remove(lastleg);
                legsAnticlockwise.Insert(0, lastleg);
            }

            return legsAnticlockwise;
        }

        #endregion

        /// <summary>
        /// Leaves every column at its default, including both leg orientations at 0 and Site_id at
        /// 0.
        /// </summary>
        public Site_meteredroundabout()
        {
            Initialize();
        }
        /// <summary>
        /// This should be the primary key, and must use the setter that verifies that a new key is not equal to old key
        /// </summary>
        [Column(Name = "site_meteredroundabout_id", Storage = "_Site_meteredroundabout_id", AutoSync =
            AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        [DataMember(Order = 1)]
        public int Site_meteredroundabout_id
        {
            get
            {
                return _Site_meteredroundabout_id;
            }
            set
            {
                // This guard, used by every column setter, skips notifications when the same value
                // is written again, so redundant writes do not mark the entity as changed.
                if ((_Site_meteredroundabout_id != value))
                {
                    SendPropertyChanging();
                    _Site_meteredroundabout_id = value;
                    SendPropertyChanged("Site_meteredroundabout_id");
                }
            }
        }
        
        /// <summary>
        /// Foreign key to the owning Site. The Site setter writes the backing field directly, so a
        /// change made through Site raises only the Site notification, not one for this property.
        /// </summary>
        [Column(Name = "site_id", Storage = "_Site_id", DbType = "Int NOT NULL")]
        [DataMember(Order = 2)]
        public int Site_id
        {
            get
            {
                return _Site_id;
            }
            set
            {
                if ((_Site_id != value))
                {
                    this.SendPropertyChanging();
                    this._Site_id = value;
                    this.SendPropertyChanged("Site_id");
                }
            }
        }
        
        [Column(Name = "stopline_setback_dist", Storage = "_Stopline_setback_dist", DbType = "Real NOT NULL")]
        [DataMember(Order = 3)]
        public float Stopline_setback_dist
        {
            get
            {
                return _Stopline_setback_dist;
            }
            set
            {
                // Float columns compare exactly, so even a tiny difference counts as a change.
                if ((_Stopline_setback_dist != value))
                {
                    SendPropertyChanging();
                    _Stopline_setback_dist = value;
                    SendPropertyChanged("Stopline_setback_dist");
                }
            }
        }
        
        [Column(Name = "metered_start_loss", Storage = "_Metered_start_loss", DbType = "Int NOT NULL")]
        [DataMember(Order = 4)]
        public int Metered_start_loss
        {
            get
            {
                return _Metered_start_loss;
            }
            set
            {
                if ((_Metered_start_loss != value))
                {
                    SendPropertyChanging();
                    _Metered_start_loss = value;
                    SendPropertyChanged("Metered_start_loss");
                }
            }
        }
        
        [Column(Name = "metered_end_gain", Storage = "_Metered_end_gain", DbType = "Int NOT NULL")]
        [DataMember(Order = 5)]
        public int Metered_end_gain
        {
            get
            {
                return _Metered_end_gain;
            }
            set
            {
                if ((_Metered_end_gain != value))
                {
                    SendPropertyChanging();
                    _Metered_end_gain = value;
                    SendPropertyChanged("Metered_end_gain");
                }
            }
        }
        
        [Column(Name = "controlling_detector_setback_dist", Storage = "_Controlling_detector_setback_dist", DbType = "Real NOT NULL")]
        [DataMember(Order = 6)]
        public float Controlling_detector_setback_dist
        {
            get
            {
                return _Controlling_detector_setback_dist;
            }
            set
            {
                if ((_Controlling_detector_setback_dist != value))
                {
                    this.SendPropertyChanging();
                    _Controlling_detector_setback_dist = value;
                    this.SendPropertyChanged("Controlling_detector_setback_dist");
                }
            }
        }
        
        /// <summary>
        /// Writing this directly does not check that the Site has a leg with this orientation.
        /// MeteredLeg then simply returns null.
        /// </summary>
        [Column(Name = "metered_leg_orientation", Storage = "_Metered_leg_orientation", DbType = "Int NOT NULL")]
        [DataMember(Order = 7)]
        public int Metered_leg_orientation
        {
            get
            {
                return _Metered_leg_orientation;
            }
            set
            {
                if ((_Metered_leg_orientation != value))
                {
                    this.SendPropertyChanging();
                    _Metered_leg_orientation = value;
                    this.SendPropertyChanged("Metered_leg_orientation");
                }
            }
        }
        
        [Column(Name = "controlling_leg_orientation", Storage = "_Controlling_leg_orientation", DbType = "Int NOT NULL")]
        [DataMember(Order = 8)]
        public int Controlling_leg_orientation
        {
            get
            {
                return _Controlling_leg_orientation;
            }
            set
            {
                if ((_Controlling_leg_orientation != value))
                {
                    this.SendPropertyChanging();
                    _Controlling_leg_orientation = value;
                    this.SendPropertyChanged("Controlling_leg_orientation");
                }
            }
        }
        
        /// <summary>
        /// DeleteOnNull = true tells LINQ to SQL to delete this row on submit when Site is set to
        /// null, not just to orphan it.
        /// </summary>
        [Association(Name = "Site_Site_meteredroundabout", Storage = "_Site", ThisKey = "Site_id", OtherKey = "Site_id", IsForeignKey = true, DeleteOnNull = true)]
        public Site Site
        {
            get
            {
                return _Site.Entity;
            }
            set
            {
                Site previousValue = this._Site.Entity;
                // Also proceeds when the reference has never been loaded or assigned, so the first
                // assignment wires up both sides even if the value matches.
                if (((previousValue != value) || (this._Site.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before the old parent's collection is changed, so the old parent
                        // no longer appears as the current value during that removal.
                        this._Site.Entity = null;
                        previousValue.Site_meteredroundabouts.Remove(this);
                    }
                    this._Site.Entity = value;
                    if ((value != null))
                    {
                        value.Site_meteredroundabouts.Add(this);
                        // The parent key is copied into the field rather than through Site_id,
                        // which keeps the foreign key equal to the attached Site's key.
                        this._Site_id = value.Site_id;
                    }
                    else
                    {
                        // Detaching resets the foreign key to 0, which, together with
                        // DeleteOnNull, marks the row for removal.
                        this._Site_id = default(int);
                    }
                    this.SendPropertyChanged("Site");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Passes one shared argument object with an empty property name, so PropertyChanging
        /// listeners learn that something will change but not which property.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Unlike the changing event, this sends the specific property name, allocating new args on
        /// each call.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Used by both constructors and before deserialization so the Site reference always starts
        /// empty and unloaded.
        /// </summary>
        private void Initialize()
        {
            this._Site = default(EntityRef<Site>);
        }

        /// <summary>
        /// DataContract deserialization does not run constructors, so this hook is what resets the
        /// entity reference on a deserialized copy.
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserializingAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }

        /// <summary>
        /// One shared, read-only-in-use instance reused by every SendPropertyChanging call.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
 	}
    
    /// <summary>
    /// Maps one row of sitemodelparameters_signcontrolled: a flat set of numeric parameters tied to
    /// one Sitemodelparameter row, with the same notification and association pattern as the
    /// roundabout class.
    /// </summary>
    [Table(Name = "sitemodelparameters_signcontrolled")]
    [DataContract()]
    public class Sitemodelparameters_signcontrolled : INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region Backing Fields

        /// <summary>
        /// Database-generated identity, 0 until inserted.
        /// </summary>
        private int _Sitemodelparameters_signcontrolled_id;

        /// <summary>
        /// Foreign key to the owning Sitemodelparameter, also written directly by the association
        /// setter.
        /// </summary>
        private int _Sitemodelparameters_id;

        /// <summary>
        /// From here on the columns have no Name in their mapping, so the column names are taken
        /// from the property names as they stand.
        /// </summary>
        private float _STPSPD;

        private float _ALPMAX;

        private float _BETMAX;

        /// <summary>
        /// The only integer among these model values. The rest are floats mapped to Real.
        /// </summary>
        private int _DBASAT;

        private float _Def_lane_width;

        private float _DQSPV_LV;

        private float _DQSPV_HV;

        private float _Xp;

        private float _Xp_uninterrupted;

        private float _ALPMIN;

        private float _BETMIN;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Deferred reference to the owning Sitemodelparameter, reset by Initialize and not
        /// serialized.
        /// </summary>
        private EntityRef<Sitemodelparameter> _Sitemodelparameter;

        #endregion

        /// <summary>
        /// Initializes first, then hands the member copy to ObjectReflector.Copy with the source
        /// and target types, the model and this instance. The Sitemodelparameter link is not set
        /// here.
        /// </summary>
        public Sitemodelparameters_signcontrolled(Model_sitemodelparameters_signcontrolled ModelSitemodelparametersSigncontrolled)
        {
            Initialize();
            ObjectReflector.Copy(typeof(Model_sitemodelparameters_signcontrolled), typeof(Sitemodelparameters_signcontrolled), ModelSitemodelparametersSigncontrolled, this, true);
        }
        /// <summary>
        /// Leaves every value at its default, with no owning Sitemodelparameter.
        /// </summary>
        public Sitemodelparameters_signcontrolled()
        {
            Initialize();
        }

        /// <summary>
        /// Identity key filled in by the database on insert, as in the roundabout class.
        /// </summary>
        [Column(Name = "sitemodelparameters_signcontrolled_id", Storage = "_Sitemodelparameters_signcontrolled_id",  AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        [DataMember(Order = 1)]
        public int Sitemodelparameters_signcontrolled_id
        {
            get
            {
                return this._Sitemodelparameters_signcontrolled_id;
            }
            set
            {
                if ((this._Sitemodelparameters_signcontrolled_id != value))
                {
                    this.SendPropertyChanging();
                    this._Sitemodelparameters_signcontrolled_id = value;
                    this.SendPropertyChanged("Sitemodelparameters_signcontrolled_id");
                }
            }
        }
        
        /// <summary>
        /// Holds the owning row's key and is kept equal to
        /// Sitemodelparameter.Sitemodelparameters_id whenever that association is assigned.
        /// </summary>
        [Column(Name = "sitemodelparameters_id", Storage = "_Sitemodelparameters_id", DbType = "Int NOT NULL")]
        [DataMember(Order = 2)]
        public int Sitemodelparameters_id
        {
            get
            {
                return this._Sitemodelparameters_id;
            }
            set
            {
                if ((this._Sitemodelparameters_id != value))
                {
                    this.SendPropertyChanging();
                    this._Sitemodelparameters_id = value;
                    this.SendPropertyChanged("Sitemodelparameters_id");
                }
            }
        }
        
        [Column(Storage = "_STPSPD", DbType = "Real NOT NULL")]
        [DataMember(Order = 3)]
        public float STPSPD
        {
            get
            {
                return this._STPSPD;
            }
            set
            {
                // Exact float comparison, so only a real change raises notifications.
                if ((this._STPSPD != value))
                {
                    this.SendPropertyChanging();
                    this._STPSPD = value;
                    this.SendPropertyChanged("STPSPD");
                }
            }
        }
        
        [Column(Storage = "_ALPMAX", DbType = "Real NOT NULL")]
        [DataMember(Order = 4)]
        public float ALPMAX
        {
            get
            {
                return this._ALPMAX;
            }
            set
            {
                if ((this._ALPMAX != value))
                {
                    this.SendPropertyChanging();
                    this._ALPMAX = value;
                    this.SendPropertyChanged("ALPMAX");
                }
            }
        }
        
        [Column(Storage = "_BETMAX", DbType = "Real NOT NULL")]
        [DataMember(Order = 5)]
        public float BETMAX
        {
            get
            {
                return this._BETMAX;
            }
            set
            {
                if ((this._BETMAX != value))
                {
                    this.SendPropertyChanging();
                    this._BETMAX = value;
                    this.SendPropertyChanged("BETMAX");
                }
            }
        }
        
        [Column(Storage = "_DBASAT", DbType = "Int NOT NULL")]
        [DataMember(Order = 6)]
        public int DBASAT
        {
            get
            {
                return this._DBASAT;
            }
            set
            {
                if ((this._DBASAT != value))
                {
                    this.SendPropertyChanging();
                    this._DBASAT = value;
                    this.SendPropertyChanged("DBASAT");
                }
            }
        }
        
        [Column(Storage = "_Def_lane_width", DbType = "Real NOT NULL")]
        [DataMember(Order = 7)]
        public float Def_lane_width
        {
            get
            {
                return this._Def_lane_width;
            }
            set
            {
                if ((this._Def_lane_width != value))
                {
                    this.SendPropertyChanging();
                    this._Def_lane_width = value;
                    this.SendPropertyChanged("Def_lane_width");
                }
            }
        }
        
        [Column(Storage = "_DQSPV_LV", DbType = "Real NOT NULL")]
        [DataMember(Order = 8)]
        public float DQSPV_LV
        {
            get
            {
                return this._DQSPV_LV;
            }
            set
            {
                if ((this._DQSPV_LV != value))
                {
                    this.SendPropertyChanging();
                    this._DQSPV_LV = value;
                    this.SendPropertyChanged("DQSPV_LV");
                }
            }
        }
        
        [Column(Storage = "_DQSPV_HV", DbType = "Real NOT NULL")]
        [DataMember(Order = 9)]
        public float DQSPV_HV
        {
            get
            {
                return this._DQSPV_HV;
            }
            set
            {
                if ((this._DQSPV_HV != value))
                {
                    this.SendPropertyChanging();
                    this._DQSPV_HV = value;
                    this.SendPropertyChanged("DQSPV_HV");
                }
            }
        }
        
        [Column(Storage = "_Xp", DbType = "Real NOT NULL")]
        [DataMember(Order = 10)]
        public float Xp
        {
            get
            {
                return this._Xp;
            }
            set
            {
                if ((this._Xp != value))
                {
                    this.SendPropertyChanging();
                    this._Xp = value;
                    this.SendPropertyChanged("Xp");
                }
            }
        }
        
        [Column(Storage = "_Xp_uninterrupted", DbType = "Real NOT NULL")]
        [DataMember(Order = 11)]
        public float Xp_uninterrupted
        {
            get
            {
                return this._Xp_uninterrupted;
            }
            set
            {
                if ((this._Xp_uninterrupted != value))
                {
                    this.SendPropertyChanging();
                    this._Xp_uninterrupted = value;
                    this.SendPropertyChanged("Xp_uninterrupted");
                }
            }
        }
                
        /// <summary>
        /// Although declared after Xp_uninterrupted, these minimum values follow it in DataMember
        /// order, as 12 and 13.
        /// </summary>
        [Column(Storage = "_ALPMIN", DbType = "Real NOT NULL")]
        [DataMember(Order = 12)]
        public float ALPMIN
        {
            get
            {
                return this._ALPMIN;
            }
            set
            {
                if ((this._ALPMIN != value))
                {
                    this.SendPropertyChanging();
                    this._ALPMIN = value;
                    this.SendPropertyChanged("ALPMIN");
                }
            }
        }
        
        [Column(Storage = "_BETMIN", DbType = "Real NOT NULL")]
        [DataMember(Order = 13)]
        public float BETMIN
        {
            get
            {
                return this._BETMIN;
            }
            set
            {
                if ((this._BETMIN != value))
                {
                    this.SendPropertyChanging();
                    this._BETMIN = value;
                    this.SendPropertyChanged("BETMIN");
                }
            }
        }
        
        /// <summary>
        /// DeleteOnNull = true means setting Sitemodelparameter to null deletes this row on submit.
        /// </summary>
        [Association(Name = "Sitemodelparameter_Sitemodelparameters_signcontrolled", Storage = "_Sitemodelparameter", ThisKey = "Sitemodelparameters_id", OtherKey = "Sitemodelparameters_id", IsForeignKey = true, DeleteOnNull = true)]
        public Sitemodelparameter Sitemodelparameter
        {
            get
            {
                return this._Sitemodelparameter.Entity;
            }
            set
            {
                Sitemodelparameter previousValue = this._Sitemodelparameter.Entity;
                // Also proceeds when the reference has never been loaded or assigned, so a first
                // assignment is always wired up.
                if (((previousValue != value) || (this._Sitemodelparameter.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before the old parent's collection is changed, so the old parent
                        // is no longer the current value during that removal.
                        this._Sitemodelparameter.Entity = null;
                        previousValue.Sitemodelparameters_signcontrolleds.Remove(this);
                    }
                    this._Sitemodelparameter.Entity = value;
                    if ((value != null))
                    {
                        value.Sitemodelparameters_signcontrolleds.Add(this);
                        // Copies the parent key straight into the field, so Sitemodelparameters_id
                        // raises no notification of its own here.
                        this._Sitemodelparameters_id = value.Sitemodelparameters_id;
                    }
                    else
                    {
                        // Detaching sets the foreign key to 0.
                        this._Sitemodelparameters_id = default(int);
                    }
                    this.SendPropertyChanged("Sitemodelparameter");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Sends the shared empty-name args, so listeners are not told which property is about to
        /// change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Sends the changed property's name in fresh args on each call.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Called by both constructors and before deserialization so the parent reference starts
        /// empty and unloaded.
        /// </summary>
        private void Initialize()
        {
            this._Sitemodelparameter = default(EntityRef<Sitemodelparameter>);
        }

        /// <summary>
        /// Runs before DataContract deserialization fills the members, because constructors are not
        /// run in that case.
        /// </summary>
        [OnDeserializing]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }

        /// <summary>
        /// One shared instance reused by every SendPropertyChanging call in this class.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }	
}

/*
 * Holds one row of the lane_approach_signalised table: flags, counts and per-turn queue values
 * attached to one approach lane through Lane_approach_id. Each column setter writes only on a real
 * change. It announces the write with PropertyChanging first and PropertyChanged after, which is
 * what LINQ to SQL change tracking listens for. The Lane_approach property is the only path that
 * keeps the object link, the owner's Lane_approach_signaliseds list and the key column consistent.
 * Rows come from the default constructor when loaded, from a model record, or as a copy of another
 * row. All three paths call Initialize first, and deserialization calls it too.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;
using AlroVex.SI.Resources;

namespace AlroVex.SI.Data
{
    /// <summary>
    /// LINQ to SQL entity for the signalised settings of an approach lane, serialized with
    /// DataContract. Only approach lanes at signalised sites have one.
    /// </summary>
    [DataContract]
    [Table(Name = "lane_approach_signalised")]
    public class Lane_approach_signalised : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One args object with an empty name is shared by every PropertyChanging event of every
        /// instance, so listeners learn only that the object is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Lane_approach_signalised_id;

        /// <summary>
        /// This is the foreign key to the owning approach lane; the Lane_approach setter rewrites
        /// it whenever the link changes.
        /// </summary>
        private int _Lane_approach_id;

        private bool _Shortlane_green_constraint;

        private int _Parking_manoeuvres;

        private bool _Parking_manoeuvres_user;

        private int _Buses_stopping;

        private bool _Buses_stopping_user;

        private int _Free_queue_left;

        private int _Free_queue_through;

        private int _Free_queue_right;

        /// <summary>
        /// The object side of the same link; it stays empty until the association is loaded or
        /// assigned.
        /// </summary>
        private EntityRef<Lane_approach> _Lane_approach;

        public Lane_approach_signalised()
        {
            this.Initialize();
        }

        /// <summary>
        /// Every value comes from the model record through ObjectReflector.Copy, and nothing is set
        /// afterwards. The new row holds what the copy writes, and the link stays at its default.
        /// </summary>
        public Lane_approach_signalised(Model_lane_approach_signalised ModelLaneApproachSignalised)
        {
            this.Initialize();
            // Initialize runs before the copy, so it cannot undo what the copy sets.
            ObjectReflector.Copy(typeof(Model_lane_approach_signalised), typeof(Lane_approach_signalised), ModelLaneApproachSignalised, this, true);
        }

        /// <summary>
        /// A copy of another approach's signalised settings; the key and the approach stay at their
        /// defaults.
        /// </summary>
        public Lane_approach_signalised(Lane_approach_signalised template)
        {
            this.Initialize();
            // No listener can be subscribed inside a constructor, so these setters store values
            // without any event reaching anyone.
            this.Shortlane_green_constraint = template.Shortlane_green_constraint;
            // Each count is copied together with its _user flag, so the copy keeps the template's
            // pairing; Buses_stopping 3 with Buses_stopping_user true arrives as 3 and true.
            this.Parking_manoeuvres = template.Parking_manoeuvres;
            this.Parking_manoeuvres_user = template.Parking_manoeuvres_user;
            this.Buses_stopping = template.Buses_stopping;
            this.Buses_stopping_user = template.Buses_stopping_user;
            // The three free queue values are copied one for one, so left, through and right each
            // keep their own value.
            this.Free_queue_left = template.Free_queue_left;
            this.Free_queue_through = template.Free_queue_through;
            // Lane_approach_id and the link are not copied, so the copy belongs to no approach
            // lane until Lane_approach is set.
            this.Free_queue_right = template.Free_queue_right;
        }

        /// <summary>
        /// The database generates this key on insert and AutoSync reads it back; until then it is 0.
        /// </summary>
        [Column(Name = "lane_approach_signalised_id", Storage = "_Lane_approach_signalised_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        [DataMember(Order = 1)]
        public int Lane_approach_signalised_id
        {
            get
            {
                return this._Lane_approach_signalised_id;
            }
            set
            {
                // The equality guard means writing the value already held raises nothing and
                // leaves the row unchanged in the tracker.
                if ((this._Lane_approach_signalised_id != value))
                {
                    // Changing comes before the write so that the tracker can save the original
                    // value first.
                    this.SendPropertyChanging();
                    this._Lane_approach_signalised_id = value;
                    this.SendPropertyChanged("Lane_approach_signalised_id");
                }
            }
        }

        [Column(Name = "lane_approach_id", Storage = "_Lane_approach_id", DbType = "Int NOT NULL")]
        [DataMember(Order = 2)]
        public int Lane_approach_id
        {
            get
            {
                return this._Lane_approach_id;
            }
            set
            {
                // This changes the key column only; the Lane_approach object and its list stay as
                // they were, so moving a row to another approach goes through the Lane_approach
                // setter instead.
                if ((this._Lane_approach_id != value))
                {
                    this.SendPropertyChanging();
                    this._Lane_approach_id = value;
                    this.SendPropertyChanged("Lane_approach_id");
                }
            }
        }

        [Column(Name = "shortlane_green_constraint", Storage = "_Shortlane_green_constraint", DbType = "Bit NOT NULL")]
        [DataMember(Order = 3)]
        public bool Shortlane_green_constraint
        {
            get
            {
                return this._Shortlane_green_constraint;
            }
            set
            {
                if ((this._Shortlane_green_constraint != value))
                {
                    this.SendPropertyChanging();
                    this._Shortlane_green_constraint = value;
                    this.SendPropertyChanged("Shortlane_green_constraint");
                }
            }
        }

        [Column(Name = "parking_manoeuvres", Storage = "_Parking_manoeuvres", DbType = "Int NOT NULL")]
        [DataMember(Order = 4)]
        public int Parking_manoeuvres
        {
            get
            {
                return this._Parking_manoeuvres;
            }
            set
            {
                // There is no range check here, so zero, negative or very large counts are stored
                // exactly as given.
                if ((this._Parking_manoeuvres != value))
                {
                    this.SendPropertyChanging();
                    this._Parking_manoeuvres = value;
                    this.SendPropertyChanged("Parking_manoeuvres");
                }
            }
        }

        [Column(Name = "parking_manoeuvres_user", Storage = "_Parking_manoeuvres_user", DbType = "Bit NOT NULL")]
        [DataMember(Order = 5)]
        public bool Parking_manoeuvres_user
        {
            get
            {
                return this._Parking_manoeuvres_user;
            }
            set
            {
                if ((this._Parking_manoeuvres_user != value))
                {
                    this.SendPropertyChanging();
                    this._Parking_manoeuvres_user = value;
                    this.SendPropertyChanged("Parking_manoeuvres_user");
                }
            }
        }

        [Column(Name = "buses_stopping", Storage = "_Buses_stopping", DbType = "Int NOT NULL")]
        [DataMember(Order = 6)]
        public int Buses_stopping
        {
            get
            {
                return this._Buses_stopping;
            }
            set
            {
                if ((this._Buses_stopping != value))
                {
                    this.SendPropertyChanging();
                    this._Buses_stopping = value;
                    this.SendPropertyChanged("Buses_stopping");
                }
            }
        }

        [Column(Name = "buses_stopping_user", Storage = "_Buses_stopping_user", DbType = "Bit NOT NULL")]
        [DataMember(Order = 7)]
        public bool Buses_stopping_user
        {
            get
            {
                return this._Buses_stopping_user;
            }
            set
            {
                if ((this._Buses_stopping_user != value))
                {
                    this.SendPropertyChanging();
                    this._Buses_stopping_user = value;
                    this.SendPropertyChanged("Buses_stopping_user");
                }
            }
        }

        [Column(Name = "free_queue_left", Storage = "_Free_queue_left", DbType = "Int NOT NULL")]
        [DataMember(Order = 8)]
        public int Free_queue_left
        {
            get
            {
                return this._Free_queue_left;
            }
            set
            {
                // Each turn's value has its own setter and event, so changing the left queue value
                // leaves through and right untouched.
                if ((this._Free_queue_left != value))
                {
                    this.SendPropertyChanging();
                    this._Free_queue_left = value;
                    this.SendPropertyChanged("Free_queue_left");
                }
            }
        }

        [Column(Name = "free_queue_through", Storage = "_Free_queue_through", DbType = "Int NOT NULL")]
        [DataMember(Order = 9)]
        public int Free_queue_through
        {
            get
            {
                return this._Free_queue_through;
            }
            set
            {
                if ((this._Free_queue_through != value))
                {
                    this.SendPropertyChanging();
                    this._Free_queue_through = value;
                    this.SendPropertyChanged("Free_queue_through");
                }
            }
        }

        [Column(Name = "free_queue_right", Storage = "_Free_queue_right", DbType = "Int NOT NULL")]
        [DataMember(Order = 10)]
        public int Free_queue_right
        {
            get
            {
                return this._Free_queue_right;
            }
            set
            {
                if ((this._Free_queue_right != value))
                {
                    this.SendPropertyChanging();
                    this._Free_queue_right = value;
                    this.SendPropertyChanged("Free_queue_right");
                }
            }
        }

        /// <summary>
        /// With DeleteOnNull, setting Lane_approach to null marks this row for deletion on the next
        /// SubmitChanges. It is not a DataMember, so only Lane_approach_id is serialized.
        /// </summary>
        [Association(Name = "Lane_approach_Lane_approach_signalised", Storage = "_Lane_approach", ThisKey = "Lane_approach_id", OtherKey = "Lane_approach_id", IsForeignKey = true, DeleteOnNull = true)]
        public Lane_approach Lane_approach
        {
            get
            {
                return this._Lane_approach.Entity;
            }
            set
            {
                Lane_approach previousValue = this._Lane_approach.Entity;
                // The first assignment passes even when it equals the current value, because the
                // default reference has no loaded or assigned value yet; assigning the same lane
                // again after that does nothing.
                if (((previousValue != value)
                            || (this._Lane_approach.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The link is cleared before the row leaves the old lane's list, so a
                        // re-entry during Remove sees no previous lane and stops at the guard.
                        this._Lane_approach.Entity = null;
                        previousValue.Lane_approach_signaliseds.Remove(this);
                    }
                    this._Lane_approach.Entity = value;
                    if ((value != null))
                    {
                        // Joining the new lane's list and copying its key happen together; a lane
                        // that has not been inserted yet lends key 0.
                        value.Lane_approach_signaliseds.Add(this);
                        this._Lane_approach_id = value.Lane_approach_id;
                    }
                    else
                    {
                        // Clearing the link also resets the key, so a row that pointed at approach
                        // 12 now holds 0.
                        this._Lane_approach_id = default(int);
                    }
                    // Only the Lane_approach change is announced; the key field was written
                    // directly and raises no event of its own.
                    this.SendPropertyChanged("Lane_approach");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            // The event field is null when nothing has subscribed, so the test avoids calling an
            // empty delegate.
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // Each changed event gets a new args object carrying the property name, unlike the
                // shared changing args.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void Initialize()
        {
            // A default EntityRef holds no entity and reports no loaded or assigned value, which
            // the Lane_approach guard depends on.
            this._Lane_approach = default(EntityRef<Lane_approach>);
        }

        /// <summary>
        /// DataContract deserialization skips constructors, so the associations are reset here.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            // This runs before the members are read back, so Lane_approach_id returns from the
            // stream while the Lane_approach link stays unassigned.
            this.Initialize();
        }
    }
}

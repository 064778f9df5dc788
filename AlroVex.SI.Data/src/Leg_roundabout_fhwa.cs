/*
 * Maps one row of the leg_roundabout_fhwa table as a LINQ to SQL entity that can also be
 * serialized as a data contract. It holds float geometry and capacity values and bool flags for
 * one roundabout leg, and links through a foreign key to a parent Leg_roundabout. Each setter
 * compares the new value with the old one and, only when they differ, raises PropertyChanging,
 * stores the value, then raises PropertyChanged. Initialize resets the parent reference; it runs
 * from both constructors and again before data-contract deserialization. ApplyToIntersection uses
 * reflection to copy one named property from this leg to the matching object of every leg on the
 * same site.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Reflection;
using System.Runtime.Serialization;
using AlroVex.SI.Resources;

namespace AlroVex.SI.Data
{
    [DataContract]
    [Table(Name = "leg_roundabout_fhwa")]
    public class Leg_roundabout_fhwa : IApplyToIntersection, INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name is reused for every PropertyChanging
        /// event, so handlers of that event cannot tell which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Leg_roundabout_fhwa_id;

        private int _Leg_roundabout_id;

        private float _App_half_width;

        private float _Entry_angle;

        private float _Entry_radius;

        private bool _Entry_radius_user;

        private float _Flare_length;

        private bool _Grade_separated;

        private float _Capacity_at_zero_flow;

        private bool _Capacity_at_zero_flow_user;

        /// <summary>
        /// A default EntityRef starts with no loaded or assigned value, and the association setter
        /// relies on that state.
        /// </summary>
        private EntityRef<Leg_roundabout> _Leg_roundabout;

        public Leg_roundabout_fhwa(Model_leg_roundabout_fhwa ModelLegRoundaboutFhwa)
        {
            // Initialize runs before the copy, so any parent reference the copy assigns is not
            // wiped out afterwards.
            Initialize();
            ObjectReflector.Copy(typeof(Model_leg_roundabout_fhwa), typeof(Leg_roundabout_fhwa), ModelLegRoundaboutFhwa, this, true);
        }

        #region IApplyToIntersection Members

        /// <summary>
        /// Reads the named property from this instance, then writes that value into the LegFHWA
        /// object of each leg's LegRoundabout, across all legs reached through
        /// Leg_roundabout.Leg.Site. If this leg is on that site, it is written again with its own
        /// value, and the equality check in the setter then raises no events. An unknown property
        /// name makes GetProperty return null, and the GetValue call then throws
        /// NullReferenceException. Each target must be a Leg_roundabout_fhwa, and because SetValue
        /// runs the normal setter, each target raises change events only if its value actually
        /// changes.
        /// </summary>
        public void ApplyToIntersection(string property)
        {
            PropertyInfo PropInfo = typeof(Leg_roundabout_fhwa).GetProperty(property);
            object PropValue = PropInfo.GetValue(this, null);

            foreach (Leg Leg in Leg_roundabout.Leg.Site.Legs)
            {
                PropInfo.SetValue(Leg.LegRoundabout.LegFHWA, PropValue, null);
            }
        }

        #endregion

        /// <summary>
        /// Leaves every column at its default of 0 or false, with no parent assigned.
        /// </summary>
        public Leg_roundabout_fhwa()
        {
            this.Initialize();
        }

        /// <summary>
        /// The database generates this identity key and AutoSync.OnInsert reads it back after an
        /// insert, so it stays 0 on new objects until they are submitted.
        /// </summary>
        [Column(Name = "leg_roundabout_fhwa_id", Storage = "_Leg_roundabout_fhwa_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        [DataMember(Order = 1)]
        public int Leg_roundabout_fhwa_id
        {
            get
            {
                return this._Leg_roundabout_fhwa_id;
            }
            set
            {
                // Events fire only on a real change. For float properties using the same check,
                // assigning NaN always counts as a change, because NaN != NaN is true.
                if ((this._Leg_roundabout_fhwa_id != value))
                {
                    this.SendPropertyChanging();
                    this._Leg_roundabout_fhwa_id = value;
                    this.SendPropertyChanged("Leg_roundabout_fhwa_id");
                }
            }
        }

        /// <summary>
        /// Setting this key directly does not update the Leg_roundabout reference. The association
        /// setter writes the backing field itself and raises no event under this property's name.
        /// </summary>
        [Column(Name = "leg_roundabout_id", Storage = "_Leg_roundabout_id", DbType = "Int NOT NULL")]
        [DataMember(Order = 2)]
        public int Leg_roundabout_id
        {
            get
            {
                return this._Leg_roundabout_id;
            }
            set
            {
                if ((this._Leg_roundabout_id != value))
                {
                    this.SendPropertyChanging();
                    this._Leg_roundabout_id = value;
                    this.SendPropertyChanged("Leg_roundabout_id");
                }
            }
        }

        [Column(Name = "app_half_width", Storage = "_App_half_width", DbType = "Real NOT NULL")]
        [DataMember(Order = 3)]
        public float App_half_width
        {
            get
            {
                return this._App_half_width;
            }
            set
            {
                if ((this._App_half_width != value))
                {
                    this.SendPropertyChanging();
                    this._App_half_width = value;
                    this.SendPropertyChanged("App_half_width");
                }
            }
        }

        [Column(Name = "entry_angle", Storage = "_Entry_angle", DbType = "Real NOT NULL")]
        [DataMember(Order = 4)]
        public float Entry_angle
        {
            get
            {
                return this._Entry_angle;
            }
            set
            {
                if ((this._Entry_angle != value))
                {
                    this.SendPropertyChanging();
                    this._Entry_angle = value;
                    this.SendPropertyChanged("Entry_angle");
                }
            }
        }

        [Column(Name = "entry_radius", Storage = "_Entry_radius", DbType = "Real NOT NULL")]
        [DataMember(Order = 5)]
        public float Entry_radius
        {
            get
            {
                return this._Entry_radius;
            }
            set
            {
                if ((this._Entry_radius != value))
                {
                    this.SendPropertyChanging();
                    this._Entry_radius = value;
                    this.SendPropertyChanged("Entry_radius");
                }
            }
        }

        [Column(Name = "entry_radius_user", Storage = "_Entry_radius_user", DbType = "Bit NOT NULL")]
        [DataMember(Order = 6)]
        public bool Entry_radius_user
        {
            get
            {
                return this._Entry_radius_user;
            }
            set
            {
                if ((this._Entry_radius_user != value))
                {
                    this.SendPropertyChanging();
                    this._Entry_radius_user = value;
                    this.SendPropertyChanged("Entry_radius_user");
                }
            }
        }

        [Column(Name = "flare_length", Storage = "_Flare_length", DbType = "Real NOT NULL")]
        [DataMember(Order = 7)]
        public float Flare_length
        {
            get
            {
                return this._Flare_length;
            }
            set
            {
                if ((this._Flare_length != value))
                {
                    this.SendPropertyChanging();
                    this._Flare_length = value;
                    this.SendPropertyChanged("Flare_length");
                }
            }
        }

        [Column(Name = "grade_separated", Storage = "_Grade_separated", DbType = "Bit NOT NULL")]
        [DataMember(Order = 8)]
        public bool Grade_separated
        {
            get
            {
                return this._Grade_separated;
            }
            set
            {
                if ((this._Grade_separated != value))
                {
                    this.SendPropertyChanging();
                    this._Grade_separated = value;
                    this.SendPropertyChanged("Grade_separated");
                }
            }
        }

        [Column(Name = "capacity_at_zero_flow", Storage = "_Capacity_at_zero_flow", DbType = "Real NOT NULL")]
        [DataMember(Order = 9)]
        public float Capacity_at_zero_flow
        {
            get
            {
                return this._Capacity_at_zero_flow;
            }
            set
            {
                if ((this._Capacity_at_zero_flow != value))
                {
                    this.SendPropertyChanging();
                    this._Capacity_at_zero_flow = value;
                    this.SendPropertyChanged("Capacity_at_zero_flow");
                }
            }
        }

        [Column(Name = "capacity_at_zero_flow_user", Storage = "_Capacity_at_zero_flow_user", DbType = "Bit NOT NULL")]
        [DataMember(Order = 10)]
        public bool Capacity_at_zero_flow_user
        {
            get
            {
                return this._Capacity_at_zero_flow_user;
            }
            set
            {
                if ((this._Capacity_at_zero_flow_user != value))
                {
                    this.SendPropertyChanging();
                    this._Capacity_at_zero_flow_user = value;
                    this.SendPropertyChanged("Capacity_at_zero_flow_user");
                }
            }
        }

        /// <summary>
        /// This property has no DataMember, so the parent is not serialized. DeleteOnNull means
        /// that detaching this row from its parent marks it for deletion when changes are
        /// submitted.
        /// </summary>
        [Association(Name = "Leg_roundabout_Leg_roundabout_fhwa", Storage = "_Leg_roundabout", ThisKey = "Leg_roundabout_id", OtherKey = "Leg_roundabout_id", IsForeignKey = true, DeleteOnNull = true)]
        public Leg_roundabout Leg_roundabout
        {
            get
            {
                return this._Leg_roundabout.Entity;
            }
            set
            {
                Leg_roundabout previousValue = this._Leg_roundabout.Entity;
                // The body also runs when the value is unchanged but the reference has never been
                // loaded or assigned. For example, the first assignment of null after Initialize
                // still sets the key to 0 and raises events.
                if (((previousValue != value)
                            | (this._Leg_roundabout.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    // The old parent is detached first. The reference is cleared before this row
                    // is removed from that parent's Leg_roundabout_fhwas, so the two sides never
                    // point at different parents.
                    if ((previousValue != null))
                    {
                        this._Leg_roundabout.Entity = null;
                        previousValue.Leg_roundabout_fhwas.Remove(this);
                    }
                    this._Leg_roundabout.Entity = value;
                    if ((value != null))
                    {
                        // The new parent's collection gains this row, keeping both sides of the
                        // association in step.
                        value.Leg_roundabout_fhwas.Add(this);
                        // Copying the parent's key keeps the foreign key column in line with the
                        // reference. For example, assigning a parent whose Leg_roundabout_id is 7
                        // sets this row's key to 7.
                        this._Leg_roundabout_id = value.Leg_roundabout_id;
                    }
                    else
                    {
                        // Clearing the parent resets the foreign key to 0.
                        this._Leg_roundabout_id = default(int);
                    }
                    this.SendPropertyChanged("Leg_roundabout");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The empty-name args are sent no matter which property is changing.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A new args object carrying the property name is built on each call. Nothing is allocated
        /// when there are no subscribers.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void Initialize()
        {
            // Resets to an EntityRef that has no loaded or assigned value, which makes the next
            // assignment to the association setter take effect.
            this._Leg_roundabout = default(EntityRef<Leg_roundabout>);
        }

        /// <summary>
        /// DataContractSerializer does not run constructors, so this callback sets up the parent
        /// reference before member values are read in.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}

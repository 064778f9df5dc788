/*
 * Stores one row of NCHRP 572 capacity parameters for a roundabout leg and lets one value be
 * spread to every leg of the same site. Column setters write only on a real change and raise
 * PropertyChanging and PropertyChanged around the write for LINQ to SQL change tracking.
 * ApplyToIntersection walks from this record through Leg_roundabout and its Leg up to the Site. It
 * then sets the named property on each leg's record by reflection, so those writes pass through
 * the same setters. The Leg_roundabout association keeps the object link, the owner's list and
 * Leg_roundabout_id in step. Initialize resets it on construction and on deserialization.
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
    /// <summary>
    /// LINQ to SQL entity for the NCHRP 572 capacity parameters of a roundabout leg, serialized with
    /// DataContract: the intercept (a) and slope (b) for single-lane entries and for the dominant and
    /// subdominant lanes of multilane entries.
    /// </summary>
    [DataContract]
    [Table(Name = "leg_roundabout_nchrp572")]
    public class Leg_roundabout_nchrp572 : IApplyToIntersection, INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One args object with an empty name serves every PropertyChanging event, so listeners
        /// cannot tell which parameter changes.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Leg_roundabout_nchrp572_id;

        private int _Leg_roundabout_id;

        private float _Param_a_singlelane;

        private float _Param_b_singlelane;

        private float _Param_a_multilane_dominant;

        private float _Param_b_multilane_dominant;

        private float _Param_a_multilane_subdominant;

        private float _Param_b_multilane_subdominant;

        /// <summary>
        /// The object side of the Leg_roundabout_id link; it stays empty until loaded or assigned.
        /// </summary>
        private EntityRef<Leg_roundabout> _Leg_roundabout;

        public Leg_roundabout_nchrp572()
        {
            this.Initialize();
        }

        /// <summary>
        /// All parameter values come from the model record; the key and Leg_roundabout_id stay 0
        /// unless the copy writes them.
        /// </summary>
        public Leg_roundabout_nchrp572(Model_leg_roundabout_nchrp572 ModelLegRoundaboutNCHRP572)
        {
            this.Initialize();
            // Initialize runs before the copy, so it cannot undo what the copy sets.
            ObjectReflector.Copy(typeof(Model_leg_roundabout_nchrp572), typeof(Leg_roundabout_nchrp572), ModelLegRoundaboutNCHRP572, this, true);
        }

        #region IApplyToIntersection Members

        /// <summary>
        /// Copies the current value of the named public property into the NCHRP 572 record of every
        /// leg at this site, as Leg_roundabout_fhwa does for its record.
        /// </summary>
        public void ApplyToIntersection(string property)
        {
            // The name is matched against public properties; an unknown or misspelled name makes
            // GetProperty return null, and the next line then throws NullReferenceException.
            PropertyInfo PropInfo = typeof(Leg_roundabout_nchrp572).GetProperty(property);
            // The value is read and boxed once, before the loop, so every leg receives exactly the
            // same value.
            object PropValue = PropInfo.GetValue(this, null);

            // Leg_roundabout, its Leg and that Leg's Site must all be set or this line throws. The
            // loop visits every leg, this record's own leg included, where the equality guard
            // turns the write into a no-op.
            foreach (Leg Leg in Leg_roundabout.Leg.Site.Legs)
            {
                // Each leg must have a LegRoundabout with a LegNCHRP572, or the loop throws
                // partway and the legs already visited keep the new value. For example, applying
                // Param_b_singlelane on a four-leg site writes the same value to four records, and
                // only those that held a different value raise change events.
                PropInfo.SetValue(Leg.LegRoundabout.LegNCHRP572, PropValue, null);
            }
        }

        #endregion

        /// <summary>
        /// The database generates this key on insert and AutoSync reads it back; until then it is 0.
        /// </summary>
        [Column(Name = "leg_roundabout_nchrp572_id", Storage = "_Leg_roundabout_nchrp572_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        [DataMember(Order = 1)]
        public int Leg_roundabout_nchrp572_id
        {
            get
            {
                return this._Leg_roundabout_nchrp572_id;
            }
            set
            {
                if ((this._Leg_roundabout_nchrp572_id != value))
                {
                    this.SendPropertyChanging();
                    this._Leg_roundabout_nchrp572_id = value;
                    this.SendPropertyChanged("Leg_roundabout_nchrp572_id");
                }
            }
        }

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
                // This changes the key column only and leaves the Leg_roundabout object and its
                // list as they were.
                if ((this._Leg_roundabout_id != value))
                {
                    this.SendPropertyChanging();
                    this._Leg_roundabout_id = value;
                    this.SendPropertyChanged("Leg_roundabout_id");
                }
            }
        }

        [Column(Name = "param_a_singlelane", Storage = "_Param_a_singlelane", DbType = "Real NOT NULL")]
        [DataMember(Order = 3)]
        public float Param_a_singlelane
        {
            get
            {
                return this._Param_a_singlelane;
            }
            set
            {
                // Floats are compared exactly, so rewriting the same parameter is ignored while
                // any different value, however close, counts as a change.
                if ((this._Param_a_singlelane != value))
                {
                    // Changing is raised first so that the tracker can keep the original value
                    // before the field is overwritten.
                    this.SendPropertyChanging();
                    this._Param_a_singlelane = value;
                    this.SendPropertyChanged("Param_a_singlelane");
                }
            }
        }

        [Column(Name = "param_b_singlelane", Storage = "_Param_b_singlelane", DbType = "Real NOT NULL")]
        [DataMember(Order = 4)]
        public float Param_b_singlelane
        {
            get
            {
                return this._Param_b_singlelane;
            }
            set
            {
                if ((this._Param_b_singlelane != value))
                {
                    this.SendPropertyChanging();
                    this._Param_b_singlelane = value;
                    this.SendPropertyChanged("Param_b_singlelane");
                }
            }
        }

        [Column(Name = "param_a_multilane_dominant", Storage = "_Param_a_multilane_dominant", DbType = "Real NOT NULL")]
        [DataMember(Order = 5)]
        public float Param_a_multilane_dominant
        {
            get
            {
                return this._Param_a_multilane_dominant;
            }
            set
            {
                if ((this._Param_a_multilane_dominant != value))
                {
                    this.SendPropertyChanging();
                    this._Param_a_multilane_dominant = value;
                    this.SendPropertyChanged("Param_a_multilane_dominant");
                }
            }
        }

        [Column(Name = "param_b_multilane_dominant", Storage = "_Param_b_multilane_dominant", DbType = "Real NOT NULL")]
        [DataMember(Order = 6)]
        public float Param_b_multilane_dominant
        {
            get
            {
                return this._Param_b_multilane_dominant;
            }
            set
            {
                if ((this._Param_b_multilane_dominant != value))
                {
                    this.SendPropertyChanging();
                    this._Param_b_multilane_dominant = value;
                    this.SendPropertyChanged("Param_b_multilane_dominant");
                }
            }
        }

        [Column(Name = "param_a_multilane_subdominant", Storage = "_Param_a_multilane_subdominant", DbType = "Real NOT NULL")]
        [DataMember(Order = 7)]
        public float Param_a_multilane_subdominant
        {
            get
            {
                return this._Param_a_multilane_subdominant;
            }
            set
            {
                if ((this._Param_a_multilane_subdominant != value))
                {
                    this.SendPropertyChanging();
                    this._Param_a_multilane_subdominant = value;
                    this.SendPropertyChanged("Param_a_multilane_subdominant");
                }
            }
        }

        [Column(Name = "param_b_multilane_subdominant", Storage = "_Param_b_multilane_subdominant", DbType = "Real NOT NULL")]
        [DataMember(Order = 8)]
        public float Param_b_multilane_subdominant
        {
            get
            {
                return this._Param_b_multilane_subdominant;
            }
            set
            {
                if ((this._Param_b_multilane_subdominant != value))
                {
                    this.SendPropertyChanging();
                    this._Param_b_multilane_subdominant = value;
                    this.SendPropertyChanged("Param_b_multilane_subdominant");
                }
            }
        }

        /// <summary>
        /// With DeleteOnNull, setting Leg_roundabout to null marks this row for deletion on the next
        /// SubmitChanges. It is not a DataMember, so only Leg_roundabout_id is serialized.
        /// </summary>
        [Association(Name = "Leg_roundabout_Leg_roundabout_nchrp572", Storage = "_Leg_roundabout", ThisKey = "Leg_roundabout_id", OtherKey = "Leg_roundabout_id", IsForeignKey = true, DeleteOnNull = true)]
        public Leg_roundabout Leg_roundabout
        {
            get
            {
                return this._Leg_roundabout.Entity;
            }
            set
            {
                Leg_roundabout previousValue = this._Leg_roundabout.Entity;
                // The first assignment always passes because the default reference has no loaded
                // or assigned value; after that, assigning the same leg again does nothing.
                if (((previousValue != value)
                            || (this._Leg_roundabout.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The link is cleared before the record leaves the old leg's list, so any
                        // re-entry during Remove finds no previous leg and stops.
                        this._Leg_roundabout.Entity = null;
                        previousValue.Leg_roundabout_nchrp572s.Remove(this);
                    }
                    this._Leg_roundabout.Entity = value;
                    if ((value != null))
                    {
                        // The record joins the new leg's list and takes its key; a leg that has
                        // not been inserted yet gives key 0.
                        value.Leg_roundabout_nchrp572s.Add(this);
                        this._Leg_roundabout_id = value.Leg_roundabout_id;
                    }
                    else
                    {
                        // Clearing the link also resets the key rather than leaving the old leg's
                        // id.
                        this._Leg_roundabout_id = default(int);
                    }
                    // The key field was written directly, so only the Leg_roundabout change is
                    // announced.
                    this.SendPropertyChanged("Leg_roundabout");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            // The null test skips the raise when nobody, the data context included, has
            // subscribed.
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // Each changed event carries a new args object naming the property.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void Initialize()
        {
            // A default EntityRef has no entity and no loaded or assigned value, which both the
            // setter guard and ApplyToIntersection's walk depend on.
            this._Leg_roundabout = default(EntityRef<Leg_roundabout>);
        }

        /// <summary>
        /// DataContract deserialization skips constructors, so the associations are reset here.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            // This runs before the members are read back, so Leg_roundabout_id comes back from the
            // stream while the link stays empty.
            this.Initialize();
        }
    }
}

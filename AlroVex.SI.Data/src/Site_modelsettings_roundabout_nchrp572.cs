/*
 * Holds one row of site_modelsettings_roundabout_nchrp572 as a change-tracked object: two float
 * factors, a flag, its own key and the key of its parent Site_modelsettings_roundabout. Each
 * setter compares the new value with the stored one. Only on a change does it raise
 * PropertyChanging before the write and PropertyChanged after it, which is how LINQ to SQL change
 * tracking and bound views learn of edits. The parent association keeps the stored foreign key and
 * the parent's Site_modelsettings_roundabout_nchrp572s collection in step whenever a parent is
 * assigned. Both constructors and the deserialization hook go through Initialize, so the
 * association always starts out unloaded.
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
    /// LINQ to SQL entity for the NCHRP 572 settings of a roundabout site, serialized with
    /// DataContract: the factors applied to the legs' capacity parameters and whether the
    /// origin-destination pattern affects capacity.
    /// </summary>
    [DataContract]
    [Table(Name = "site_modelsettings_roundabout_nchrp572")]
    public class Site_modelsettings_roundabout_nchrp572 : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One args instance with an empty property name is reused for every PropertyChanging
        /// raise, so listeners to that event cannot tell which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Site_modelsettings_roundabout_nchrp572_id;

        /// <summary>
        /// This is the column storage for the parent key; besides its own setter, the association
        /// setter writes this field directly, raising change events only under the association's
        /// name.
        /// </summary>
        private int _Site_modelsettings_roundabout_id;

        private float _Factor_param_a;

        private float _Factor_param_b;

        private bool _Include_od_pattern_effects;

        /// <summary>
        /// Starts as a default EntityRef, which holds neither a loaded nor an assigned value until
        /// Site_modelsettings_roundabout is set or LINQ to SQL fills it.
        /// </summary>
        private EntityRef<Site_modelsettings_roundabout> _Site_modelsettings_roundabout;

        public Site_modelsettings_roundabout_nchrp572()
        {
            this.Initialize();
        }

        /// <summary>
        /// Seeds a new row from a Model_modelsetting_roundabout_nchrp572 instance through
        /// ObjectReflector.Copy, passing the source and target types and true as its last argument.
        /// </summary>
        public Site_modelsettings_roundabout_nchrp572(Model_modelsetting_roundabout_nchrp572 defaultsModelSettingsNCHRP572)
        {
            this.Initialize();
            // Initialize runs before the copy, so it cannot undo what the copy sets.
            ObjectReflector.Copy(typeof(Model_modelsetting_roundabout_nchrp572), typeof(Site_modelsettings_roundabout_nchrp572), defaultsModelSettingsNCHRP572, this, true);
        }

        /// <summary>
        /// The database generates this key on insert and AutoSync reads it back; until then it is 0.
        /// </summary>
        [Column(Name = "site_modelsettings_roundabout_nchrp572_id", Storage = "_Site_modelsettings_roundabout_nchrp572_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        [DataMember(Order = 1)]
        public int Site_modelsettings_roundabout_nchrp572_id
        {
            get
            {
                return this._Site_modelsettings_roundabout_nchrp572_id;
            }
            set
            {
                // Because of the inequality check, assigning the value already held raises no
                // events and so gives the change tracker nothing to record.
                if ((this._Site_modelsettings_roundabout_nchrp572_id != value))
                {
                    // PropertyChanging is raised before the field changes so that a tracking
                    // listener can still read the old value.
                    this.SendPropertyChanging();
                    this._Site_modelsettings_roundabout_nchrp572_id = value;
                    this.SendPropertyChanged("Site_modelsettings_roundabout_nchrp572_id");
                }
            }
        }

        [Column(Name = "site_modelsettings_roundabout_id", Storage = "_Site_modelsettings_roundabout_id", DbType = "Int NOT NULL")]
        [DataMember(Order = 2)]
        public int Site_modelsettings_roundabout_id
        {
            get
            {
                return this._Site_modelsettings_roundabout_id;
            }
            set
            {
                if ((this._Site_modelsettings_roundabout_id != value))
                {
                    this.SendPropertyChanging();
                    this._Site_modelsettings_roundabout_id = value;
                    this.SendPropertyChanged("Site_modelsettings_roundabout_id");
                }
            }
        }

        [Column(Name = "factor_param_a", Storage = "_Factor_param_a", DbType = "Real NOT NULL")]
        [DataMember(Order = 3)]
        public float Factor_param_a
        {
            get
            {
                return this._Factor_param_a;
            }
            set
            {
                // NaN never equals itself, so assigning NaN when the field already holds NaN still
                // passes this check and raises both events every time.
                if ((this._Factor_param_a != value))
                {
                    this.SendPropertyChanging();
                    this._Factor_param_a = value;
                    this.SendPropertyChanged("Factor_param_a");
                }
            }
        }

        [Column(Name = "factor_param_b", Storage = "_Factor_param_b", DbType = "Real NOT NULL")]
        [DataMember(Order = 4)]
        public float Factor_param_b
        {
            get
            {
                return this._Factor_param_b;
            }
            set
            {
                if ((this._Factor_param_b != value))
                {
                    this.SendPropertyChanging();
                    this._Factor_param_b = value;
                    this.SendPropertyChanged("Factor_param_b");
                }
            }
        }

        [Column(Name = "include_od_pattern_effects", Storage = "_Include_od_pattern_effects", DbType = "Bit NOT NULL")]
        [DataMember(Order = 5)]
        public bool Include_od_pattern_effects
        {
            get
            {
                return this._Include_od_pattern_effects;
            }
            set
            {
                if ((this._Include_od_pattern_effects != value))
                {
                    this.SendPropertyChanging();
                    this._Include_od_pattern_effects = value;
                    this.SendPropertyChanged("Include_od_pattern_effects");
                }
            }
        }

        /// <summary>
        /// With DeleteOnNull, setting Site_modelsettings_roundabout to null marks this row for deletion on the next
        /// SubmitChanges. It is not a DataMember, so only Site_modelsettings_roundabout_id is serialized.
        /// </summary>
        [Association(Name = "Site_modelsettings_roundabout_Site_modelsettings_roundabout_nchrp572", Storage = "_Site_modelsettings_roundabout", ThisKey = "Site_modelsettings_roundabout_id", OtherKey = "Site_modelsettings_roundabout_id", IsForeignKey = true, DeleteOnNull = true)]
        public Site_modelsettings_roundabout Site_modelsettings_roundabout
        {
            get
            {
                return this._Site_modelsettings_roundabout.Entity;
            }
            set
            {
                Site_modelsettings_roundabout previousValue = this._Site_modelsettings_roundabout.Entity;
                // The second condition lets the very first assignment run even when it matches the
                // unloaded null; for example, setting null on a new instance still goes through,
                // writes 0 to Site_modelsettings_roundabout_id and raises both events.
                if (((previousValue != value)
                            || (this._Site_modelsettings_roundabout.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the old parent's collection is changed,
                        // so anything that Remove triggers and that reads this property already
                        // sees null rather than the old parent.
                        this._Site_modelsettings_roundabout.Entity = null;
                        previousValue.Site_modelsettings_roundabout_nchrp572s.Remove(this);
                    }
                    this._Site_modelsettings_roundabout.Entity = value;
                    if ((value != null))
                    {
                        value.Site_modelsettings_roundabout_nchrp572s.Add(this);
                        // The key is copied once, when the parent is assigned; if the parent's key
                        // changes later, this field keeps the value copied here.
                        this._Site_modelsettings_roundabout_id = value.Site_modelsettings_roundabout_id;
                    }
                    else
                    {
                        // Clearing the parent also resets the key to 0.
                        this._Site_modelsettings_roundabout_id = default(int);
                    }
                    this.SendPropertyChanged("Site_modelsettings_roundabout");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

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
                // A new args object is built for each raise because each one carries its own
                // property name, unlike the shared changing args.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void Initialize()
        {
            // Resetting to default discards any parent loaded or assigned before, and it does not
            // touch that parent's Site_modelsettings_roundabout_nchrp572s collection.
            this._Site_modelsettings_roundabout = default(EntityRef<Site_modelsettings_roundabout>);
        }

        /// <summary>
        /// DataContract deserialization skips constructors, so the associations are reset here.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}

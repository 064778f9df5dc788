/*
 * Maps one flowscale row, keyed by a generated Flowscale_id and attached to an analysis through
 * Analysis_id. Every setter compares the new value with the stored one and, only when they differ,
 * raises PropertyChanging, writes the field and raises PropertyChanged with the name. The Analysi
 * setter keeps the reference, Analysis_id and the Analysi's Flowscales collection in step.
 * Initialize resets that link for each way an instance is created: empty, copied from a
 * Model_flowscale, or deserialized.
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
    /// LINQ to SQL entity for the flow scale settings of an analysis, serialized with DataContract:
    /// the target the analysis seeks and the range and step of the flow scale in percent.
    /// </summary>
    [DataContract]
    [Table(Name = "flowscale")]
    public class Flowscale : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Static, so one args object with an empty name serves every changing event of every
        /// instance.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Flowscale_id;

        private int _Analysis_id;

        private int _Target;

        private float _Lower;

        private float _Upper;

        private float _Inc;

        /// <summary>
        /// In its default state no Analysi is loaded or assigned, and the setter's check reads
        /// this.
        /// </summary>
        private EntityRef<Analysi> _Analysi;

        public Flowscale()
        {
            this.Initialize();
        }

        public Flowscale(Model_flowscale ModelFlowscale)
        {
            this.Initialize();
            // Initialize runs before the copy, so it cannot undo what the copy sets.
            ObjectReflector.Copy(typeof(Model_flowscale), typeof(Flowscale), ModelFlowscale, this, true);
        }

        /// <summary>
        /// The database generates this key on insert and AutoSync reads it back; until then it is 0.
        /// </summary>
        [Column(Name = "flowscale_id", Storage = "_Flowscale_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        [DataMember(Order = 1)]
        public int Flowscale_id
        {
            get
            {
                return this._Flowscale_id;
            }
            set
            {
                if ((this._Flowscale_id != value))
                {
                    this.SendPropertyChanging();
                    this._Flowscale_id = value;
                    this.SendPropertyChanged("Flowscale_id");
                }
            }
        }

        /// <summary>
        /// Writing the key alone leaves Analysi and the Flowscales collections untouched; only the
        /// Analysi setter moves the row.
        /// </summary>
        [Column(Name = "analysis_id", Storage = "_Analysis_id", DbType = "Int NOT NULL")]
        [DataMember(Order = 2)]
        public int Analysis_id
        {
            get
            {
                return this._Analysis_id;
            }
            set
            {
                if ((this._Analysis_id != value))
                {
                    this.SendPropertyChanging();
                    this._Analysis_id = value;
                    this.SendPropertyChanged("Analysis_id");
                }
            }
        }

        [Column(Name = "target", Storage = "_Target", DbType = "Int NOT NULL")]
        [DataMember(Order = 3)]
        public int Target
        {
            get
            {
                return this._Target;
            }
            set
            {
                // Target is stored as a plain int and only compared for change.
                if ((this._Target != value))
                {
                    this.SendPropertyChanging();
                    this._Target = value;
                    this.SendPropertyChanged("Target");
                }
            }
        }

        [Column(Name = "lower", Storage = "_Lower", DbType = "Real NOT NULL")]
        [DataMember(Order = 4)]
        public float Lower
        {
            get
            {
                return this._Lower;
            }
            set
            {
                // The three scale values accept any float: nothing here requires Lower below Upper
                // or Inc above 0.
                if ((this._Lower != value))
                {
                    this.SendPropertyChanging();
                    this._Lower = value;
                    this.SendPropertyChanged("Lower");
                }
            }
        }

        [Column(Name = "upper", Storage = "_Upper", DbType = "Real NOT NULL")]
        [DataMember(Order = 5)]
        public float Upper
        {
            get
            {
                return this._Upper;
            }
            set
            {
                if ((this._Upper != value))
                {
                    this.SendPropertyChanging();
                    this._Upper = value;
                    this.SendPropertyChanged("Upper");
                }
            }
        }

        [Column(Name = "inc", Storage = "_Inc", DbType = "Real NOT NULL")]
        [DataMember(Order = 6)]
        public float Inc
        {
            get
            {
                return this._Inc;
            }
            set
            {
                // As with the other floats, NaN compares unequal to itself, so each NaN write
                // raises both events, while 0.0 and -0.0 count as the same value.
                if ((this._Inc != value))
                {
                    this.SendPropertyChanging();
                    this._Inc = value;
                    this.SendPropertyChanged("Inc");
                }
            }
        }

        /// <summary>
        /// With DeleteOnNull, setting Analysi to null marks this row for deletion on the next
        /// SubmitChanges. It is not a DataMember, so only Analysis_id is serialized.
        /// </summary>
        [Association(Name = "Analysi_Flowscale", Storage = "_Analysi", ThisKey = "Analysis_id", OtherKey = "Analysis_id", IsForeignKey = true, DeleteOnNull = true)]
        public Analysi Analysi
        {
            get
            {
                return this._Analysi.Entity;
            }
            set
            {
                Analysi previousValue = this._Analysi.Entity;
                // Passes when the Analysi differs or nothing was loaded or assigned, so a fresh
                // object's first assignment always runs the body.
                if (((previousValue != value)
                            || (this._Analysi.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The link is cleared before the old Analysi's Flowscales drops this
                        // object, so a nested call to this setter from Remove finds nothing to do.
                        this._Analysi.Entity = null;
                        previousValue.Flowscales.Remove(this);
                    }
                    this._Analysi.Entity = value;
                    if ((value != null))
                    {
                        // The object joins the new collection before the key is copied.
                        value.Flowscales.Add(this);
                        // This is a field write, not the property: an Analysi with Analysis_id 9
                        // gives Analysis_id 9 with no Analysis_id event, only the Analysi event
                        // below.
                        this._Analysis_id = value.Analysis_id;
                    }
                    else
                    {
                        // Detaching resets the key to 0.
                        this._Analysis_id = default(int);
                    }
                    // Raised once at the end, after the collection and key updates.
                    this.SendPropertyChanged("Analysi");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // Checked for null because no handler may be attached.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // Named args are built per call, unlike the shared changing args.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void Initialize()
        {
            // Resetting to the default EntityRef starts every instance with no Analysi attached.
            this._Analysi = default(EntityRef<Analysi>);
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

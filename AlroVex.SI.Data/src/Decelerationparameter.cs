/*
 * Maps one row of the decelerationparameters table, keyed by a generated Decelerationparameters_id
 * and tied to a Site through Site_id. The Site setter moves this row between the
 * Decelerationparameters collections of the old and new Site and copies that Site's key into
 * Site_id. Instances start empty, are filled from a Model_decelerationparameter through
 * ObjectReflector.Copy, or are rebuilt by DataContract, where DataMember Order fixes the member
 * sequence.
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
    /// LINQ to SQL entity for one decelerationparameters row, serialized with DataContract. Setters
    /// raise both change events only when the value differs.
    /// </summary>
    [DataContract]
    [Table(Name = "decelerationparameters")]
    public class Decelerationparameter : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared and nameless, this args object is reused for every changing event.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Site_id;

        private int _Parameter;

        private float _Distance;

        private float _Rate;

        private int _Decelerationparameters_id;

        private int _Vehicle_class;

        /// <summary>
        /// Starts with no Site loaded; the Site setter reads HasLoadedOrAssignedValue from it.
        /// </summary>
        private EntityRef<Site> _Site;

        public Decelerationparameter()
        {
            this.Initialize();
        }

        public Decelerationparameter(Model_decelerationparameter ModelDecelerationparameter)
        {
            this.Initialize();
            // Initialize runs before the copy, so it cannot undo what the copy sets.
            ObjectReflector.Copy(typeof(Model_decelerationparameter), typeof(Decelerationparameter), ModelDecelerationparameter, this, true);
        }

        /// <summary>
        /// The foreign key comes first in DataMember order even though the primary key is fifth;
        /// changing Order changes the serialized sequence.
        /// </summary>
        [Column(Name = "site_id", Storage = "_Site_id", DbType = "Int NOT NULL")]
        [DataMember(Order = 1)]
        public int Site_id
        {
            get
            {
                return this._Site_id;
            }
            set
            {
                if ((this._Site_id != value))
                {
                    this.SendPropertyChanging();
                    this._Site_id = value;
                    this.SendPropertyChanged("Site_id");
                }
            }
        }

        [Column(Name = "parameter", Storage = "_Parameter", DbType = "Int NOT NULL")]
        [DataMember(Order = 2)]
        public int Parameter
        {
            get
            {
                return this._Parameter;
            }
            set
            {
                // Ints compare exactly, so only a different number raises events; a value never
                // set stays 0.
                if ((this._Parameter != value))
                {
                    this.SendPropertyChanging();
                    this._Parameter = value;
                    this.SendPropertyChanged("Parameter");
                }
            }
        }

        [Column(Name = "distance", Storage = "_Distance", DbType = "Real NOT NULL")]
        [DataMember(Order = 3)]
        public float Distance
        {
            get
            {
                return this._Distance;
            }
            set
            {
                // An unchanged float raises nothing, but NaN never equals NaN, so repeated NaN
                // writes notify each time.
                if ((this._Distance != value))
                {
                    this.SendPropertyChanging();
                    this._Distance = value;
                    this.SendPropertyChanged("Distance");
                }
            }
        }

        [Column(Name = "rate", Storage = "_Rate", DbType = "Real NOT NULL")]
        [DataMember(Order = 4)]
        public float Rate
        {
            get
            {
                return this._Rate;
            }
            set
            {
                if ((this._Rate != value))
                {
                    this.SendPropertyChanging();
                    this._Rate = value;
                    this.SendPropertyChanged("Rate");
                }
            }
        }

        /// <summary>
        /// The database generates this key on insert and AutoSync reads it back; until then it is 0.
        /// </summary>
        [Column(Name = "decelerationparameters_id", Storage = "_Decelerationparameters_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        [DataMember(Order = 5)]
        public int Decelerationparameters_id
        {
            get
            {
                return this._Decelerationparameters_id;
            }
            set
            {
                // Until insert this key is 0 on every new object, so two unsaved rows share the
                // same key value.
                if ((this._Decelerationparameters_id != value))
                {
                    this.SendPropertyChanging();
                    this._Decelerationparameters_id = value;
                    this.SendPropertyChanged("Decelerationparameters_id");
                }
            }
        }

        [Column(Name = "vehicle_class", Storage = "_Vehicle_class", DbType = "Int NOT NULL")]
        [DataMember(Order = 6)]
        public int Vehicle_class
        {
            get
            {
                return this._Vehicle_class;
            }
            set
            {
                // Any int is accepted; nothing here checks it against a list of classes.
                if ((this._Vehicle_class != value))
                {
                    this.SendPropertyChanging();
                    this._Vehicle_class = value;
                    this.SendPropertyChanged("Vehicle_class");
                }
            }
        }

        /// <summary>
        /// With DeleteOnNull, setting Site to null marks this row for deletion on the next
        /// SubmitChanges. It is not a DataMember, so only Site_id is serialized.
        /// </summary>
        [Association(Name = "Site_Decelerationparameter", Storage = "_Site", ThisKey = "Site_id", OtherKey = "Site_id", IsForeignKey = true, DeleteOnNull = true)]
        public Site Site
        {
            get
            {
                return this._Site.Entity;
            }
            set
            {
                Site previousValue = this._Site.Entity;
                // Entered when the Site differs or none has been loaded or assigned yet, so a
                // first null assignment still resets Site_id to 0.
                if (((previousValue != value)
                            || (this._Site.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing the link before Remove means a call back into this setter
                        // during Remove finds null on both sides and returns at once.
                        this._Site.Entity = null;
                        previousValue.Decelerationparameters.Remove(this);
                    }
                    this._Site.Entity = value;
                    if ((value != null))
                    {
                        // Add runs before the key copy, so the old Site_id is still in the field
                        // while the new Site's collection changes.
                        value.Decelerationparameters.Add(this);
                        // Written to the field, so only the Site event is raised: a Site whose
                        // Site_id is 3 sets Site_id to 3 without a Site_id notification.
                        this._Site_id = value.Site_id;
                    }
                    else
                    {
                        // Detaching sets the key to 0 in the same silent way.
                        this._Site_id = default(int);
                    }
                    this.SendPropertyChanged("Site");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // Invoked only when at least one handler is attached; a null delegate would throw.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // A fresh args object per call carries the name of the property that changed.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void Initialize()
        {
            // Resetting to the default EntityRef forgets any Site, so the object holds no
            // association after construction or before deserialization fills it.
            this._Site = default(EntityRef<Site>);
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

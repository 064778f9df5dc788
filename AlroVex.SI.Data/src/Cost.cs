/*
 * Maps one row of the cost table to an object whose setters report each real change in three
 * steps: PropertyChanging, then the write, then PropertyChanged with the property name. Site and
 * Site_id are kept in step only through the Site setter, which also moves this object between the
 * Costs collections of the old and new Site. An instance starts empty (from the parameterless
 * constructor or deserialization) or is filled from a Model_cost by ObjectReflector.Copy. In every
 * path Initialize runs first to reset the association.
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
    /// LINQ to SQL entity for the operating cost parameters of a site (one row per site),
    /// serialized with DataContract.
    /// </summary>
    [DataContract]
    [Table(Name = "cost")]
    public class Cost : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty name serves every PropertyChanging event, so no event
        /// object is allocated per change and listeners cannot learn from it which property is
        /// about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Cost_id;

        private int _Site_id;

        private string _Costunit;

        private float _Averageincome;

        private float _Fuelpumpprice;

        private float _Masshv;

        private float _Masslv;

        private float _Resourcecostfactor;

        private float _Runcostfuelratio;

        private float _Timevaluefactor;

        /// <summary>
        /// Holds the associated Site; its default has no entity and reports
        /// HasLoadedOrAssignedValue as false, which the Site setter relies on.
        /// </summary>
        private EntityRef<Site> _Site;

        public Cost()
        {
            this.Initialize();
        }

        public Cost(Model_cost ModelCost)
        {
            this.Initialize();
            // Initialize runs before the copy, so it cannot undo what the copy sets.
            ObjectReflector.Copy(typeof(Model_cost), typeof(Cost), ModelCost, this, true);
        }

        /// <summary>
        /// The database generates this key on insert and AutoSync reads it back; until then it is 0.
        /// </summary>
        [Column(Name = "cost_id", Storage = "_Cost_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        [DataMember(Order = 1)]
        public int Cost_id
        {
            get
            {
                return this._Cost_id;
            }
            set
            {
                // Assigning the value already held raises no events, so writing the same id twice
                // notifies only once.
                if ((this._Cost_id != value))
                {
                    this.SendPropertyChanging();
                    this._Cost_id = value;
                    this.SendPropertyChanged("Cost_id");
                }
            }
        }

        /// <summary>
        /// This setter changes only the key; a loaded Site stays attached until the Site property
        /// is set, so Site_id and Site.Site_id can differ.
        /// </summary>
        [Column(Name = "site_id", Storage = "_Site_id", DbType = "Int NOT NULL")]
        [DataMember(Order = 2)]
        public int Site_id
        {
            get
            {
                return this._Site_id;
            }
            set
            {
                // Nothing here checks that the new value matches an existing Site row.
                if ((this._Site_id != value))
                {
                    this.SendPropertyChanging();
                    this._Site_id = value;
                    this.SendPropertyChanged("Site_id");
                }
            }
        }

        [Column(Name = "costunit", Storage = "_Costunit", DbType = "NVarChar(10)")]
        [DataMember(Order = 3)]
        public string Costunit
        {
            get
            {
                return this._Costunit;
            }
            set
            {
                // String inequality compares contents, so null and an empty string count as
                // different values and switching between them raises both events.
                if ((this._Costunit != value))
                {
                    this.SendPropertyChanging();
                    this._Costunit = value;
                    this.SendPropertyChanged("Costunit");
                }
            }
        }

        [Column(Name = "averageincome", Storage = "_Averageincome", DbType = "Real NOT NULL")]
        [DataMember(Order = 4)]
        public float Averageincome
        {
            get
            {
                return this._Averageincome;
            }
            set
            {
                // Float comparison follows IEEE rules: NaN never equals itself, so assigning NaN
                // over NaN raises both events every time, while 0.0 and -0.0 compare equal and
                // raise none.
                if ((this._Averageincome != value))
                {
                    this.SendPropertyChanging();
                    this._Averageincome = value;
                    this.SendPropertyChanged("Averageincome");
                }
            }
        }

        [Column(Name = "fuelpumpprice", Storage = "_Fuelpumpprice", DbType = "Real NOT NULL")]
        [DataMember(Order = 5)]
        public float Fuelpumpprice
        {
            get
            {
                return this._Fuelpumpprice;
            }
            set
            {
                if ((this._Fuelpumpprice != value))
                {
                    this.SendPropertyChanging();
                    this._Fuelpumpprice = value;
                    this.SendPropertyChanged("Fuelpumpprice");
                }
            }
        }

        [Column(Name = "masshv", Storage = "_Masshv", DbType = "Real NOT NULL")]
        [DataMember(Order = 6)]
        public float Masshv
        {
            get
            {
                return this._Masshv;
            }
            set
            {
                if ((this._Masshv != value))
                {
                    this.SendPropertyChanging();
                    this._Masshv = value;
                    this.SendPropertyChanged("Masshv");
                }
            }
        }

        [Column(Name = "masslv", Storage = "_Masslv", DbType = "Real NOT NULL")]
        [DataMember(Order = 7)]
        public float Masslv
        {
            get
            {
                return this._Masslv;
            }
            set
            {
                if ((this._Masslv != value))
                {
                    this.SendPropertyChanging();
                    this._Masslv = value;
                    this.SendPropertyChanged("Masslv");
                }
            }
        }

        [Column(Name = "resourcecostfactor", Storage = "_Resourcecostfactor", DbType = "Real NOT NULL")]
        [DataMember(Order = 8)]
        public float Resourcecostfactor
        {
            get
            {
                return this._Resourcecostfactor;
            }
            set
            {
                if ((this._Resourcecostfactor != value))
                {
                    this.SendPropertyChanging();
                    this._Resourcecostfactor = value;
                    this.SendPropertyChanged("Resourcecostfactor");
                }
            }
        }

        [Column(Name = "runcostfuelratio", Storage = "_Runcostfuelratio", DbType = "Real NOT NULL")]
        [DataMember(Order = 9)]
        public float Runcostfuelratio
        {
            get
            {
                return this._Runcostfuelratio;
            }
            set
            {
                if ((this._Runcostfuelratio != value))
                {
                    this.SendPropertyChanging();
                    this._Runcostfuelratio = value;
                    this.SendPropertyChanged("Runcostfuelratio");
                }
            }
        }

        [Column(Name = "timevaluefactor", Storage = "_Timevaluefactor", DbType = "Real NOT NULL")]
        [DataMember(Order = 10)]
        public float Timevaluefactor
        {
            get
            {
                return this._Timevaluefactor;
            }
            set
            {
                if ((this._Timevaluefactor != value))
                {
                    this.SendPropertyChanging();
                    this._Timevaluefactor = value;
                    this.SendPropertyChanged("Timevaluefactor");
                }
            }
        }

        /// <summary>
        /// With DeleteOnNull, setting Site to null marks this row for deletion on the next
        /// SubmitChanges. It is not a DataMember, so only Site_id is serialized.
        /// </summary>
        [Association(Name = "Site_Cost", Storage = "_Site", ThisKey = "Site_id", OtherKey = "Site_id", IsForeignKey = true, DeleteOnNull = true)]
        public Site Site
        {
            get
            {
                return this._Site.Entity;
            }
            set
            {
                Site previousValue = this._Site.Entity;
                // The second test lets the first assignment through even when it matches: on a
                // fresh object with Site_id 5, setting Site to null still enters the body and
                // leaves Site_id at 0.
                if (((previousValue != value)
                            || (this._Site.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The link is cleared before Remove so that, should Remove lead back into
                        // this setter, the check above sees null on both sides and stops.
                        this._Site.Entity = null;
                        previousValue.Costs.Remove(this);
                    }
                    this._Site.Entity = value;
                    if ((value != null))
                    {
                        // The new Site's collection gains this object first, then the key is
                        // copied straight into the field: a Site with Site_id 12 makes Site_id 12
                        // without a separate Site_id change event.
                        value.Costs.Add(this);
                        this._Site_id = value.Site_id;
                    }
                    else
                    {
                        // With no Site the key falls back to 0 by a field write, again without a
                        // Site_id event.
                        this._Site_id = default(int);
                    }
                    // PropertyChanged fires once for Site, after both collections and the key have
                    // been updated.
                    this.SendPropertyChanged("Site");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            // Listeners are checked for null first, since invoking an event that has no
            // subscribers would throw.
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // Unlike the changing event, each changed event carries the property name in a new
                // args object.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void Initialize()
        {
            // Replacing the EntityRef with its default drops any entity it held, so a new or
            // deserialized object starts with no Site attached.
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

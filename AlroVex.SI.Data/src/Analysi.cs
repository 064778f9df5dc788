using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using AlroVex.SI.Resources;

namespace AlroVex.SI.Data
{
    /// <summary>
    /// LINQ to SQL entity for the analysis settings of a site (one row per site), serialized with
    /// DataContract: the analysis method with the design life, flow scale and sensitivity settings
    /// below it. The table is "analysis"; the designer dropped the final s from the class name.
    /// </summary>
    [DataContract]
    [Table(Name = "analysis")]
    public class Analysi : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Analysis_id;

        private int _Site_id;

        private int _Analysis_method;

        private EntitySet<Designlife> _Designlifes;

        private EntitySet<Flowscale> _Flowscales;

        private EntitySet<Sensitivity> _Sensitivities;

        private EntityRef<Site> _Site;

        private bool serializing;

        public Analysi()
        {
            this.Initialize();
        }

        /// <summary>
        /// The model's analysis defaults, with one row for each design life, flow scale and
        /// sensitivity row of the model.
        /// </summary>
        public Analysi(Model_analysis ModelAnalysis)
        {
            this.Initialize();
            this.Analysis_method = ModelAnalysis.Analysis_method;
            foreach (Model_designlife modeldesignlife in ModelAnalysis.Model_designlifes)
                this.Designlifes.Add(new Designlife(modeldesignlife));
            foreach (Model_flowscale modelflowscale in ModelAnalysis.Model_flowscales)
                this.Flowscales.Add(new Flowscale(modelflowscale));
            foreach (Model_sensitivity modelsensitivity in ModelAnalysis.Model_sensitivities)
                this.Sensitivities.Add(new Sensitivity(modelsensitivity));
        }

        /// <summary>
        /// The design life settings; null when there are none.
        /// </summary>
        public Designlife DesignLife
        {
            get { return this.Designlifes.FirstOrDefault(); }
        }

        /// <summary>
        /// The flow scale settings; null when there are none.
        /// </summary>
        public Flowscale Flowscale
        {
            get { return this.Flowscales.FirstOrDefault(); }
        }

        public IEnumerable<Sensitivity> SortedSensitivities
        {
            get { return this.Sensitivities.OrderBy(i => i.Order); }
        }

        /// <summary>
        /// The sensitivity parameter a sensitivity analysis varies; null when none is marked.
        /// </summary>
        public Sensitivity AnalysedSensitivityParameter
        {
            get { return this.SortedSensitivities.FirstOrDefault(i => i.Analyse); }
        }

        /// <summary>
        /// The database generates this key on insert and AutoSync reads it back; until then it is 0.
        /// </summary>
        [Column(Name = "analysis_id", Storage = "_Analysis_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        [DataMember(Order = 1)]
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
                if ((this._Site_id != value))
                {
                    this.SendPropertyChanging();
                    this._Site_id = value;
                    this.SendPropertyChanged("Site_id");
                }
            }
        }

        /// <summary>
        /// One of enumSIAnalysisMethod.
        /// </summary>
        [Column(Name = "analysis_method", Storage = "_Analysis_method", DbType = "Int NOT NULL")]
        [DataMember(Order = 3)]
        public int Analysis_method
        {
            get
            {
                return this._Analysis_method;
            }
            set
            {
                if ((this._Analysis_method != value))
                {
                    this.SendPropertyChanging();
                    this._Analysis_method = value;
                    this.SendPropertyChanged("Analysis_method");
                }
            }
        }

        [Association(Name = "Analysi_Designlife", Storage = "_Designlifes", ThisKey = "Analysis_id", OtherKey = "Analysis_id")]
        [DataMember(Order = 4, EmitDefaultValue = false)]
        public EntitySet<Designlife> Designlifes
        {
            get
            {
                // While serializing, a set that was never loaded or assigned is left out rather
                // than loaded just to be written.
                if (this.serializing && !this._Designlifes.HasLoadedOrAssignedValues) return null;
                return this._Designlifes;
            }
            set
            {
                this._Designlifes.Assign(value);
            }
        }

        [Association(Name = "Analysi_Flowscale", Storage = "_Flowscales", ThisKey = "Analysis_id", OtherKey = "Analysis_id")]
        [DataMember(Order = 5, EmitDefaultValue = false)]
        public EntitySet<Flowscale> Flowscales
        {
            get
            {
                // While serializing, a set that was never loaded or assigned is left out rather
                // than loaded just to be written.
                if (this.serializing && !this._Flowscales.HasLoadedOrAssignedValues) return null;
                return this._Flowscales;
            }
            set
            {
                this._Flowscales.Assign(value);
            }
        }

        [Association(Name = "Analysi_Sensitivity", Storage = "_Sensitivities", ThisKey = "Analysis_id", OtherKey = "Analysis_id")]
        [DataMember(Order = 6, EmitDefaultValue = false)]
        public EntitySet<Sensitivity> Sensitivities
        {
            get
            {
                // While serializing, a set that was never loaded or assigned is left out rather
                // than loaded just to be written.
                if (this.serializing && !this._Sensitivities.HasLoadedOrAssignedValues) return null;
                return this._Sensitivities;
            }
            set
            {
                this._Sensitivities.Assign(value);
            }
        }

        /// <summary>
        /// With DeleteOnNull, setting Site to null marks this row for deletion on the next
        /// SubmitChanges. It is not a DataMember, so only Site_id is serialized.
        /// </summary>
        [Association(Name = "Site_Analysi", Storage = "_Site", ThisKey = "Site_id", OtherKey = "Site_id", IsForeignKey = true, DeleteOnNull = true)]
        public Site Site
        {
            get
            {
                return this._Site.Entity;
            }
            set
            {
                Site previousValue = this._Site.Entity;
                if (((previousValue != value)
                            || (this._Site.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Site.Entity = null;
                        previousValue.Analysis.Remove(this);
                    }
                    this._Site.Entity = value;
                    if ((value != null))
                    {
                        value.Analysis.Add(this);
                        this._Site_id = value.Site_id;
                    }
                    else
                    {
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

        private void attach_Designlifes(Designlife entity)
        {
            this.SendPropertyChanging();
            entity.Analysi = this;
        }

        private void detach_Designlifes(Designlife entity)
        {
            this.SendPropertyChanging();
            entity.Analysi = null;
        }

        private void attach_Flowscales(Flowscale entity)
        {
            this.SendPropertyChanging();
            entity.Analysi = this;
        }

        private void detach_Flowscales(Flowscale entity)
        {
            this.SendPropertyChanging();
            entity.Analysi = null;
        }

        private void attach_Sensitivities(Sensitivity entity)
        {
            this.SendPropertyChanging();
            entity.Analysi = this;
        }

        private void detach_Sensitivities(Sensitivity entity)
        {
            this.SendPropertyChanging();
            entity.Analysi = null;
        }

        private void Initialize()
        {
            this._Designlifes = new EntitySet<Designlife>(new Action<Designlife>(this.attach_Designlifes), new Action<Designlife>(this.detach_Designlifes));
            this._Flowscales = new EntitySet<Flowscale>(new Action<Flowscale>(this.attach_Flowscales), new Action<Flowscale>(this.detach_Flowscales));
            this._Sensitivities = new EntitySet<Sensitivity>(new Action<Sensitivity>(this.attach_Sensitivities), new Action<Sensitivity>(this.detach_Sensitivities));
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

        [OnSerializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnSerializing(StreamingContext context)
        {
            this.serializing = true;
        }

        [OnSerialized()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnSerialized(StreamingContext context)
        {
            this.serializing = false;
        }
    }
}

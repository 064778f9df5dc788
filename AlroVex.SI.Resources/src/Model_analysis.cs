/*
 * Maps a model's analysis defaults to a LINQ to SQL entity that sits between a parent Model and
 * three child sets: design life, flow scale and sensitivity rows, each linked by
 * Model_analysis_id. Each child set has its own attach and detach pair that sets or clears the
 * child's Model_analysis reference. The Model setter moves this row between the parents'
 * Model_analyses sets and rewrites Model_id. Only the scalar columns and the child sets are
 * serialized, so a serialized analysis carries its children but refers to its model only by
 * Model_id.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// Demand and sensitivity analysis defaults of a model (Analysi), with the design life, flow
    /// scale and sensitivity parameter rows a new site copies.
    /// </summary>
    [Table(Name="model_analysis")]
    [DataContract]
    public partial class Model_analysis : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by every instance; the empty name tells listeners such as the LINQ to SQL change
        /// tracker only that something is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Model_analysis_id;
        private int _Model_id;
        private int _Analysis_method;
        private EntitySet<Model_designlife> _Model_designlifes;
        private EntitySet<Model_flowscale> _Model_flowscales;
        private EntitySet<Model_sensitivity> _Model_sensitivities;
        /// <summary>
        /// Parent model; not a DataMember, so it is left out of serialization.
        /// </summary>
        private EntityRef<Model> _Model;

        public Model_analysis()
        {
            this.Initialize();
        }

        /// <summary>
        /// IDENTITY key, 0 until the insert. AutoSync.OnInsert copies the generated value back, and
        /// the three child sets join on it.
        /// </summary>
        [Column(Name="model_analysis_id", Storage="_Model_analysis_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_analysis_id
        {
            get
            {
                return this._Model_analysis_id;
            }
            set
            {
                if ((this._Model_analysis_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_analysis_id = value;
                    this.SendPropertyChanged("Model_analysis_id");
                }
            }
        }

        /// <summary>
        /// Writing Model_id directly does not touch the Model reference or the model's
        /// Model_analyses set.
        /// </summary>
        [Column(Name="model_id", Storage="_Model_id", DbType="Int NOT NULL")]
        [DataMember(Order=2)]
        public int Model_id
        {
            get
            {
                return this._Model_id;
            }
            set
            {
                if ((this._Model_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_id = value;
                    this.SendPropertyChanged("Model_id");
                }
            }
        }

        /// <summary>
        /// Plain int with no range check in this class.
        /// </summary>
        [Column(Name="analysis_method", Storage="_Analysis_method", DbType="Int NOT NULL")]
        [DataMember(Order=3)]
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

        [Association(Name="Model_analysis_Model_designlife", Storage="_Model_designlifes", ThisKey="Model_analysis_id", OtherKey="Model_analysis_id")]
        [DataMember(Order=4, EmitDefaultValue=false)]
        public EntitySet<Model_designlife> Model_designlifes
        {
            get
            {
                return this._Model_designlifes;
            }
            set
            {
                // Assign swaps in the given rows: dropped ones pass through
                // detach_Model_designlifes and added ones through attach_Model_designlifes.
                this._Model_designlifes.Assign(value);
            }
        }

        [Association(Name="Model_analysis_Model_flowscale", Storage="_Model_flowscales", ThisKey="Model_analysis_id", OtherKey="Model_analysis_id")]
        [DataMember(Order=5, EmitDefaultValue=false)]
        public EntitySet<Model_flowscale> Model_flowscales
        {
            get
            {
                return this._Model_flowscales;
            }
            set
            {
                this._Model_flowscales.Assign(value);
            }
        }

        [Association(Name="Model_analysis_Model_sensitivity", Storage="_Model_sensitivities", ThisKey="Model_analysis_id", OtherKey="Model_analysis_id")]
        [DataMember(Order=6, EmitDefaultValue=false)]
        public EntitySet<Model_sensitivity> Model_sensitivities
        {
            get
            {
                return this._Model_sensitivities;
            }
            set
            {
                this._Model_sensitivities.Assign(value);
            }
        }

        [Association(Name="Model_Model_analysis", Storage="_Model", ThisKey="Model_id", OtherKey="Model_id", IsForeignKey=true, DeleteOnNull=true)]
        public Model Model
        {
            get
            {
                return this._Model.Entity;
            }
            set
            {
                Model previousValue = this._Model.Entity;
                // Proceeds on a different model, or on the first assignment while the EntityRef is
                // unloaded, even if the value is the same.
                if (((previousValue != value)
                            || (this._Model.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is nulled before Remove so that the nested assignment from
                        // the old model's detach callback finds null stored and returns, instead
                        // of recursing.
                        this._Model.Entity = null;
                        previousValue.Model_analyses.Remove(this);
                    }
                    this._Model.Entity = value;
                    if ((value != null))
                    {
                        // Add runs the new model's attach callback, which sets this property to
                        // the model already stored, so that call changes nothing.
                        value.Model_analyses.Add(this);
                        // Keeps Model_id in step: moving from model 4 to model 6 takes this row
                        // out of model 4's Model_analyses, puts it in model 6's and sets Model_id
                        // to 6.
                        this._Model_id = value.Model_id;
                    }
                    else
                    {
                        // Model_id becomes 0, and DeleteOnNull makes LINQ to SQL delete this row
                        // on the next SubmitChanges.
                        this._Model_id = default(int);
                    }
                    this.SendPropertyChanged("Model");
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

        /// <summary>
        /// Each attach callback raises PropertyChanging on this analysis, then sets the child's
        /// Model_analysis reference to this row; the matching detach callback assigns null instead.
        /// </summary>
        private void attach_Model_designlifes(Model_designlife entity)
        {
            this.SendPropertyChanging();
            entity.Model_analysis = this;
        }

        private void detach_Model_designlifes(Model_designlife entity)
        {
            this.SendPropertyChanging();
            entity.Model_analysis = null;
        }

        private void attach_Model_flowscales(Model_flowscale entity)
        {
            this.SendPropertyChanging();
            entity.Model_analysis = this;
        }

        private void detach_Model_flowscales(Model_flowscale entity)
        {
            this.SendPropertyChanging();
            entity.Model_analysis = null;
        }

        private void attach_Model_sensitivities(Model_sensitivity entity)
        {
            this.SendPropertyChanging();
            entity.Model_analysis = this;
        }

        private void detach_Model_sensitivities(Model_sensitivity entity)
        {
            this.SendPropertyChanging();
            entity.Model_analysis = null;
        }

        /// <summary>
        /// Builds each child set with its callback pair and resets the parent reference. The
        /// constructor and OnDeserializing both call it, the latter because DataContract
        /// deserialization skips constructors and the serialized child rows need sets to go into.
        /// </summary>
        private void Initialize()
        {
            this._Model_designlifes = new EntitySet<Model_designlife>(new Action<Model_designlife>(this.attach_Model_designlifes), new Action<Model_designlife>(this.detach_Model_designlifes));
            this._Model_flowscales = new EntitySet<Model_flowscale>(new Action<Model_flowscale>(this.attach_Model_flowscales), new Action<Model_flowscale>(this.detach_Model_flowscales));
            this._Model_sensitivities = new EntitySet<Model_sensitivity>(new Action<Model_sensitivity>(this.attach_Model_sensitivities), new Action<Model_sensitivity>(this.detach_Model_sensitivities));
            this._Model = default(EntityRef<Model>);
        }

        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}

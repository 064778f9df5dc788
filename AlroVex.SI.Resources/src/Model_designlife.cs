/*
 * Maps one row of the model_designlife table to an object, hung off a Model_analysis parent rather
 * than a Model, for LINQ to SQL and data contract serialization. Setters skip equal values and
 * raise PropertyChanging before and PropertyChanged after each write. The Model_analysis setter
 * moves the row between parents' Model_designlifes collections and copies the parent key into
 * model_analysis_id. Initialize empties the association holder from the constructor and before
 * deserialization.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// Design life analysis defaults (Designlife).
    /// </summary>
    [Table(Name="model_designlife")]
    [DataContract]
    public partial class Model_designlife : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One reused empty-name args object for all PropertyChanging raises.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Model_designlife_id;
        private int _Model_analysis_id;
        private int _Target;
        private int _Growth_model;
        private int _Years;
        /// <summary>
        /// Holder for the parent analysis; _Model_analysis_id carries the same link as a key and
        /// the association setter keeps them aligned.
        /// </summary>
        private EntityRef<Model_analysis> _Model_analysis;

        public Model_designlife()
        {
            this.Initialize();
        }

        /// <summary>
        /// Identity key assigned by the database and read back after insert; a new object holds 0.
        /// </summary>
        [Column(Name="model_designlife_id", Storage="_Model_designlife_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_designlife_id
        {
            get
            {
                return this._Model_designlife_id;
            }
            set
            {
                if ((this._Model_designlife_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_designlife_id = value;
                    this.SendPropertyChanged("Model_designlife_id");
                }
            }
        }

        /// <summary>
        /// Foreign key to Model_analysis; setting it here does not reload or move the parent
        /// reference.
        /// </summary>
        [Column(Name="model_analysis_id", Storage="_Model_analysis_id", DbType="Int NOT NULL")]
        [DataMember(Order=2)]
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
        /// Target, Growth_model and Years are plain int columns; nothing in this class limits their
        /// range, so zero or negative values are stored as given.
        /// </summary>
        [Column(Name="target", Storage="_Target", DbType="Int NOT NULL")]
        [DataMember(Order=3)]
        public int Target
        {
            get
            {
                return this._Target;
            }
            set
            {
                if ((this._Target != value))
                {
                    this.SendPropertyChanging();
                    this._Target = value;
                    this.SendPropertyChanged("Target");
                }
            }
        }

        [Column(Name="growth_model", Storage="_Growth_model", DbType="Int NOT NULL")]
        [DataMember(Order=4)]
        public int Growth_model
        {
            get
            {
                return this._Growth_model;
            }
            set
            {
                if ((this._Growth_model != value))
                {
                    this.SendPropertyChanging();
                    this._Growth_model = value;
                    this.SendPropertyChanged("Growth_model");
                }
            }
        }

        [Column(Name="years", Storage="_Years", DbType="Int NOT NULL")]
        [DataMember(Order=5)]
        public int Years
        {
            get
            {
                return this._Years;
            }
            set
            {
                // Equal years leave the object untouched and silent; only a real change fires the
                // event pair.
                if ((this._Years != value))
                {
                    this.SendPropertyChanging();
                    this._Years = value;
                    this.SendPropertyChanged("Years");
                }
            }
        }

        /// <summary>
        /// Navigation to the owning analysis through Model_analysis_id; DeleteOnNull makes a null
        /// assignment on an attached row delete the row at submit time.
        /// </summary>
        [Association(Name="Model_analysis_Model_designlife", Storage="_Model_analysis", ThisKey="Model_analysis_id", OtherKey="Model_analysis_id", IsForeignKey=true, DeleteOnNull=true)]
        public Model_analysis Model_analysis
        {
            get
            {
                return this._Model_analysis.Entity;
            }
            set
            {
                Model_analysis previousValue = this._Model_analysis.Entity;
                // The unloaded-holder test lets the first assignment through even when it equals
                // the current value, so nulling a new row still sets the key to 0 and notifies.
                if (((previousValue != value)
                            || (this._Model_analysis.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    // Clearing the link before removing from the old parent's collection means
                    // this row already reports no analysis during that removal.
                    if ((previousValue != null))
                    {
                        this._Model_analysis.Entity = null;
                        previousValue.Model_designlifes.Remove(this);
                    }
                    this._Model_analysis.Entity = value;
                    // Joins the new parent's collection and copies its key: an analysis with id 12
                    // sets Model_analysis_id to 12 without a separate key event.
                    if ((value != null))
                    {
                        value.Model_designlifes.Add(this);
                        this._Model_analysis_id = value.Model_analysis_id;
                    }
                    else
                    {
                        // A null parent resets the key to 0.
                        this._Model_analysis_id = default(int);
                    }
                    this.SendPropertyChanged("Model_analysis");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Signals an upcoming change before any field is written.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Each raise gets new args naming the changed property.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Resets the parent holder to its empty default.
        /// </summary>
        private void Initialize()
        {
            this._Model_analysis = default(EntityRef<Model_analysis>);
        }

        /// <summary>
        /// Needed because deserialization does not call the constructor; it performs the same reset
        /// first.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}

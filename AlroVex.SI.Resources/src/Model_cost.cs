/*
 * Maps one row of the model_cost table to an object for LINQ to SQL and for data contract
 * serialization. Every column property follows the same setter pattern: it skips equal values,
 * raises PropertyChanging before writing the backing field and PropertyChanged after, so a change
 * tracker can snapshot the old state first. The Model association keeps three things in step: the
 * model_id key, the EntityRef holder and the parent's Model_costs collection. Initialize resets
 * the association holder and runs from both the constructor and the deserialization callback,
 * because deserialization does not call the constructor.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// Cost defaults of a model (Cost).
    /// </summary>
    [Table(Name="model_cost")]
    [DataContract]
    public partial class Model_cost : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared args instance with an empty property name serves every PropertyChanging
        /// raise, so no allocation happens per change; listeners therefore cannot tell from it
        /// which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Model_cost_id;
        private int _Model_id;
        private string _Costunit;
        private float _Averageincome;
        private float _Fuelpumpprice;
        private float _Masshv;
        private float _Masslv;
        private float _Resourcecostfactor;
        private float _Runcostfuelratio;
        private float _Timevaluefactor;
        /// <summary>
        /// Holds the parent Model; its key lives separately in _Model_id, and the two are kept
        /// aligned only by the Model setter.
        /// </summary>
        private EntityRef<Model> _Model;

        public Model_cost()
        {
            // Starts the association holder empty, so HasLoadedOrAssignedValue is false until a
            // parent is loaded or assigned.
            this.Initialize();
        }

        /// <summary>
        /// Primary key filled by the database: IsDbGenerated leaves the value to the identity
        /// column, and AutoSync.OnInsert reads it back into this property after an insert, so a new
        /// object holds 0 until it is saved.
        /// </summary>
        [Column(Name="model_cost_id", Storage="_Model_cost_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_cost_id
        {
            get
            {
                return this._Model_cost_id;
            }
            set
            {
                // Assigning the current value is a no-op and raises no events; setting 5 when the
                // key is already 5 changes nothing.
                if ((this._Model_cost_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_cost_id = value;
                    this.SendPropertyChanged("Model_cost_id");
                }
            }
        }

        /// <summary>
        /// Foreign key to the parent model. This setter changes only the key field; it does not
        /// update the loaded Model object or that model's collection.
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
        /// The only column here without NOT NULL, so null is a stored value; the database type caps
        /// it at 100 characters.
        /// </summary>
        [Column(Name="costunit", Storage="_Costunit", DbType="NVarChar(100)")]
        [DataMember(Order=3)]
        public string Costunit
        {
            get
            {
                return this._Costunit;
            }
            set
            {
                // String != compares contents, so assigning an equal but separate string instance
                // raises no events.
                if ((this._Costunit != value))
                {
                    this.SendPropertyChanging();
                    this._Costunit = value;
                    this.SendPropertyChanged("Costunit");
                }
            }
        }

        /// <summary>
        /// Every float column maps to SQL Real NOT NULL, which matches the 32-bit float field.
        /// </summary>
        [Column(Name="averageincome", Storage="_Averageincome", DbType="Real NOT NULL")]
        [DataMember(Order=4)]
        public float Averageincome
        {
            get
            {
                return this._Averageincome;
            }
            set
            {
                // Float inequality is exact: 1.0000001f replacing 1.0f still raises both events,
                // and assigning NaN over NaN always does because NaN never equals itself.
                if ((this._Averageincome != value))
                {
                    this.SendPropertyChanging();
                    this._Averageincome = value;
                    this.SendPropertyChanged("Averageincome");
                }
            }
        }

        [Column(Name="fuelpumpprice", Storage="_Fuelpumpprice", DbType="Real NOT NULL")]
        [DataMember(Order=5)]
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

        [Column(Name="masshv", Storage="_Masshv", DbType="Real NOT NULL")]
        [DataMember(Order=6)]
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

        [Column(Name="masslv", Storage="_Masslv", DbType="Real NOT NULL")]
        [DataMember(Order=7)]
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

        [Column(Name="resourcecostfactor", Storage="_Resourcecostfactor", DbType="Real NOT NULL")]
        [DataMember(Order=8)]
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

        [Column(Name="runcostfuelratio", Storage="_Runcostfuelratio", DbType="Real NOT NULL")]
        [DataMember(Order=9)]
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

        [Column(Name="timevaluefactor", Storage="_Timevaluefactor", DbType="Real NOT NULL")]
        [DataMember(Order=10)]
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
        /// Navigation to the owning Model through Model_id. With DeleteOnNull, setting this to null
        /// on an attached row marks the row for deletion when changes are submitted instead of
        /// leaving it without a parent.
        /// </summary>
        [Association(Name="Model_Model_cost", Storage="_Model", ThisKey="Model_id", OtherKey="Model_id", IsForeignKey=true, DeleteOnNull=true)]
        public Model Model
        {
            get
            {
                return this._Model.Entity;
            }
            set
            {
                Model previousValue = this._Model.Entity;
                // The second test lets the first assignment through even when it matches the
                // current entity: on a fresh object, Model = null passes because nothing is loaded
                // or assigned yet, so Model_id becomes 0 and both events fire.
                if (((previousValue != value)
                            || (this._Model.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    // Detaches from the old parent first; the entity is cleared before Remove, so
                    // while the old collection changes this row already reports no model.
                    if ((previousValue != null))
                    {
                        this._Model.Entity = null;
                        previousValue.Model_costs.Remove(this);
                    }
                    this._Model.Entity = value;
                    if ((value != null))
                    {
                        // Adding to the new parent's collection and copying its key keep both
                        // sides consistent; with a parent whose Model_id is 7, this row's Model_id
                        // becomes 7 with no separate Model_id change event.
                        value.Model_costs.Add(this);
                        this._Model_id = value.Model_id;
                    }
                    else
                    {
                        // With no parent, the key falls back to 0, the int default.
                        this._Model_id = default(int);
                    }
                    this.SendPropertyChanged("Model");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before any field is written so a tracker can capture original values; subclasses
        /// may override it.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A new args object carries the name of the property that has just changed.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Returns the parent holder to its empty state, with nothing loaded or assigned.
        /// </summary>
        private void Initialize()
        {
            this._Model = default(EntityRef<Model>);
        }

        /// <summary>
        /// Data contract deserialization skips the constructor, so this callback repeats the same
        /// reset before member values are read in.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}

/*
 * Maps one row of the model_sensitivity table to an object that LINQ to SQL can track and a data
 * contract serializer can send. The row holds a parameter number, lower and upper bounds, an
 * increment, an analyse flag and an order for one model analysis. Each property setter acts only
 * when the value differs: it raises PropertyChanging, writes its backing field, then raises
 * PropertyChanged, so change tracking and bound views see each real edit once. The Model_analysis
 * reference keeps both ends of the parent link in step and copies the parent's key into
 * Model_analysis_id. Initialize runs both on construction and before deserialization so the
 * reference holder is always prepared.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// The sensitivity analysis parameters and their defaults (Sensitivity).
    /// </summary>
    [Table(Name="model_sensitivity")]
    [DataContract]
    public partial class Model_sensitivity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Every PropertyChanging raise reuses this one args object, which avoids an allocation on
        /// each set. Its empty name tells listeners only that something on this object is about to
        /// change, not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Model_sensitivity_id;
        private int _Model_analysis_id;
        private int _Parameter;
        private float _Lower;
        private float _Upper;
        private float _Inc;
        private bool _Analyse;
        private int _Order;
        private string _Parameternameresource;
        /// <summary>
        /// Holds the parent analysis; as an EntityRef it can be filled lazily the first time
        /// Model_analysis is read.
        /// </summary>
        private EntityRef<Model_analysis> _Model_analysis;

        public Model_sensitivity()
        {
            this.Initialize();
        }

        /// <summary>
        /// The database generates this value. A new object holds 0 here until its row is inserted,
        /// and AutoSync then reads the generated identity back into this property.
        /// </summary>
        [Column(Name="model_sensitivity_id", Storage="_Model_sensitivity_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_sensitivity_id
        {
            get
            {
                return this._Model_sensitivity_id;
            }
            set
            {
                if ((this._Model_sensitivity_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_sensitivity_id = value;
                    this.SendPropertyChanged("Model_sensitivity_id");
                }
            }
        }

        /// <summary>
        /// Foreign key to the owning analysis. The Model_analysis setter writes the backing field
        /// directly, so a change made that way raises only the Model_analysis events, not this
        /// property's events.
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

        [Column(Name="parameter", Storage="_Parameter", DbType="Int NOT NULL")]
        [DataMember(Order=3)]
        public int Parameter
        {
            get
            {
                return this._Parameter;
            }
            set
            {
                if ((this._Parameter != value))
                {
                    this.SendPropertyChanging();
                    this._Parameter = value;
                    this.SendPropertyChanged("Parameter");
                }
            }
        }

        /// <summary>
        /// Lower, Upper and Inc accept any float, and nothing here checks that Lower is at most
        /// Upper or that Inc is positive. Because the setter compares with !=, and NaN never equals
        /// itself, assigning NaN raises both events every time.
        /// </summary>
        [Column(Name="lower", Storage="_Lower", DbType="Real NOT NULL")]
        [DataMember(Order=4)]
        public float Lower
        {
            get
            {
                return this._Lower;
            }
            set
            {
                if ((this._Lower != value))
                {
                    this.SendPropertyChanging();
                    this._Lower = value;
                    this.SendPropertyChanged("Lower");
                }
            }
        }

        [Column(Name="upper", Storage="_Upper", DbType="Real NOT NULL")]
        [DataMember(Order=5)]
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

        [Column(Name="inc", Storage="_Inc", DbType="Real NOT NULL")]
        [DataMember(Order=6)]
        public float Inc
        {
            get
            {
                return this._Inc;
            }
            set
            {
                if ((this._Inc != value))
                {
                    this.SendPropertyChanging();
                    this._Inc = value;
                    this.SendPropertyChanged("Inc");
                }
            }
        }

        [Column(Name="analyse", Storage="_Analyse", DbType="Bit NOT NULL")]
        [DataMember(Order=7)]
        public bool Analyse
        {
            get
            {
                return this._Analyse;
            }
            set
            {
                if ((this._Analyse != value))
                {
                    this.SendPropertyChanging();
                    this._Analyse = value;
                    this.SendPropertyChanged("Analyse");
                }
            }
        }

        [Column(Name="order", Storage="_Order", DbType="Int NOT NULL")]
        [DataMember(Order=8)]
        public int Order
        {
            get
            {
                return this._Order;
            }
            set
            {
                if ((this._Order != value))
                {
                    this.SendPropertyChanging();
                    this._Order = value;
                    this.SendPropertyChanged("Order");
                }
            }
        }

        /// <summary>
        /// This is the only nullable column. The string != compares by value, so assigning an equal
        /// string raises no events. The 100-character limit is enforced only by the database.
        /// </summary>
        [Column(Name="parameternameresource", Storage="_Parameternameresource", DbType="NVarChar(100)")]
        [DataMember(Order=9)]
        public string Parameternameresource
        {
            get
            {
                return this._Parameternameresource;
            }
            set
            {
                if ((this._Parameternameresource != value))
                {
                    this.SendPropertyChanging();
                    this._Parameternameresource = value;
                    this.SendPropertyChanged("Parameternameresource");
                }
            }
        }

        /// <summary>
        /// With DeleteOnNull, setting this reference to null causes the row to be deleted on submit
        /// rather than left without a parent. There is no DataMember here, so serialization carries
        /// Model_analysis_id but not the parent object.
        /// </summary>
        [Association(Name="Model_analysis_Model_sensitivity", Storage="_Model_analysis", ThisKey="Model_analysis_id", OtherKey="Model_analysis_id", IsForeignKey=true, DeleteOnNull=true)]
        public Model_analysis Model_analysis
        {
            get
            {
                return this._Model_analysis.Entity;
            }
            set
            {
                Model_analysis previousValue = this._Model_analysis.Entity;
                // The second test lets an assignment of the same entity, or of null, still run
                // when the reference has never been loaded or assigned, and that run marks the
                // reference as assigned.
                if (((previousValue != value)
                            || (this._Model_analysis.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before this object is removed from the old
                        // parent's collection. If that removal sets this property back to null,
                        // the re-entered setter finds previousValue equal to value and stops.
                        this._Model_analysis.Entity = null;
                        previousValue.Model_sensitivities.Remove(this);
                    }
                    this._Model_analysis.Entity = value;
                    if ((value != null))
                    {
                        value.Model_sensitivities.Add(this);
                        // Copies the parent's key; for a parent not yet inserted, the value copied
                        // is 0.
                        this._Model_analysis_id = value.Model_analysis_id;
                    }
                    else
                    {
                        // With no parent, the key falls back to 0.
                        this._Model_analysis_id = default(int);
                    }
                    this.SendPropertyChanged("Model_analysis");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This event must be raised before a field is written so that a tracking DataContext can
        /// record the original values first.
        /// </summary>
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

        private void Initialize()
        {
            // Resets the reference holder to an empty, unloaded state.
            this._Model_analysis = default(EntityRef<Model_analysis>);
        }

        /// <summary>
        /// The data contract serializer builds objects without calling the constructor, so this
        /// hook repeats Initialize before the fields are read in.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}

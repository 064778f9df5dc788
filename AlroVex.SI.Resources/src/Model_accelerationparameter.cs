/*
 * Maps the model_accelerationparameter table to a LINQ to SQL entity that can also be serialized
 * as a data contract. Each scalar setter does nothing when the new value equals the stored one;
 * otherwise it raises PropertyChanging before the write and PropertyChanged after it, so a
 * tracking DataContext can record the original state. The Model association keeps both sides in
 * step by moving this row between parent collections and copying the parent's key. Initialize
 * resets the parent reference both in the constructor and before deserialization.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// Acceleration parameters of a model (Accelerationparameter), one row for each vehicle class
    /// and parameter.
    /// </summary>
    [Table(Name="model_accelerationparameter")]
    [DataContract]
    public partial class Model_accelerationparameter : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// A single shared args object with an empty property name serves every PropertyChanging
        /// event, so listeners learn only that something is about to change, not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Model_accelerationparameter_id;
        private int _Model_id;
        private int _Parameter;
        private float _Distance;
        private float _Rate;
        private int _Vehicle_class;
        /// <summary>
        /// Holds the parent Model; it carries no DataMember attribute, so serialization transfers
        /// only Model_id and not the parent object.
        /// </summary>
        private EntityRef<Model> _Model;

        public Model_accelerationparameter()
        {
            this.Initialize();
        }

        /// <summary>
        /// The database assigns this key on insert, and AutoSync.OnInsert writes the generated
        /// value back into this property after the insert is submitted.
        /// </summary>
        [Column(Name="model_accelerationparameter_id", Storage="_Model_accelerationparameter_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_accelerationparameter_id
        {
            get
            {
                return this._Model_accelerationparameter_id;
            }
            set
            {
                if ((this._Model_accelerationparameter_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_accelerationparameter_id = value;
                    this.SendPropertyChanged("Model_accelerationparameter_id");
                }
            }
        }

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
                // Only the stored key changes here; the Model reference and the parent's
                // collection are left as they are.
                if ((this._Model_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_id = value;
                    this.SendPropertyChanged("Model_id");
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

        [Column(Name="distance", Storage="_Distance", DbType="Real NOT NULL")]
        [DataMember(Order=4)]
        public float Distance
        {
            get
            {
                return this._Distance;
            }
            set
            {
                // Floats are compared exactly, so a NaN value never equals itself and raises both
                // events on every assignment.
                if ((this._Distance != value))
                {
                    this.SendPropertyChanging();
                    this._Distance = value;
                    this.SendPropertyChanged("Distance");
                }
            }
        }

        [Column(Name="rate", Storage="_Rate", DbType="Real NOT NULL")]
        [DataMember(Order=5)]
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

        [Column(Name="vehicle_class", Storage="_Vehicle_class", DbType="Int NOT NULL")]
        [DataMember(Order=6)]
        public int Vehicle_class
        {
            get
            {
                return this._Vehicle_class;
            }
            set
            {
                if ((this._Vehicle_class != value))
                {
                    this.SendPropertyChanging();
                    this._Vehicle_class = value;
                    this.SendPropertyChanged("Vehicle_class");
                }
            }
        }

        /// <summary>
        /// With DeleteOnNull, setting Model to null marks this row for deletion when changes are
        /// submitted.
        /// </summary>
        [Association(Name="Model_Model_accelerationparameter", Storage="_Model", ThisKey="Model_id", OtherKey="Model_id", IsForeignKey=true, DeleteOnNull=true)]
        public Model Model
        {
            get
            {
                return this._Model.Entity;
            }
            set
            {
                Model previousValue = this._Model.Entity;
                // The HasLoadedOrAssignedValue test lets the first assignment run even when the
                // value matches the current Entity; for example, assigning null to an unassigned
                // reference still sets Model_id to 0 and raises the events.
                if (((previousValue != value)
                            || (this._Model.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Entity is cleared before the row leaves the old parent's collection, so
                        // any code that the removal triggers already sees this row as detached.
                        this._Model.Entity = null;
                        previousValue.Model_accelerationparameters.Remove(this);
                    }
                    this._Model.Entity = value;
                    if ((value != null))
                    {
                        value.Model_accelerationparameters.Add(this);
                        // The key is copied from the new parent by writing the field directly, so
                        // no Model_id events fire; a parent whose Model_id is 7 leaves this row
                        // with Model_id 7.
                        this._Model_id = value.Model_id;
                    }
                    else
                    {
                        // Detaching from every parent resets the foreign key to 0.
                        this._Model_id = default(int);
                    }
                    this.SendPropertyChanged("Model");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual, so a subclass can change how notification happens; the null check skips raising
        /// when there are no subscribers.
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
                // Unlike PropertyChanging, each call allocates new args that carry the property's
                // name.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void Initialize()
        {
            // An empty EntityRef reports no loaded or assigned value, which is what the Model
            // setter checks on its first assignment.
            this._Model = default(EntityRef<Model>);
        }

        /// <summary>
        /// Data-contract deserialization builds the object without running the constructor, so this
        /// hook repeats the constructor's setup before any members are filled in.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}

/*
 * Maps one row of model_signalised, a Controltype value tied to a parent Model, for LINQ to SQL
 * tracking and data-contract serialization. Setters notify before and after a real change, and the
 * Model setter keeps the model_id key and the parent's Model_signaliseds collection matched to the
 * reference.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// Signal control defaults of a model (Site_signalised).
    /// </summary>
    [Table(Name="model_signalised")]
    [DataContract]
    public partial class Model_signalised : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared PropertyChanging args with no property name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Model_signalised_id;
        private int _Model_id;
        private int _Controltype;
        private EntityRef<Model> _Model;

        public Model_signalised()
        {
            this.Initialize();
        }

        /// <summary>
        /// Database-generated identity key, read back after insert; 0 before that.
        /// </summary>
        [Column(Name="model_signalised_id", Storage="_Model_signalised_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_signalised_id
        {
            get
            {
                return this._Model_signalised_id;
            }
            set
            {
                if ((this._Model_signalised_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_signalised_id = value;
                    this.SendPropertyChanged("Model_signalised_id");
                }
            }
        }

        /// <summary>
        /// Assigning this does not change the Model reference.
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
        /// A plain integer column; the setter accepts any int and checks no range.
        /// </summary>
        [Column(Name="controltype", Storage="_Controltype", DbType="Int NOT NULL")]
        [DataMember(Order=3)]
        public int Controltype
        {
            get
            {
                return this._Controltype;
            }
            set
            {
                if ((this._Controltype != value))
                {
                    this.SendPropertyChanging();
                    this._Controltype = value;
                    this.SendPropertyChanged("Controltype");
                }
            }
        }

        /// <summary>
        /// Joins model_id to the parent's Model_id; setting Model to null marks this row for
        /// deletion on submit.
        /// </summary>
        [Association(Name="Model_Model_signalised", Storage="_Model", ThisKey="Model_id", OtherKey="Model_id", IsForeignKey=true, DeleteOnNull=true)]
        public Model Model
        {
            get
            {
                return this._Model.Entity;
            }
            set
            {
                Model previousValue = this._Model.Entity;
                // Proceeds on a changed reference, or on the first assignment to a reference that
                // was never loaded or set.
                if (((previousValue != value)
                            || (this._Model.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before removal from the old parent's collection, so a call back
                        // into this setter with null has nothing left to undo.
                        this._Model.Entity = null;
                        previousValue.Model_signaliseds.Remove(this);
                    }
                    this._Model.Entity = value;
                    if ((value != null))
                    {
                        value.Model_signaliseds.Add(this);
                        // The key is taken from the new parent, keeping model_id equal to the
                        // referenced Model's id.
                        this._Model_id = value.Model_id;
                    }
                    else
                    {
                        this._Model_id = default(int);
                    }
                    this.SendPropertyChanged("Model");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached.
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
            this._Model = default(EntityRef<Model>);
        }

        /// <summary>
        /// Sets up the empty parent reference, since deserialization does not run the constructor.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}

/*
 * Maps one row of the model_freewaylane table to an object for LINQ to SQL and data contract
 * serialization. Each column setter ignores equal values and raises PropertyChanging before and
 * PropertyChanged after writing, so change tracking can see the original and new state. The Model
 * setter moves the row between parents' Model_freewaylanes collections and copies the parent key
 * into model_id. Initialize empties the association holder and runs from both the constructor and
 * the deserialization callback.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// Freeway lane defaults of a model (Freewaylane); lane number and direction come from the site.
    /// </summary>
    [Table(Name="model_freewaylane")]
    [DataContract]
    public partial class Model_freewaylane : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared empty-name args object covers all PropertyChanging raises.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Model_freewaylane_id;
        private int _Model_id;
        private float _Width;
        private float _Length;
        private float _Grade;
        private float _Utilisation;
        private bool _Utilisation_user;
        private int _Basic_saturation_flow;
        /// <summary>
        /// Holder for the parent Model; its key is mirrored in _Model_id and only the Model setter
        /// keeps the pair aligned.
        /// </summary>
        private EntityRef<Model> _Model;

        public Model_freewaylane()
        {
            this.Initialize();
        }

        /// <summary>
        /// Identity key generated by the database; it reads 0 on a new object and is filled in
        /// after insert.
        /// </summary>
        [Column(Name="model_freewaylane_id", Storage="_Model_freewaylane_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_freewaylane_id
        {
            get
            {
                return this._Model_freewaylane_id;
            }
            set
            {
                if ((this._Model_freewaylane_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_freewaylane_id = value;
                    this.SendPropertyChanged("Model_freewaylane_id");
                }
            }
        }

        /// <summary>
        /// Setting this key directly leaves the loaded Model and its collection as they were.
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
        /// Width, Length and Grade are plain floats with no range check in this class.
        /// </summary>
        [Column(Name="width", Storage="_Width", DbType="Real NOT NULL")]
        [DataMember(Order=3)]
        public float Width
        {
            get
            {
                return this._Width;
            }
            set
            {
                if ((this._Width != value))
                {
                    this.SendPropertyChanging();
                    this._Width = value;
                    this.SendPropertyChanged("Width");
                }
            }
        }

        [Column(Name="length", Storage="_Length", DbType="Real NOT NULL")]
        [DataMember(Order=4)]
        public float Length
        {
            get
            {
                return this._Length;
            }
            set
            {
                if ((this._Length != value))
                {
                    this.SendPropertyChanging();
                    this._Length = value;
                    this.SendPropertyChanged("Length");
                }
            }
        }

        [Column(Name="grade", Storage="_Grade", DbType="Real NOT NULL")]
        [DataMember(Order=5)]
        public float Grade
        {
            get
            {
                return this._Grade;
            }
            set
            {
                if ((this._Grade != value))
                {
                    this.SendPropertyChanging();
                    this._Grade = value;
                    this.SendPropertyChanged("Grade");
                }
            }
        }

        /// <summary>
        /// Utilisation and Utilisation_user are separate columns; setting one never changes the
        /// other here.
        /// </summary>
        [Column(Name="utilisation", Storage="_Utilisation", DbType="Real NOT NULL")]
        [DataMember(Order=6)]
        public float Utilisation
        {
            get
            {
                return this._Utilisation;
            }
            set
            {
                if ((this._Utilisation != value))
                {
                    this.SendPropertyChanging();
                    this._Utilisation = value;
                    this.SendPropertyChanged("Utilisation");
                }
            }
        }

        [Column(Name="utilisation_user", Storage="_Utilisation_user", DbType="Bit NOT NULL")]
        [DataMember(Order=7)]
        public bool Utilisation_user
        {
            get
            {
                return this._Utilisation_user;
            }
            set
            {
                // Bool inequality: only a real flip from false to true or back raises events.
                if ((this._Utilisation_user != value))
                {
                    this.SendPropertyChanging();
                    this._Utilisation_user = value;
                    this.SendPropertyChanged("Utilisation_user");
                }
            }
        }

        /// <summary>
        /// Stored as int; any value, including 0 or a negative one, is kept as given.
        /// </summary>
        [Column(Name="basic_saturation_flow", Storage="_Basic_saturation_flow", DbType="Int NOT NULL")]
        [DataMember(Order=8)]
        public int Basic_saturation_flow
        {
            get
            {
                return this._Basic_saturation_flow;
            }
            set
            {
                if ((this._Basic_saturation_flow != value))
                {
                    this.SendPropertyChanging();
                    this._Basic_saturation_flow = value;
                    this.SendPropertyChanged("Basic_saturation_flow");
                }
            }
        }

        /// <summary>
        /// Navigation to the owning Model; DeleteOnNull means nulling it on an attached row removes
        /// the row when changes are submitted.
        /// </summary>
        [Association(Name="Model_Model_freewaylane", Storage="_Model", ThisKey="Model_id", OtherKey="Model_id", IsForeignKey=true, DeleteOnNull=true)]
        public Model Model
        {
            get
            {
                return this._Model.Entity;
            }
            set
            {
                Model previousValue = this._Model.Entity;
                // An unloaded holder lets even a same-value assignment through, so Model = null on
                // a fresh row still sets Model_id to 0 and notifies.
                if (((previousValue != value)
                            || (this._Model.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    // The link is cleared before leaving the old parent's collection, so this row
                    // reports no model during that removal.
                    if ((previousValue != null))
                    {
                        this._Model.Entity = null;
                        previousValue.Model_freewaylanes.Remove(this);
                    }
                    this._Model.Entity = value;
                    // Joins the new parent's collection and copies its key: a parent with Model_id
                    // 9 gives this lane Model_id 9, with no separate Model_id event.
                    if ((value != null))
                    {
                        value.Model_freewaylanes.Add(this);
                        this._Model_id = value.Model_id;
                    }
                    else
                    {
                        // No parent leaves key 0, the int default.
                        this._Model_id = default(int);
                    }
                    this.SendPropertyChanged("Model");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Fires before any write so listeners can capture the prior values.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A fresh args object names the property that changed.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Returns the parent holder to its empty, unassigned default.
        /// </summary>
        private void Initialize()
        {
            this._Model = default(EntityRef<Model>);
        }

        /// <summary>
        /// Data contract deserialization skips constructors, so the holder reset runs here first.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}

/*
 * Maps one row of model_site to a tracked, serializable object holding a model's site settings,
 * tied to a parent Model through model_id. Each setter compares with the stored value and raises
 * PropertyChanging and PropertyChanged only on a real change; the Model setter moves the object
 * between parents' Model_sites collections and copies the parent's key. The two string columns may
 * be null, while the Bit and Int columns are NOT NULL and map to bool and int.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// Site defaults of a model (Site), and whether the model allows turns on red.
    /// </summary>
    [Table(Name="model_site")]
    [DataContract]
    public partial class Model_site : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// The same empty-name args object goes out for every PropertyChanging, so listeners cannot
        /// tell which property is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Model_site_id;
        private int _Model_id;
        private string _Title;
        private string _IntersectionID;
        private bool _Driveonleft;
        private int _Units;
        private bool _Hcm;
        private bool _Nzrule;
        private int _Unittimeforvolumes;
        private int _Peakflowperiod;
        private bool _Turn_on_red;
        /// <summary>
        /// The parent reference, empty until assigned or loaded.
        /// </summary>
        private EntityRef<Model> _Model;

        public Model_site()
        {
            this.Initialize();
        }

        /// <summary>
        /// Identity key set by the database; AutoSync.OnInsert copies it back after insert, so it
        /// is 0 on a new object.
        /// </summary>
        [Column(Name="model_site_id", Storage="_Model_site_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_site_id
        {
            get
            {
                return this._Model_site_id;
            }
            set
            {
                if ((this._Model_site_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_site_id = value;
                    this.SendPropertyChanged("Model_site_id");
                }
            }
        }

        /// <summary>
        /// Changing this key by itself leaves the Model reference as it was.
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
        /// The column allows NULL and at most 100 characters; the setter does not check length, so
        /// a longer string is only caught by the database.
        /// </summary>
        [Column(Name="title", Storage="_Title", DbType="NVarChar(100)")]
        [DataMember(Order=3)]
        public string Title
        {
            get
            {
                return this._Title;
            }
            set
            {
                // String != compares content, so assigning an equal but separate string raises no
                // events, and null to null is also no change.
                if ((this._Title != value))
                {
                    this.SendPropertyChanging();
                    this._Title = value;
                    this.SendPropertyChanged("Title");
                }
            }
        }

        /// <summary>
        /// Nullable like Title, with the same 100-character column limit.
        /// </summary>
        [Column(Name="intersectionid", Storage="_IntersectionID", DbType="NVarChar(100)")]
        [DataMember(Order=4)]
        public string IntersectionID
        {
            get
            {
                return this._IntersectionID;
            }
            set
            {
                if ((this._IntersectionID != value))
                {
                    this.SendPropertyChanging();
                    this._IntersectionID = value;
                    this.SendPropertyChanged("IntersectionID");
                }
            }
        }

        [Column(Name="driveonleft", Storage="_Driveonleft", DbType="Bit NOT NULL")]
        [DataMember(Order=5)]
        public bool Driveonleft
        {
            get
            {
                return this._Driveonleft;
            }
            set
            {
                if ((this._Driveonleft != value))
                {
                    this.SendPropertyChanging();
                    this._Driveonleft = value;
                    this.SendPropertyChanged("Driveonleft");
                }
            }
        }

        /// <summary>
        /// Any int is accepted; no range is checked here.
        /// </summary>
        [Column(Name="units", Storage="_Units", DbType="Int NOT NULL")]
        [DataMember(Order=6)]
        public int Units
        {
            get
            {
                return this._Units;
            }
            set
            {
                if ((this._Units != value))
                {
                    this.SendPropertyChanging();
                    this._Units = value;
                    this.SendPropertyChanged("Units");
                }
            }
        }

        [Column(Name="hcm", Storage="_Hcm", DbType="Bit NOT NULL")]
        [DataMember(Order=7)]
        public bool Hcm
        {
            get
            {
                return this._Hcm;
            }
            set
            {
                if ((this._Hcm != value))
                {
                    this.SendPropertyChanging();
                    this._Hcm = value;
                    this.SendPropertyChanged("Hcm");
                }
            }
        }

        [Column(Name="nzrule", Storage="_Nzrule", DbType="Bit NOT NULL")]
        [DataMember(Order=8)]
        public bool Nzrule
        {
            get
            {
                return this._Nzrule;
            }
            set
            {
                if ((this._Nzrule != value))
                {
                    this.SendPropertyChanging();
                    this._Nzrule = value;
                    this.SendPropertyChanged("Nzrule");
                }
            }
        }

        [Column(Name="unittimeforvolumes", Storage="_Unittimeforvolumes", DbType="Int NOT NULL")]
        [DataMember(Order=9)]
        public int Unittimeforvolumes
        {
            get
            {
                return this._Unittimeforvolumes;
            }
            set
            {
                if ((this._Unittimeforvolumes != value))
                {
                    this.SendPropertyChanging();
                    this._Unittimeforvolumes = value;
                    this.SendPropertyChanged("Unittimeforvolumes");
                }
            }
        }

        [Column(Name="peakflowperiod", Storage="_Peakflowperiod", DbType="Int NOT NULL")]
        [DataMember(Order=10)]
        public int Peakflowperiod
        {
            get
            {
                return this._Peakflowperiod;
            }
            set
            {
                if ((this._Peakflowperiod != value))
                {
                    this.SendPropertyChanging();
                    this._Peakflowperiod = value;
                    this.SendPropertyChanged("Peakflowperiod");
                }
            }
        }

        /// <summary>
        /// Like every Bit column here, a NOT NULL bool, so it always reads true or false and
        /// defaults to false on a new object.
        /// </summary>
        [Column(Name="turn_on_red", Storage="_Turn_on_red", DbType="Bit NOT NULL")]
        [DataMember(Order=11)]
        public bool Turn_on_red
        {
            get
            {
                return this._Turn_on_red;
            }
            set
            {
                if ((this._Turn_on_red != value))
                {
                    this.SendPropertyChanging();
                    this._Turn_on_red = value;
                    this.SendPropertyChanged("Turn_on_red");
                }
            }
        }

        /// <summary>
        /// DeleteOnNull means that setting Model to null marks this row for deletion on submit;
        /// ThisKey and OtherKey tie model_id to the parent's Model_id.
        /// </summary>
        [Association(Name="Model_Model_site", Storage="_Model", ThisKey="Model_id", OtherKey="Model_id", IsForeignKey=true, DeleteOnNull=true)]
        public Model Model
        {
            get
            {
                return this._Model.Entity;
            }
            set
            {
                Model previousValue = this._Model.Entity;
                // The second test lets the first assignment run even when the value equals the
                // current null, so a fresh object assigned null still resets its key.
                if (((previousValue != value)
                            || (this._Model.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the old parent's collection removes this
                        // object, so re-entry with null finds previousValue null and stops.
                        this._Model.Entity = null;
                        previousValue.Model_sites.Remove(this);
                    }
                    this._Model.Entity = value;
                    if ((value != null))
                    {
                        // The object joins the new parent's collection and then takes its key; if
                        // the parent's Model_id is 12, model_id becomes 12 without a "Model_id"
                        // notice.
                        value.Model_sites.Add(this);
                        this._Model_id = value.Model_id;
                    }
                    else
                    {
                        // Without a parent the key goes back to 0.
                        this._Model_id = default(int);
                    }
                    this.SendPropertyChanged("Model");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the shared empty-name notice when anyone has subscribed; virtual so a subclass
        /// can override it.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds a new args object carrying the name passed in; the setters hard-code those names.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Returns the parent reference to its empty state, with no loaded or assigned value.
        /// </summary>
        private void Initialize()
        {
            this._Model = default(EntityRef<Model>);
        }

        /// <summary>
        /// DataContractSerializer calls this before filling the fields and skips the constructor,
        /// so the reference is initialised here; Model is not serialized.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}

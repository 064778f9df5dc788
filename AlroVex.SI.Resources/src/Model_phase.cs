/*
 * Maps one row of the model_phase table to an entity that LINQ to SQL can track and
 * DataContractSerializer can copy. Each column setter stores a new value only when it differs from
 * the old one, raising PropertyChanging before the store and PropertyChanged, with the property
 * name, after it. The Model property links the row to its parent Model through Model_id, moving
 * the row between parents' Model_phases collections and keeping the key in step. Initialize
 * empties that link both when the object is built and before deserialization.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// Phase defaults of a model (Phase), one row for signal sequences and one (Meteredroundabout)
    /// for the metering signals of metered roundabouts.
    /// </summary>
    [Table(Name="model_phase")]
    [DataContract]
    public partial class Model_phase : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by every instance and carrying an empty property name, so each pending change is
        /// announced without an allocation but also without saying which property changes.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// The Column attributes name these fields as their Storage, so rows loaded from the
        /// database fill them directly without raising change events.
        /// </summary>
        private int _Model_phase_id;
        private int _Model_id;
        private bool _Optional;
        /// <summary>
        /// The time fields are plain ints stored as Int NOT NULL; the setters accept any int,
        /// negative included, and callers keep whatever relation the values need between them.
        /// </summary>
        private int _Phase_time;
        private int _Yellow_time;
        private int _All_red_time;
        private bool _Has_dummy;
        private int _Dummy_minimum_green_time;
        private bool _Dummy_minimum_green_time_user;
        private int _Dummy_maximum_green_time;
        private bool _Dummy_maximum_green_time_user;
        private int _Maximum_time;
        private int _Minimum_time;
        private bool _Meteredroundabout;
        /// <summary>
        /// Parent reference that the Model setter moves between collections; it is not a data
        /// member, so serialization leaves it out.
        /// </summary>
        private EntityRef<Model> _Model;

        public Model_phase()
        {
            this.Initialize();
        }

        /// <summary>
        /// Identity key: 0 on a new row until insertion, when AutoSync.OnInsert copies the
        /// database-generated value back.
        /// </summary>
        [Column(Name="model_phase_id", Storage="_Model_phase_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_phase_id
        {
            get
            {
                return this._Model_phase_id;
            }
            set
            {
                // An equal value returns without events, so reassigning the current value leaves
                // the row unchanged for change tracking.
                if ((this._Model_phase_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_phase_id = value;
                    this.SendPropertyChanged("Model_phase_id");
                }
            }
        }

        /// <summary>
        /// Writing Model_id directly changes only the key; the Model reference and its Model_phases
        /// collection stay as they were.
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

        [Column(Name="optional", Storage="_Optional", DbType="Bit NOT NULL")]
        [DataMember(Order=3)]
        public bool Optional
        {
            get
            {
                return this._Optional;
            }
            set
            {
                if ((this._Optional != value))
                {
                    this.SendPropertyChanging();
                    this._Optional = value;
                    this.SendPropertyChanged("Optional");
                }
            }
        }

        [Column(Name="phase_time", Storage="_Phase_time", DbType="Int NOT NULL")]
        [DataMember(Order=4)]
        public int Phase_time
        {
            get
            {
                return this._Phase_time;
            }
            set
            {
                if ((this._Phase_time != value))
                {
                    this.SendPropertyChanging();
                    this._Phase_time = value;
                    this.SendPropertyChanged("Phase_time");
                }
            }
        }

        [Column(Name="yellow_time", Storage="_Yellow_time", DbType="Int NOT NULL")]
        [DataMember(Order=5)]
        public int Yellow_time
        {
            get
            {
                return this._Yellow_time;
            }
            set
            {
                if ((this._Yellow_time != value))
                {
                    this.SendPropertyChanging();
                    this._Yellow_time = value;
                    this.SendPropertyChanged("Yellow_time");
                }
            }
        }

        [Column(Name="all_red_time", Storage="_All_red_time", DbType="Int NOT NULL")]
        [DataMember(Order=6)]
        public int All_red_time
        {
            get
            {
                return this._All_red_time;
            }
            set
            {
                if ((this._All_red_time != value))
                {
                    this.SendPropertyChanging();
                    this._All_red_time = value;
                    this.SendPropertyChanged("All_red_time");
                }
            }
        }

        [Column(Name="has_dummy", Storage="_Has_dummy", DbType="Bit NOT NULL")]
        [DataMember(Order=7)]
        public bool Has_dummy
        {
            get
            {
                return this._Has_dummy;
            }
            set
            {
                if ((this._Has_dummy != value))
                {
                    this.SendPropertyChanging();
                    this._Has_dummy = value;
                    this.SendPropertyChanged("Has_dummy");
                }
            }
        }

        [Column(Name="dummy_minimum_green_time", Storage="_Dummy_minimum_green_time", DbType="Int NOT NULL")]
        [DataMember(Order=8)]
        public int Dummy_minimum_green_time
        {
            get
            {
                return this._Dummy_minimum_green_time;
            }
            set
            {
                if ((this._Dummy_minimum_green_time != value))
                {
                    this.SendPropertyChanging();
                    this._Dummy_minimum_green_time = value;
                    this.SendPropertyChanged("Dummy_minimum_green_time");
                }
            }
        }

        [Column(Name="dummy_minimum_green_time_user", Storage="_Dummy_minimum_green_time_user", DbType="Bit NOT NULL")]
        [DataMember(Order=9)]
        public bool Dummy_minimum_green_time_user
        {
            get
            {
                return this._Dummy_minimum_green_time_user;
            }
            set
            {
                if ((this._Dummy_minimum_green_time_user != value))
                {
                    this.SendPropertyChanging();
                    this._Dummy_minimum_green_time_user = value;
                    this.SendPropertyChanged("Dummy_minimum_green_time_user");
                }
            }
        }

        [Column(Name="dummy_maximum_green_time", Storage="_Dummy_maximum_green_time", DbType="Int NOT NULL")]
        [DataMember(Order=10)]
        public int Dummy_maximum_green_time
        {
            get
            {
                return this._Dummy_maximum_green_time;
            }
            set
            {
                if ((this._Dummy_maximum_green_time != value))
                {
                    this.SendPropertyChanging();
                    this._Dummy_maximum_green_time = value;
                    this.SendPropertyChanged("Dummy_maximum_green_time");
                }
            }
        }

        [Column(Name="dummy_maximum_green_time_user", Storage="_Dummy_maximum_green_time_user", DbType="Bit NOT NULL")]
        [DataMember(Order=11)]
        public bool Dummy_maximum_green_time_user
        {
            get
            {
                return this._Dummy_maximum_green_time_user;
            }
            set
            {
                if ((this._Dummy_maximum_green_time_user != value))
                {
                    this.SendPropertyChanging();
                    this._Dummy_maximum_green_time_user = value;
                    this.SendPropertyChanged("Dummy_maximum_green_time_user");
                }
            }
        }

        [Column(Name="maximum_time", Storage="_Maximum_time", DbType="Int NOT NULL")]
        [DataMember(Order=12)]
        public int Maximum_time
        {
            get
            {
                return this._Maximum_time;
            }
            set
            {
                if ((this._Maximum_time != value))
                {
                    this.SendPropertyChanging();
                    this._Maximum_time = value;
                    this.SendPropertyChanged("Maximum_time");
                }
            }
        }

        [Column(Name="minimum_time", Storage="_Minimum_time", DbType="Int NOT NULL")]
        [DataMember(Order=13)]
        public int Minimum_time
        {
            get
            {
                return this._Minimum_time;
            }
            set
            {
                if ((this._Minimum_time != value))
                {
                    this.SendPropertyChanging();
                    this._Minimum_time = value;
                    this.SendPropertyChanged("Minimum_time");
                }
            }
        }

        /// <summary>
        /// Meteredroundabout is an ordinary Bit column that the setter ties to no other field, so
        /// it is set and announced on its own like Optional and Has_dummy.
        /// </summary>
        [Column(Name="meteredroundabout", Storage="_Meteredroundabout", DbType="Bit NOT NULL")]
        [DataMember(Order=14)]
        public bool Meteredroundabout
        {
            get
            {
                return this._Meteredroundabout;
            }
            set
            {
                if ((this._Meteredroundabout != value))
                {
                    this.SendPropertyChanging();
                    this._Meteredroundabout = value;
                    this.SendPropertyChanged("Meteredroundabout");
                }
            }
        }

        /// <summary>
        /// With DeleteOnNull, setting this reference to null makes LINQ to SQL delete the row on
        /// the next SubmitChanges.
        /// </summary>
        [Association(Name="Model_Model_phase", Storage="_Model", ThisKey="Model_id", OtherKey="Model_id", IsForeignKey=true, DeleteOnNull=true)]
        public Model Model
        {
            get
            {
                return this._Model.Entity;
            }
            set
            {
                Model previousValue = this._Model.Entity;
                // A reference that has never been loaded or assigned is updated even when the new
                // value looks equal, so assigning null still marks it as assigned.
                if (((previousValue != value)
                            || (this._Model.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared first so that if removal from the old parent's Model_phases
                        // calls back into this setter with null, the equality test stops the
                        // nested call.
                        this._Model.Entity = null;
                        previousValue.Model_phases.Remove(this);
                    }
                    this._Model.Entity = value;
                    if ((value != null))
                    {
                        value.Model_phases.Add(this);
                        // Copied into the field rather than through Model_id, so only the Model
                        // change is announced; moving to a Model whose Model_id is 5, for example,
                        // leaves this row's Model_id at 5.
                        this._Model_id = value.Model_id;
                    }
                    else
                    {
                        // A null parent leaves the key at 0.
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

        /// <summary>
        /// A fresh argument object is built on each call because each carries the changed
        /// property's name; nothing is raised when no one subscribes.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Puts the parent reference back to an empty EntityRef with nothing loaded or assigned.
        /// </summary>
        private void Initialize()
        {
            this._Model = default(EntityRef<Model>);
        }

        /// <summary>
        /// Runs before deserialization because DataContractSerializer skips constructors; a
        /// deserialized row therefore has its Model_id but an empty Model reference.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}

/*
 * Maps one row of the model_sitemodelparameters_awsc table to an object through LINQ to SQL
 * attributes and marks the same members for DataContractSerializer. Each column property writes
 * its private field only when the value differs, raising PropertyChanging before the write and
 * PropertyChanged after it, so a DataContext or UI can follow edits. The Model_sitemodelparameter
 * property links the row to a parent object and keeps three things in step: the parent's
 * Model_sitemodelparameters_awscs collection, the reference and the foreign-key field. Both the
 * constructor and the deserialization hook call Initialize, so the reference always starts empty.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// Site model parameter defaults of all-way stop sites (Sitemodelparameters_awsc).
    /// </summary>
    [Table(Name="model_sitemodelparameters_awsc")]
    [DataContract]
    public partial class Model_sitemodelparameters_awsc : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One instance serves every object and every property, so each PropertyChanging carries an
        /// empty property name and listeners learn only that something on the object is about to
        /// change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Model_sitemodelparameters_awsc_id;
        private int _Model_sitemodelparameter_id;
        private int _DBASAT;
        private float _Def_lane_width;
        private float _DQSPV_LV;
        private float _DQSPV_HV;
        private float _Xp;
        private float _Xp_uninterrupted;
        /// <summary>
        /// Holds the parent for the association; a default EntityRef holds no entity and reports
        /// HasLoadedOrAssignedValue as false until something is assigned.
        /// </summary>
        private EntityRef<Model_sitemodelparameter> _Model_sitemodelparameter;

        public Model_sitemodelparameters_awsc()
        {
            this.Initialize();
        }

        /// <summary>
        /// The database generates this key; because Storage names the backing field,
        /// AutoSync.OnInsert writes the new identity straight into the field after insert, without
        /// calling the setter or raising events.
        /// </summary>
        [Column(Name="model_sitemodelparameters_awsc_id", Storage="_Model_sitemodelparameters_awsc_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_sitemodelparameters_awsc_id
        {
            get
            {
                return this._Model_sitemodelparameters_awsc_id;
            }
            set
            {
                // Setting the current value does nothing: with the id at 5, assigning 5 raises no
                // event, while assigning 6 raises PropertyChanging, stores 6, then raises
                // PropertyChanged.
                if ((this._Model_sitemodelparameters_awsc_id != value))
                {
                    // Changing fires before the write so a change tracker can copy the old values
                    // while they still hold.
                    this.SendPropertyChanging();
                    this._Model_sitemodelparameters_awsc_id = value;
                    this.SendPropertyChanged("Model_sitemodelparameters_awsc_id");
                }
            }
        }

        [Column(Name="model_sitemodelparameter_id", Storage="_Model_sitemodelparameter_id", DbType="Int NOT NULL")]
        [DataMember(Order=2)]
        public int Model_sitemodelparameter_id
        {
            get
            {
                return this._Model_sitemodelparameter_id;
            }
            set
            {
                // Only the number changes here; a parent already held in _Model_sitemodelparameter
                // is left as it is.
                if ((this._Model_sitemodelparameter_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_sitemodelparameter_id = value;
                    this.SendPropertyChanged("Model_sitemodelparameter_id");
                }
            }
        }

        [Column(Name="dbasat", Storage="_DBASAT", DbType="Int NOT NULL")]
        [DataMember(Order=3)]
        public int DBASAT
        {
            get
            {
                return this._DBASAT;
            }
            set
            {
                if ((this._DBASAT != value))
                {
                    this.SendPropertyChanging();
                    this._DBASAT = value;
                    this.SendPropertyChanged("DBASAT");
                }
            }
        }

        /// <summary>
        /// Real columns map to single-precision float; because the test is inequality, NaN, which
        /// never equals itself, always counts as a change and raises both events.
        /// </summary>
        [Column(Name="def_lane_width", Storage="_Def_lane_width", DbType="Real NOT NULL")]
        [DataMember(Order=4)]
        public float Def_lane_width
        {
            get
            {
                return this._Def_lane_width;
            }
            set
            {
                if ((this._Def_lane_width != value))
                {
                    this.SendPropertyChanging();
                    this._Def_lane_width = value;
                    this.SendPropertyChanged("Def_lane_width");
                }
            }
        }

        [Column(Name="dqspv_lv", Storage="_DQSPV_LV", DbType="Real NOT NULL")]
        [DataMember(Order=5)]
        public float DQSPV_LV
        {
            get
            {
                return this._DQSPV_LV;
            }
            set
            {
                if ((this._DQSPV_LV != value))
                {
                    this.SendPropertyChanging();
                    this._DQSPV_LV = value;
                    this.SendPropertyChanged("DQSPV_LV");
                }
            }
        }

        [Column(Name="dqspv_hv", Storage="_DQSPV_HV", DbType="Real NOT NULL")]
        [DataMember(Order=6)]
        public float DQSPV_HV
        {
            get
            {
                return this._DQSPV_HV;
            }
            set
            {
                if ((this._DQSPV_HV != value))
                {
                    this.SendPropertyChanging();
                    this._DQSPV_HV = value;
                    this.SendPropertyChanged("DQSPV_HV");
                }
            }
        }

        [Column(Name="xp", Storage="_Xp", DbType="Real NOT NULL")]
        [DataMember(Order=7)]
        public float Xp
        {
            get
            {
                return this._Xp;
            }
            set
            {
                if ((this._Xp != value))
                {
                    this.SendPropertyChanging();
                    this._Xp = value;
                    this.SendPropertyChanged("Xp");
                }
            }
        }

        [Column(Name="xp_uninterrupted", Storage="_Xp_uninterrupted", DbType="Real NOT NULL")]
        [DataMember(Order=8)]
        public float Xp_uninterrupted
        {
            get
            {
                return this._Xp_uninterrupted;
            }
            set
            {
                if ((this._Xp_uninterrupted != value))
                {
                    this.SendPropertyChanging();
                    this._Xp_uninterrupted = value;
                    this.SendPropertyChanged("Xp_uninterrupted");
                }
            }
        }

        /// <summary>
        /// DeleteOnNull makes LINQ to SQL delete this row on submit once the parent reference is
        /// set to null.
        /// </summary>
        [Association(Name="Model_sitemodelparameter_Model_sitemodelparameters_awsc", Storage="_Model_sitemodelparameter", ThisKey="Model_sitemodelparameter_id", OtherKey="Model_sitemodelparameter_id", IsForeignKey=true, DeleteOnNull=true)]
        public Model_sitemodelparameter Model_sitemodelparameter
        {
            get
            {
                return this._Model_sitemodelparameter.Entity;
            }
            set
            {
                Model_sitemodelparameter previousValue = this._Model_sitemodelparameter.Entity;
                // The second test lets a first assignment through even when it matches: on a new
                // object, assigning null compares null with null, but HasLoadedOrAssignedValue is
                // false, so the block runs, marks the reference assigned and sets the key to 0.
                if (((previousValue != value)
                            || (this._Model_sitemodelparameter.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before leaving the old parent's collection, so
                        // if that collection calls back into this setter with null, previousValue
                        // already matches and the call does nothing.
                        this._Model_sitemodelparameter.Entity = null;
                        previousValue.Model_sitemodelparameters_awscs.Remove(this);
                    }
                    this._Model_sitemodelparameter.Entity = value;
                    if ((value != null))
                    {
                        value.Model_sitemodelparameters_awscs.Add(this);
                        // Copies the parent's key into the field directly, so no PropertyChanged
                        // names Model_sitemodelparameter_id: moving from a parent with id 7 to one
                        // with id 9 leaves the field at 9.
                        this._Model_sitemodelparameter_id = value.Model_sitemodelparameter_id;
                    }
                    else
                    {
                        this._Model_sitemodelparameter_id = default(int);
                    }
                    this.SendPropertyChanged("Model_sitemodelparameter");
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

        private void Initialize()
        {
            this._Model_sitemodelparameter = default(EntityRef<Model_sitemodelparameter>);
        }

        /// <summary>
        /// DataContractSerializer does not run constructors, so this hook calls Initialize to give
        /// the reference a known empty state; the parent itself is never serialized, since
        /// Model_sitemodelparameter has no DataMember, and only its id travels.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}

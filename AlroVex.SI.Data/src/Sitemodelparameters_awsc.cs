/*
 * A LINQ to SQL and data-contract entity for the sitemodelparameters_awsc table, holding one set
 * of numeric parameters linked to a Sitemodelparameter through Sitemodelparameters_id. It can be
 * built empty or filled from a Model_sitemodelparameters_awsc through ObjectReflector.Copy. Each
 * column setter raises PropertyChanging and PropertyChanged only when the new value differs, and
 * the Sitemodelparameter setter keeps the foreign key and the parent's Sitemodelparameters_awscs
 * collection in step. Initialize resets the association both on construction and before
 * deserialization.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Linq;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using AlroVex.SI.Resources;

namespace AlroVex.SI.Data
{    
    [DataContract]
    [Table(Name = "sitemodelparameters_awsc")]
    public class Sitemodelparameters_awsc : INotifyPropertyChanging, INotifyPropertyChanged
    {            
        private int _Sitemodelparameters_awsc_id;
        private int _Sitemodelparameters_id;
        private int _DBASAT;
        private float _Def_lane_width;
        private float _DQSPV_LV;
        private float _DQSPV_HV;
        private float _Xp;
        private float _Xp_uninterrupted;

        /// <summary>
        /// Holds the parent as loaded from the database or assigned in code; Initialize resets it
        /// to its unloaded, unassigned state.
        /// </summary>
        private EntityRef<Sitemodelparameter> _Sitemodelparameter;
    
        /// <summary>
        /// Constructor
        /// </summary>
        public Sitemodelparameters_awsc(Model_sitemodelparameters_awsc ModelSitemodelparametersAWSC)
        {
            Initialize();
            // Initialize runs first, so the association is in its default state before the copy
            // fills members from the model object.
            ObjectReflector.Copy(typeof(Model_sitemodelparameters_awsc), typeof(Sitemodelparameters_awsc), ModelSitemodelparametersAWSC, this, true);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public Sitemodelparameters_awsc()
        {
            Initialize();
        }

        /// <summary>
        /// The key is generated by the database; AutoSync.OnInsert copies the new value back into
        /// this object after an insert.
        /// </summary>
        [DataMember(Order = 1)]
        [Column(Name = "sitemodelparameters_awsc_id", Storage = "_Sitemodelparameters_awsc_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int Sitemodelparameters_awsc_id
        {
            get
            {
                return _Sitemodelparameters_awsc_id;
            }
            set
            {
                if (_Sitemodelparameters_awsc_id != value)
                {
                    this.SendPropertyChanging();
                    _Sitemodelparameters_awsc_id = value;
                    this.SendPropertyChanged("Sitemodelparameters_awsc_id");
                }
            }
        }
    
        /// <summary>
        /// Foreign key to the parent; the Sitemodelparameter setter writes this field directly.
        /// </summary>
        [Column(Name = "sitemodelparameters_id", Storage = "_Sitemodelparameters_id", DbType = "Int NOT NULL")]
        [DataMember(Order = 2)]
        public int Sitemodelparameters_id
        {
            get
            {
                return _Sitemodelparameters_id;
            }
            set
            {
                if (_Sitemodelparameters_id != value)
                {
                    this.SendPropertyChanging();
                    _Sitemodelparameters_id = value;
                    this.SendPropertyChanged("Sitemodelparameters_id");
                }
            }
        }
        
        /// <summary>
        /// No Name is given, so LINQ to SQL maps this property to a column named after the
        /// property.
        /// </summary>
        [Column(Storage = "_DBASAT", DbType = "Int NOT NULL")]
        [DataMember(Order = 3)]
        public int DBASAT
        {
            get
            {
                return _DBASAT;
            }
            set
            {
                if (_DBASAT != value)
                {
                    this.SendPropertyChanging();
                    _DBASAT = value;
                    this.SendPropertyChanged("DBASAT");
                }
            }
        }
        
        /// <summary>
        /// The database type Real is single precision, matching the float property.
        /// </summary>
        [DataMember(Order = 4)]
        [Column(Storage = "_Def_lane_width", DbType = "Real NOT NULL")]
        public float Def_lane_width
        {
            get
            {
                return _Def_lane_width;
            }
            set
            {
                // The comparison is exact; a NaN never equals itself, so assigning NaN raises both
                // notifications each time, even when the stored value is already NaN.
                if (_Def_lane_width != value)
                {
                    this.SendPropertyChanging();
                    _Def_lane_width = value;
                    this.SendPropertyChanged("Def_lane_width");
                }
            }
        }
        
        [Column(Storage = "_DQSPV_LV", DbType = "Real NOT NULL")]
        [DataMember(Order = 5)]
        public float DQSPV_LV
        {
            get
            {
                return _DQSPV_LV;
            }
            set
            {
                if (_DQSPV_LV != value)
                {
                    this.SendPropertyChanging();
                    _DQSPV_LV = value;
                    this.SendPropertyChanged("DQSPV_LV");
                }
            }
        }
        
        [DataMember(Order = 6)]
        [Column(Storage = "_DQSPV_HV", DbType = "Real NOT NULL")]
        public float DQSPV_HV
        {
            get
            {
                return _DQSPV_HV;
            }
            set
            {
                if (_DQSPV_HV != value)
                {
                    this.SendPropertyChanging();
                    _DQSPV_HV = value;
                    this.SendPropertyChanged("DQSPV_HV");
                }
            }
        }
        
        [DataMember(Order = 7)]
        [Column(Storage = "_Xp", DbType = "Real NOT NULL")]
        public float Xp
        {
            get
            {
                return _Xp;
            }
            set
            {
                if (_Xp != value)
                {
                    this.SendPropertyChanging();
                    _Xp = value;
                    this.SendPropertyChanged("Xp");
                }
            }
        }
        
        [DataMember(Order = 8)]
        [Column(Storage = "_Xp_uninterrupted", DbType = "Real NOT NULL")]
        public float Xp_uninterrupted
        {
            get
            {
                return _Xp_uninterrupted;
            }
            set
            {
                if (_Xp_uninterrupted != value)
                {
                    this.SendPropertyChanging();
                    _Xp_uninterrupted = value;
                    this.SendPropertyChanged("Xp_uninterrupted");
                }
            }
        }
        
        /// <summary>
        /// With DeleteOnNull set, assigning null to Sitemodelparameter marks this row for deletion
        /// when changes are submitted.
        /// </summary>
        [Association(Name = "Sitemodelparameter_Sitemodelparameters_awsc", Storage = "_Sitemodelparameter", ThisKey = "Sitemodelparameters_id", OtherKey = "Sitemodelparameters_id", IsForeignKey = true, DeleteOnNull = true)]
        public Sitemodelparameter Sitemodelparameter
        {
            get
            {
                return this._Sitemodelparameter.Entity;
            }
            set
            {
                Sitemodelparameter previousValue = this._Sitemodelparameter.Entity;
                // The HasLoadedOrAssignedValue check lets the first assignment go through even
                // when the new value equals the current one, so the reference becomes marked as
                // assigned.
                if (((previousValue != value) || (this._Sitemodelparameter.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before removing this entity from the old
                        // parent's collection, so if that removal re-enters this setter with null
                        // it finds no change to make.
                        this._Sitemodelparameter.Entity = null;
                        previousValue.Sitemodelparameters_awscs.Remove(this);
                    }
                    this._Sitemodelparameter.Entity = value;
                    if ((value != null))
                    {
                        value.Sitemodelparameters_awscs.Add(this);
                        // The key is copied into the backing field, so no separate
                        // Sitemodelparameters_id notification is raised.
                        this._Sitemodelparameters_id = value.Sitemodelparameters_id;
                    }
                    else
                    {
                        // A null parent leaves the foreign key at 0.
                        this._Sitemodelparameters_id = default(int);
                    }
                    this.SendPropertyChanged("Sitemodelparameter");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Passes one shared argument object with an empty property name instead of naming the
        /// property that is changing.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Builds a new argument object carrying the changed property's name on each call.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void Initialize()
        {
           this._Sitemodelparameter = default(EntityRef<Sitemodelparameter>);
        }

        /// <summary>
        /// The data contract serializer does not run constructors, so this hook resets the
        /// association before members are filled in.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [OnDeserializing]
        public void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }

        /// <summary>
        /// One instance is shared because the empty name carries no per-call data.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}

/*
 * Maps one row of the sitemodelparameters_signalised table, a set of numeric settings tied to a
 * parent Sitemodelparameter, for LINQ to SQL and data-contract serialization. An instance is
 * either created empty or built from a resource-model object, which is handed to
 * ObjectReflector.Copy with this instance as the target. Each mapped property follows one pattern:
 * compare, raise PropertyChanging, write the field, then raise PropertyChanged with the property
 * name, so assigning an equal value fires nothing. The parent link is an EntityRef whose setter
 * keeps the parent's Sitemodelparameters_signaliseds collection and the Sitemodelparameters_id
 * foreign key in step. Initialize resets that EntityRef both on construction and before
 * deserialization.
 */
namespace AlroVex.SI.Data
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System;
    using ResourceService = AlroVex.SI.Resources.Model_sitemodelparameters_signalised;

    /// <summary>
    /// DataMember orders 1 to 20 follow the declaration order of the properties, which fixes the
    /// serialized element order. The association property has no DataMember and is not serialized.
    /// </summary>
    [System.Data.Linq.Mapping.TableAttribute(Name="sitemodelparameters_signalised")]
    [DataContract]
    public class Sitemodelparameters_signalised : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// This single instance with an empty property name is shared by every PropertyChanging
        /// event of every instance.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        private int _Sitemodelparameters_signalised_id;
        
        private int _Sitemodelparameters_id;

        private float _Ped_clear_overlap;

        private float _Ped_min_clear_time;

        private float _Min_walk_time;

        private int _Def_min_green_veh;

        private float _Def_tor_alpha;

        private float _Def_tor_beta;

        private float _ALPMAX;

        private float _BETMAX;

        private int _DBASAT;

        private float _Def_lane_width;

        private float _DQSPV_LV;

        private float _DQSPV_HV;

        private float _DQSPV_peds;

        private float _Xp;

        private float _Xp_uninterrupted;

        private float _ALPMIN;

        private float _BETMIN;

        private float _Def_tor_endeps;

        /// <summary>
        /// Reports nothing loaded or assigned until the setter or a DataContext fills it.
        /// </summary>
        private EntityRef<Sitemodelparameter> _Sitemodelparameter;
		
		/// <summary>
		/// Takes the resource-model object and passes it, both types and a true flag to
		/// ObjectReflector.Copy, with this instance as the target.
		/// </summary>
		public Sitemodelparameters_signalised(
			ResourceService ModelSitemodelparametersSignalised)
		{
            // Initialize runs before the copy, so nothing the copy writes gets reset afterwards.
            Initialize();

            ObjectReflector.Copy(
                typeof(ResourceService),
                typeof(Sitemodelparameters_signalised),
                ModelSitemodelparametersSignalised,
                this,
                true);
        }

        /// <summary>
        /// LINQ to SQL needs a parameterless constructor to materialize rows. Every numeric field
        /// starts at 0 until it is set.
        /// </summary>
        public Sitemodelparameters_signalised()
        {
            Initialize();
        }
		
		/// <summary>
		/// The database assigns this identity on insert and AutoSync reads it back, so a value set
		/// before insert is not stored.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Name="sitemodelparameters_signalised_id", Storage="_Sitemodelparameters_signalised_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order = 1)]
		public int Sitemodelparameters_signalised_id
		{
			get
			{
				return this._Sitemodelparameters_signalised_id;
			}
			set
			{
				if ((this._Sitemodelparameters_signalised_id != value))
				{
                    this.SendPropertyChanging();
					this._Sitemodelparameters_signalised_id = value;
                    this.SendPropertyChanged("Sitemodelparameters_signalised_id");
				}
			}
		}
		
		/// <summary>
		/// Foreign key to the parent. Setting it alone leaves the Sitemodelparameter reference
		/// unchanged, whereas setting that reference overwrites this field without raising events
		/// for it.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Name="sitemodelparameters_id", Storage="_Sitemodelparameters_id", DbType="Int NOT NULL")]
        [DataMember(Order = 2)]
		public int Sitemodelparameters_id
		{
			get
			{
				return this._Sitemodelparameters_id;
			}
			set
			{
				if ((this._Sitemodelparameters_id != value))
				{
                    this.SendPropertyChanging();
					this._Sitemodelparameters_id = value;
                    this.SendPropertyChanged("Sitemodelparameters_id");
				}
			}
		}
		
		/// <summary>
		/// This and most columns below give no Name, so LINQ to SQL uses the member name as the
		/// column name. Only the key, the foreign key and Min_walk_time name theirs explicitly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ped_clear_overlap", DbType="Real NOT NULL")]
        [DataMember(Order = 3)]
		public float Ped_clear_overlap
		{
			get
			{
				return this._Ped_clear_overlap;
			}
			set
			{
				if ((this._Ped_clear_overlap != value))
				{
                    this.SendPropertyChanging();
					this._Ped_clear_overlap = value;
                    this.SendPropertyChanged("Ped_clear_overlap");
				}
			}
		}
		
		/// <summary>
		/// Each float column is REAL NOT NULL, so the non-nullable float never has to hold a
		/// database null, and a value never assigned is stored as 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ped_min_clear_time", DbType="Real NOT NULL")]
        [DataMember(Order = 4)]
        public float Ped_min_clear_time
		{
			get
			{
				return this._Ped_min_clear_time;
			}
			set
			{
				if ((this._Ped_min_clear_time != value))
				{
                    this.SendPropertyChanging();
					this._Ped_min_clear_time = value;
                    this.SendPropertyChanged("Ped_min_clear_time");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Name="min_walk_time", Storage="_Min_walk_time", DbType="Real NOT NULL")]
        [DataMember(Order = 5)]
		public float Min_walk_time
		{
			get
			{
				return this._Min_walk_time;
			}
			set
			{
				// Float != treats 0.0 and -0.0 as equal, so switching between them raises no
				// events, while assigning NaN always raises them.
				if ((this._Min_walk_time != value))
				{
                    this.SendPropertyChanging();
					this._Min_walk_time = value;
                    this.SendPropertyChanged("Min_walk_time");
				}
			}
		}
		
		/// <summary>
		/// This and DBASAT are the only int settings. Both are INT NOT NULL and compared exactly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Def_min_green_veh", DbType="Int NOT NULL")]
        [DataMember(Order = 6)]
        public int Def_min_green_veh
		{
			get
			{
				return this._Def_min_green_veh;
			}
			set
			{
				if ((this._Def_min_green_veh != value))
				{
                    this.SendPropertyChanging();
					this._Def_min_green_veh = value;
                    this.SendPropertyChanged("Def_min_green_veh");
				}
			}
		}
		
		/// <summary>
		/// Def_tor_alpha and Def_tor_beta sit alongside ALPMAX and BETMAX (orders 9 and 10) and
		/// ALPMIN and BETMIN (orders 18 and 19). The class stores all of them independently and
		/// checks no ordering among minimum, default and maximum.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Def_tor_alpha", DbType="Real NOT NULL")]
        [DataMember(Order = 7)]
        public float Def_tor_alpha
		{
			get
			{
				return this._Def_tor_alpha;
			}
			set
			{
				if ((this._Def_tor_alpha != value))
				{
                    this.SendPropertyChanging();
					this._Def_tor_alpha = value;
                    this.SendPropertyChanged("Def_tor_alpha");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Def_tor_beta", DbType="Real NOT NULL")]
        [DataMember(Order = 8)]
        public float Def_tor_beta
		{
			get
			{
				return this._Def_tor_beta;
			}
			set
			{
				if ((this._Def_tor_beta != value))
				{
                    this.SendPropertyChanging();
					this._Def_tor_beta = value;
                    this.SendPropertyChanged("Def_tor_beta");
				}
			}
		}
		
		/// <summary>
		/// Like every setter here, it raises PropertyChanging before the write so a change tracker
		/// can record the old state first.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ALPMAX", DbType="Real NOT NULL")]
        [DataMember(Order = 9)]
        public float ALPMAX
		{
			get
			{
				return this._ALPMAX;
			}
			set
			{
				if ((this._ALPMAX != value))
				{
                    this.SendPropertyChanging();
					this._ALPMAX = value;
                    this.SendPropertyChanged("ALPMAX");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BETMAX", DbType="Real NOT NULL")]
        [DataMember(Order = 10)]
        public float BETMAX
		{
			get
			{
				return this._BETMAX;
			}
			set
			{
				if ((this._BETMAX != value))
				{
                    this.SendPropertyChanging();
					this._BETMAX = value;
                    this.SendPropertyChanged("BETMAX");
				}
			}
		}
		
		/// <summary>
		/// Being an int, this property can only receive a fractional value through an explicit
		/// conversion by the caller.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DBASAT", DbType="Int NOT NULL")]
        [DataMember(Order = 11)]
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
		/// Setting this alone does not touch any other field, and the same holds for every scalar
		/// property in the class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Def_lane_width", DbType="Real NOT NULL")]
        [DataMember(Order = 12)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DQSPV_LV", DbType="Real NOT NULL")]
        [DataMember(Order = 13)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DQSPV_HV", DbType="Real NOT NULL")]
        [DataMember(Order = 14)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DQSPV_peds", DbType="Real NOT NULL")]
        [DataMember(Order = 15)]
        public float DQSPV_peds
		{
			get
			{
				return this._DQSPV_peds;
			}
			set
			{
				if ((this._DQSPV_peds != value))
				{
                    this.SendPropertyChanging();
					this._DQSPV_peds = value;
                    this.SendPropertyChanged("DQSPV_peds");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Xp", DbType="Real NOT NULL")]
        [DataMember(Order = 16)]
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
		
		/// <summary>
		/// Stored in its own column, independent of Xp, so changing one leaves the other as it was.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Xp_uninterrupted", DbType="Real NOT NULL")]
        [DataMember(Order = 17)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ALPMIN", DbType="Real NOT NULL")]
        [DataMember(Order = 18)]
        public float ALPMIN
		{
			get
			{
				return this._ALPMIN;
			}
			set
			{
				if ((this._ALPMIN != value))
				{
                    this.SendPropertyChanging();
					this._ALPMIN = value;
                    this.SendPropertyChanged("ALPMIN");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BETMIN", DbType="Real NOT NULL")]
        [DataMember(Order = 19)]
        public float BETMIN
		{
			get
			{
				return this._BETMIN;
			}
			set
			{
				if ((this._BETMIN != value))
				{
                    this.SendPropertyChanging();
					this._BETMIN = value;
                    this.SendPropertyChanged("BETMIN");
				}
			}
		}
		
		/// <summary>
		/// Last mapped column, DataMember order 20. Its position in the serialized payload depends
		/// on that order, not on where the field is declared.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Def_tor_endeps", DbType="Real NOT NULL")]
        [DataMember(Order = 20)]
        public float Def_tor_endeps
		{
			get
			{
				return this._Def_tor_endeps;
			}
			set
			{
				if ((this._Def_tor_endeps != value))
				{
                    this.SendPropertyChanging();
					this._Def_tor_endeps = value;
                    this.SendPropertyChanged("Def_tor_endeps");
				}
			}
		}
		
		/// <summary>
		/// With DeleteOnNull, setting this to null and submitting deletes the row rather than
		/// leaving it without a parent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Sitemodelparameter_Sitemodelparameters_signalised", Storage="_Sitemodelparameter", ThisKey="Sitemodelparameters_id", OtherKey="Sitemodelparameters_id", IsForeignKey=true, DeleteOnNull=true)]
        public Sitemodelparameter
            Sitemodelparameter
		{
			get
			{
				return this._Sitemodelparameter.Entity;
			}
			set
			{
				Sitemodelparameter previousValue = this._Sitemodelparameter.Entity;
				// The HasLoadedOrAssignedValue test lets the first assignment run even when it
				// matches the unloaded default, for example null on a new object.
				if (((previousValue != value) 
							|| (this._Sitemodelparameter.HasLoadedOrAssignedValue == false)))
				{
                    this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove, so this row no longer points at
						// the old parent while that parent's collection changes.
						this._Sitemodelparameter.Entity = null;
						previousValue.Sitemodelparameters_signaliseds.Remove(this);
					}
					this._Sitemodelparameter.Entity = value;
					if ((value != null))
					{
                        value.Sitemodelparameters_signaliseds.Add(this);
						// The key field is written directly, bypassing the Sitemodelparameters_id
						// setter, so the only change event raised is the one for
						// Sitemodelparameter.
						this._Sitemodelparameters_id = value.Sitemodelparameters_id;
					}
					else
					{
						// With no parent, the key falls back to 0.
						this._Sitemodelparameters_id = default(int);
					}
                    this.SendPropertyChanged("Sitemodelparameter");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can change how notification is raised. It does nothing when no
		/// handler is attached.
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
				// Unlike the shared changing args, a new args object is created on each call so it
				// can carry the property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        /// <summary>
        /// Restores the empty EntityRef. Both constructors and the deserialization hook call it
        /// because the serializer skips constructors.
        /// </summary>
        private void Initialize()
        {
            this._Sitemodelparameter = default(EntityRef<Sitemodelparameter>);
        }

        /// <summary>
        /// Runs before the serializer fills fields, so the association starts in a defined empty
        /// state. It is hidden from editor completion.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [System.Runtime.Serialization.OnDeserializing]
        public void OnDeserializing(System.Runtime.Serialization.StreamingContext context)
        {
            Initialize();
        }
	}
}

#pragma warning disable 1591

namespace AlroVex.SI.Resources
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using System.IO.Compression;
    using System.Windows;
    using System.Runtime.Serialization;

	/// <summary>
	/// The resources database: models, templates, repository sites, codes and catalogues.
	/// </summary>
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="SIResources")]
	public partial class SIResources : System.Data.Linq.DataContext
	{

		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

		public SIResources(IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}

		public System.Data.Linq.Table<DataItemRange_numeric> DataItemRange_numerics
		{
			get
			{
				return this.GetTable<DataItemRange_numeric>();
			}
		}

		public System.Data.Linq.Table<DataItem_numeric> DataItem_numerics
		{
			get
			{
				return this.GetTable<DataItem_numeric>();
			}
		}

		public System.Data.Linq.Table<DetailedTable> DetailedTables
		{
			get
			{
				return this.GetTable<DetailedTable>();
			}
		}

		public System.Data.Linq.Table<Graph_seriesproperty> Graph_seriesproperties
		{
			get
			{
				return this.GetTable<Graph_seriesproperty>();
			}
		}

		public System.Data.Linq.Table<Model> Models
		{
			get
			{
				return this.GetTable<Model>();
			}
		}

		public System.Data.Linq.Table<Model_accelerationparameter> Model_accelerationparameters
		{
			get
			{
				return this.GetTable<Model_accelerationparameter>();
			}
		}

		public System.Data.Linq.Table<Model_analysis> Model_analyses
		{
			get
			{
				return this.GetTable<Model_analysis>();
			}
		}

		public System.Data.Linq.Table<Model_cost> Model_costs
		{
			get
			{
				return this.GetTable<Model_cost>();
			}
		}

		public System.Data.Linq.Table<Model_decelerationparameter> Model_decelerationparameters
		{
			get
			{
				return this.GetTable<Model_decelerationparameter>();
			}
		}

		public System.Data.Linq.Table<Model_designlife> Model_designlifes
		{
			get
			{
				return this.GetTable<Model_designlife>();
			}
		}

		public System.Data.Linq.Table<Model_flowscale> Model_flowscales
		{
			get
			{
				return this.GetTable<Model_flowscale>();
			}
		}

		public System.Data.Linq.Table<Model_freewaylane> Model_freewaylanes
		{
			get
			{
				return this.GetTable<Model_freewaylane>();
			}
		}

		public System.Data.Linq.Table<Model_fuelemissionparameter> Model_fuelemissionparameters
		{
			get
			{
				return this.GetTable<Model_fuelemissionparameter>();
			}
		}

		public System.Data.Linq.Table<Model_lane> Model_lanes
		{
			get
			{
				return this.GetTable<Model_lane>();
			}
		}

		public System.Data.Linq.Table<Model_lane_approach> Model_lane_approaches
		{
			get
			{
				return this.GetTable<Model_lane_approach>();
			}
		}

		public System.Data.Linq.Table<Model_lane_approach_signalised> Model_lane_approach_signaliseds
		{
			get
			{
				return this.GetTable<Model_lane_approach_signalised>();
			}
		}

		public System.Data.Linq.Table<Model_leg> Model_legs
		{
			get
			{
				return this.GetTable<Model_leg>();
			}
		}

		public System.Data.Linq.Table<Model_leg_roundabout> Model_leg_roundabouts
		{
			get
			{
				return this.GetTable<Model_leg_roundabout>();
			}
		}

		public System.Data.Linq.Table<Model_leg_roundabout_fhwa> Model_leg_roundabout_fhwas
		{
			get
			{
				return this.GetTable<Model_leg_roundabout_fhwa>();
			}
		}

		public System.Data.Linq.Table<Model_leg_roundabout_nchrp572> Model_leg_roundabout_nchrp572s
		{
			get
			{
				return this.GetTable<Model_leg_roundabout_nchrp572>();
			}
		}

		public System.Data.Linq.Table<Model_meteredroundabout> Model_meteredroundabouts
		{
			get
			{
				return this.GetTable<Model_meteredroundabout>();
			}
		}

		public System.Data.Linq.Table<Model_modelsetting> Model_modelsettings
		{
			get
			{
				return this.GetTable<Model_modelsetting>();
			}
		}

		public System.Data.Linq.Table<Model_modelsetting_roundabout> Model_modelsetting_roundabouts
		{
			get
			{
				return this.GetTable<Model_modelsetting_roundabout>();
			}
		}

		public System.Data.Linq.Table<Model_modelsetting_roundabout_fhwa> Model_modelsetting_roundabout_fhwas
		{
			get
			{
				return this.GetTable<Model_modelsetting_roundabout_fhwa>();
			}
		}

		public System.Data.Linq.Table<Model_modelsetting_roundabout_nchrp572> Model_modelsetting_roundabout_nchrp572s
		{
			get
			{
				return this.GetTable<Model_modelsetting_roundabout_nchrp572>();
			}
		}

		public System.Data.Linq.Table<Model_movement_ped> Model_movement_peds
		{
			get
			{
				return this.GetTable<Model_movement_ped>();
			}
		}

		public System.Data.Linq.Table<Model_movement_vehicle_ltr> Model_movement_vehicle_ltrs
		{
			get
			{
				return this.GetTable<Model_movement_vehicle_ltr>();
			}
		}

		public System.Data.Linq.Table<Model_movement_vehicle_ltr_awsc> Model_movement_vehicle_ltr_awscs
		{
			get
			{
				return this.GetTable<Model_movement_vehicle_ltr_awsc>();
			}
		}

		public System.Data.Linq.Table<Model_movement_vehicle_ltr_roundabout> Model_movement_vehicle_ltr_roundabouts
		{
			get
			{
				return this.GetTable<Model_movement_vehicle_ltr_roundabout>();
			}
		}

		public System.Data.Linq.Table<Model_movement_vehicle_ltr_signalised> Model_movement_vehicle_ltr_signaliseds
		{
			get
			{
				return this.GetTable<Model_movement_vehicle_ltr_signalised>();
			}
		}

		public System.Data.Linq.Table<Model_movement_vehicle_ltr_signcontrolled> Model_movement_vehicle_ltr_signcontrolleds
		{
			get
			{
				return this.GetTable<Model_movement_vehicle_ltr_signcontrolled>();
			}
		}

		public System.Data.Linq.Table<Model_movement_vehicle_od> Model_movement_vehicle_ods
		{
			get
			{
				return this.GetTable<Model_movement_vehicle_od>();
			}
		}

		public System.Data.Linq.Table<Model_phase> Model_phases
		{
			get
			{
				return this.GetTable<Model_phase>();
			}
		}

		public System.Data.Linq.Table<Model_sensitivity> Model_sensitivities
		{
			get
			{
				return this.GetTable<Model_sensitivity>();
			}
		}

		public System.Data.Linq.Table<Model_sequence> Model_sequences
		{
			get
			{
				return this.GetTable<Model_sequence>();
			}
		}

		public System.Data.Linq.Table<Model_sequence_actuatedsignal> Model_sequence_actuatedsignals
		{
			get
			{
				return this.GetTable<Model_sequence_actuatedsignal>();
			}
		}

		public System.Data.Linq.Table<Model_sequencemovement_ped> Model_sequencemovement_peds
		{
			get
			{
				return this.GetTable<Model_sequencemovement_ped>();
			}
		}

		public System.Data.Linq.Table<Model_sequencemovement_vehicle> Model_sequencemovement_vehicles
		{
			get
			{
				return this.GetTable<Model_sequencemovement_vehicle>();
			}
		}

		public System.Data.Linq.Table<Model_signalised> Model_signaliseds
		{
			get
			{
				return this.GetTable<Model_signalised>();
			}
		}

		public System.Data.Linq.Table<Model_site> Model_sites
		{
			get
			{
				return this.GetTable<Model_site>();
			}
		}

		public System.Data.Linq.Table<Model_sitemodelparameter> Model_sitemodelparameters
		{
			get
			{
				return this.GetTable<Model_sitemodelparameter>();
			}
		}

		public System.Data.Linq.Table<Model_sitemodelparameters_awsc> Model_sitemodelparameters_awscs
		{
			get
			{
				return this.GetTable<Model_sitemodelparameters_awsc>();
			}
		}

		public System.Data.Linq.Table<Model_sitemodelparameters_roundabout> Model_sitemodelparameters_roundabouts
		{
			get
			{
				return this.GetTable<Model_sitemodelparameters_roundabout>();
			}
		}

		public System.Data.Linq.Table<Model_sitemodelparameters_signalised> Model_sitemodelparameters_signaliseds
		{
			get
			{
				return this.GetTable<Model_sitemodelparameters_signalised>();
			}
		}

		public System.Data.Linq.Table<Model_sitemodelparameters_signcontrolled> Model_sitemodelparameters_signcontrolleds
		{
			get
			{
				return this.GetTable<Model_sitemodelparameters_signcontrolled>();
			}
		}

		public System.Data.Linq.Table<MovementDisplay> MovementDisplays
		{
			get
			{
				return this.GetTable<MovementDisplay>();
			}
		}

		public System.Data.Linq.Table<MovementDisplayGroup> MovementDisplayGroups
		{
			get
			{
				return this.GetTable<MovementDisplayGroup>();
			}
		}

		public System.Data.Linq.Table<Repository_site> Repository_sites
		{
			get
			{
				return this.GetTable<Repository_site>();
			}
		}

		public System.Data.Linq.Table<Sidrun_error_code> Sidrun_error_codes
		{
			get
			{
				return this.GetTable<Sidrun_error_code>();
			}
		}

		public System.Data.Linq.Table<Sidrun_warning_code> Sidrun_warning_codes
		{
			get
			{
				return this.GetTable<Sidrun_warning_code>();
			}
		}

		public System.Data.Linq.Table<Template_lane_approach> Template_lane_approaches
		{
			get
			{
				return this.GetTable<Template_lane_approach>();
			}
		}

		public System.Data.Linq.Table<Template_lane_exit> Template_lane_exits
		{
			get
			{
				return this.GetTable<Template_lane_exit>();
			}
		}

		public System.Data.Linq.Table<Template_leg> Template_legs
		{
			get
			{
				return this.GetTable<Template_leg>();
			}
		}

		public System.Data.Linq.Table<Template_movement_ped> Template_movement_peds
		{
			get
			{
				return this.GetTable<Template_movement_ped>();
			}
		}

		public System.Data.Linq.Table<Template_movement_vehicle_ltr> Template_movement_vehicle_ltrs
		{
			get
			{
				return this.GetTable<Template_movement_vehicle_ltr>();
			}
		}

		public System.Data.Linq.Table<Template_sequence> Template_sequences
		{
			get
			{
				return this.GetTable<Template_sequence>();
			}
		}

		public System.Data.Linq.Table<Template_site> Template_sites
		{
			get
			{
				return this.GetTable<Template_site>();
			}
		}
	}

	/// <summary>
	/// Template for a new site of one kind (Sitetype, Sitecontroltype): its legs with their lanes,
	/// its movements and the sequences its signals start with
	/// </summary>
	[Table(Name="template_site")]
	[DataContract]
	public partial class Template_site : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _Template_site_id;
		private string _Description;
		private int _Sitetype;
		private int _Sitecontroltype;
		private EntitySet<Template_leg> _Template_legs;
		private EntitySet<Template_movement_ped> _Template_movement_peds;
		private EntitySet<Template_sequence> _Template_sequences;
		private EntitySet<Template_movement_vehicle_ltr> _Template_movement_vehicle_ltrs;
		private EntitySet<Template_freeway> _Template_freeways;
		private bool serializing;

		public Template_site()
		{
			this.Initialize();
		}

		[Column(Name="template_site_id", Storage="_Template_site_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		[DataMember(Order=1)]
		public int Template_site_id
		{
			get
			{
				return this._Template_site_id;
			}
			set
			{
				if ((this._Template_site_id != value))
				{
					this.SendPropertyChanging();
					this._Template_site_id = value;
					this.SendPropertyChanged("Template_site_id");
				}
			}
		}

		[Column(Name="description", Storage="_Description", DbType="NVarChar(100)")]
		[DataMember(Order=2)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}

		[Column(Name="sitetype", Storage="_Sitetype", DbType="Int NOT NULL")]
		[DataMember(Order=3)]
		public int Sitetype
		{
			get
			{
				return this._Sitetype;
			}
			set
			{
				if ((this._Sitetype != value))
				{
					this.SendPropertyChanging();
					this._Sitetype = value;
					this.SendPropertyChanged("Sitetype");
				}
			}
		}

		[Column(Name="sitecontroltype", Storage="_Sitecontroltype", DbType="Int NOT NULL")]
		[DataMember(Order=4)]
		public int Sitecontroltype
		{
			get
			{
				return this._Sitecontroltype;
			}
			set
			{
				if ((this._Sitecontroltype != value))
				{
					this.SendPropertyChanging();
					this._Sitecontroltype = value;
					this.SendPropertyChanged("Sitecontroltype");
				}
			}
		}

		[Association(Name="Template_site_Template_leg", Storage="_Template_legs", ThisKey="Template_site_id", OtherKey="Template_site_id")]
		[DataMember(Order=5, EmitDefaultValue=false)]
		public EntitySet<Template_leg> Template_legs
		{
			get
			{
				if (this.serializing && !this._Template_legs.HasLoadedOrAssignedValues)
				{
					return null;
				}
				return this._Template_legs;
			}
			set
			{
				this._Template_legs.Assign(value);
			}
		}

		[Association(Name="Template_site_Template_movement_ped", Storage="_Template_movement_peds", ThisKey="Template_site_id", OtherKey="Template_site_id")]
		[DataMember(Order=6, EmitDefaultValue=false)]
		public EntitySet<Template_movement_ped> Template_movement_peds
		{
			get
			{
				if (this.serializing && !this._Template_movement_peds.HasLoadedOrAssignedValues)
				{
					return null;
				}
				return this._Template_movement_peds;
			}
			set
			{
				this._Template_movement_peds.Assign(value);
			}
		}

		[Association(Name="Template_site_Template_sequence", Storage="_Template_sequences", ThisKey="Template_site_id", OtherKey="Template_site_id")]
		[DataMember(Order=7, EmitDefaultValue=false)]
		public EntitySet<Template_sequence> Template_sequences
		{
			get
			{
				if (this.serializing && !this._Template_sequences.HasLoadedOrAssignedValues)
				{
					return null;
				}
				return this._Template_sequences;
			}
			set
			{
				this._Template_sequences.Assign(value);
			}
		}

		[Association(Name="Template_site_Template_movement_vehicle_ltr", Storage="_Template_movement_vehicle_ltrs", ThisKey="Template_site_id", OtherKey="Template_site_id")]
		[DataMember(Order=8, EmitDefaultValue=false)]
		public EntitySet<Template_movement_vehicle_ltr> Template_movement_vehicle_ltrs
		{
			get
			{
				if (this.serializing && !this._Template_movement_vehicle_ltrs.HasLoadedOrAssignedValues)
				{
					return null;
				}
				return this._Template_movement_vehicle_ltrs;
			}
			set
			{
				this._Template_movement_vehicle_ltrs.Assign(value);
			}
		}

		[Association(Name="Template_site_Template_freeway", Storage="_Template_freeways", ThisKey="Template_site_id", OtherKey="Template_site_id")]
		[DataMember(Order=9, EmitDefaultValue=false)]
		public EntitySet<Template_freeway> Template_freeways
		{
			get
			{
				if (this.serializing && !this._Template_freeways.HasLoadedOrAssignedValues)
				{
					return null;
				}
				return this._Template_freeways;
			}
			set
			{
				this._Template_freeways.Assign(value);
			}
		}

		/// <summary>
		/// The freeway of an interchange template (SPUI); null for other sites.
		/// </summary>
		public Template_freeway TemplateFreeway
		{
			get
			{
				return this.Template_freeways.FirstOrDefault();
			}
		}

		/// <summary>
		/// The leg that a leg added to a site of this kind is made like (with its pedestrian
		/// movements): the template's first leg in orientation order.
		/// </summary>
		public Template_leg NewLegTemplate
		{
			get
			{
				return this.Template_legs.OrderBy(i => i.Orientation).FirstOrDefault();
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

		private void attach_Template_legs(Template_leg entity)
		{
			this.SendPropertyChanging();
			entity.Template_site = this;
		}

		private void detach_Template_legs(Template_leg entity)
		{
			this.SendPropertyChanging();
			entity.Template_site = null;
		}

		private void attach_Template_movement_peds(Template_movement_ped entity)
		{
			this.SendPropertyChanging();
			entity.Template_site = this;
		}

		private void detach_Template_movement_peds(Template_movement_ped entity)
		{
			this.SendPropertyChanging();
			entity.Template_site = null;
		}

		private void attach_Template_sequences(Template_sequence entity)
		{
			this.SendPropertyChanging();
			entity.Template_site = this;
		}

		private void detach_Template_sequences(Template_sequence entity)
		{
			this.SendPropertyChanging();
			entity.Template_site = null;
		}

		private void attach_Template_movement_vehicle_ltrs(Template_movement_vehicle_ltr entity)
		{
			this.SendPropertyChanging();
			entity.Template_site = this;
		}

		private void detach_Template_movement_vehicle_ltrs(Template_movement_vehicle_ltr entity)
		{
			this.SendPropertyChanging();
			entity.Template_site = null;
		}

		private void attach_Template_freeways(Template_freeway entity)
		{
			this.SendPropertyChanging();
			entity.Template_site = this;
		}

		private void detach_Template_freeways(Template_freeway entity)
		{
			this.SendPropertyChanging();
			entity.Template_site = null;
		}

		private void Initialize()
		{
			this._Template_legs = new EntitySet<Template_leg>(new Action<Template_leg>(this.attach_Template_legs), new Action<Template_leg>(this.detach_Template_legs));
			this._Template_movement_peds = new EntitySet<Template_movement_ped>(new Action<Template_movement_ped>(this.attach_Template_movement_peds), new Action<Template_movement_ped>(this.detach_Template_movement_peds));
			this._Template_sequences = new EntitySet<Template_sequence>(new Action<Template_sequence>(this.attach_Template_sequences), new Action<Template_sequence>(this.detach_Template_sequences));
			this._Template_movement_vehicle_ltrs = new EntitySet<Template_movement_vehicle_ltr>(new Action<Template_movement_vehicle_ltr>(this.attach_Template_movement_vehicle_ltrs), new Action<Template_movement_vehicle_ltr>(this.detach_Template_movement_vehicle_ltrs));
			this._Template_freeways = new EntitySet<Template_freeway>(new Action<Template_freeway>(this.attach_Template_freeways), new Action<Template_freeway>(this.detach_Template_freeways));
		}

		[OnDeserializing()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			this.Initialize();
		}

		[OnSerializing()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnSerializing(StreamingContext context)
		{
			this.serializing = true;
		}

		[OnSerialized()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnSerialized(StreamingContext context)
		{
			this.serializing = false;
		}
	}

	/// <summary>
	/// Template for an approach lane of a leg
	/// </summary>
	[Table(Name="template_lane_approach")]
	[DataContract]
	public partial class Template_lane_approach : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _Template_lane_approach_id;
		private int _Template_leg_id;
		private int _Laneno;
		private int _Discipline;
		private int _Type;
		private EntityRef<Template_leg> _Template_leg;

		public Template_lane_approach()
		{
			this.Initialize();
		}

		[Column(Name="template_lane_approach_id", Storage="_Template_lane_approach_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		[DataMember(Order=1)]
		public int Template_lane_approach_id
		{
			get
			{
				return this._Template_lane_approach_id;
			}
			set
			{
				if ((this._Template_lane_approach_id != value))
				{
					this.SendPropertyChanging();
					this._Template_lane_approach_id = value;
					this.SendPropertyChanged("Template_lane_approach_id");
				}
			}
		}

		[Column(Name="template_leg_id", Storage="_Template_leg_id", DbType="Int NOT NULL")]
		[DataMember(Order=2)]
		public int Template_leg_id
		{
			get
			{
				return this._Template_leg_id;
			}
			set
			{
				if ((this._Template_leg_id != value))
				{
					this.SendPropertyChanging();
					this._Template_leg_id = value;
					this.SendPropertyChanged("Template_leg_id");
				}
			}
		}

		[Column(Name="laneno", Storage="_Laneno", DbType="Int NOT NULL")]
		[DataMember(Order=3)]
		public int Laneno
		{
			get
			{
				return this._Laneno;
			}
			set
			{
				if ((this._Laneno != value))
				{
					this.SendPropertyChanging();
					this._Laneno = value;
					this.SendPropertyChanged("Laneno");
				}
			}
		}

		[Column(Name="discipline", Storage="_Discipline", DbType="Int NOT NULL")]
		[DataMember(Order=4)]
		public int Discipline
		{
			get
			{
				return this._Discipline;
			}
			set
			{
				if ((this._Discipline != value))
				{
					this.SendPropertyChanging();
					this._Discipline = value;
					this.SendPropertyChanged("Discipline");
				}
			}
		}

		[Column(Name="type", Storage="_Type", DbType="Int NOT NULL")]
		[DataMember(Order=5)]
		public int Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				if ((this._Type != value))
				{
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
				}
			}
		}

		[Association(Name="Template_leg_Template_lane_approach", Storage="_Template_leg", ThisKey="Template_leg_id", OtherKey="Template_leg_id", IsForeignKey=true, DeleteOnNull=true)]
		public Template_leg Template_leg
		{
			get
			{
				return this._Template_leg.Entity;
			}
			set
			{
				Template_leg previousValue = this._Template_leg.Entity;
				if (((previousValue != value)
							|| (this._Template_leg.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Template_leg.Entity = null;
						previousValue.Template_lane_approaches.Remove(this);
					}
					this._Template_leg.Entity = value;
					if ((value != null))
					{
						value.Template_lane_approaches.Add(this);
						this._Template_leg_id = value.Template_leg_id;
					}
					else
					{
						this._Template_leg_id = default(int);
					}
					this.SendPropertyChanged("Template_leg");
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
			this._Template_leg = default(EntityRef<Template_leg>);
		}

		[OnDeserializing()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			this.Initialize();
		}
	}

	/// <summary>
	/// Template for an exit lane of a leg
	/// </summary>
	[Table(Name="template_lane_exit")]
	[DataContract]
	public partial class Template_lane_exit : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _Template_lane_exit_id;
		private int _Template_leg_id;
		private int _Laneno;
		private EntityRef<Template_leg> _Template_leg;

		public Template_lane_exit()
		{
			this.Initialize();
		}

		[Column(Name="template_lane_exit_id", Storage="_Template_lane_exit_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		[DataMember(Order=1)]
		public int Template_lane_exit_id
		{
			get
			{
				return this._Template_lane_exit_id;
			}
			set
			{
				if ((this._Template_lane_exit_id != value))
				{
					this.SendPropertyChanging();
					this._Template_lane_exit_id = value;
					this.SendPropertyChanged("Template_lane_exit_id");
				}
			}
		}

		[Column(Name="template_leg_id", Storage="_Template_leg_id", DbType="Int NOT NULL")]
		[DataMember(Order=2)]
		public int Template_leg_id
		{
			get
			{
				return this._Template_leg_id;
			}
			set
			{
				if ((this._Template_leg_id != value))
				{
					this.SendPropertyChanging();
					this._Template_leg_id = value;
					this.SendPropertyChanged("Template_leg_id");
				}
			}
		}

		[Column(Name="laneno", Storage="_Laneno", DbType="Int NOT NULL")]
		[DataMember(Order=3)]
		public int Laneno
		{
			get
			{
				return this._Laneno;
			}
			set
			{
				if ((this._Laneno != value))
				{
					this.SendPropertyChanging();
					this._Laneno = value;
					this.SendPropertyChanged("Laneno");
				}
			}
		}

		[Association(Name="Template_leg_Template_lane_exit", Storage="_Template_leg", ThisKey="Template_leg_id", OtherKey="Template_leg_id", IsForeignKey=true, DeleteOnNull=true)]
		public Template_leg Template_leg
		{
			get
			{
				return this._Template_leg.Entity;
			}
			set
			{
				Template_leg previousValue = this._Template_leg.Entity;
				if (((previousValue != value)
							|| (this._Template_leg.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Template_leg.Entity = null;
						previousValue.Template_lane_exits.Remove(this);
					}
					this._Template_leg.Entity = value;
					if ((value != null))
					{
						value.Template_lane_exits.Add(this);
						this._Template_leg_id = value.Template_leg_id;
					}
					else
					{
						this._Template_leg_id = default(int);
					}
					this.SendPropertyChanged("Template_leg");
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
			this._Template_leg = default(EntityRef<Template_leg>);
		}

		[OnDeserializing()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			this.Initialize();
		}
	}

	/// <summary>
	/// Template for movement (vehicles)
	/// </summary>
	[Table(Name="template_movement_vehicle_ltr")]
	[DataContract]
	public partial class Template_movement_vehicle_ltr : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _Template_movement_vehicle_ltr_id;
		private int _Template_site_id;
		private int _Origin;
		private int _Turn_designation;
		private int _Type;
		private EntitySet<Template_movement_vehicle_ltr_signcontrolled> _Template_movement_vehicle_ltr_signcontrolleds;
		private EntityRef<Template_site> _Template_site;
		private bool serializing;

		public Template_movement_vehicle_ltr()
		{
			this.Initialize();
		}

		[Column(Name="template_movement_vehicle_ltr_id", Storage="_Template_movement_vehicle_ltr_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		[DataMember(Order=1)]
		public int Template_movement_vehicle_ltr_id
		{
			get
			{
				return this._Template_movement_vehicle_ltr_id;
			}
			set
			{
				if ((this._Template_movement_vehicle_ltr_id != value))
				{
					this.SendPropertyChanging();
					this._Template_movement_vehicle_ltr_id = value;
					this.SendPropertyChanged("Template_movement_vehicle_ltr_id");
				}
			}
		}

		[Column(Name="template_site_id", Storage="_Template_site_id", DbType="Int NOT NULL")]
		[DataMember(Order=2)]
		public int Template_site_id
		{
			get
			{
				return this._Template_site_id;
			}
			set
			{
				if ((this._Template_site_id != value))
				{
					this.SendPropertyChanging();
					this._Template_site_id = value;
					this.SendPropertyChanged("Template_site_id");
				}
			}
		}

		[Column(Name="origin", Storage="_Origin", DbType="Int NOT NULL")]
		[DataMember(Order=3)]
		public int Origin
		{
			get
			{
				return this._Origin;
			}
			set
			{
				if ((this._Origin != value))
				{
					this.SendPropertyChanging();
					this._Origin = value;
					this.SendPropertyChanged("Origin");
				}
			}
		}

		[Column(Name="turn_designation", Storage="_Turn_designation", DbType="Int NOT NULL")]
		[DataMember(Order=4)]
		public int Turn_designation
		{
			get
			{
				return this._Turn_designation;
			}
			set
			{
				if ((this._Turn_designation != value))
				{
					this.SendPropertyChanging();
					this._Turn_designation = value;
					this.SendPropertyChanged("Turn_designation");
				}
			}
		}

		[Column(Name="type", Storage="_Type", DbType="Int NOT NULL")]
		[DataMember(Order=5)]
		public int Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				if ((this._Type != value))
				{
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
				}
			}
		}

		[Association(Name="Template_movement_vehicle_ltr_Template_movement_vehicle_ltr_signcontrolled", Storage="_Template_movement_vehicle_ltr_signcontrolleds", ThisKey="Template_movement_vehicle_ltr_id", OtherKey="Template_movement_vehicle_ltr_id")]
		[DataMember(Order=6, EmitDefaultValue=false)]
		public EntitySet<Template_movement_vehicle_ltr_signcontrolled> Template_movement_vehicle_ltr_signcontrolleds
		{
			get
			{
				if (this.serializing && !this._Template_movement_vehicle_ltr_signcontrolleds.HasLoadedOrAssignedValues)
				{
					return null;
				}
				return this._Template_movement_vehicle_ltr_signcontrolleds;
			}
			set
			{
				this._Template_movement_vehicle_ltr_signcontrolleds.Assign(value);
			}
		}

		[Association(Name="Template_site_Template_movement_vehicle_ltr", Storage="_Template_site", ThisKey="Template_site_id", OtherKey="Template_site_id", IsForeignKey=true, DeleteOnNull=true)]
		public Template_site Template_site
		{
			get
			{
				return this._Template_site.Entity;
			}
			set
			{
				Template_site previousValue = this._Template_site.Entity;
				if (((previousValue != value)
							|| (this._Template_site.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Template_site.Entity = null;
						previousValue.Template_movement_vehicle_ltrs.Remove(this);
					}
					this._Template_site.Entity = value;
					if ((value != null))
					{
						value.Template_movement_vehicle_ltrs.Add(this);
						this._Template_site_id = value.Template_site_id;
					}
					else
					{
						this._Template_site_id = default(int);
					}
					this.SendPropertyChanged("Template_site");
				}
			}
		}

		public Template_movement_vehicle_ltr_signcontrolled TemplateMovementVehicleLTRSigncontrolled
		{
			get
			{
				return this.Template_movement_vehicle_ltr_signcontrolleds.FirstOrDefault();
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

		private void attach_Template_movement_vehicle_ltr_signcontrolleds(Template_movement_vehicle_ltr_signcontrolled entity)
		{
			this.SendPropertyChanging();
			entity.Template_movement_vehicle_ltr = this;
		}

		private void detach_Template_movement_vehicle_ltr_signcontrolleds(Template_movement_vehicle_ltr_signcontrolled entity)
		{
			this.SendPropertyChanging();
			entity.Template_movement_vehicle_ltr = null;
		}

		private void Initialize()
		{
			this._Template_movement_vehicle_ltr_signcontrolleds = new EntitySet<Template_movement_vehicle_ltr_signcontrolled>(new Action<Template_movement_vehicle_ltr_signcontrolled>(this.attach_Template_movement_vehicle_ltr_signcontrolleds), new Action<Template_movement_vehicle_ltr_signcontrolled>(this.detach_Template_movement_vehicle_ltr_signcontrolleds));
			this._Template_site = default(EntityRef<Template_site>);
		}

		[OnDeserializing()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			this.Initialize();
		}

		[OnSerializing()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnSerializing(StreamingContext context)
		{
			this.serializing = true;
		}

		[OnSerialized()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnSerialized(StreamingContext context)
		{
			this.serializing = false;
		}
	}

	/// <summary>
	/// Template for the freeway of an interchange
	/// </summary>
	[Table(Name="template_freeway")]
	[DataContract]
	public partial class Template_freeway : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _Template_freeway_id;
		private int _Template_site_id;
		private int _Orientation;
		private int _Num_up_lanes;
		private int _Num_down_lanes;
		private EntityRef<Template_site> _Template_site;

		public Template_freeway()
		{
			this.Initialize();
		}

		[Column(Name="template_freeway_id", Storage="_Template_freeway_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		[DataMember(Order=1)]
		public int Template_freeway_id
		{
			get
			{
				return this._Template_freeway_id;
			}
			set
			{
				if ((this._Template_freeway_id != value))
				{
					this.SendPropertyChanging();
					this._Template_freeway_id = value;
					this.SendPropertyChanged("Template_freeway_id");
				}
			}
		}

		[Column(Name="template_site_id", Storage="_Template_site_id", DbType="Int NOT NULL")]
		[DataMember(Order=2)]
		public int Template_site_id
		{
			get
			{
				return this._Template_site_id;
			}
			set
			{
				if ((this._Template_site_id != value))
				{
					this.SendPropertyChanging();
					this._Template_site_id = value;
					this.SendPropertyChanged("Template_site_id");
				}
			}
		}

		[Column(Name="orientation", Storage="_Orientation", DbType="Int NOT NULL")]
		[DataMember(Order=3)]
		public int Orientation
		{
			get
			{
				return this._Orientation;
			}
			set
			{
				if ((this._Orientation != value))
				{
					this.SendPropertyChanging();
					this._Orientation = value;
					this.SendPropertyChanged("Orientation");
				}
			}
		}

		[Column(Name="num_up_lanes", Storage="_Num_up_lanes", DbType="Int NOT NULL")]
		[DataMember(Order=4)]
		public int Num_up_lanes
		{
			get
			{
				return this._Num_up_lanes;
			}
			set
			{
				if ((this._Num_up_lanes != value))
				{
					this.SendPropertyChanging();
					this._Num_up_lanes = value;
					this.SendPropertyChanged("Num_up_lanes");
				}
			}
		}

		[Column(Name="num_down_lanes", Storage="_Num_down_lanes", DbType="Int NOT NULL")]
		[DataMember(Order=5)]
		public int Num_down_lanes
		{
			get
			{
				return this._Num_down_lanes;
			}
			set
			{
				if ((this._Num_down_lanes != value))
				{
					this.SendPropertyChanging();
					this._Num_down_lanes = value;
					this.SendPropertyChanged("Num_down_lanes");
				}
			}
		}

		[Association(Name="Template_site_Template_freeway", Storage="_Template_site", ThisKey="Template_site_id", OtherKey="Template_site_id", IsForeignKey=true, DeleteOnNull=true)]
		public Template_site Template_site
		{
			get
			{
				return this._Template_site.Entity;
			}
			set
			{
				Template_site previousValue = this._Template_site.Entity;
				if (((previousValue != value)
							|| (this._Template_site.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Template_site.Entity = null;
						previousValue.Template_freeways.Remove(this);
					}
					this._Template_site.Entity = value;
					if ((value != null))
					{
						value.Template_freeways.Add(this);
						this._Template_site_id = value.Template_site_id;
					}
					else
					{
						this._Template_site_id = default(int);
					}
					this.SendPropertyChanged("Template_site");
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
			this._Template_site = default(EntityRef<Template_site>);
		}

		[OnDeserializing()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			this.Initialize();
		}
	}

	/// <summary>
	/// Template for an intersection leg with its approach and exit lanes
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="template_leg")]
    [DataContract()]
    public class Template_leg : INotifyPropertyChanging, INotifyPropertyChanged
    {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _Template_leg_id;

		private int _Template_site_id;

		private int _Orientation;

		private EntitySet<Template_lane_approach> _Template_lane_approaches;

		private EntitySet<Template_lane_exit> _Template_lane_exits;

		private EntityRef<Template_site> _Template_site;

        private bool serializing;

		public Template_leg()
		{
			this.Initialize();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="template_leg_id", Storage="_Template_leg_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order = 1)]
        public int Template_leg_id
		{
			get
			{
				return this._Template_leg_id;
			}
			set
			{
				if ((this._Template_leg_id != value))
				{
					this.SendPropertyChanging();
					this._Template_leg_id = value;
					this.SendPropertyChanged("Template_leg_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="template_site_id", Storage="_Template_site_id", DbType="Int NOT NULL")]
        [DataMember(Order = 2)]
        public int Template_site_id
		{
			get
			{
				return this._Template_site_id;
			}
			set
			{
				if ((this._Template_site_id != value))
				{
					this.SendPropertyChanging();
					this._Template_site_id = value;
					this.SendPropertyChanged("Template_site_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="orientation", Storage="_Orientation", DbType="Int NOT NULL")]
        [DataMember(Order = 3)]
        public int Orientation
		{
			get
			{
				return this._Orientation;
			}
			set
			{
				if ((this._Orientation != value))
				{
					this.SendPropertyChanging();
					this._Orientation = value;
					this.SendPropertyChanged("Orientation");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Template_leg_Template_lane_approach", Storage="_Template_lane_approaches", ThisKey="Template_leg_id", OtherKey="Template_leg_id")]
        [DataMember(EmitDefaultValue = false, Order = 4)]
        public EntitySet<Template_lane_approach> Template_lane_approaches
		{
			get 
			{
				if (this.serializing && !this._Template_lane_approaches.HasLoadedOrAssignedValues) {
				   return null;
				}
				return this._Template_lane_approaches;
			}
			set
			{
				this._Template_lane_approaches.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Template_leg_Template_lane_exit", Storage="_Template_lane_exits", ThisKey="Template_leg_id", OtherKey="Template_leg_id")]
        [DataMember(EmitDefaultValue = false, Order = 5)]
        public EntitySet<Template_lane_exit> Template_lane_exits
		{
			get
			{
				if (this.serializing && !this._Template_lane_exits.HasLoadedOrAssignedValues) {
				   return null;
				}
				return this._Template_lane_exits;
			}
			set
			{
				this._Template_lane_exits.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Template_site_Template_leg", Storage="_Template_site", ThisKey="Template_site_id", OtherKey="Template_site_id", IsForeignKey=true, DeleteOnNull=true)]
		public Template_site Template_site
		{
			get
			{
				return this._Template_site.Entity;
			}
			set
			{
				Template_site previousValue = this._Template_site.Entity;
				if (((previousValue != value) 
							|| (this._Template_site.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Template_site.Entity = null;
						previousValue.Template_legs.Remove(this);
					}
					this._Template_site.Entity = value;
					if ((value != null))
					{
						value.Template_legs.Add(this);
						this._Template_site_id = value.Template_site_id;
					}
					else
					{
						this._Template_site_id = default(int);
					}
					this.SendPropertyChanged("Template_site");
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

		private void attach_Template_lane_approaches(Template_lane_approach entity)
		{
			this.SendPropertyChanging();
			entity.Template_leg = this;
		}
		
		private void detach_Template_lane_approaches(Template_lane_approach entity)
		{
			this.SendPropertyChanging();
			entity.Template_leg = null;
		}
		
		private void attach_Template_lane_exits(Template_lane_exit entity)
		{
			this.SendPropertyChanging();
			entity.Template_leg = this;
		}
		
		private void detach_Template_lane_exits(Template_lane_exit entity)
		{
			this.SendPropertyChanging();
			entity.Template_leg = null;
		}

		private void Initialize()
		{
			this._Template_lane_approaches = new EntitySet<Template_lane_approach>(new Action<Template_lane_approach>(this.attach_Template_lane_approaches), new Action<Template_lane_approach>(this.detach_Template_lane_approaches));
			this._Template_lane_exits = new EntitySet<Template_lane_exit>(new Action<Template_lane_exit>(this.attach_Template_lane_exits), new Action<Template_lane_exit>(this.detach_Template_lane_exits));
			this._Template_site = default(EntityRef<Template_site>);
		}
		

        [global::System.Runtime.Serialization.OnDeserializing()]
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context) {
            this.Initialize();
        }

        [global::System.Runtime.Serialization.OnSerializing()]
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public void OnSerializing(StreamingContext context) {
            this.serializing = true;
        }

        [global::System.Runtime.Serialization.OnSerialized()]
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public void OnSerialized(StreamingContext context) {
            this.serializing = false;
        }
        
        public int numTemplateLanes
        {
            get
            {
                return this.Template_lane_approaches.Count() + this.Template_lane_exits.Count();
            }
        }

        public int numTemplateApproachLanes
        {
            get
            {
                return this.Template_lane_approaches.Count();
            }
        }

        public int numTemplateExitLanes
        {
            get
            {
                return this.Template_lane_exits.Count();
            }
        }
    }
	
	/// <summary>
	/// Template for movement (pedestrians)
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="template_movement_ped")]
    [DataContract()]
    public class Template_movement_ped : INotifyPropertyChanging, INotifyPropertyChanged
    {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _Template_movement_ped_id;

		private int _Template_site_id;

		private int _Origin;

		private int _Stage;

		private bool _Exists;

		private EntityRef<Template_site> _Template_site;
		
		public Template_movement_ped()
		{
			this.Initialize();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="template_movement_ped_id", Storage="_Template_movement_ped_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMemberAttribute(Order = 1)]
        public int Template_movement_ped_id
		{
			get
			{
				return this._Template_movement_ped_id;
			}
			set
			{
				if ((this._Template_movement_ped_id != value))
				{
					this.SendPropertyChanging();
					this._Template_movement_ped_id = value;
					this.SendPropertyChanged("Template_movement_ped_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="template_site_id", Storage="_Template_site_id", DbType="Int NOT NULL")]
        [DataMemberAttribute(Order = 2)]
        public int Template_site_id
		{
			get
			{
				return this._Template_site_id;
			}
			set
			{
				if ((this._Template_site_id != value))
				{
					this.SendPropertyChanging();
					this._Template_site_id = value;
					this.SendPropertyChanged("Template_site_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="origin", Storage="_Origin", DbType="Int NOT NULL")]
        [DataMemberAttribute(Order = 3)]
        public int Origin
		{
			get
			{
				return this._Origin;
			}
			set
			{
				if ((this._Origin != value))
				{
					this.SendPropertyChanging();
					this._Origin = value;
					this.SendPropertyChanged("Origin");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="stage", Storage="_Stage", DbType="Int NOT NULL")]
        [DataMemberAttribute(Order = 4)]
        public int Stage
		{
			get
			{
				return this._Stage;
			}
			set
			{
				if ((this._Stage != value))
				{
					this.SendPropertyChanging();
					this._Stage = value;
					this.SendPropertyChanged("Stage");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="exists", Storage="_Exists", DbType="Bit NOT NULL")]
        [DataMemberAttribute(Order = 5)]
        public bool Exists
		{
			get
			{
				return this._Exists;
			}
			set
			{
				if ((this._Exists != value))
				{
					this.SendPropertyChanging();
					this._Exists = value;
					this.SendPropertyChanged("Exists");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Template_site_Template_movement_ped", Storage="_Template_site", ThisKey="Template_site_id", OtherKey="Template_site_id", IsForeignKey=true, DeleteOnNull=true)]
		public Template_site Template_site
		{
			get
			{
				return this._Template_site.Entity;
			}
			set
			{
				Template_site previousValue = this._Template_site.Entity;
				if (((previousValue != value) 
							|| (this._Template_site.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Template_site.Entity = null;
						previousValue.Template_movement_peds.Remove(this);
					}
					this._Template_site.Entity = value;
					if ((value != null))
					{
						value.Template_movement_peds.Add(this);
						this._Template_site_id = value.Template_site_id;
					}
					else
					{
						this._Template_site_id = default(int);
					}
					this.SendPropertyChanged("Template_site");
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
			this._Template_site = default(EntityRef<Template_site>);
		}

        [global::System.Runtime.Serialization.OnDeserializing()]
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context) {
            this.Initialize();
        }
	}
	
	/// <summary>
	/// Template for the sign control of a vehicle movement
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="template_movement_vehicle_ltr_signcontrolled")]
    [DataContract()]
    public class Template_movement_vehicle_ltr_signcontrolled : INotifyPropertyChanging, INotifyPropertyChanged
    {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _Template_movement_vehicle_ltr_signcontrolled_id;

		private int _Template_movement_vehicle_ltr_id;

        private int _Sign_control;

		private EntityRef<Template_movement_vehicle_ltr> _Template_movement_vehicle_ltr;
		
		public Template_movement_vehicle_ltr_signcontrolled()
		{
			this.Initialize();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="template_movement_vehicle_ltr_signcontrolled_id", Storage="_Template_movement_vehicle_ltr_signcontrolled_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order = 1)]
        public int Template_movement_vehicle_ltr_signcontrolled_id
		{
			get
			{
				return this._Template_movement_vehicle_ltr_signcontrolled_id;
			}
			set
			{
				if ((this._Template_movement_vehicle_ltr_signcontrolled_id != value))
				{
					this.SendPropertyChanging();
					this._Template_movement_vehicle_ltr_signcontrolled_id = value;
					this.SendPropertyChanged("Template_movement_vehicle_ltr_signcontrolled_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="template_movement_vehicle_ltr_id", Storage="_Template_movement_vehicle_ltr_id", DbType="Int NOT NULL")]
        [DataMember(Order = 2)]
        public int Template_movement_vehicle_ltr_id
		{
			get
			{
				return this._Template_movement_vehicle_ltr_id;
			}
			set
			{
				if ((this._Template_movement_vehicle_ltr_id != value))
				{
					this.SendPropertyChanging();
					this._Template_movement_vehicle_ltr_id = value;
					this.SendPropertyChanged("Template_movement_vehicle_ltr_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="sign_control", Storage="_Sign_control", DbType="Int NOT NULL")]
        [DataMember(Order = 3)]
        public int Sign_control
		{
			get
			{
				return this._Sign_control;
			}
			set
			{
				if ((this._Sign_control != value))
				{
					this.SendPropertyChanging();
					this._Sign_control = value;
					this.SendPropertyChanged("Sign_control");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Template_movement_vehicle_ltr_Template_movement_vehicle_ltr_signcontrolled", Storage="_Template_movement_vehicle_ltr", ThisKey="Template_movement_vehicle_ltr_id", OtherKey="Template_movement_vehicle_ltr_id", IsForeignKey=true, DeleteOnNull=true)]
		public Template_movement_vehicle_ltr Template_movement_vehicle_ltr
		{
			get
			{
				return this._Template_movement_vehicle_ltr.Entity;
			}
			set
			{
				Template_movement_vehicle_ltr previousValue = this._Template_movement_vehicle_ltr.Entity;
				if (((previousValue != value) 
							|| (this._Template_movement_vehicle_ltr.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Template_movement_vehicle_ltr.Entity = null;
						previousValue.Template_movement_vehicle_ltr_signcontrolleds.Remove(this);
					}
					this._Template_movement_vehicle_ltr.Entity = value;
					if ((value != null))
					{
						value.Template_movement_vehicle_ltr_signcontrolleds.Add(this);
						this._Template_movement_vehicle_ltr_id = value.Template_movement_vehicle_ltr_id;
					}
					else
					{
						this._Template_movement_vehicle_ltr_id = default(int);
					}
					this.SendPropertyChanged("Template_movement_vehicle_ltr");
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
			this._Template_movement_vehicle_ltr = default(EntityRef<Template_movement_vehicle_ltr>);
		}

        [global::System.Runtime.Serialization.OnDeserializing()]
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context) {
            this.Initialize();
        }
	}
	
	/// <summary>
	/// Template for a sequence
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="template_sequence")]
    [DataContract()]
    public class Template_sequence : INotifyPropertyChanging, INotifyPropertyChanged
    {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _Template_sequence_id;
		
		private int _Template_site_id;

        private int _Sequence_generator;

		private EntityRef<Template_site> _Template_site;
		
		public Template_sequence()
		{
			this.Initialize();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="template_sequence_id", Storage="_Template_sequence_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMemberAttribute(Order = 1)]
        public int Template_sequence_id
		{
			get
			{
				return this._Template_sequence_id;
			}
			set
			{
				if ((this._Template_sequence_id != value))
				{
					this.SendPropertyChanging();
					this._Template_sequence_id = value;
					this.SendPropertyChanged("Template_sequence_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="template_site_id", Storage="_Template_site_id", DbType="Int NOT NULL")]
        [DataMemberAttribute(Order = 2)]
        public int Template_site_id
		{
			get
			{
				return this._Template_site_id;
			}
			set
			{
				if ((this._Template_site_id != value))
				{
					this.SendPropertyChanging();
					this._Template_site_id = value;
					this.SendPropertyChanged("Template_site_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="sequence_generator", Storage="_Sequence_generator", DbType="Int NOT NULL")]
        [DataMemberAttribute(Order = 3)]
        public int Sequence_generator
		{
			get
			{
				return this._Sequence_generator;
			}
			set
			{
				if ((this._Sequence_generator != value))
				{
					this.SendPropertyChanging();
					this._Sequence_generator = value;
					this.SendPropertyChanged("Sequence_generator");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Template_site_Template_sequence", Storage="_Template_site", ThisKey="Template_site_id", OtherKey="Template_site_id", IsForeignKey=true, DeleteOnNull=true)]
		public Template_site Template_site
		{
			get
			{
				return this._Template_site.Entity;
			}
			set
			{
				Template_site previousValue = this._Template_site.Entity;
				if (((previousValue != value) 
							|| (this._Template_site.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Template_site.Entity = null;
						previousValue.Template_sequences.Remove(this);
					}
					this._Template_site.Entity = value;
					if ((value != null))
					{
						value.Template_sequences.Add(this);
						this._Template_site_id = value.Template_site_id;
					}
					else
					{
						this._Template_site_id = default(int);
					}
					this.SendPropertyChanged("Template_site");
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
			this._Template_site = default(EntityRef<Template_site>);
		}

        [global::System.Runtime.Serialization.OnDeserializing()]
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context) {
            this.Initialize();
        }
	}
}
#pragma warning restore 1591

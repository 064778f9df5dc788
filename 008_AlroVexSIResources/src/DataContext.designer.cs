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

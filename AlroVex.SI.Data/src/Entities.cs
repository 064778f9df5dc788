/*
 * Defines LINQ to SQL entities for the output_sequence and graph_seriesproperty tables that can
 * also be serialized as data contracts. Each mapped setter does nothing when the value is
 * unchanged, and otherwise raises PropertyChanging before storing the value and PropertyChanged
 * after it, so the DataContext can track changes. Output_sequence keeps its parent Outputset and
 * its Output_phase children linked in both directions through EntityRef and EntitySet callbacks,
 * and a serializing flag stops unloaded children from being emitted. Graph_seriesproperty turns
 * its resource-key columns into display text and brushes by looking them up in the running WPF
 * application's resources, and formats some of them with values from its Site.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using AlroVex.SI.Resources;

namespace AlroVex.SI.Data
{
	/// <summary>
	/// Row of output_sequence, linked to one parent Outputset and to a set of Output_phase rows
	/// that share its Output_sequence_id.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="output_sequence")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public class Output_sequence : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		/// <summary>
		/// PropertyChanging carries no property name here, so one shared empty-name args instance
		/// is reused for every changing notification instead of allocating a new one each time.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		
		private int _Output_sequence_id;
		
		private int _Outputset_id;
		
		private int _Cycle_time;
		
		private int _Cycle_time_minimum;
		
		private int _Cycle_time_practical;
		
		private int _Adjusted_lost_time_total;
		
		private float _Adjusted_flow_ratio_total;
		
		private float _Reqd_green_time_ratio_total;
		
		private float _Reqd_movement_time_total;
		
		/// <summary>
		/// Created in Initialize with the attach and detach callbacks, so adding or removing a
		/// phase in this set also rewrites that phase's Output_sequence reference.
		/// </summary>
		private EntitySet<Output_phase> _Output_phases;
		
		/// <summary>
		/// The default EntityRef holds no entity and reports no loaded or assigned value until the
		/// Outputset setter runs or the DataContext loads it.
		/// </summary>
		private EntityRef<Outputset> _Outputset;

        /// <summary>
        /// True only between OnSerializing and OnSerialized; the Output_phases getter reads it to
        /// decide whether to expose the child set.
        /// </summary>
        private bool serializing;

		    /// <summary>
		    /// Reaches through Outputset and its Site to that site's current sequence, so Outputset
		    /// and its Site must both be set before this is read; it is not a mapped column and is
		    /// not serialized.
		    /// </summary>
		    public global::AlroVex.SI.Data.Sequence Sequence{
            get {
                return this.Outputset.Site.CurrentSequence;
            }
        }

		
		/// <summary>
		/// Initialize must run before any association is touched, because the EntitySet for the
		/// phases is only created there.
		/// </summary>
		public Output_sequence()
		{
			this.Initialize();
		}
		
		/// <summary>
		/// Database-generated identity key; AutoSync.OnInsert makes LINQ to SQL read the generated
		/// value back into this property after the row is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="output_sequence_id", Storage="_Output_sequence_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
		public int Output_sequence_id
		{
			get
			{
				return this._Output_sequence_id;
			}
			set
			{
				// The inequality guard means assigning the current value raises no events and
				// marks nothing as changed; the same pattern is used by every column setter below.
				if ((this._Output_sequence_id != value))
				{
					this.SendPropertyChanging();
					this._Output_sequence_id = value;
					this.SendPropertyChanged("Output_sequence_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="outputset_id", Storage="_Outputset_id", DbType="Int NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
		public int Outputset_id
		{
			get
			{
				return this._Outputset_id;
			}
			set
			{
				if ((this._Outputset_id != value))
				{
					this.SendPropertyChanging();
					this._Outputset_id = value;
					this.SendPropertyChanged("Outputset_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="cycle_time", Storage="_Cycle_time", DbType="Int NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
		public int Cycle_time
		{
			get
			{
				return this._Cycle_time;
			}
			set
			{
				if ((this._Cycle_time != value))
				{
					this.SendPropertyChanging();
					this._Cycle_time = value;
					this.SendPropertyChanged("Cycle_time");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="cycle_time_minimum", Storage="_Cycle_time_minimum", DbType="Int NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 4)]
		public int Cycle_time_minimum
		{
			get
			{
				return this._Cycle_time_minimum;
			}
			set
			{
				if ((this._Cycle_time_minimum != value))
				{
					this.SendPropertyChanging();
					this._Cycle_time_minimum = value;
					this.SendPropertyChanged("Cycle_time_minimum");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="cycle_time_practical", Storage="_Cycle_time_practical", DbType="Int NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 5)]
		public int Cycle_time_practical
		{
			get
			{
				return this._Cycle_time_practical;
			}
			set
			{
				if ((this._Cycle_time_practical != value))
				{
					this.SendPropertyChanging();
					this._Cycle_time_practical = value;
					this.SendPropertyChanged("Cycle_time_practical");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="adjusted_lost_time_total", Storage="_Adjusted_lost_time_total", DbType="Int NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 6)]
		public int Adjusted_lost_time_total
		{
			get
			{
				return this._Adjusted_lost_time_total;
			}
			set
			{
				if ((this._Adjusted_lost_time_total != value))
				{
					this.SendPropertyChanging();
					this._Adjusted_lost_time_total = value;
					this.SendPropertyChanged("Adjusted_lost_time_total");
				}
			}
		}
		
		/// <summary>
		/// Floats are compared exactly, so any difference in the stored bits, however small, counts
		/// as a change and raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="adjusted_flow_ratio_total", Storage="_Adjusted_flow_ratio_total", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 7)]
		public float Adjusted_flow_ratio_total
		{
			get
			{
				return this._Adjusted_flow_ratio_total;
			}
			set
			{
				if ((this._Adjusted_flow_ratio_total != value))
				{
					this.SendPropertyChanging();
					this._Adjusted_flow_ratio_total = value;
					this.SendPropertyChanged("Adjusted_flow_ratio_total");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="reqd_green_time_ratio_total", Storage="_Reqd_green_time_ratio_total", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 8)]
		public float Reqd_green_time_ratio_total
		{
			get
			{
				return this._Reqd_green_time_ratio_total;
			}
			set
			{
				if ((this._Reqd_green_time_ratio_total != value))
				{
					this.SendPropertyChanging();
					this._Reqd_green_time_ratio_total = value;
					this.SendPropertyChanged("Reqd_green_time_ratio_total");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="reqd_movement_time_total", Storage="_Reqd_movement_time_total", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 9)]
		public float Reqd_movement_time_total
		{
			get
			{
				return this._Reqd_movement_time_total;
			}
			set
			{
				if ((this._Reqd_movement_time_total != value))
				{
					this.SendPropertyChanging();
					this._Reqd_movement_time_total = value;
					this.SendPropertyChanged("Reqd_movement_time_total");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Output_sequence_Output_phase", Storage="_Output_phases", ThisKey="Output_sequence_id", OtherKey="Output_sequence_id")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 10, EmitDefaultValue = false)]
		public EntitySet<Output_phase> Output_phases
		{
			get
			{
                // While serializing, a set that was never loaded or assigned is returned as null,
                // so EmitDefaultValue=false leaves it out and serialization does not enumerate,
                // and thus load, the phases.
                if (this.serializing && !this._Output_phases.HasLoadedOrAssignedValues)
                    return null;
				return this._Output_phases;
			}
			set
			{
				// Assign replaces the set's contents with the given phases; the attach and detach
				// callbacks run for the phases that are added and removed, repointing their
				// Output_sequence.
				this._Output_phases.Assign(value);
			}
		}
		
		/// <summary>
		/// Foreign-key side of the Outputset link; with DeleteOnNull=true, setting this to null
		/// while the entity is attached marks this row for deletion on the next submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Outputset_Output_sequence", Storage="_Outputset", ThisKey="Outputset_id", OtherKey="Outputset_id", IsForeignKey=true, DeleteOnNull=true)]
		public Outputset Outputset
		{
			get
			{
				return this._Outputset.Entity;
			}
			set
			{
				Outputset previousValue = this._Outputset.Entity;
				// The second test lets the first assignment go through even when both values are
				// null, so the reference becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._Outputset.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The entity is cleared before Remove, because Remove runs the parent
						// set's detach callback, which sets Outputset to null; since the stored
						// value is already null, that nested call finds no change and does not
						// recurse.
						this._Outputset.Entity = null;
						previousValue.Output_sequences.Remove(this);
					}
					this._Outputset.Entity = value;
					if ((value != null))
					{
						// Add runs the parent set's attach callback, which assigns this Outputset
						// again; the stored value already equals it, so the nested call is a
						// no-op.
						value.Output_sequences.Add(this);
						// Copies the parent's key into the foreign-key field directly, bypassing
						// the Outputset_id setter so no separate change is raised for it.
						this._Outputset_id = value.Outputset_id;
					}
					else
					{
						// Clearing the parent leaves the foreign key at 0.
						this._Outputset_id = default(int);
					}
					this.SendPropertyChanged("Outputset");
				}
			}
		}

        /// <summary>
        /// Phases ordered ascending by Sequencepos, with ties kept in set order; the query runs
        /// again on every enumeration, so it reflects the set's current contents, and it is not
        /// mapped or serialized.
        /// </summary>
        public IEnumerable<Output_phase> SortedOutputPhases
        {
            get
            {
                return Output_phases.OrderBy(phase => phase.Sequencepos);
            }
        }

		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before each change so a DataContext listening to PropertyChanging can snapshot
        /// the original values.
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
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called by the EntitySet when a phase is added; raising PropertyChanging first lets the
		/// tracker record this entity before the phase's back-reference is set to it.
		/// </summary>
		private void attach_Output_phases(Output_phase entity)
		{
			this.SendPropertyChanging();
			entity.Output_sequence = this;
		}
		
		/// <summary>
		/// Called by the EntitySet when a phase is removed; it clears that phase's back-reference,
		/// which in turn clears its foreign key through the phase's own setter.
		/// </summary>
		private void detach_Output_phases(Output_phase entity)
		{
			this.SendPropertyChanging();
			entity.Output_sequence = null;
		}
		
		/// <summary>
		/// Shared by the constructor and OnDeserializing, because data-contract deserialization
		/// creates the object without running a constructor and the EntitySet and EntityRef would
		/// otherwise be uninitialized.
		/// </summary>
		private void Initialize()
		{
			this._Output_phases = new EntitySet<Output_phase>(new Action<Output_phase>(this.attach_Output_phases), new Action<Output_phase>(this.detach_Output_phases));
			this._Outputset = default(EntityRef<Outputset>);
		}
        /// <summary>
        /// Hooked by the serializer before writing; it turns on the check in the Output_phases
        /// getter.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [OnSerializing]
        public void OnSerializing(StreamingContext context)
        {
            this.serializing = true;
        }

        /// <summary>
        /// Hooked by the serializer after writing; it turns the flag off so normal reads get the
        /// set again.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [OnSerialized]
        public void OnSerialized(StreamingContext context)
        {
            this.serializing = false;
        }
        /// <summary>
        /// Runs before any data member is assigned, so the Output_phases setter can Assign into a
        /// live EntitySet.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [OnDeserializing]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
	}
    /// <summary>
    /// Row of graph_seriesproperty holding resource keys for one chart series, linked to its owning
    /// Site through Site_id.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "graph_seriesproperty")]
    [global::System.Runtime.Serialization.DataContractAttribute()]
    public class Graph_seriesproperty : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
    {
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

        private int _Graph_seriesproperty_id;

        private string _Datafieldname;

        private bool _Visible;

        private int _Site_id;

        private string _Nameresource;

        private int _Order;

        private int _Graphid;

        private string _Resource_yaxisheader;

        private string _Resource_brush;

        private EntityRef<Site> _Site;

        /// <summary>
        /// Initialize runs first so the Site reference is reset before ObjectReflector.Copy fills
        /// this instance from the resources object; Graphid is then overwritten with the source's
        /// Graph_seriesproperty_id, so the source key selects the formatting cases below.
        /// </summary>
        public Graph_seriesproperty(AlroVex.SI.Resources.Graph_seriesproperty series)
        {
            Initialize();
            ObjectReflector.Copy(typeof(AlroVex.SI.Resources.Graph_seriesproperty), typeof(Graph_seriesproperty), series, this, true);
            Graphid = series.Graph_seriesproperty_id;
        }


            /// <summary>
            /// Looks up Nameresource in the current WPF application's resources; only for
            /// PercQueueVsPhaseTime is the found string used as a format, with {0} filled by the
            /// site's Percentile_queue, which needs Site and its ModelSettings to be loaded. Other
            /// kinds return the looked-up string as is, or null when the key is not found.
            /// </summary>
            public string Graphname
            {
                get {
                    if(Graphid == (int)enumSIResourcesGraphSeriesProperites.PercQueueVsPhaseTime)
                        return string.Format(System.Windows.Application.Current.TryFindResource(this.Nameresource) as string, this.Site.ModelSettings.Percentile_queue);
 
                    return System.Windows.Application.Current.TryFindResource(Nameresource) as string;
                } 
            }
            /// <summary>
            /// Treats the Resource_yaxisheader lookup as a format string and fills {0} with a unit
            /// or setting taken from Site, chosen by Graphid; for example, for
            /// AverageSpeedVsPhaseTime, {0} gets the site's stringSpeedUnit.
            /// </summary>
            public string AxisHeader
            {
                get
                {
                    // Any Graphid that matches none of the four cases, including values outside
                    // the enum, reaches default and gets the unformatted header.
                    switch ((enumSIResourcesGraphSeriesProperites)Graphid)
                    {
                        case enumSIResourcesGraphSeriesProperites.PercQueueVsPhaseTime:
                            return string.Format(System.Windows.Application.Current.TryFindResource(Resource_yaxisheader) as string, this.Site.ModelSettings.Percentile_queue);

                        case enumSIResourcesGraphSeriesProperites.AverageSpeedVsPhaseTime:
                            return string.Format(System.Windows.Application.Current.TryFindResource(Resource_yaxisheader) as string, this.Site.stringSpeedUnit);

                        case enumSIResourcesGraphSeriesProperites.FuelVsPhaseTime:
                            return string.Format(System.Windows.Application.Current.TryFindResource(Resource_yaxisheader) as string, this.Site.stringFuelPerHourUnit);

                        case enumSIResourcesGraphSeriesProperites.CostVsPhaseTime:
                            return string.Format(System.Windows.Application.Current.TryFindResource(Resource_yaxisheader) as string, this.Site.Cost.Costunit);

                        default:
                            return System.Windows.Application.Current.TryFindResource(Resource_yaxisheader) as string;
                    }
                    
                }
            }
            /// <summary>
            /// The as cast yields null when the key is missing or the resource is not a Brush.
            /// </summary>
            public System.Windows.Media.Brush InteriorBrush
            {
                get
                {
                    return System.Windows.Application.Current.TryFindResource(Resource_brush) as System.Windows.Media.Brush;
                }
            }

        /// <summary>
        /// Parameterless constructor used by LINQ to SQL when materializing rows.
        /// </summary>
        public Graph_seriesproperty()
        {
            this.Initialize();
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="graph_seriesproperty_id", Storage="_Graph_seriesproperty_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
		public int Graph_seriesproperty_id
		{
			get
			{
				return this._Graph_seriesproperty_id;
			}
			set
			{
				if ((this._Graph_seriesproperty_id != value))
				{
					this.SendPropertyChanging();
					this._Graph_seriesproperty_id = value;
					this.SendPropertyChanged("Graph_seriesproperty_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="datafieldname", Storage="_Datafieldname", DbType="NVarChar(100)")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
		public string Datafieldname
		{
			get
			{
				return this._Datafieldname;
			}
			set
			{
				if ((this._Datafieldname != value))
				{
					this.SendPropertyChanging();
					this._Datafieldname = value;
					this.SendPropertyChanged("Datafieldname");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="visible", Storage="_Visible", DbType="Bit NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
		public bool Visible
		{
			get
			{
				return this._Visible;
			}
			set
			{
				if ((this._Visible != value))
				{
					this.SendPropertyChanging();
					this._Visible = value;
					this.SendPropertyChanged("Visible");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="site_id", Storage="_Site_id", DbType="Int NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 4)]
		public int Site_id
		{
			get
			{
				return this._Site_id;
			}
			set
			{
				if ((this._Site_id != value))
				{
					this.SendPropertyChanging();
					this._Site_id = value;
					this.SendPropertyChanged("Site_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="nameresource", Storage="_Nameresource", DbType="NVarChar(100)")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 5)]
		public string Nameresource
		{
			get
			{
				return this._Nameresource;
			}
			set
			{
				if ((this._Nameresource != value))
				{
					this.SendPropertyChanging();
					this._Nameresource = value;
					this.SendPropertyChanged("Nameresource");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="order", Storage="_Order", DbType="Int NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 6)]
		public int Order
		{
			get
			{
				return this._Order;
			}
			set
			{
				if ((this._Order != value))
				{
					this.SendPropertyChanging();
					this._Order = value;
					this.SendPropertyChanged("Order");
				}
			}
		}
		
		/// <summary>
		/// Not a foreign key; its value is cast to enumSIResourcesGraphSeriesProperites in
		/// Graphname and AxisHeader to choose which site value formats the text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="graphid", Storage="_Graphid", DbType="Int NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 7)]
		public int Graphid
		{
			get
			{
				return this._Graphid;
			}
			set
			{
				if ((this._Graphid != value))
				{
					this.SendPropertyChanging();
					this._Graphid = value;
					this.SendPropertyChanged("Graphid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="resource_yaxisheader", Storage="_Resource_yaxisheader", DbType="NVarChar(100)")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 8)]
		public string Resource_yaxisheader
		{
			get
			{
				return this._Resource_yaxisheader;
			}
			set
			{
				if ((this._Resource_yaxisheader != value))
				{
					this.SendPropertyChanging();
					this._Resource_yaxisheader = value;
					this.SendPropertyChanged("Resource_yaxisheader");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="resource_brush", Storage="_Resource_brush", DbType="NVarChar(100)")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 9)]
		public string Resource_brush
		{
			get
			{
				return this._Resource_brush;
			}
			set
			{
				if ((this._Resource_brush != value))
				{
					this.SendPropertyChanging();
					this._Resource_brush = value;
					this.SendPropertyChanged("Resource_brush");
				}
			}
		}
		
		/// <summary>
		/// Same two-way linking as Output_sequence.Outputset, kept in step with the site's
		/// Graph_seriesproperties set; with DeleteOnNull=true, clearing it marks this row for
		/// deletion on submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Site_Graph_seriesproperty", Storage="_Site", ThisKey="Site_id", OtherKey="Site_id", IsForeignKey=true, DeleteOnNull=true)]
		public Site Site
		{
			get
			{
				return this._Site.Entity;
			}
			set
			{
				Site previousValue = this._Site.Entity;
				if (((previousValue != value) 
							|| (this._Site.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Site.Entity = null;
						previousValue.Graph_seriesproperties.Remove(this);
					}
					this._Site.Entity = value;
					if ((value != null))
					{
						value.Graph_seriesproperties.Add(this);
						this._Site_id = value.Site_id;
					}
					else
					{
						this._Site_id = default(int);
					}
					this.SendPropertyChanged("Site");
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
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
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Only the Site reference needs resetting, since this class has no child collection.
		/// </summary>
		private void Initialize()
		{
			this._Site = default(EntityRef<Site>);
		}
        /// <summary>
        /// Data-contract deserialization skips constructors, so this restores the Site reference to
        /// its unloaded default before the members are read.
        /// </summary>
        [OnDeserializing]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}

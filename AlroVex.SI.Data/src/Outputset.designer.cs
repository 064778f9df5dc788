namespace AlroVex.SI.Data {
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;
    
    [global::System.Data.Linq.Mapping.TableAttribute(Name="outputset")]
    [global::System.Runtime.Serialization.DataContractAttribute()]
    public class Outputset : INotifyPropertyChanging, INotifyPropertyChanged {
        
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private ObservableCollection<Outputset_detailedtable> _detailedtables = null;
        
        private int _Outputset_id;
        
        private int _Site_id;
        
        private System.DateTime _Generated;
        
        private EntitySet<Output_analysis_design_life> _Output_analysis_design_lifes;
        
        private EntitySet<Output_analysis_flow_scale> _Output_analysis_flow_scales;
        
        private EntitySet<Output_analysis_sensitivity> _Output_analysis_sensitivities;
        
        private EntitySet<Output_graph_tuple> _Output_graph_tuples;
        
        private EntitySet<Output_lane> _Output_lanes;
        
        private EntitySet<Output_leg> _Output_legs;
        
        private EntitySet<Output_movement_ped> _Output_movement_peds;
        
        private EntitySet<Output_movement_vehicle_ltr> _Output_movement_vehicle_ltrs;
        
        private EntitySet<Output_movement_vehicle_od> _Output_movement_vehicle_ods;
        
        private EntitySet<Output_sequence> _Output_sequences;
        
        private EntitySet<Output_site_meteredroundabout> _Output_site_meteredroundabouts;
        
        private EntitySet<Output_site_pedestrian> _Output_site_pedestrians;
        
        private EntitySet<Output_site_person> _Output_site_persons;
        
        private EntitySet<Output_site_vehicle> _Output_site_vehicles;
        
        private EntitySet<Outputset_detailedtable> _Outputset_detailedtables;
        
        private EntityRef<Site> _Site;
        
        private bool serializing = false;

        public ObservableCollection<Outputset_detailedtable> DetailedTables {
            get {
                if (this._detailedtables == null) {
                    this._detailedtables = new ObservableCollection<Outputset_detailedtable>(this.Outputset_detailedtables);
                }

                return this._detailedtables;
            }
        }

        public System.Collections.Generic.IEnumerable<Output_movement_vehicle_ltr> Output_movement_vehicle_ltrs_exists
        {
            get
            {
                return from mov in Output_movement_vehicle_ltrs where (!(mov as Output_movement_vehicle_ltr).Movement_vehicle_ltr.SoftBanned) select mov;
            }
        }

        public System.Collections.Generic.IEnumerable<Output_movement_vehicle_ltr> SortedOutput_movement_vehicle_ltrs
        {
            get
            {
                return (from mov in Output_movement_vehicle_ltrs orderby (mov as Output_movement_vehicle_ltr).Origin, (mov as Output_movement_vehicle_ltr).Turndesignation select (mov as Output_movement_vehicle_ltr));
            }
        }

        public System.Collections.Generic.IEnumerable<Output_movement_vehicle_ltr> SortedOutput_movement_vehicle_ltrs_exists
        {
            get
            {
                return (from mov in Output_movement_vehicle_ltrs_exists orderby (mov as Output_movement_vehicle_ltr).Origin, (mov as Output_movement_vehicle_ltr).Turndesignation select (mov as Output_movement_vehicle_ltr));
            }
        }

        public System.Collections.Generic.IEnumerable<Output_movement_ped> SortedOutput_movement_peds
        {
            get
            {
                return (from mov in Output_movement_peds orderby (mov as Output_movement_ped).Origin, (mov as Output_movement_ped).Stage select (mov as Output_movement_ped));
            }
        }

        public System.Collections.Generic.IEnumerable<Output_movement_ped> SortedOutput_movement_peds_exists
        {
            get
            {
                return (from mov in Output_movement_peds where (mov as Output_movement_ped).Movement_ped.Exists orderby (mov as Output_movement_ped).Origin, (mov as Output_movement_ped).Stage select (mov as Output_movement_ped));
            }
        }

        public System.Collections.Generic.IEnumerable<Output_movement_vehicle_od> Output_movement_vehicle_ods_exists
        {
            get
            {
                return from mov in Output_movement_vehicle_ods where (mov as Output_movement_vehicle_od).Movement_vehicle_od.Exists && (mov as Output_movement_vehicle_od).Movement_vehicle_od.SoftExists select mov;
            }
        }

        public System.Collections.Generic.IEnumerable<Output_movement_vehicle_od> SortedOutput_movement_vehicle_ods_exists
        {
            get
            {
                return (from mov in Output_movement_vehicle_ods where (mov as Output_movement_vehicle_od).Movement_vehicle_od.Exists && (mov as Output_movement_vehicle_od).Movement_vehicle_od.SoftExists orderby (mov as Output_movement_vehicle_od).Origin, (mov as Output_movement_vehicle_od).Movement_vehicle_od.LocalDestinationForSorting select (mov as Output_movement_vehicle_od));
            }
        }

        public System.Collections.Generic.IEnumerable<Output_leg> SortedOutput_legs
        {
            get
            {
                return (from leg in Output_legs orderby (leg as Output_leg).Orientation select (leg as Output_leg));
            }
        }

        public System.Collections.Generic.IEnumerable<Output_lane> SortedOutput_lanes
        {
            get
            {

                return (from lane in Output_lanes orderby (lane as Output_lane).Orientation, (lane as Output_lane).Laneno select (lane as Output_lane));
            }
        }

        public Output_sequence CurrentOutputSequence
        {
            get { return Output_sequences.FirstOrDefault<Output_sequence>(); }
        }

        public Output_site_meteredroundabout OutputMeteredRoundabout
        {
            get { return Output_site_meteredroundabouts.FirstOrDefault<Output_site_meteredroundabout>(); }
        }

        public string stringProcessingTimestamp
        {
            get { return String.Format(System.Windows.Application.Current.TryFindResource("reportFooterProcessed") as string, String.Format("{0} {1}",Generated.ToLongDateString(), Generated.ToLongTimeString() ));}
        }

        public Output_analysis_design_life OutputAnalysisDesignLife
        {
            get { return Output_analysis_design_lifes.FirstOrDefault<Output_analysis_design_life>(); }
        }

        public Output_analysis_flow_scale OutputAnalysisFlowScale
        {
            get { return Output_analysis_flow_scales.FirstOrDefault<Output_analysis_flow_scale>(); }
        }

        public Output_analysis_sensitivity OutputAnalysisSensitivity
        {
            get { return Output_analysis_sensitivities.FirstOrDefault<Output_analysis_sensitivity>(); }
        }

        #region Constructors
        public Outputset()
        {
            Initialize();
        }
        #endregion

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="outputset_id", Storage="_Outputset_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=1)]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="site_id", Storage="_Site_id", DbType="Int NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=2)]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="generated", Storage="_Generated", DbType="DateTime NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public System.DateTime Generated
        {
            get
            {
                return this._Generated;
            }
            set
            {
                if ((this._Generated != value))
                {
                    this.SendPropertyChanging();
                    this._Generated = value;
                    this.SendPropertyChanged("Generated");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Outputset_Output_analysis_design_life", Storage="_Output_analysis_design_lifes", ThisKey="Outputset_id", OtherKey="Outputset_id")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=4, EmitDefaultValue=false)]
        public EntitySet<Output_analysis_design_life> Output_analysis_design_lifes
        {
            get
            {
                if ((serializing && (this._Output_analysis_design_lifes.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._Output_analysis_design_lifes;
            }
            set
            {
                this._Output_analysis_design_lifes.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Outputset_Output_analysis_flow_scale", Storage="_Output_analysis_flow_scales", ThisKey="Outputset_id", OtherKey="Outputset_id")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=5, EmitDefaultValue=false)]
        public EntitySet<Output_analysis_flow_scale> Output_analysis_flow_scales
        {
            get
            {
                if ((serializing && (this._Output_analysis_flow_scales.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._Output_analysis_flow_scales;
            }
            set
            {
                this._Output_analysis_flow_scales.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Outputset_Output_analysis_sensitivity", Storage="_Output_analysis_sensitivities", ThisKey="Outputset_id", OtherKey="Outputset_id")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=6, EmitDefaultValue=false)]
        public EntitySet<Output_analysis_sensitivity> Output_analysis_sensitivities
        {
            get
            {
                if ((serializing && (this._Output_analysis_sensitivities.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._Output_analysis_sensitivities;
            }
            set
            {
                this._Output_analysis_sensitivities.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Outputset_Output_graph_tuple", Storage="_Output_graph_tuples", ThisKey="Outputset_id", OtherKey="Outputset_id")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=7, EmitDefaultValue=false)]
        public EntitySet<Output_graph_tuple> Output_graph_tuples
        {
            get
            {
                if ((serializing && (this._Output_graph_tuples.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._Output_graph_tuples;
            }
            set
            {
                this._Output_graph_tuples.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Outputset_Output_lane", Storage="_Output_lanes", ThisKey="Outputset_id", OtherKey="Outputset_id")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=8, EmitDefaultValue=false)]
        public EntitySet<Output_lane> Output_lanes
        {
            get
            {
                if ((serializing && (this._Output_lanes.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._Output_lanes;
            }
            set
            {
                this._Output_lanes.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Outputset_Output_leg", Storage="_Output_legs", ThisKey="Outputset_id", OtherKey="Outputset_id")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=9, EmitDefaultValue=false)]
        public EntitySet<Output_leg> Output_legs
        {
            get
            {
                if ((serializing && (this._Output_legs.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._Output_legs;
            }
            set
            {
                this._Output_legs.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Outputset_Output_movement_ped", Storage="_Output_movement_peds", ThisKey="Outputset_id", OtherKey="Outputset_id")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=10, EmitDefaultValue=false)]
        public EntitySet<Output_movement_ped> Output_movement_peds
        {
            get
            {
                if ((serializing && (this._Output_movement_peds.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._Output_movement_peds;
            }
            set
            {
                this._Output_movement_peds.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Outputset_Output_movement_vehicle_ltr", Storage="_Output_movement_vehicle_ltrs", ThisKey="Outputset_id", OtherKey="Outputset_id")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=11, EmitDefaultValue=false)]
        public EntitySet<Output_movement_vehicle_ltr> Output_movement_vehicle_ltrs
        {
            get
            {
                if ((serializing && (this._Output_movement_vehicle_ltrs.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._Output_movement_vehicle_ltrs;
            }
            set
            {
                this._Output_movement_vehicle_ltrs.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Outputset_Output_movement_vehicle_od", Storage="_Output_movement_vehicle_ods", ThisKey="Outputset_id", OtherKey="Outputset_id")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=12, EmitDefaultValue=false)]
        public EntitySet<Output_movement_vehicle_od> Output_movement_vehicle_ods
        {
            get
            {
                if ((serializing && (this._Output_movement_vehicle_ods.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._Output_movement_vehicle_ods;
            }
            set
            {
                this._Output_movement_vehicle_ods.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Outputset_Output_sequence", Storage="_Output_sequences", ThisKey="Outputset_id", OtherKey="Outputset_id")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=13, EmitDefaultValue=false)]
        public EntitySet<Output_sequence> Output_sequences
        {
            get
            {
                if ((serializing && (this._Output_sequences.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._Output_sequences;
            }
            set
            {
                this._Output_sequences.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Outputset_Output_site_meteredroundabout", Storage="_Output_site_meteredroundabouts", ThisKey="Outputset_id", OtherKey="Outputset_id")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=14, EmitDefaultValue=false)]
        public EntitySet<Output_site_meteredroundabout> Output_site_meteredroundabouts
        {
            get
            {
                if ((serializing && (this._Output_site_meteredroundabouts.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._Output_site_meteredroundabouts;
            }
            set
            {
                this._Output_site_meteredroundabouts.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Outputset_Output_site_pedestrian", Storage="_Output_site_pedestrians", ThisKey="Outputset_id", OtherKey="Outputset_id")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=15, EmitDefaultValue=false)]
        public EntitySet<Output_site_pedestrian> Output_site_pedestrians
        {
            get
            {
                if ((serializing && (this._Output_site_pedestrians.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._Output_site_pedestrians;
            }
            set
            {
                this._Output_site_pedestrians.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Outputset_Output_site_person", Storage="_Output_site_persons", ThisKey="Outputset_id", OtherKey="Outputset_id")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=16, EmitDefaultValue=false)]
        public EntitySet<Output_site_person> Output_site_persons
        {
            get
            {
                if ((serializing && (this._Output_site_persons.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._Output_site_persons;
            }
            set
            {
                this._Output_site_persons.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Outputset_Output_site_vehicle", Storage="_Output_site_vehicles", ThisKey="Outputset_id", OtherKey="Outputset_id")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=17, EmitDefaultValue=false)]
        public EntitySet<Output_site_vehicle> Output_site_vehicles
        {
            get
            {
                if ((serializing && (this._Output_site_vehicles.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._Output_site_vehicles;
            }
            set
            {
                this._Output_site_vehicles.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Outputset_Outputset_detailedtable", Storage="_Outputset_detailedtables", ThisKey="Outputset_id", OtherKey="Outputset_id")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=18, EmitDefaultValue=false)]
        public EntitySet<Outputset_detailedtable> Outputset_detailedtables
        {
            get
            {
                if ((serializing && (this._Outputset_detailedtables.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._Outputset_detailedtables;
            }
            set
            {
                this._Outputset_detailedtables.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Site_Outputset", Storage="_Site", ThisKey="Site_id", OtherKey="Site_id", IsForeignKey=true, DeleteOnNull=true)]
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
                        previousValue.Outputsets.Remove(this);
                    }
                    this._Site.Entity = value;
                    if ((value != null))
                    {
                        value.Outputsets.Add(this);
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
        
        private void attach_Output_analysis_design_lifes(Output_analysis_design_life entity)
        {
            this.SendPropertyChanging();
            entity.Outputset = this;
        }
        
        private void detach_Output_analysis_design_lifes(Output_analysis_design_life entity)
        {
            this.SendPropertyChanging();
            entity.Outputset = null;
        }
        
        private void attach_Output_analysis_flow_scales(Output_analysis_flow_scale entity)
        {
            this.SendPropertyChanging();
            entity.Outputset = this;
        }
        
        private void detach_Output_analysis_flow_scales(Output_analysis_flow_scale entity)
        {
            this.SendPropertyChanging();
            entity.Outputset = null;
        }
        
        private void attach_Output_analysis_sensitivities(Output_analysis_sensitivity entity)
        {
            this.SendPropertyChanging();
            entity.Outputset = this;
        }
        
        private void detach_Output_analysis_sensitivities(Output_analysis_sensitivity entity)
        {
            this.SendPropertyChanging();
            entity.Outputset = null;
        }
        
        private void attach_Output_graph_tuples(Output_graph_tuple entity)
        {
            this.SendPropertyChanging();
            entity.Outputset = this;
        }
        
        private void detach_Output_graph_tuples(Output_graph_tuple entity)
        {
            this.SendPropertyChanging();
            entity.Outputset = null;
        }
        
        private void attach_Output_lanes(Output_lane entity)
        {
            this.SendPropertyChanging();
            entity.Outputset = this;
        }
        
        private void detach_Output_lanes(Output_lane entity)
        {
            this.SendPropertyChanging();
            entity.Outputset = null;
        }
        
        private void attach_Output_legs(Output_leg entity)
        {
            this.SendPropertyChanging();
            entity.Outputset = this;
        }
        
        private void detach_Output_legs(Output_leg entity)
        {
            this.SendPropertyChanging();
            entity.Outputset = null;
        }
        
        private void attach_Output_movement_peds(Output_movement_ped entity)
        {
            this.SendPropertyChanging();
            entity.Outputset = this;
        }
        
        private void detach_Output_movement_peds(Output_movement_ped entity)
        {
            this.SendPropertyChanging();
            entity.Outputset = null;
        }
        
        private void attach_Output_movement_vehicle_ltrs(Output_movement_vehicle_ltr entity)
        {
            this.SendPropertyChanging();
            entity.Outputset = this;
        }
        
        private void detach_Output_movement_vehicle_ltrs(Output_movement_vehicle_ltr entity)
        {
            this.SendPropertyChanging();
            entity.Outputset = null;
        }
        
        private void attach_Output_movement_vehicle_ods(Output_movement_vehicle_od entity)
        {
            this.SendPropertyChanging();
            entity.Outputset = this;
        }
        
        private void detach_Output_movement_vehicle_ods(Output_movement_vehicle_od entity)
        {
            this.SendPropertyChanging();
            entity.Outputset = null;
        }
        
        private void attach_Output_sequences(Output_sequence entity)
        {
            this.SendPropertyChanging();
            entity.Outputset = this;
        }
        
        private void detach_Output_sequences(Output_sequence entity)
        {
            this.SendPropertyChanging();
            entity.Outputset = null;
        }
        
        private void attach_Output_site_meteredroundabouts(Output_site_meteredroundabout entity)
        {
            this.SendPropertyChanging();
            entity.Outputset = this;
        }
        
        private void detach_Output_site_meteredroundabouts(Output_site_meteredroundabout entity)
        {
            this.SendPropertyChanging();
            entity.Outputset = null;
        }
        
        private void attach_Output_site_pedestrians(Output_site_pedestrian entity)
        {
            this.SendPropertyChanging();
            entity.Outputset = this;
        }
        
        private void detach_Output_site_pedestrians(Output_site_pedestrian entity)
        {
            this.SendPropertyChanging();
            entity.Outputset = null;
        }
        
        private void attach_Output_site_persons(Output_site_person entity)
        {
            this.SendPropertyChanging();
            entity.Outputset = this;
        }
        
        private void detach_Output_site_persons(Output_site_person entity)
        {
            this.SendPropertyChanging();
            entity.Outputset = null;
        }
        
        private void attach_Output_site_vehicles(Output_site_vehicle entity)
        {
            this.SendPropertyChanging();
            entity.Outputset = this;
        }
        
        private void detach_Output_site_vehicles(Output_site_vehicle entity)
        {
            this.SendPropertyChanging();
            entity.Outputset = null;
        }
        
        private void attach_Outputset_detailedtables(Outputset_detailedtable entity)
        {
            this.SendPropertyChanging();
            entity.Outputset = this;
        }
        
        private void detach_Outputset_detailedtables(Outputset_detailedtable entity)
        {
            this.SendPropertyChanging();
            entity.Outputset = null;
        }
        
        private void Initialize()
        {
            this._Output_analysis_design_lifes = new EntitySet<Output_analysis_design_life>(new Action<Output_analysis_design_life>(this.attach_Output_analysis_design_lifes), new Action<Output_analysis_design_life>(this.detach_Output_analysis_design_lifes));
            this._Output_analysis_flow_scales = new EntitySet<Output_analysis_flow_scale>(new Action<Output_analysis_flow_scale>(this.attach_Output_analysis_flow_scales), new Action<Output_analysis_flow_scale>(this.detach_Output_analysis_flow_scales));
            this._Output_analysis_sensitivities = new EntitySet<Output_analysis_sensitivity>(new Action<Output_analysis_sensitivity>(this.attach_Output_analysis_sensitivities), new Action<Output_analysis_sensitivity>(this.detach_Output_analysis_sensitivities));
            this._Output_graph_tuples = new EntitySet<Output_graph_tuple>(new Action<Output_graph_tuple>(this.attach_Output_graph_tuples), new Action<Output_graph_tuple>(this.detach_Output_graph_tuples));
            this._Output_lanes = new EntitySet<Output_lane>(new Action<Output_lane>(this.attach_Output_lanes), new Action<Output_lane>(this.detach_Output_lanes));
            this._Output_legs = new EntitySet<Output_leg>(new Action<Output_leg>(this.attach_Output_legs), new Action<Output_leg>(this.detach_Output_legs));
            this._Output_movement_peds = new EntitySet<Output_movement_ped>(new Action<Output_movement_ped>(this.attach_Output_movement_peds), new Action<Output_movement_ped>(this.detach_Output_movement_peds));
            this._Output_movement_vehicle_ltrs = new EntitySet<Output_movement_vehicle_ltr>(new Action<Output_movement_vehicle_ltr>(this.attach_Output_movement_vehicle_ltrs), new Action<Output_movement_vehicle_ltr>(this.detach_Output_movement_vehicle_ltrs));
            this._Output_movement_vehicle_ods = new EntitySet<Output_movement_vehicle_od>(new Action<Output_movement_vehicle_od>(this.attach_Output_movement_vehicle_ods), new Action<Output_movement_vehicle_od>(this.detach_Output_movement_vehicle_ods));
            this._Output_sequences = new EntitySet<Output_sequence>(new Action<Output_sequence>(this.attach_Output_sequences), new Action<Output_sequence>(this.detach_Output_sequences));
            this._Output_site_meteredroundabouts = new EntitySet<Output_site_meteredroundabout>(new Action<Output_site_meteredroundabout>(this.attach_Output_site_meteredroundabouts), new Action<Output_site_meteredroundabout>(this.detach_Output_site_meteredroundabouts));
            this._Output_site_pedestrians = new EntitySet<Output_site_pedestrian>(new Action<Output_site_pedestrian>(this.attach_Output_site_pedestrians), new Action<Output_site_pedestrian>(this.detach_Output_site_pedestrians));
            this._Output_site_persons = new EntitySet<Output_site_person>(new Action<Output_site_person>(this.attach_Output_site_persons), new Action<Output_site_person>(this.detach_Output_site_persons));
            this._Output_site_vehicles = new EntitySet<Output_site_vehicle>(new Action<Output_site_vehicle>(this.attach_Output_site_vehicles), new Action<Output_site_vehicle>(this.detach_Output_site_vehicles));
            this._Outputset_detailedtables = new EntitySet<Outputset_detailedtable>(new Action<Outputset_detailedtable>(this.attach_Outputset_detailedtables), new Action<Outputset_detailedtable>(this.detach_Outputset_detailedtables));
            this._Site = default(EntityRef<Site>);
        }
        
        [global::System.Runtime.Serialization.OnDeserializing()]
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public void OnDeserializing(System.Runtime.Serialization.StreamingContext context)
        {
            this.Initialize();
        }
        
        [global::System.Runtime.Serialization.OnSerializing()]
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public void OnSerializing(System.Runtime.Serialization.StreamingContext context)
        {
            this.serializing = true;
        }
        
        [global::System.Runtime.Serialization.OnSerialized()]
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public void OnSerialized(System.Runtime.Serialization.StreamingContext context)
        {
            this.serializing = false;
        }
    }
}
#pragma warning restore 1591

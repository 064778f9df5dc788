/*
 * Holds one row of the output_leg table as a LINQ to SQL entity that is also serializable with a
 * data contract. Each mapped column is a private field behind a property whose setter raises
 * PropertyChanging before a write and PropertyChanged with the property name after it, and only
 * when the value differs. The Outputset association keeps its reference, the parent's Output_legs
 * collection and the Outputset_id foreign key in step. The read-only members at the end take the
 * parent Outputset's site, lanes and movements and filter them by this row's Orientation. They
 * also choose between the stored level-of-service columns.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
namespace AlroVex.SI.Data
{
    
    /// <summary>
    /// Under DataContract only members marked DataMember are serialized, so the Outputset
    /// association, the events and the computed properties at the end are left out of the
    /// serialized form. The Table attribute binds every Column-mapped property to the output_leg
    /// table.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute()]
    [global::System.Data.Linq.Mapping.TableAttribute(Name="output_leg")]
    public class Output_leg : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by all instances and allocated once. Every setter passes this same argument, so a
        /// PropertyChanging handler never learns which property is about to change. The property
        /// name reaches listeners only through the later PropertyChanged event.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        /// <summary>
        /// Written both by the Outputset_id setter and directly by the Outputset setter. The second
        /// path changes the key without raising a change for Outputset_id itself.
        /// </summary>
        private int _Outputset_id;
        private float _Demand_flow_total;
        private float _Demand_flow_LV;
        private float _Demand_flow_HV;
        private float _Demand_flow_HV_pct;
        private float _Capacity_effective;
        private float _Capacity_lane_total;
        private float _Capacity_mov_total;
        private float _Deg_satn;
        private float _Delay_control_average;
        private float _Delay_control_total;
        /// <summary>
        /// The three integer level-of-service fields are never combined here. LOS_Mov and LOS_Lane
        /// pick one of them according to the site's IsSignals flag.
        /// </summary>
        private int _Level_of_service;
        private float _Queue_cycav_mean;
        private float _Queue_cycav_percentile;
        private float _Queue_maxback_mean;
        private float _Queue_maxback_percentile;
        private float _Queue_dist_cycav_mean;
        private float _Queue_dist_cycav_percentile;
        private float _Queue_dist_maxback_mean;
        private float _Queue_dist_maxback_percentile;
        private float _Stop_rate;
        private float _Proportion_queued;
        private float _Performance_index;
        private float _Travel_distance_total;
        private float _Travel_distance_average;
        private float _Travel_time_total;
        private float _Travel_time_average;
        private float _Travel_speed;
        private float _Operating_cost_total;
        private float _Fuel_consumption_total;
        private float _Carbon_dioxide_total;
        private float _Hydrocarbons_total;
        private float _Carbon_monoxide_total;
        private float _Nox_total;
        private float _Operating_cost_rate;
        private float _Fuel_consumption_rate;
        private float _Carbon_dioxide_rate;
        private float _Hydrocarbons_rate;
        private float _Carbon_monoxide_rate;
        private float _Nox_rate;
        /// <summary>
        /// Primary key storage. The database fills it on insert, so for a new object it holds 0
        /// until the row has been submitted.
        /// </summary>
        private int _Output_leg_id;
        private int _Orientation;
        private float _Exiting_flow;
        private float _Circulating_flow;
        private float _Stops_total;
        private int _Level_of_service_worstmov;
        private int _Level_of_service_worstlane;
        private int _X1_flag;
        /// <summary>
        /// Holds the parent Outputset for the association below. Its HasLoadedOrAssignedValue flag
        /// tells the setter whether a parent has ever been loaded or assigned.
        /// </summary>
        private EntityRef<Outputset> _Outputset;
        /// <summary>
        /// Nothing is set here except the association reference, so every numeric column starts at
        /// 0 until it is assigned or loaded.
        /// </summary>
        public Output_leg()
        {
            this.Initialize();
        }
        /// <summary>
        /// The foreign-key column named as ThisKey in the Outputset association. Writing this
        /// property changes only the number and leaves any already loaded Outputset reference as it
        /// was. The DataMember Order values, 1 to 48 down the file, fix the element sequence in
        /// serialized output, so renumbering them changes the serialized format.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="outputset_id", Storage="_Outputset_id", DbType="Int NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
        public int Outputset_id
        {
            get
            {
                return this._Outputset_id;
            }
            set
            {
                // Every mapped setter has this shape: compare, raise PropertyChanging, write the
                // field, then raise PropertyChanged. Assigning the current value raises nothing.
                // Change tracking can therefore copy the original values before the field is
                // overwritten, which would not work if the write came first.
                if ((this._Outputset_id != value))
                {
                    this.SendPropertyChanging();
                    this._Outputset_id = value;
                    this.SendPropertyChanged("Outputset_id");
                }
            }
        }
        
        /// <summary>
        /// SQL Real is single precision, which matches the C# float used for this column and the
        /// other Real columns. Because every column is NOT NULL, no property here accepts or
        /// returns null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="demand_flow_total", Storage="_Demand_flow_total", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
        public float Demand_flow_total
        {
            get
            {
                return this._Demand_flow_total;
            }
            set
            {
                // Float inequality follows IEEE rules. If the field holds NaN and NaN is assigned
                // again, NaN != NaN is true, so both events fire even though nothing visibly
                // changed.
                if ((this._Demand_flow_total != value))
                {
                    this.SendPropertyChanging();
                    this._Demand_flow_total = value;
                    this.SendPropertyChanged("Demand_flow_total");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="demand_flow_LV", Storage="_Demand_flow_LV", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
        public float Demand_flow_LV
        {
            get
            {
                return this._Demand_flow_LV;
            }
            set
            {
                // If both values are infinities of the same sign, they compare equal and no events
                // are raised. The same holds for every float column.
                if ((this._Demand_flow_LV != value))
                {
                    this.SendPropertyChanging();
                    this._Demand_flow_LV = value;
                    this.SendPropertyChanged("Demand_flow_LV");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="demand_flow_HV", Storage="_Demand_flow_HV", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 4)]
        public float Demand_flow_HV
        {
            get
            {
                return this._Demand_flow_HV;
            }
            set
            {
                if ((this._Demand_flow_HV != value))
                {
                    this.SendPropertyChanging();
                    this._Demand_flow_HV = value;
                    this.SendPropertyChanged("Demand_flow_HV");
                }
            }
        }
        
        /// <summary>
        /// The total, LV, HV and HV_pct values are stored exactly as assigned. Nothing in this
        /// class recomputes any one of them from the others, so a caller that changes one must
        /// update the related ones itself.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="demand_flow_HV_pct", Storage="_Demand_flow_HV_pct", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 5)]
        public float Demand_flow_HV_pct
        {
            get
            {
                return this._Demand_flow_HV_pct;
            }
            set
            {
                if ((this._Demand_flow_HV_pct != value))
                {
                    this.SendPropertyChanging();
                    this._Demand_flow_HV_pct = value;
                    this.SendPropertyChanged("Demand_flow_HV_pct");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="capacity_effective", Storage="_Capacity_effective", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 6)]
        public float Capacity_effective
        {
            get
            {
                return this._Capacity_effective;
            }
            set
            {
                // 0.0f and -0.0f compare equal. Assigning -0.0f over a stored 0.0f therefore
                // raises no events and keeps the old sign in the field.
                if ((this._Capacity_effective != value))
                {
                    this.SendPropertyChanging();
                    this._Capacity_effective = value;
                    this.SendPropertyChanged("Capacity_effective");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="capacity_lane_total", Storage="_Capacity_lane_total", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 7)]
        public float Capacity_lane_total
        {
            get
            {
                return this._Capacity_lane_total;
            }
            set
            {
                if ((this._Capacity_lane_total != value))
                {
                    this.SendPropertyChanging();
                    this._Capacity_lane_total = value;
                    this.SendPropertyChanged("Capacity_lane_total");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="capacity_mov_total", Storage="_Capacity_mov_total", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 8)]
        public float Capacity_mov_total
        {
            get
            {
                return this._Capacity_mov_total;
            }
            set
            {
                if ((this._Capacity_mov_total != value))
                {
                    this.SendPropertyChanging();
                    this._Capacity_mov_total = value;
                    this.SendPropertyChanged("Capacity_mov_total");
                }
            }
        }
        
        /// <summary>
        /// Stored as given, like the capacity and demand columns. No range check is applied, and
        /// the value is never derived from those columns here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="deg_satn", Storage="_Deg_satn", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 9)]
        public float Deg_satn
        {
            get
            {
                return this._Deg_satn;
            }
            set
            {
                if ((this._Deg_satn != value))
                {
                    this.SendPropertyChanging();
                    this._Deg_satn = value;
                    this.SendPropertyChanged("Deg_satn");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="delay_control_average", Storage="_Delay_control_average", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 10)]
        public float Delay_control_average
        {
            get
            {
                return this._Delay_control_average;
            }
            set
            {
                if ((this._Delay_control_average != value))
                {
                    this.SendPropertyChanging();
                    this._Delay_control_average = value;
                    this.SendPropertyChanged("Delay_control_average");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="delay_control_total", Storage="_Delay_control_total", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 11)]
        public float Delay_control_total
        {
            get
            {
                return this._Delay_control_total;
            }
            set
            {
                if ((this._Delay_control_total != value))
                {
                    this.SendPropertyChanging();
                    this._Delay_control_total = value;
                    this.SendPropertyChanged("Delay_control_total");
                }
            }
        }
        
        /// <summary>
        /// Returned by both LOS_Mov and LOS_Lane whenever the site's IsSignals is true, in place of
        /// the worst-movement or worst-lane value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="level_of_service", Storage="_Level_of_service", DbType="Int NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 12)]
        public int Level_of_service
        {
            get
            {
                return this._Level_of_service;
            }
            set
            {
                // Integer columns compare exactly, so, unlike the float columns, any assignment of
                // a different number raises both events.
                if ((this._Level_of_service != value))
                {
                    this.SendPropertyChanging();
                    this._Level_of_service = value;
                    this.SendPropertyChanged("Level_of_service");
                }
            }
        }
        
        /// <summary>
        /// The eight queue columns pair a mean with a percentile value. Each one is an independent
        /// stored number, and no ordering between mean and percentile is enforced.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="queue_cycav_mean", Storage="_Queue_cycav_mean", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 13)]
        public float Queue_cycav_mean
        {
            get
            {
                return this._Queue_cycav_mean;
            }
            set
            {
                if ((this._Queue_cycav_mean != value))
                {
                    this.SendPropertyChanging();
                    this._Queue_cycav_mean = value;
                    this.SendPropertyChanged("Queue_cycav_mean");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="queue_cycav_percentile", Storage="_Queue_cycav_percentile", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 14)]
        public float Queue_cycav_percentile
        {
            get
            {
                return this._Queue_cycav_percentile;
            }
            set
            {
                if ((this._Queue_cycav_percentile != value))
                {
                    this.SendPropertyChanging();
                    this._Queue_cycav_percentile = value;
                    this.SendPropertyChanged("Queue_cycav_percentile");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="queue_maxback_mean", Storage="_Queue_maxback_mean", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 15)]
        public float Queue_maxback_mean
        {
            get
            {
                return this._Queue_maxback_mean;
            }
            set
            {
                if ((this._Queue_maxback_mean != value))
                {
                    this.SendPropertyChanging();
                    this._Queue_maxback_mean = value;
                    this.SendPropertyChanged("Queue_maxback_mean");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="queue_maxback_percentile", Storage="_Queue_maxback_percentile", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 16)]
        public float Queue_maxback_percentile
        {
            get
            {
                return this._Queue_maxback_percentile;
            }
            set
            {
                if ((this._Queue_maxback_percentile != value))
                {
                    this.SendPropertyChanging();
                    this._Queue_maxback_percentile = value;
                    this.SendPropertyChanged("Queue_maxback_percentile");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="queue_dist_cycav_mean", Storage="_Queue_dist_cycav_mean", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 17)]
        public float Queue_dist_cycav_mean
        {
            get
            {
                return this._Queue_dist_cycav_mean;
            }
            set
            {
                if ((this._Queue_dist_cycav_mean != value))
                {
                    this.SendPropertyChanging();
                    this._Queue_dist_cycav_mean = value;
                    this.SendPropertyChanged("Queue_dist_cycav_mean");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="queue_dist_cycav_percentile", Storage="_Queue_dist_cycav_percentile", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 18)]
        public float Queue_dist_cycav_percentile
        {
            get
            {
                return this._Queue_dist_cycav_percentile;
            }
            set
            {
                if ((this._Queue_dist_cycav_percentile != value))
                {
                    this.SendPropertyChanging();
                    this._Queue_dist_cycav_percentile = value;
                    this.SendPropertyChanged("Queue_dist_cycav_percentile");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="queue_dist_maxback_mean", Storage="_Queue_dist_maxback_mean", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 19)]
        public float Queue_dist_maxback_mean
        {
            get
            {
                return this._Queue_dist_maxback_mean;
            }
            set
            {
                if ((this._Queue_dist_maxback_mean != value))
                {
                    this.SendPropertyChanging();
                    this._Queue_dist_maxback_mean = value;
                    this.SendPropertyChanged("Queue_dist_maxback_mean");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="queue_dist_maxback_percentile", Storage="_Queue_dist_maxback_percentile", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 20)]
        public float Queue_dist_maxback_percentile
        {
            get
            {
                return this._Queue_dist_maxback_percentile;
            }
            set
            {
                if ((this._Queue_dist_maxback_percentile != value))
                {
                    this.SendPropertyChanging();
                    this._Queue_dist_maxback_percentile = value;
                    this.SendPropertyChanged("Queue_dist_maxback_percentile");
                }
            }
        }
        
        /// <summary>
        /// Stop_rate, Proportion_queued and Performance_index are plain stored Real values with no
        /// bounds check in the setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="stop_rate", Storage="_Stop_rate", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 21)]
        public float Stop_rate
        {
            get
            {
                return this._Stop_rate;
            }
            set
            {
                if ((this._Stop_rate != value))
                {
                    this.SendPropertyChanging();
                    this._Stop_rate = value;
                    this.SendPropertyChanged("Stop_rate");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="proportion_queued", Storage="_Proportion_queued", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 22)]
        public float Proportion_queued
        {
            get
            {
                return this._Proportion_queued;
            }
            set
            {
                if ((this._Proportion_queued != value))
                {
                    this.SendPropertyChanging();
                    this._Proportion_queued = value;
                    this.SendPropertyChanged("Proportion_queued");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="performance_index", Storage="_Performance_index", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 23)]
        public float Performance_index
        {
            get
            {
                return this._Performance_index;
            }
            set
            {
                if ((this._Performance_index != value))
                {
                    this.SendPropertyChanging();
                    this._Performance_index = value;
                    this.SendPropertyChanged("Performance_index");
                }
            }
        }
        
        /// <summary>
        /// Totals and averages for distance and time are separate columns. The averages are not
        /// computed from the totals here, so they can disagree if only one of them is set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="travel_distance_total", Storage="_Travel_distance_total", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 24)]
        public float Travel_distance_total
        {
            get
            {
                return this._Travel_distance_total;
            }
            set
            {
                if ((this._Travel_distance_total != value))
                {
                    this.SendPropertyChanging();
                    this._Travel_distance_total = value;
                    this.SendPropertyChanged("Travel_distance_total");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="travel_distance_average", Storage="_Travel_distance_average", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 25)]
        public float Travel_distance_average
        {
            get
            {
                return this._Travel_distance_average;
            }
            set
            {
                if ((this._Travel_distance_average != value))
                {
                    this.SendPropertyChanging();
                    this._Travel_distance_average = value;
                    this.SendPropertyChanged("Travel_distance_average");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="travel_time_total", Storage="_Travel_time_total", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 26)]
        public float Travel_time_total
        {
            get
            {
                return this._Travel_time_total;
            }
            set
            {
                if ((this._Travel_time_total != value))
                {
                    this.SendPropertyChanging();
                    this._Travel_time_total = value;
                    this.SendPropertyChanged("Travel_time_total");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="travel_time_average", Storage="_Travel_time_average", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 27)]
        public float Travel_time_average
        {
            get
            {
                return this._Travel_time_average;
            }
            set
            {
                if ((this._Travel_time_average != value))
                {
                    this.SendPropertyChanging();
                    this._Travel_time_average = value;
                    this.SendPropertyChanged("Travel_time_average");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="travel_speed", Storage="_Travel_speed", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 28)]
        public float Travel_speed
        {
            get
            {
                return this._Travel_speed;
            }
            set
            {
                if ((this._Travel_speed != value))
                {
                    this.SendPropertyChanging();
                    this._Travel_speed = value;
                    this.SendPropertyChanged("Travel_speed");
                }
            }
        }

        /// <summary>
        /// The cost, fuel and emission columns come as a total and a rate for each quantity, in
        /// DataMember orders 29 to 40. Both members of every pair are set independently.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="operating_cost_total", Storage="_Operating_cost_total", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 29)]
        public float Operating_cost_total
        {
            get
            {
                return this._Operating_cost_total;
            }
            set
            {
                if ((this._Operating_cost_total != value))
                {
                    this.SendPropertyChanging();
                    this._Operating_cost_total = value;
                    this.SendPropertyChanged("Operating_cost_total");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="fuel_consumption_total", Storage="_Fuel_consumption_total", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 30)]
        public float Fuel_consumption_total
        {
            get
            {
                return this._Fuel_consumption_total;
            }
            set
            {
                if ((this._Fuel_consumption_total != value))
                {
                    this.SendPropertyChanging();
                    this._Fuel_consumption_total = value;
                    this.SendPropertyChanged("Fuel_consumption_total");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="carbon_dioxide_total", Storage="_Carbon_dioxide_total", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 31)]
        public float Carbon_dioxide_total
        {
            get
            {
                return this._Carbon_dioxide_total;
            }
            set
            {
                if ((this._Carbon_dioxide_total != value))
                {
                    this.SendPropertyChanging();
                    this._Carbon_dioxide_total = value;
                    this.SendPropertyChanged("Carbon_dioxide_total");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="hydrocarbons_total", Storage="_Hydrocarbons_total", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 32)]
        public float Hydrocarbons_total
        {
            get
            {
                return this._Hydrocarbons_total;
            }
            set
            {
                if ((this._Hydrocarbons_total != value))
                {
                    this.SendPropertyChanging();
                    this._Hydrocarbons_total = value;
                    this.SendPropertyChanged("Hydrocarbons_total");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="carbon_monoxide_total", Storage="_Carbon_monoxide_total", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 33)]
        public float Carbon_monoxide_total
        {
            get
            {
                return this._Carbon_monoxide_total;
            }
            set
            {
                if ((this._Carbon_monoxide_total != value))
                {
                    this.SendPropertyChanging();
                    this._Carbon_monoxide_total = value;
                    this.SendPropertyChanged("Carbon_monoxide_total");
                }
            }
        }
        
        /// <summary>
        /// The serialized member name and the PropertyChanged name both match the property name,
        /// while the mapped database column name is the lower-case form given in the attribute.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="nox_total", Storage="_Nox_total", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 34)]
        public float Nox_total
        {
            get
            {
                return this._Nox_total;
            }
            set
            {
                if ((this._Nox_total != value))
                {
                    this.SendPropertyChanging();
                    this._Nox_total = value;
                    this.SendPropertyChanged("Nox_total");
                }
            }
        }
        
        /// <summary>
        /// The rate counterpart of Operating_cost_total. It is stored independently and not derived
        /// from the total.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="operating_cost_rate", Storage="_Operating_cost_rate", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 35)]
        public float Operating_cost_rate
        {
            get
            {
                return this._Operating_cost_rate;
            }
            set
            {
                if ((this._Operating_cost_rate != value))
                {
                    this.SendPropertyChanging();
                    this._Operating_cost_rate = value;
                    this.SendPropertyChanged("Operating_cost_rate");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="fuel_consumption_rate", Storage="_Fuel_consumption_rate", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 36)]
        public float Fuel_consumption_rate
        {
            get
            {
                return this._Fuel_consumption_rate;
            }
            set
            {
                if ((this._Fuel_consumption_rate != value))
                {
                    this.SendPropertyChanging();
                    this._Fuel_consumption_rate = value;
                    this.SendPropertyChanged("Fuel_consumption_rate");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="carbon_dioxide_rate", Storage="_Carbon_dioxide_rate", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 37)]
        public float Carbon_dioxide_rate
        {
            get
            {
                return this._Carbon_dioxide_rate;
            }
            set
            {
                if ((this._Carbon_dioxide_rate != value))
                {
                    this.SendPropertyChanging();
                    this._Carbon_dioxide_rate = value;
                    this.SendPropertyChanged("Carbon_dioxide_rate");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="hydrocarbons_rate", Storage="_Hydrocarbons_rate", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 38)]
        public float Hydrocarbons_rate
        {
            get
            {
                return this._Hydrocarbons_rate;
            }
            set
            {
                if ((this._Hydrocarbons_rate != value))
                {
                    this.SendPropertyChanging();
                    this._Hydrocarbons_rate = value;
                    this.SendPropertyChanged("Hydrocarbons_rate");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="carbon_monoxide_rate", Storage="_Carbon_monoxide_rate", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 39)]
        public float Carbon_monoxide_rate
        {
            get
            {
                return this._Carbon_monoxide_rate;
            }
            set
            {
                if ((this._Carbon_monoxide_rate != value))
                {
                    this.SendPropertyChanging();
                    this._Carbon_monoxide_rate = value;
                    this.SendPropertyChanged("Carbon_monoxide_rate");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="nox_rate", Storage="_Nox_rate", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 40)]
        public float Nox_rate
        {
            get
            {
                return this._Nox_rate;
            }
            set
            {
                if ((this._Nox_rate != value))
                {
                    this.SendPropertyChanging();
                    this._Nox_rate = value;
                    this.SendPropertyChanged("Nox_rate");
                }
            }
        }
        
        /// <summary>
        /// The identity primary key. IsDbGenerated keeps it out of the INSERT, and
        /// AutoSync.OnInsert copies the generated value back into _Output_leg_id after the insert
        /// is submitted. It sits at DataMember Order 41, after the metric columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="output_leg_id", Storage="_Output_leg_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 41)]
        public int Output_leg_id
        {
            get
            {
                return this._Output_leg_id;
            }
            set
            {
                // The setter still raises the usual events. LINQ to SQL treats the primary key of
                // an attached entity as unchangeable, so assigning it is meant for objects that
                // are not yet tracked.
                if ((this._Output_leg_id != value))
                {
                    this.SendPropertyChanging();
                    this._Output_leg_id = value;
                    this.SendPropertyChanged("Output_leg_id");
                }
            }
        }
        
        /// <summary>
        /// The matching key used by Leg, SortedOutputApproachLanes and
        /// SortedOutput_movement_vehicle_ltrs_exists. It is compared with a leg's Orientation, a
        /// lane's Orientation and a movement's Origin.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="orientation", Storage="_Orientation", DbType="Int NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 42)]
        public int Orientation
        {
            get
            {
                return this._Orientation;
            }
            set
            {
                // Only "Orientation" is announced here. Leg and the sorted lists depend on this
                // value but raise no notifications of their own, so bound listeners must re-read
                // them.
                if ((this._Orientation != value))
                {
                    this.SendPropertyChanging();
                    this._Orientation = value;
                    this.SendPropertyChanged("Orientation");
                }
            }
        }
        
        /// <summary>
        /// Exiting_flow and Circulating_flow are further independent Real columns with no link to
        /// the demand columns in this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="exiting_flow", Storage="_Exiting_flow", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 43)]
        public float Exiting_flow
        {
            get
            {
                return this._Exiting_flow;
            }
            set
            {
                if ((this._Exiting_flow != value))
                {
                    this.SendPropertyChanging();
                    this._Exiting_flow = value;
                    this.SendPropertyChanged("Exiting_flow");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="circulating_flow", Storage="_Circulating_flow", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 44)]
        public float Circulating_flow
        {
            get
            {
                return this._Circulating_flow;
            }
            set
            {
                if ((this._Circulating_flow != value))
                {
                    this.SendPropertyChanging();
                    this._Circulating_flow = value;
                    this.SendPropertyChanged("Circulating_flow");
                }
            }
        }
        
        /// <summary>
        /// Stops_total is mapped as Real, not Int, so it can hold fractional values like the other
        /// totals.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="stops_total", Storage="_Stops_total", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 45)]
        public float Stops_total
        {
            get
            {
                return this._Stops_total;
            }
            set
            {
                if ((this._Stops_total != value))
                {
                    this.SendPropertyChanging();
                    this._Stops_total = value;
                    this.SendPropertyChanged("Stops_total");
                }
            }
        }
        
        /// <summary>
        /// Read by LOS_Mov only when the site's IsSignals is false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="level_of_service_worstmov", Storage="_Level_of_service_worstmov", DbType="Int NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 46)]
        public int Level_of_service_worstmov
        {
            get
            {
                return this._Level_of_service_worstmov;
            }
            set
            {
                if ((this._Level_of_service_worstmov != value))
                {
                    this.SendPropertyChanging();
                    this._Level_of_service_worstmov = value;
                    this.SendPropertyChanged("Level_of_service_worstmov");
                }
            }
        }

        /// <summary>
        /// Read by LOS_Lane only when the site's IsSignals is false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="level_of_service_worstlane", Storage="_Level_of_service_worstlane", DbType="Int NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 47)]
        public int Level_of_service_worstlane
        {
            get
            {
                return this._Level_of_service_worstlane;
            }
            set
            {
                if ((this._Level_of_service_worstlane != value))
                {
                    this.SendPropertyChanging();
                    this._Level_of_service_worstlane = value;
                    this.SendPropertyChanged("Level_of_service_worstlane");
                }
            }
        }
        
        /// <summary>
        /// An Int column with no range check. Any integer is stored as given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="x1_flag", Storage="_X1_flag", DbType="Int NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 48)]
        public int X1_flag
        {
            get
            {
                return this._X1_flag;
            }
            set
            {
                if ((this._X1_flag != value))
                {
                    this.SendPropertyChanging();
                    this._X1_flag = value;
                    this.SendPropertyChanged("X1_flag");
                }
            }
        }
        
        /// <summary>
        /// ThisKey and OtherKey join this row's Outputset_id to the parent's Outputset_id.
        /// DeleteOnNull=true tells LINQ to SQL to delete this row on submit when the association is
        /// set to null, rather than leave a row without a parent. The property has no DataMember
        /// attribute, so it is not serialized.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Outputset_Output_leg", Storage="_Outputset", ThisKey="Outputset_id", OtherKey="Outputset_id", IsForeignKey=true, DeleteOnNull=true)]
        public Outputset Outputset
        {
            get
            {
                return this._Outputset.Entity;
            }
            set
            {
                // The parent is captured before anything changes, so it can be unlinked after the
                // reference has been cleared.
                Outputset previousValue = this._Outputset.Entity;
                // The second test lets an assignment run even when the value equals the current
                // one, provided nothing was ever loaded or assigned. A first assignment of null to
                // a fresh object therefore still records the assignment and resets the key.
                if (((previousValue != value) 
                            || (this._Outputset.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before removal from the old parent's
                        // collection. While Remove runs, this object already shows no parent.
                        this._Outputset.Entity = null;
                        previousValue.Output_legs.Remove(this);
                    }
                    // The new reference is stored before the Add, so any code reacting to the Add
                    // already sees this object pointing at its new parent.
                    this._Outputset.Entity = value;
                    if ((value != null))
                    {
                        value.Output_legs.Add(this);
                        // The key is copied from the parent into the field directly. The
                        // Outputset_id setter is skipped, so no separate change event is raised
                        // for the key. If the parent is still unsaved with key 0, the copy is 0.
                        this._Outputset_id = value.Outputset_id;
                    }
                    else
                    {
                        // With no parent the key falls back to 0, and DeleteOnNull marks the row
                        // for deletion when changes are submitted.
                        this._Outputset_id = default(int);
                    }
                    this.SendPropertyChanged("Outputset");
                }
            }
        }
        
        /// <summary>
        /// Raised through SendPropertyChanging with the shared empty-name argument, before a field
        /// is written.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        
        /// <summary>
        /// Raised through SendPropertyChanged with the property's name, after a field is written.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Virtual, so a subclass can add work before changes. When there are no subscribers,
        /// nothing is raised.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Allocates new event arguments on every call. When there are no subscribers it returns at
        /// once, so no arguments are created.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Resets the association to an empty EntityRef that has neither loaded nor assigned a
        /// value. Shared by the constructor and the deserialization hook, so both paths start in
        /// the same state.
        /// </summary>
        private void Initialize()
        {
            this._Outputset = default(EntityRef<Outputset>);
        }
        
        /// <summary>
        /// DataContractSerializer does not run constructors, so this hook runs Initialize instead.
        /// Because the association is not serialized, a deserialized object carries Outputset_id
        /// but has an empty Outputset until one is assigned or attached.
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserializingAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }

        // Reference to Leg object
        public Leg Leg
        {
            // Takes the first leg of the parent's site whose Orientation equals this row's
            // Orientation, and returns null when none matches. It throws NullReferenceException if
            // Outputset or its Site is null. For example, with Orientation 2 and site legs of
            // orientations 1, 2 and 2, it returns the first leg with 2.
            get
            {
                return this.Outputset.Site.Legs.FirstOrDefault(i => i.Orientation == this.Orientation);
            }
        }
        // List of approach lanes
        public IEnumerable<Output_lane> SortedOutputApproachLanes
        {
            get
            {
                // The query is deferred and re-evaluated on each enumeration, so it uses the
                // Orientation current at that moment. Cast throws InvalidCastException on
                // enumeration if an element is not an Output_lane. Only lanes whose Lane is
                // flagged Approachlane are kept. OrderBy is stable, so lanes with equal Laneno
                // keep their collection order.
                return Outputset.Output_lanes.Cast<Output_lane>()
                    .Where(lane => lane.Orientation == Orientation && lane.Lane.Approachlane)
                    .OrderBy(lane => lane.Laneno);
            }
        }

        // List of movements
        public IEnumerable<Output_movement_vehicle_ltr> SortedOutput_movement_vehicle_ltrs_exists
        {
            get
            {
                // Filters the parent's existing-movement sequence to movements whose Origin equals
                // this row's Orientation, then orders them by Turndesignation. The order is
                // stable, so ties keep the parent's order. Like the lane list it is deferred and
                // re-reads Orientation on each enumeration.
                return Outputset.SortedOutput_movement_vehicle_ltrs_exists
                    .Where(mov => mov.Origin == this.Orientation)
                    .OrderBy(mov => mov.Turndesignation);
            }
        }

        // Returns LOS for the leg or its worst movement, depending on whether the site is signalised or not
        public int LOS_Mov
        {
            get
            {
                // Example: with IsSignals true, Level_of_service 3 and Level_of_service_worstmov
                // 5, this returns 3; with IsSignals false it returns 5. It throws
                // NullReferenceException when Outputset or its Site is null.
                return (Outputset.Site.IsSignals) ? Level_of_service : Level_of_service_worstmov;
            }
        }

        // Returns LOS for the leg or its worst lane, depending on whether the site is signalised or not
        public int LOS_Lane
        {
            get
            {
                // The lane-based counterpart of LOS_Mov. With IsSignals true it returns
                // Level_of_service; with IsSignals false it returns Level_of_service_worstlane.
                return (Outputset.Site.IsSignals) ? Level_of_service : Level_of_service_worstlane;
            }
        }
    }
}

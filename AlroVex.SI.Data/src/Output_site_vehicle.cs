/*
 * Maps one row of the output_site_vehicle table to a LINQ to SQL entity that is also a data
 * contract. It holds an Outputset_id foreign key, a database-generated primary key and forty-six
 * other numeric columns. Every column property uses the same setter: compare with the stored
 * field, raise PropertyChanging, write the field, then raise PropertyChanged with the property
 * name, so a tracker hears about an edit before the old value is gone. The Outputset property
 * keeps both ends of the parent link in step: it moves this object between parents'
 * Output_site_vehicles collections and copies the parent's key into _Outputset_id. Initialize
 * empties the parent holder and runs from the constructor and again before data-contract
 * deserialization.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace AlroVex.SI.Data
{
    /// <summary>
    /// DataContract means only members marked DataMember are serialized. So the serialized form
    /// carries the 48 marked properties, Outputset_id among them, but not the Outputset reference
    /// or the events. A receiver gets the parent's id number, never the parent object.
    /// </summary>
    [DataContract]
    [global::System.Data.Linq.Mapping.TableAttribute(Name="output_site_vehicle")]
    public class Output_site_vehicle : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// One instance is created once and shared by every object and every PropertyChanging
        /// raise. Because it is built from String.Empty, the changing event never names the
        /// property, and handlers must not look to its args for one.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// Backing store for the foreign key. The Outputset_id setter writes it, and so does the
        /// Outputset setter, which writes the field directly and so skips that setter's guard.
        /// </summary>
        private int _Outputset_id;
        
        /// <summary>
        /// The float fields below back columns declared Real NOT NULL. A field that is never
        /// assigned stays 0, and that 0 is what an insert writes, since the type has no null state.
        /// </summary>
        private float _Demand_flow_total;
        
        private float _Demand_flow_LV;
        
        private float _Demand_flow_HV;
        
        private float _Demand_flow_HV_pct;
        
        private float _Capacity_effective;
        
        private float _Capacity_lane_total;
        
        private float _Capacity_mov_total;
        
        private float _Deg_satn;
        
        private float _Practical_spare_capacity;
        
        private float _Delay_control_average;
        
        private float _Delay_control_average_worstmov;
        
        private float _Delay_control_total;
        
        /// <summary>
        /// Int NOT NULL columns, like the other level fields. No range is checked anywhere in this
        /// class, so any int is held and stored as given.
        /// </summary>
        private int _Level_of_service;
        
        private int _Level_of_service_worstmov;
        
        private float _Queue_cycav_mean;
        
        private float _Queue_cycav_percentile;
        
        private float _Queue_maxback_mean;
        
        private float _Queue_maxback_percentile;
        
        private float _Queue_dist_cycav_mean;
        
        private float _Queue_dist_cycav_percentile;
        
        private float _Queue_dist_maxback_mean;
        
        private float _Queue_dist_maxback_percentile;
        
        private float _Stop_rate;
        
        private float _Stops_total;
        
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
        /// Stays 0 on a new object until LINQ to SQL reads the generated identity back after
        /// insert, as AutoSync.OnInsert on its column requests.
        /// </summary>
        private int _Output_site_vehicle_id;
        
        private int _Level_of_service_worstlane;

        private float _Delay_control_average_worstlane;

        private int _Level_of_service_av_int_delay;
        
        /// <summary>
        /// Holds the parent object along with flags for whether it has been loaded or assigned.
        /// HasLoadedOrAssignedValue on it is what the Outputset_id setter checks before letting the
        /// key change.
        /// </summary>
        private EntityRef<Outputset> _Outputset;

        /// <summary>
        /// A new object starts with every column at 0 and no parent. Until a parent is assigned or
        /// loaded, Outputset_id can be set freely.
        /// </summary>
        public Output_site_vehicle()
        {
            this.Initialize();
        }
        
        /// <summary>
        /// The foreign key to Outputset. This setter writes only the number, and it refuses a change
        /// once the Outputset reference has been loaded or assigned, so the reference and this value
        /// cannot be made to name different rows through it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="outputset_id", Storage="_Outputset_id", DbType="Int NOT NULL")]
        [DataMember(Order=1)]
        public int Outputset_id
        {
            get
            {
                return this._Outputset_id;
            }
            set
            {
                // An equal value returns here, before the guard, so writing the current id again
                // never throws, even with a parent loaded. For example, setting 7 when 7 is stored
                // raises no events and no exception.
                if ((this._Outputset_id != value))
                {
                    // Example: a parent whose Outputset_id is 7 has been assigned, and the caller
                    // sets 9. The exception is thrown here, before any event fires or the field
                    // changes, so the object is left as it was. To move the row, assign another
                    // Outputset instead.
                    if (this._Outputset.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    // This comes before the write. A tracker listening through
                    // INotifyPropertyChanging, as LINQ to SQL's DataContext does, is told while
                    // the old value can still be copied.
                    this.SendPropertyChanging();
                    this._Outputset_id = value;
                    this.SendPropertyChanged("Outputset_id");
                }
            }
        }
        
        /// <summary>
        /// Like each plain column property, this has a column mapping and a DataMember order. Its
        /// Storage names the field, so LINQ to SQL fills _Demand_flow_total directly when it
        /// materializes a row, and loading raises no change events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="demand_flow_total", Storage="_Demand_flow_total", DbType="Real NOT NULL")]
        [DataMember(Order=2)]
        public float Demand_flow_total
        {
            get
            {
                return this._Demand_flow_total;
            }
            set
            {
                // The float comparison counts -0f and 0f as equal, so that switch raises nothing.
                // NaN never equals itself, so assigning NaN over NaN raises both events every
                // time.
                if ((this._Demand_flow_total != value))
                {
                    this.SendPropertyChanging();
                    this._Demand_flow_total = value;
                    this.SendPropertyChanged("Demand_flow_total");
                }
            }
        }
        
        /// <summary>
        /// Nothing here ties Demand_flow_total to Demand_flow_LV and Demand_flow_HV. Each is stored
        /// as given, so a caller who wants them to agree must set all of them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="demand_flow_LV", Storage="_Demand_flow_LV", DbType="Real NOT NULL")]
        [DataMember(Order=3)]
        public float Demand_flow_LV
        {
            get
            {
                return this._Demand_flow_LV;
            }
            set
            {
                if ((this._Demand_flow_LV != value))
                {
                    this.SendPropertyChanging();
                    this._Demand_flow_LV = value;
                    this.SendPropertyChanged("Demand_flow_LV");
                }
            }
        }
        
        /// <summary>
        /// Stored independently of the other flows; the setter neither checks nor recomputes any
        /// sum.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="demand_flow_HV", Storage="_Demand_flow_HV", DbType="Real NOT NULL")]
        [DataMember(Order=4)]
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
        /// Not derived from Demand_flow_HV or Demand_flow_total in this class. Any float, negative
        /// or above any bound, is accepted and written to the Real column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="demand_flow_HV_pct", Storage="_Demand_flow_HV_pct", DbType="Real NOT NULL")]
        [DataMember(Order=5)]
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
        
        /// <summary>
        /// The three capacity columns are separate fields with no shared logic. Changing one raises
        /// events only for its own name.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="capacity_effective", Storage="_Capacity_effective", DbType="Real NOT NULL")]
        [DataMember(Order=6)]
        public float Capacity_effective
        {
            get
            {
                return this._Capacity_effective;
            }
            set
            {
                if ((this._Capacity_effective != value))
                {
                    this.SendPropertyChanging();
                    this._Capacity_effective = value;
                    this.SendPropertyChanged("Capacity_effective");
                }
            }
        }
        
        /// <summary>
        /// Held exactly as assigned; nothing in the class reads this value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="capacity_lane_total", Storage="_Capacity_lane_total", DbType="Real NOT NULL")]
        [DataMember(Order=7)]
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
        
        /// <summary>
        /// Held exactly as assigned, with the same compare-then-notify setter as the rest.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="capacity_mov_total", Storage="_Capacity_mov_total", DbType="Real NOT NULL")]
        [DataMember(Order=8)]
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
        /// No range check: the setter takes any float and the column stores it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="deg_satn", Storage="_Deg_satn", DbType="Real NOT NULL")]
        [DataMember(Order=9)]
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
        
        /// <summary>
        /// Independent of Capacity_effective and Deg_satn here. Nothing is derived, so related
        /// columns can disagree if callers set them that way.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="practical_spare_capacity", Storage="_Practical_spare_capacity", DbType="Real NOT NULL")]
        [DataMember(Order=10)]
        public float Practical_spare_capacity
        {
            get
            {
                return this._Practical_spare_capacity;
            }
            set
            {
                if ((this._Practical_spare_capacity != value))
                {
                    this.SendPropertyChanging();
                    this._Practical_spare_capacity = value;
                    this.SendPropertyChanged("Practical_spare_capacity");
                }
            }
        }
        
        /// <summary>
        /// The delay columns are plain stored floats. Delay_control_average, the worstmov and
        /// worstlane variants, and Delay_control_total are not computed from one another.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="delay_control_average", Storage="_Delay_control_average", DbType="Real NOT NULL")]
        [DataMember(Order=11)]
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
        
        /// <summary>
        /// Stored as given and kept separate from Delay_control_average. Each has its own events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="delay_control_average_worstmov", Storage="_Delay_control_average_worstmov", DbType="Real NOT NULL")]
        [DataMember(Order=12)]
        public float Delay_control_average_worstmov
        {
            get
            {
                return this._Delay_control_average_worstmov;
            }
            set
            {
                if ((this._Delay_control_average_worstmov != value))
                {
                    this.SendPropertyChanging();
                    this._Delay_control_average_worstmov = value;
                    this.SendPropertyChanged("Delay_control_average_worstmov");
                }
            }
        }
        
        /// <summary>
        /// Held as given, with no link to the average delay columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="delay_control_total", Storage="_Delay_control_total", DbType="Real NOT NULL")]
        [DataMember(Order=13)]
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
        /// An int column, unlike the float metrics around it. This class attaches no meaning to its
        /// values and applies no range, so any int is accepted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="level_of_service", Storage="_Level_of_service", DbType="Int NOT NULL")]
        [DataMember(Order=14)]
        public int Level_of_service
        {
            get
            {
                return this._Level_of_service;
            }
            set
            {
                if ((this._Level_of_service != value))
                {
                    this.SendPropertyChanging();
                    this._Level_of_service = value;
                    this.SendPropertyChanged("Level_of_service");
                }
            }
        }
        
        /// <summary>
        /// A separate int from Level_of_service, set and notified on its own.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="level_of_service_worstmov", Storage="_Level_of_service_worstmov", DbType="Int NOT NULL")]
        [DataMember(Order=15)]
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
        /// The queue columns come as mean and percentile pairs, each stored as given. Nothing here
        /// keeps a percentile at or above its mean.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="queue_cycav_mean", Storage="_Queue_cycav_mean", DbType="Real NOT NULL")]
        [DataMember(Order=16)]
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
        
        /// <summary>
        /// Stored as given, with no check against Queue_cycav_mean.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="queue_cycav_percentile", Storage="_Queue_cycav_percentile", DbType="Real NOT NULL")]
        [DataMember(Order=17)]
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
        
        /// <summary>
        /// Stored as given, like the other queue columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="queue_maxback_mean", Storage="_Queue_maxback_mean", DbType="Real NOT NULL")]
        [DataMember(Order=18)]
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
        
        /// <summary>
        /// Stored as given, with no check against Queue_maxback_mean.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="queue_maxback_percentile", Storage="_Queue_maxback_percentile", DbType="Real NOT NULL")]
        [DataMember(Order=19)]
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
        
        /// <summary>
        /// The queue_dist columns sit beside the queue columns above but are not computed from them
        /// in this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="queue_dist_cycav_mean", Storage="_Queue_dist_cycav_mean", DbType="Real NOT NULL")]
        [DataMember(Order=20)]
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
        
        /// <summary>
        /// Stored as given; its serialized position follows from its DataMember order 21.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="queue_dist_cycav_percentile", Storage="_Queue_dist_cycav_percentile", DbType="Real NOT NULL")]
        [DataMember(Order=21)]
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
        
        /// <summary>
        /// Stored as given, with no link to Queue_maxback_mean.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="queue_dist_maxback_mean", Storage="_Queue_dist_maxback_mean", DbType="Real NOT NULL")]
        [DataMember(Order=22)]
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
        
        /// <summary>
        /// Stored as given; it is the last of the queue columns in serialized order.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="queue_dist_maxback_percentile", Storage="_Queue_dist_maxback_percentile", DbType="Real NOT NULL")]
        [DataMember(Order=23)]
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
        /// Stop_rate and Stops_total are separate fields. Neither is computed from the other or
        /// from any demand column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="stop_rate", Storage="_Stop_rate", DbType="Real NOT NULL")]
        [DataMember(Order=24)]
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
        
        /// <summary>
        /// A Real column even though it is a total, so fractional values are kept as assigned.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="stops_total", Storage="_Stops_total", DbType="Real NOT NULL")]
        [DataMember(Order=25)]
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
        /// No range check: any float is accepted, including values below 0 or above 1.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="proportion_queued", Storage="_Proportion_queued", DbType="Real NOT NULL")]
        [DataMember(Order=26)]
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
        
        /// <summary>
        /// Stored as given; this class neither computes nor reads it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="performance_index", Storage="_Performance_index", DbType="Real NOT NULL")]
        [DataMember(Order=27)]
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
        /// The travel columns are plain stored floats. No average, total or speed is derived from
        /// the others here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="travel_distance_total", Storage="_Travel_distance_total", DbType="Real NOT NULL")]
        [DataMember(Order=28)]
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
        
        /// <summary>
        /// Held as given, with no link to Travel_distance_total.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="travel_distance_average", Storage="_Travel_distance_average", DbType="Real NOT NULL")]
        [DataMember(Order=29)]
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
        
        /// <summary>
        /// Held as given, with no link to the distance columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="travel_time_total", Storage="_Travel_time_total", DbType="Real NOT NULL")]
        [DataMember(Order=30)]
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
        
        /// <summary>
        /// Held as given, with no link to Travel_time_total.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="travel_time_average", Storage="_Travel_time_average", DbType="Real NOT NULL")]
        [DataMember(Order=31)]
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
        
        /// <summary>
        /// Not computed from distance and time in this class. Callers supply it directly.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="travel_speed", Storage="_Travel_speed", DbType="Real NOT NULL")]
        [DataMember(Order=32)]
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
        /// The _total columns for cost, fuel and emissions are plain stored floats, each with its
        /// own events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="operating_cost_total", Storage="_Operating_cost_total", DbType="Real NOT NULL")]
        [DataMember(Order=33)]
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
        
        /// <summary>
        /// Held as given; no unit conversion or rounding happens in the setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="fuel_consumption_total", Storage="_Fuel_consumption_total", DbType="Real NOT NULL")]
        [DataMember(Order=34)]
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
        
        /// <summary>
        /// Held as given, with no relation enforced to Fuel_consumption_total.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="carbon_dioxide_total", Storage="_Carbon_dioxide_total", DbType="Real NOT NULL")]
        [DataMember(Order=35)]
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
        
        /// <summary>
        /// Stored as given, like the other _total columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="hydrocarbons_total", Storage="_Hydrocarbons_total", DbType="Real NOT NULL")]
        [DataMember(Order=36)]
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
        
        /// <summary>
        /// Stored as given, like the other _total columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="carbon_monoxide_total", Storage="_Carbon_monoxide_total", DbType="Real NOT NULL")]
        [DataMember(Order=37)]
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
        /// Stored as given; it is the last _total column in serialized order, at 38.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="nox_total", Storage="_Nox_total", DbType="Real NOT NULL")]
        [DataMember(Order=38)]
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
        /// The _rate columns, DataMember orders 39 to 44, mirror the _total ones but are stored
        /// separately, not derived from totals and distance.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="operating_cost_rate", Storage="_Operating_cost_rate", DbType="Real NOT NULL")]
        [DataMember(Order=39)]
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
        
        /// <summary>
        /// Held as given, independent of Fuel_consumption_total.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="fuel_consumption_rate", Storage="_Fuel_consumption_rate", DbType="Real NOT NULL")]
        [DataMember(Order=40)]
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
        
        /// <summary>
        /// Held as given, independent of Carbon_dioxide_total.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="carbon_dioxide_rate", Storage="_Carbon_dioxide_rate", DbType="Real NOT NULL")]
        [DataMember(Order=41)]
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
        
        /// <summary>
        /// Held as given, independent of Hydrocarbons_total.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="hydrocarbons_rate", Storage="_Hydrocarbons_rate", DbType="Real NOT NULL")]
        [DataMember(Order=42)]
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
        
        /// <summary>
        /// Held as given, independent of Carbon_monoxide_total.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="carbon_monoxide_rate", Storage="_Carbon_monoxide_rate", DbType="Real NOT NULL")]
        [DataMember(Order=43)]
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
        
        /// <summary>
        /// Held as given, independent of Nox_total.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="nox_rate", Storage="_Nox_rate", DbType="Real NOT NULL")]
        [DataMember(Order=44)]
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
        /// The primary key, generated by the database. Unlike Outputset_id, its setter has no
        /// guard, and data-contract deserialization writes the key through it because it is a
        /// DataMember. Its order, 45, places it after the metric columns when serialized.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="output_site_vehicle_id", Storage="_Output_site_vehicle_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=45)]
        public int Output_site_vehicle_id
        {
            get
            {
                return this._Output_site_vehicle_id;
            }
            set
            {
                if ((this._Output_site_vehicle_id != value))
                {
                    this.SendPropertyChanging();
                    this._Output_site_vehicle_id = value;
                    this.SendPropertyChanged("Output_site_vehicle_id");
                }
            }
        }
        
        /// <summary>
        /// This and the two properties below have DataMember orders 46 to 48, after the key. A
        /// reader that depends on member order sees them last.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="level_of_service_worstlane", Storage="_Level_of_service_worstlane", DbType="Int NOT NULL")]
        [DataMember(Order=46)]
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
        /// Stored as given, separate from Delay_control_average and Delay_control_average_worstmov.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="delay_control_average_worstlane", Storage="_Delay_control_average_worstlane", DbType="Real NOT NULL")]
        [DataMember(Order=47)]
        public float Delay_control_average_worstlane
        {
            get
            {
                return this._Delay_control_average_worstlane;
            }
            set
            {
                if ((this._Delay_control_average_worstlane != value))
                {
                    this.SendPropertyChanging();
                    this._Delay_control_average_worstlane = value;
                    this.SendPropertyChanged("Delay_control_average_worstlane");
                }
            }
        }
        
        /// <summary>
        /// Another int column with no range check and no meaning attached in this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="level_of_service_av_int_delay", Storage="_Level_of_service_av_int_delay", DbType="Int NOT NULL")]
        [DataMember(Order=48)]
        public int Level_of_service_av_int_delay
        {
            get
            {
                return this._Level_of_service_av_int_delay;
            }
            set
            {
                if ((this._Level_of_service_av_int_delay != value))
                {
                    this.SendPropertyChanging();
                    this._Level_of_service_av_int_delay = value;
                    this.SendPropertyChanged("Level_of_service_av_int_delay");
                }
            }
        }
        
        /// <summary>
        /// ThisKey and OtherKey pair Outputset_id on both sides. IsForeignKey marks this class as
        /// the child end of the link. With DeleteOnNull set, LINQ to SQL deletes this row on submit
        /// if the reference is left null.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Outputset_Output_site_vehicle", Storage="_Outputset", ThisKey="Outputset_id", OtherKey="Outputset_id", IsForeignKey=true, DeleteOnNull=true)]
        public Outputset Outputset
        {
            get
            {
                // On an object attached to a DataContext with deferred loading, reading Entity can
                // run a query to fetch the parent the first time.
                return this._Outputset.Entity;
            }
            set
            {
                Outputset previousValue = this._Outputset.Entity;
                // The second test lets a first assignment through even when the values match.
                // Assigning null to a never-loaded reference still runs the body, marks it
                // assigned and sets the key to 0. The same null assigned again is skipped.
                if (((previousValue != value) 
                            || (this._Outputset.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Entity is cleared before the old parent's collection is told. While A's
                        // Remove runs, this object no longer points at A.
                        this._Outputset.Entity = null;
                        previousValue.Output_site_vehicles.Remove(this);
                    }
                    this._Outputset.Entity = value;
                    if ((value != null))
                    {
                        // Adding to the new parent's collection keeps both ends in step.
                        value.Output_site_vehicles.Add(this);
                        // The key is copied straight into the field, because the reference is now
                        // assigned and the Outputset_id setter would throw. Example: moving from
                        // parent A (id 7) to B (id 9) removes this from A's collection, adds it to
                        // B's, and leaves _Outputset_id at 9.
                        this._Outputset_id = value.Outputset_id;
                    }
                    else
                    {
                        // With no parent the key falls back to 0, and DeleteOnNull then applies at
                        // submit.
                        this._Outputset_id = default(int);
                    }
                    // Only "Outputset" is announced, though _Outputset_id may also have changed.
                    // Listeners bound to Outputset_id get no PropertyChanged from this path.
                    this.SendPropertyChanged("Outputset");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Virtual, so a subclass can add to or replace the notification. With no subscribers
        /// nothing happens, and the shared args object is never inspected.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Unlike the changing event, this builds new args on each call, carrying the name that the
        /// property passed.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// default(EntityRef) holds no entity and is neither loaded nor assigned. That state is
        /// what lets the Outputset_id setter pass its guard.
        /// </summary>
        private void Initialize()
        {
            this._Outputset = default(EntityRef<Outputset>);
        }

        /// <summary>
        /// DataContractSerializer builds the object without running the constructor, so this hook
        /// calls Initialize before any member is set. The parent holder is then empty, and the
        /// Outputset_id setter run during deserialization does not throw. EditorBrowsable.Never
        /// hides the method from editor completion lists.
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserializing]
        [EditorBrowsable( EditorBrowsableState.Never )]
        public void OnDeserializing( global::System.Runtime.Serialization.StreamingContext context )
        {
            this.Initialize();
        }
    }
}

/*
 * Maps one row of the output_movement_vehicle_ltr table to a LINQ to SQL entity that
 * DataContractSerializer can also serialise. Each row holds one movement's results within an
 * output set. Every column setter raises PropertyChanging before it writes and PropertyChanged
 * after it writes, and only when the value actually differs, so change tracking and bindings see
 * real edits only. On top of the stored columns, read-only members derive display data. They find
 * the site movement that matches Origin and Turndesignation, choose colour brushes from
 * application resources or classifiers, and map a numeric display type to formatted text and a
 * brush. The serializing flag is set and cleared by the serialization callbacks, and it keeps an
 * unloaded child collection out of serialised output. Initialize runs from both the constructor
 * and OnDeserializing.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Media;

using AlroVex.SI.Resources;

namespace AlroVex.SI.Data {

	/// <summary>
	/// Table binds the class to the output_movement_vehicle_ltr table for LINQ to SQL. DataContract
	/// makes the serializer write only members marked DataMember, in their Order numbers.
	/// </summary>
	[Table(Name = "output_movement_vehicle_ltr")]
	[DataContract]
	public class Output_movement_vehicle_ltr : INotifyPropertyChanging, INotifyPropertyChanged {

		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// event, so no allocation happens per change. Listeners learn that the row is about to
		/// change, but not which property.
		/// </summary>
		static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Backing field of the identity primary key, which the database fills on insert.
		/// </summary>
		private int _Outputset_movement_vehicle_ltr_id;

		/// <summary>
		/// Foreign key to the parent output set. The Outputset association setter writes this field
		/// directly to keep it equal to the parent's key.
		/// </summary>
		private int _Outputset_id;

		private float _Demand_flow_total;

		private float _Demand_flow_LV;

		private float _Demand_flow_HV;

		private float _Demand_flow_HV_pct;

		private float _Capacity_mov;

		private float _Deg_satn;

		private float _Practical_spare_capacity;

		private float _Delay_control_average;

		private float _Delay_control_total_veh;

		private float _Delay_control_total_persons;

		private float _Delay_stopline_average;

		private float _Delay_geometric;

		/// <summary>
		/// Stored as a plain int. LOS casts it to enumSILOS for text, and LOSColorCode passes it to
		/// the LOS classifier.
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

		private float _Queue_storageratio_maxback_mean;

		private float _Queue_storageratio_maxback_percentile;

		private float _Stop_rate;

		private float _Stops_total;

		private float _Proportion_queued;

		private float _Performance_index;

		private float _Travel_distance_total;

		private float _Travel_distance_average;

		private float _Travel_time_total;

		private float _Travel_time_average;

		private float _Travel_speed;

		private float _Running_speed;

		private float _Cruise_speed;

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

		private int _Green_periods;

		/// <summary>
		/// Origin and Turndesignation together are the key that Movement_vehicle_ltr uses to find
		/// the matching site movement.
		/// </summary>
		private int _Origin;

		private int _Turndesignation;

		private int _X1_flag;

		/// <summary>
		/// Child rows keyed by this row's id. Initialize builds the set with the attach and detach
		/// callbacks, so it must have run before any access.
		/// </summary>
		private EntitySet<Output_movement_vehicle_ltr_gp> _Output_movement_vehicle_ltr_gps;

		/// <summary>
		/// A default EntityRef holds no entity and has no loaded or assigned value until the parent
		/// is set or loaded.
		/// </summary>
		private EntityRef<Outputset> _Outputset;

		/// <summary>
		/// True only between OnSerializing and OnSerialized. The child-collection getter reads it.
		/// </summary>
		private bool serializing;

		public Movement_vehicle_ltr Movement_vehicle_ltr {
			// This searches the site's movements on every access, matching on Origin and
			// Turndesignation. It returns null when Outputset or its Site is absent or nothing
			// matches, and the colour properties below treat a null result as not Type 2.
			get => Outputset?.Site?.Movement_vehicle_ltrs.FirstOrDefault(i => i.Origin == Origin && i.Turn_designation == Turndesignation);
		}

		/// <summary>
		/// Enum.ToString gives the member name. A stored number that matches no enumSILOS member
		/// comes back as its digits instead, for example "7" if 7 is not defined.
		/// </summary>
		public string LOS {
			get => ((enumSILOS)Level_of_service).ToString();
		}

		/// <summary>
		/// Plain float division. For example, Travel_speed 30 and Cruise_speed 60 give 0.5. A zero
		/// Cruise_speed yields Infinity, or NaN when both are zero, rather than an exception, and
		/// that value then reaches the classifier.
		/// </summary>
		public float SpeedEfficiencyRatio {
			get => Travel_speed / Cruise_speed;
		}

		/// <summary>
		/// TryFindResource returns null when the key is missing, and the as-cast returns null for a
		/// non-brush resource, so callers can receive null.
		/// </summary>
		public SolidColorBrush NoColorCode {
			get => Application.Current.TryFindResource("brushMovementDisplayColorClass_NA") as SolidColorBrush;
		}

		/// <summary>
		/// The control-delay colour is shown only when the site's level-of-service method is one of
		/// the three delay-based ones. Any other method gets the neutral brush.
		/// </summary>
		public SolidColorBrush DelayControlAverageColorCode {
			get {
				// Casting to a nullable enum lets a null result (no matched movement) fall through
				// every case to the default. That branch returns NoColorCode.
				switch((enumSILOSMethods?)Movement_vehicle_ltr?.Site.ModelSettings.Level_of_service_method) {
					case enumSILOSMethods.Delay_HCM:
					case enumSILOSMethods.Delay_HCM_DegSatn:
					case enumSILOSMethods.Delay_RTA_NSW:
						// Reuses LOSColorCode, so a Type 2 movement still gets the continuous
						// brush here.
						return LOSColorCode;
					default:
						return NoColorCode;
				}
			}
		}

		/// <summary>
		/// For a movement of Type 2 the degree of saturation is not graded; the continuous brush is
		/// returned whatever the value. When no site movement matches, the lifted comparison null
		/// == 2 is false, so the value is classified normally.
		/// </summary>
		public System.Windows.Media.SolidColorBrush DegSatnColorCode {
			get {
				if(Movement_vehicle_ltr?.Type == 2) {
					return System.Windows.Application.Current.TryFindResource("brushMovementDisplayColorClass_Continuous") as System.Windows.Media.SolidColorBrush;
				}
				else {
					// The normalised classifier grades the raw Deg_satn value directly.
					return MovementDisplayColorClassifierNormalised.Classify(Deg_satn);
				}
			}
		}

		/// <summary>
		/// Same Type 2 rule as the other colour codes. Otherwise the integer level of service goes
		/// to the LOS classifier instead of the normalised one.
		/// </summary>
		public SolidColorBrush LOSColorCode {
			get {
				if(Movement_vehicle_ltr?.Type == 2) {
					return System.Windows.Application.Current.TryFindResource("brushMovementDisplayColorClass_Continuous") as System.Windows.Media.SolidColorBrush;
				}
				else {
					return MovementDisplayColorClassifierLOS.Classify(Level_of_service);
				}
			}
		}

		/// <summary>
		/// Same Type 2 rule, applied to the percentile queue storage ratio, which
		/// MovementDisplayValue also shows for QueueStorageRatio.
		/// </summary>
		public SolidColorBrush QueueStorageratioMaxbackPercentileColorCode {
			get {
				if(Movement_vehicle_ltr?.Type == 2) {
					return System.Windows.Application.Current.TryFindResource("brushMovementDisplayColorClass_Continuous") as System.Windows.Media.SolidColorBrush;
				}
				else {
					return MovementDisplayColorClassifierNormalised.Classify(Queue_storageratio_maxback_percentile);
				}
			}
		}

		/// <summary>
		/// Same Type 2 rule, applied to the proportion queued.
		/// </summary>
		public SolidColorBrush ProportionQueuedColorCode {
			get {
				if(Movement_vehicle_ltr?.Type == 2) {
					return System.Windows.Application.Current.TryFindResource("brushMovementDisplayColorClass_Continuous") as System.Windows.Media.SolidColorBrush;
				}
				else {
					return MovementDisplayColorClassifierNormalised.Classify(Proportion_queued);
				}
			}
		}

		/// <summary>
		/// Same Type 2 rule, applied to the stop rate.
		/// </summary>
		public SolidColorBrush StopRateColorCode {
			get {
				if(Movement_vehicle_ltr?.Type == 2) {
					return System.Windows.Application.Current.TryFindResource("brushMovementDisplayColorClass_Continuous") as System.Windows.Media.SolidColorBrush;
				}
				else {
					return MovementDisplayColorClassifierNormalised.Classify(Stop_rate);
				}
			}
		}

		/// <summary>
		/// Travel speed is coloured by its ratio to cruise speed, not by the raw speed. A 30 over
		/// 60 case therefore classifies 0.5.
		/// </summary>
		public SolidColorBrush TravelSpeedColorCode {
			get {
				if(Movement_vehicle_ltr?.Type == 2) {
					return System.Windows.Application.Current.TryFindResource("brushMovementDisplayColorClass_Continuous") as System.Windows.Media.SolidColorBrush;
				}
				else {
					// Each colour property repeats the Movement_vehicle_ltr search on every read,
					// so reading several colours costs several scans of the site's movements.
					return MovementDisplayColorClassifierSpeedEfficiencyRatio.Classify(SpeedEfficiencyRatio);
				}
			}
		}

		/// <summary>
		/// The value that a movement display of the given type (enumSIResourcesMovementDisplays)
		/// shows for this movement, formatted as the reports format that measure.
		/// </summary>
		public string MovementDisplayValue(int displaytype) {
			// The int is cast straight to the enum without validation. A number with no matching
			// case, or a display type not listed, returns an empty string.
			switch((enumSIResourcesMovementDisplays)displaytype) {
				// The format specifier fixes decimals, for example 0.8567 becomes "0.857".
				// Formatting uses the current culture, so the decimal separator follows the user's
				// settings.
				case enumSIResourcesMovementDisplays.DegreeOfSaturation: return Deg_satn.ToString("F3");
				case enumSIResourcesMovementDisplays.PracticalSpareCapacity: return Practical_spare_capacity.ToString("F1");
				// F0 rounds to a whole number, for example 1234.6 becomes "1235".
				case enumSIResourcesMovementDisplays.Capacity: return Capacity_mov.ToString("F0");
				case enumSIResourcesMovementDisplays.ControlDelay: return Delay_control_average.ToString("F1");
				case enumSIResourcesMovementDisplays.GeometricDelay: return Delay_geometric.ToString("F1");
				// Returns the enum name text from LOS, not a number, so it is unaffected by
				// culture formatting.
				case enumSIResourcesMovementDisplays.LOS: return LOS;
				// The Queue and QueueDistance displays both show the percentile back-of-queue
				// values, not the means or cycle-average values.
				case enumSIResourcesMovementDisplays.Queue: return Queue_maxback_percentile.ToString("F1");
				case enumSIResourcesMovementDisplays.QueueDistance: return Queue_dist_maxback_percentile.ToString("F1");
				case enumSIResourcesMovementDisplays.QueueStorageRatio: return Queue_storageratio_maxback_percentile.ToString("F2");
				case enumSIResourcesMovementDisplays.ProportionQueued: return Proportion_queued.ToString("F2");
				case enumSIResourcesMovementDisplays.StopRate: return Stop_rate.ToString("F2");
				case enumSIResourcesMovementDisplays.TotalStops: return Stops_total.ToString("F0");
				case enumSIResourcesMovementDisplays.CruiseSpeed: return Cruise_speed.ToString("F1");
				case enumSIResourcesMovementDisplays.RunningSpeed: return Running_speed.ToString("F1");
				case enumSIResourcesMovementDisplays.TravelSpeed: return Travel_speed.ToString("F1");
				// The TravelTime display shows the per-vehicle average. The total is not shown by
				// any display type.
				case enumSIResourcesMovementDisplays.TravelTime: return Travel_time_average.ToString("F1");
				// Cost and emissions displays show totals. The matching rate columns are never
				// chosen here.
				case enumSIResourcesMovementDisplays.OperatingCost: return Operating_cost_total.ToString("F2");
				case enumSIResourcesMovementDisplays.FuelConsumption: return Fuel_consumption_total.ToString("F1");
				case enumSIResourcesMovementDisplays.CO2: return Carbon_dioxide_total.ToString("F1");
				case enumSIResourcesMovementDisplays.CO: return Carbon_monoxide_total.ToString("F2");
				case enumSIResourcesMovementDisplays.HC: return Hydrocarbons_total.ToString("F3");
				case enumSIResourcesMovementDisplays.NOX: return Nox_total.ToString("F3");
				default: return string.Empty;
			}
		}

		/// <summary>
		/// The colour code of the measure that a movement display of the given type shows; a
		/// measure without one gets NoColorCode.
		/// </summary>
		public SolidColorBrush MovementDisplayColorCode(int displaytype) {
			// Only seven display types have their own colour. Types such as Capacity, Queue or
			// TravelTime fall to the default and get NoColorCode, and so does an unknown number.
			switch((enumSIResourcesMovementDisplays)displaytype) {
				case enumSIResourcesMovementDisplays.DegreeOfSaturation: return DegSatnColorCode;
				case enumSIResourcesMovementDisplays.ControlDelay: return DelayControlAverageColorCode;
				case enumSIResourcesMovementDisplays.LOS: return LOSColorCode;
				case enumSIResourcesMovementDisplays.QueueStorageRatio: return QueueStorageratioMaxbackPercentileColorCode;
				case enumSIResourcesMovementDisplays.ProportionQueued: return ProportionQueuedColorCode;
				case enumSIResourcesMovementDisplays.StopRate: return StopRateColorCode;
				case enumSIResourcesMovementDisplays.TravelSpeed: return TravelSpeedColorCode;
				default: return NoColorCode;
			}
		}

		/// <summary>
		/// Initialize has to run before the child collection is touched. Deserialised instances get
		/// the same setup through OnDeserializing.
		/// </summary>
		public Output_movement_vehicle_ltr() {
			Initialize();
		}

		/// <summary>
		/// Order sets the serialised member order. The Column attribute marks this as the
		/// database-generated identity key that is read back after insert.
		/// </summary>
		[DataMember(Order = 1)]
		[Column(Name = "outputset_movement_vehicle_ltr_id", Storage = "_Outputset_movement_vehicle_ltr_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
		public int Outputset_movement_vehicle_ltr_id {
			get {
				return this._Outputset_movement_vehicle_ltr_id;
			}
			set {
				// Every column setter below follows this pattern. An assignment of the same value
				// raises no events, so the row is not marked as changed.
				if((this._Outputset_movement_vehicle_ltr_id != value)) {
					// PropertyChanging fires before the field is written so that a change tracker
					// listening to it can see the row's state before the write.
					this.SendPropertyChanging();
					this._Outputset_movement_vehicle_ltr_id = value;
					// The name passed must match the property exactly, or bindings listening for
					// it will not refresh.
					this.SendPropertyChanged("Outputset_movement_vehicle_ltr_id");
				}
			}
		}

		/// <summary>
		/// Writing this key directly does not change the Outputset reference. Setting Outputset, by
		/// contrast, rewrites this key without raising this property's own change events.
		/// </summary>
		[DataMember(Order = 2)]
		[Column(Name = "outputset_id", Storage = "_Outputset_id", DbType = "Int NOT NULL")]
		public int Outputset_id {
			get {
				return this._Outputset_id;
			}
			set {
				if((this._Outputset_id != value)) {
					this.SendPropertyChanging();
					this._Outputset_id = value;
					this.SendPropertyChanged("Outputset_id");
				}
			}
		}

		[DataMember(Order = 3)]
		[Column(Name = "demand_flow_total", Storage = "_Demand_flow_total", DbType = "Real NOT NULL")]
		public float Demand_flow_total {
			get {
				return this._Demand_flow_total;
			}
			set {
				if((this._Demand_flow_total != value)) {
					this.SendPropertyChanging();
					this._Demand_flow_total = value;
					this.SendPropertyChanged("Demand_flow_total");
				}
			}
		}

		[DataMember(Order = 4)]
		[Column(Name = "demand_flow_LV", Storage = "_Demand_flow_LV", DbType = "Real NOT NULL")]
		public float Demand_flow_LV {
			get {
				return this._Demand_flow_LV;
			}
			set {
				if((this._Demand_flow_LV != value)) {
					this.SendPropertyChanging();
					this._Demand_flow_LV = value;
					this.SendPropertyChanged("Demand_flow_LV");
				}
			}
		}

		[DataMember(Order = 5)]
		[Column(Name = "demand_flow_HV", Storage = "_Demand_flow_HV", DbType = "Real NOT NULL")]
		public float Demand_flow_HV {
			get {
				return this._Demand_flow_HV;
			}
			set {
				if((this._Demand_flow_HV != value)) {
					this.SendPropertyChanging();
					this._Demand_flow_HV = value;
					this.SendPropertyChanged("Demand_flow_HV");
				}
			}
		}

		[DataMember(Order = 6)]
		[Column(Name = "demand_flow_HV_pct", Storage = "_Demand_flow_HV_pct", DbType = "Real NOT NULL")]
		public float Demand_flow_HV_pct {
			get {
				return this._Demand_flow_HV_pct;
			}
			set {
				if((this._Demand_flow_HV_pct != value)) {
					this.SendPropertyChanging();
					this._Demand_flow_HV_pct = value;
					this.SendPropertyChanged("Demand_flow_HV_pct");
				}
			}
		}

		[DataMember(Order = 7)]
		[Column(Name = "capacity_mov", Storage = "_Capacity_mov", DbType = "Real NOT NULL")]
		public float Capacity_mov {
			get {
				return this._Capacity_mov;
			}
			set {
				if((this._Capacity_mov != value)) {
					this.SendPropertyChanging();
					this._Capacity_mov = value;
					this.SendPropertyChanged("Capacity_mov");
				}
			}
		}

		/// <summary>
		/// Feeds both the DegreeOfSaturation display (three decimals) and DegSatnColorCode.
		/// </summary>
		[DataMember(Order = 8)]
		[Column(Name = "deg_satn", Storage = "_Deg_satn", DbType = "Real NOT NULL")]
		public float Deg_satn {
			get {
				return this._Deg_satn;
			}
			set {
				if((this._Deg_satn != value)) {
					this.SendPropertyChanging();
					this._Deg_satn = value;
					this.SendPropertyChanged("Deg_satn");
				}
			}
		}

		[DataMember(Order = 9)]
		[Column(Name = "practical_spare_capacity", Storage = "_Practical_spare_capacity", DbType = "Real NOT NULL")]
		public float Practical_spare_capacity {
			get {
				return this._Practical_spare_capacity;
			}
			set {
				if((this._Practical_spare_capacity != value)) {
					this.SendPropertyChanging();
					this._Practical_spare_capacity = value;
					this.SendPropertyChanged("Practical_spare_capacity");
				}
			}
		}

		[DataMember(Order = 10)]
		[Column(Name = "delay_control_average", Storage = "_Delay_control_average", DbType = "Real NOT NULL")]
		public float Delay_control_average {
			get {
				return this._Delay_control_average;
			}
			set {
				if((this._Delay_control_average != value)) {
					this.SendPropertyChanging();
					this._Delay_control_average = value;
					this.SendPropertyChanged("Delay_control_average");
				}
			}
		}

		[DataMember(Order = 11)]
		[Column(Name = "delay_control_total_veh", Storage = "_Delay_control_total_veh", DbType = "Real NOT NULL")]
		public float Delay_control_total_veh {
			get {
				return this._Delay_control_total_veh;
			}
			set {
				if((this._Delay_control_total_veh != value)) {
					this.SendPropertyChanging();
					this._Delay_control_total_veh = value;
					this.SendPropertyChanged("Delay_control_total_veh");
				}
			}
		}

		[DataMember(Order = 12)]
		[Column(Name = "delay_control_total_persons", Storage = "_Delay_control_total_persons", DbType = "Real NOT NULL")]
		public float Delay_control_total_persons {
			get {
				return this._Delay_control_total_persons;
			}
			set {
				if((this._Delay_control_total_persons != value)) {
					this.SendPropertyChanging();
					this._Delay_control_total_persons = value;
					this.SendPropertyChanged("Delay_control_total_persons");
				}
			}
		}

		[DataMember(Order = 13)]
		[Column(Name = "delay_stopline_average", Storage = "_Delay_stopline_average", DbType = "Real NOT NULL")]
		public float Delay_stopline_average {
			get {
				return this._Delay_stopline_average;
			}
			set {
				if((this._Delay_stopline_average != value)) {
					this.SendPropertyChanging();
					this._Delay_stopline_average = value;
					this.SendPropertyChanged("Delay_stopline_average");
				}
			}
		}

		[DataMember(Order = 14)]
		[Column(Name = "delay_geometric", Storage = "_Delay_geometric", DbType = "Real NOT NULL")]
		public float Delay_geometric {
			get {
				return this._Delay_geometric;
			}
			set {
				if((this._Delay_geometric != value)) {
					this.SendPropertyChanging();
					this._Delay_geometric = value;
					this.SendPropertyChanged("Delay_geometric");
				}
			}
		}

		/// <summary>
		/// Changing this raises PropertyChanged only for Level_of_service. Derived members such as
		/// LOS and LOSColorCode raise no events of their own.
		/// </summary>
		[DataMember(Order = 15)]
		[Column(Name = "level_of_service", Storage = "_Level_of_service", DbType = "Int NOT NULL")]
		public int Level_of_service {
			get {
				return this._Level_of_service;
			}
			set {
				if((this._Level_of_service != value)) {
					this.SendPropertyChanging();
					this._Level_of_service = value;
					this.SendPropertyChanged("Level_of_service");
				}
			}
		}

		[DataMember(Order = 16)]
		[Column(Name = "queue_cycav_mean", Storage = "_Queue_cycav_mean", DbType = "Real NOT NULL")]
		public float Queue_cycav_mean {
			get {
				return this._Queue_cycav_mean;
			}
			set {
				if((this._Queue_cycav_mean != value)) {
					this.SendPropertyChanging();
					this._Queue_cycav_mean = value;
					this.SendPropertyChanged("Queue_cycav_mean");
				}
			}
		}

		[DataMember(Order = 17)]
		[Column(Name = "queue_cycav_percentile", Storage = "_Queue_cycav_percentile", DbType = "Real NOT NULL")]
		public float Queue_cycav_percentile {
			get {
				return this._Queue_cycav_percentile;
			}
			set {
				if((this._Queue_cycav_percentile != value)) {
					this.SendPropertyChanging();
					this._Queue_cycav_percentile = value;
					this.SendPropertyChanged("Queue_cycav_percentile");
				}
			}
		}

		[DataMember(Order = 18)]
		[Column(Name = "queue_maxback_mean", Storage = "_Queue_maxback_mean", DbType = "Real NOT NULL")]
		public float Queue_maxback_mean {
			get {
				return this._Queue_maxback_mean;
			}
			set {
				if((this._Queue_maxback_mean != value)) {
					this.SendPropertyChanging();
					this._Queue_maxback_mean = value;
					this.SendPropertyChanged("Queue_maxback_mean");
				}
			}
		}

		/// <summary>
		/// Source of the Queue display value.
		/// </summary>
		[DataMember(Order = 19)]
		[Column(Name = "queue_maxback_percentile", Storage = "_Queue_maxback_percentile", DbType = "Real NOT NULL")]
		public float Queue_maxback_percentile {
			get {
				return this._Queue_maxback_percentile;
			}
			set {
				if((this._Queue_maxback_percentile != value)) {
					this.SendPropertyChanging();
					this._Queue_maxback_percentile = value;
					this.SendPropertyChanged("Queue_maxback_percentile");
				}
			}
		}

		[DataMember(Order = 20)]
		[Column(Name = "queue_dist_cycav_mean", Storage = "_Queue_dist_cycav_mean", DbType = "Real NOT NULL")]
		public float Queue_dist_cycav_mean {
			get {
				return this._Queue_dist_cycav_mean;
			}
			set {
				if((this._Queue_dist_cycav_mean != value)) {
					this.SendPropertyChanging();
					this._Queue_dist_cycav_mean = value;
					this.SendPropertyChanged("Queue_dist_cycav_mean");
				}
			}
		}

		[DataMember(Order = 21)]
		[Column(Name = "queue_dist_cycav_percentile", Storage = "_Queue_dist_cycav_percentile", DbType = "Real NOT NULL")]
		public float Queue_dist_cycav_percentile {
			get {
				return this._Queue_dist_cycav_percentile;
			}
			set {
				if((this._Queue_dist_cycav_percentile != value)) {
					this.SendPropertyChanging();
					this._Queue_dist_cycav_percentile = value;
					this.SendPropertyChanged("Queue_dist_cycav_percentile");
				}
			}
		}

		[DataMember(Order = 22)]
		[Column(Name = "queue_dist_maxback_mean", Storage = "_Queue_dist_maxback_mean", DbType = "Real NOT NULL")]
		public float Queue_dist_maxback_mean {
			get {
				return this._Queue_dist_maxback_mean;
			}
			set {
				if((this._Queue_dist_maxback_mean != value)) {
					this.SendPropertyChanging();
					this._Queue_dist_maxback_mean = value;
					this.SendPropertyChanged("Queue_dist_maxback_mean");
				}
			}
		}

		[DataMember(Order = 23)]
		[Column(Name = "queue_dist_maxback_percentile", Storage = "_Queue_dist_maxback_percentile", DbType = "Real NOT NULL")]
		public float Queue_dist_maxback_percentile {
			get {
				return this._Queue_dist_maxback_percentile;
			}
			set {
				if((this._Queue_dist_maxback_percentile != value)) {
					this.SendPropertyChanging();
					this._Queue_dist_maxback_percentile = value;
					this.SendPropertyChanged("Queue_dist_maxback_percentile");
				}
			}
		}

		[DataMember(Order = 24)]
		[Column(Name = "queue_storageratio_maxback_mean", Storage = "_Queue_storageratio_maxback_mean", DbType = "Real NOT NULL")]
		public float Queue_storageratio_maxback_mean {
			get {
				return this._Queue_storageratio_maxback_mean;
			}
			set {
				if((this._Queue_storageratio_maxback_mean != value)) {
					this.SendPropertyChanging();
					this._Queue_storageratio_maxback_mean = value;
					this.SendPropertyChanged("Queue_storageratio_maxback_mean");
				}
			}
		}

		/// <summary>
		/// Source of both the QueueStorageRatio display value and its colour code.
		/// </summary>
		[DataMember(Order = 25)]
		[Column(Name = "queue_storageratio_maxback_percentile", Storage = "_Queue_storageratio_maxback_percentile", DbType = "Real NOT NULL")]
		public float Queue_storageratio_maxback_percentile {
			get {
				return this._Queue_storageratio_maxback_percentile;
			}
			set {
				if((this._Queue_storageratio_maxback_percentile != value)) {
					this.SendPropertyChanging();
					this._Queue_storageratio_maxback_percentile = value;
					this.SendPropertyChanged("Queue_storageratio_maxback_percentile");
				}
			}
		}

		[DataMember(Order = 26)]
		[Column(Name = "stop_rate", Storage = "_Stop_rate", DbType = "Real NOT NULL")]
		public float Stop_rate {
			get {
				return this._Stop_rate;
			}
			set {
				if((this._Stop_rate != value)) {
					this.SendPropertyChanging();
					this._Stop_rate = value;
					this.SendPropertyChanged("Stop_rate");
				}
			}
		}

		[DataMember(Order = 27)]
		[Column(Name = "stops_total", Storage = "_Stops_total", DbType = "Real NOT NULL")]
		public float Stops_total {
			get {
				return this._Stops_total;
			}
			set {
				if((this._Stops_total != value)) {
					this.SendPropertyChanging();
					this._Stops_total = value;
					this.SendPropertyChanged("Stops_total");
				}
			}
		}

		/// <summary>
		/// Source of the ProportionQueued display value and colour code.
		/// </summary>
		[DataMember(Order = 28)]
		[Column(Name = "proportion_queued", Storage = "_Proportion_queued", DbType = "Real NOT NULL")]
		public float Proportion_queued {
			get {
				return this._Proportion_queued;
			}
			set {
				if((this._Proportion_queued != value)) {
					this.SendPropertyChanging();
					this._Proportion_queued = value;
					this.SendPropertyChanged("Proportion_queued");
				}
			}
		}

		[DataMember(Order = 29)]
		[Column(Name = "performance_index", Storage = "_Performance_index", DbType = "Real NOT NULL")]
		public float Performance_index {
			get {
				return this._Performance_index;
			}
			set {
				if((this._Performance_index != value)) {
					this.SendPropertyChanging();
					this._Performance_index = value;
					this.SendPropertyChanged("Performance_index");
				}
			}
		}

		[DataMember(Order = 30)]
		[Column(Name = "travel_distance_total", Storage = "_Travel_distance_total", DbType = "Real NOT NULL")]
		public float Travel_distance_total {
			get {
				return this._Travel_distance_total;
			}
			set {
				if((this._Travel_distance_total != value)) {
					this.SendPropertyChanging();
					this._Travel_distance_total = value;
					this.SendPropertyChanged("Travel_distance_total");
				}
			}
		}

		[DataMember(Order = 31)]
		[Column(Name = "travel_distance_average", Storage = "_Travel_distance_average", DbType = "Real NOT NULL")]
		public float Travel_distance_average {
			get {
				return this._Travel_distance_average;
			}
			set {
				if((this._Travel_distance_average != value)) {
					this.SendPropertyChanging();
					this._Travel_distance_average = value;
					this.SendPropertyChanged("Travel_distance_average");
				}
			}
		}

		[DataMember(Order = 32)]
		[Column(Name = "travel_time_total", Storage = "_Travel_time_total", DbType = "Real NOT NULL")]
		public float Travel_time_total {
			get {
				return this._Travel_time_total;
			}
			set {
				if((this._Travel_time_total != value)) {
					this.SendPropertyChanging();
					this._Travel_time_total = value;
					this.SendPropertyChanged("Travel_time_total");
				}
			}
		}

		[DataMember(Order = 33)]
		[Column(Name = "travel_time_average", Storage = "_Travel_time_average", DbType = "Real NOT NULL")]
		public float Travel_time_average {
			get {
				return this._Travel_time_average;
			}
			set {
				if((this._Travel_time_average != value)) {
					this.SendPropertyChanging();
					this._Travel_time_average = value;
					this.SendPropertyChanged("Travel_time_average");
				}
			}
		}

		/// <summary>
		/// Together with Cruise_speed this forms SpeedEfficiencyRatio. A change to either raises
		/// events only under its own name, not under the ratio or TravelSpeedColorCode.
		/// </summary>
		[DataMember(Order = 34)]
		[Column(Name = "travel_speed", Storage = "_Travel_speed", DbType = "Real NOT NULL")]
		public float Travel_speed {
			get {
				return this._Travel_speed;
			}
			set {
				if((this._Travel_speed != value)) {
					this.SendPropertyChanging();
					this._Travel_speed = value;
					this.SendPropertyChanged("Travel_speed");
				}
			}
		}

		[DataMember(Order = 35)]
		[Column(Name = "running_speed", Storage = "_Running_speed", DbType = "Real NOT NULL")]
		public float Running_speed {
			get {
				return this._Running_speed;
			}
			set {
				if((this._Running_speed != value)) {
					this.SendPropertyChanging();
					this._Running_speed = value;
					this.SendPropertyChanged("Running_speed");
				}
			}
		}

		/// <summary>
		/// Divisor of SpeedEfficiencyRatio, so a zero value here gives a non-finite ratio.
		/// </summary>
		[DataMember(Order = 36)]
		[Column(Name = "cruise_speed", Storage = "_Cruise_speed", DbType = "Real NOT NULL")]
		public float Cruise_speed {
			get {
				return this._Cruise_speed;
			}
			set {
				if((this._Cruise_speed != value)) {
					this.SendPropertyChanging();
					this._Cruise_speed = value;
					this.SendPropertyChanged("Cruise_speed");
				}
			}
		}

		[DataMember(Order = 37)]
		[Column(Name = "operating_cost_total", Storage = "_Operating_cost_total", DbType = "Real NOT NULL")]
		public float Operating_cost_total {
			get {
				return this._Operating_cost_total;
			}
			set {
				if((this._Operating_cost_total != value)) {
					this.SendPropertyChanging();
					this._Operating_cost_total = value;
					this.SendPropertyChanged("Operating_cost_total");
				}
			}
		}

		[DataMember(Order = 38)]
		[Column(Name = "fuel_consumption_total", Storage = "_Fuel_consumption_total", DbType = "Real NOT NULL")]
		public float Fuel_consumption_total {
			get {
				return this._Fuel_consumption_total;
			}
			set {
				if((this._Fuel_consumption_total != value)) {
					this.SendPropertyChanging();
					this._Fuel_consumption_total = value;
					this.SendPropertyChanged("Fuel_consumption_total");
				}
			}
		}

		[DataMember(Order = 39)]
		[Column(Name = "carbon_dioxide_total", Storage = "_Carbon_dioxide_total", DbType = "Real NOT NULL")]
		public float Carbon_dioxide_total {
			get {
				return this._Carbon_dioxide_total;
			}
			set {
				if((this._Carbon_dioxide_total != value)) {
					this.SendPropertyChanging();
					this._Carbon_dioxide_total = value;
					this.SendPropertyChanged("Carbon_dioxide_total");
				}
			}
		}

		[DataMember(Order = 40)]
		[Column(Name = "hydrocarbons_total", Storage = "_Hydrocarbons_total", DbType = "Real NOT NULL")]
		public float Hydrocarbons_total {
			get {
				return this._Hydrocarbons_total;
			}
			set {
				if((this._Hydrocarbons_total != value)) {
					this.SendPropertyChanging();
					this._Hydrocarbons_total = value;
					this.SendPropertyChanged("Hydrocarbons_total");
				}
			}
		}

		[DataMember(Order = 41)]
		[Column(Name = "carbon_monoxide_total", Storage = "_Carbon_monoxide_total", DbType = "Real NOT NULL")]
		public float Carbon_monoxide_total {
			get {
				return this._Carbon_monoxide_total;
			}
			set {
				if((this._Carbon_monoxide_total != value)) {
					this.SendPropertyChanging();
					this._Carbon_monoxide_total = value;
					this.SendPropertyChanged("Carbon_monoxide_total");
				}
			}
		}

		[DataMember(Order = 42)]
		[Column(Name = "nox_total", Storage = "_Nox_total", DbType = "Real NOT NULL")]
		public float Nox_total {
			get {
				return this._Nox_total;
			}
			set {
				if((this._Nox_total != value)) {
					this.SendPropertyChanging();
					this._Nox_total = value;
					this.SendPropertyChanged("Nox_total");
				}
			}
		}

		[DataMember(Order = 43)]
		[Column(Name = "operating_cost_rate", Storage = "_Operating_cost_rate", DbType = "Real NOT NULL")]
		public float Operating_cost_rate {
			get {
				return this._Operating_cost_rate;
			}
			set {
				if((this._Operating_cost_rate != value)) {
					this.SendPropertyChanging();
					this._Operating_cost_rate = value;
					this.SendPropertyChanged("Operating_cost_rate");
				}
			}
		}

		[DataMember(Order = 44)]
		[Column(Name = "fuel_consumption_rate", Storage = "_Fuel_consumption_rate", DbType = "Real NOT NULL")]
		public float Fuel_consumption_rate {
			get {
				return this._Fuel_consumption_rate;
			}
			set {
				if((this._Fuel_consumption_rate != value)) {
					this.SendPropertyChanging();
					this._Fuel_consumption_rate = value;
					this.SendPropertyChanged("Fuel_consumption_rate");
				}
			}
		}

		[DataMember(Order = 45)]
		[Column(Name = "carbon_dioxide_rate", Storage = "_Carbon_dioxide_rate", DbType = "Real NOT NULL")]
		public float Carbon_dioxide_rate {
			get {
				return this._Carbon_dioxide_rate;
			}
			set {
				if((this._Carbon_dioxide_rate != value)) {
					this.SendPropertyChanging();
					this._Carbon_dioxide_rate = value;
					this.SendPropertyChanged("Carbon_dioxide_rate");
				}
			}
		}

		[DataMember(Order = 46)]
		[Column(Name = "hydrocarbons_rate", Storage = "_Hydrocarbons_rate", DbType = "Real NOT NULL")]
		public float Hydrocarbons_rate {
			get {
				return this._Hydrocarbons_rate;
			}
			set {
				if((this._Hydrocarbons_rate != value)) {
					this.SendPropertyChanging();
					this._Hydrocarbons_rate = value;
					this.SendPropertyChanged("Hydrocarbons_rate");
				}
			}
		}

		[DataMember(Order = 47)]
		[Column(Name = "carbon_monoxide_rate", Storage = "_Carbon_monoxide_rate", DbType = "Real NOT NULL")]
		public float Carbon_monoxide_rate {
			get {
				return this._Carbon_monoxide_rate;
			}
			set {
				if((this._Carbon_monoxide_rate != value)) {
					this.SendPropertyChanging();
					this._Carbon_monoxide_rate = value;
					this.SendPropertyChanged("Carbon_monoxide_rate");
				}
			}
		}

		[DataMember(Order = 48)]
		[Column(Name = "nox_rate", Storage = "_Nox_rate", DbType = "Real NOT NULL")]
		public float Nox_rate {
			get {
				return this._Nox_rate;
			}
			set {
				if((this._Nox_rate != value)) {
					this.SendPropertyChanging();
					this._Nox_rate = value;
					this.SendPropertyChanged("Nox_rate");
				}
			}
		}

		[DataMember(Order = 49)]
		[Column(Name = "green_periods", Storage = "_Green_periods", DbType = "Int NOT NULL")]
		public int Green_periods {
			get {
				return this._Green_periods;
			}
			set {
				if((this._Green_periods != value)) {
					this.SendPropertyChanging();
					this._Green_periods = value;
					this.SendPropertyChanged("Green_periods");
				}
			}
		}

		/// <summary>
		/// Changing Origin or Turndesignation changes which site movement the lookup finds on the
		/// next read, and with it every Type 2 colour decision.
		/// </summary>
		[DataMember(Order = 50)]
		[Column(Name = "origin", Storage = "_Origin", DbType = "Int NOT NULL")]
		public int Origin {
			get {
				return this._Origin;
			}
			set {
				if((this._Origin != value)) {
					this.SendPropertyChanging();
					this._Origin = value;
					this.SendPropertyChanged("Origin");
				}
			}
		}

		[DataMember(Order = 51)]
		[Column(Name = "turndesignation", Storage = "_Turndesignation", DbType = "Int NOT NULL")]
		public int Turndesignation {
			get {
				return this._Turndesignation;
			}
			set {
				if((this._Turndesignation != value)) {
					this.SendPropertyChanging();
					this._Turndesignation = value;
					this.SendPropertyChanged("Turndesignation");
				}
			}
		}

		[DataMember(Order = 52)]
		[Column(Name = "x1_flag", Storage = "_X1_flag", DbType = "Int NOT NULL")]
		public int X1_flag {
			get {
				return this._X1_flag;
			}
			set {
				if((this._X1_flag != value)) {
					this.SendPropertyChanging();
					this._X1_flag = value;
					this.SendPropertyChanged("X1_flag");
				}
			}
		}

		/// <summary>
		/// EmitDefaultValue = false drops the member from output when the getter returns null. This
		/// works with the serializing check so that children never loaded are left out instead of
		/// being fetched.
		/// </summary>
		[DataMember(Order = 53, EmitDefaultValue = false)]
		[Association(Name = "Output_movement_vehicle_ltr_Output_movement_vehicle_ltr_gp", Storage = "_Output_movement_vehicle_ltr_gps", ThisKey = "Outputset_movement_vehicle_ltr_id", OtherKey = "Output_movement_vehicle_ltr_id")]
		public EntitySet<Output_movement_vehicle_ltr_gp> Output_movement_vehicle_ltr_gps {
			get {
				// While serialising, an EntitySet that has neither loaded nor been assigned values
				// returns null. Enumerating it would otherwise start a deferred database load.
				if(serializing && !_Output_movement_vehicle_ltr_gps.HasLoadedOrAssignedValues) {
					return null;
				}
				return this._Output_movement_vehicle_ltr_gps;
			}
			set {
				// Assign replaces the contents of the existing EntitySet rather than the field
				// itself. The attach and detach callbacks therefore stay wired, and the
				// serializer's write during deserialisation lands in the set that Initialize
				// created.
				this._Output_movement_vehicle_ltr_gps.Assign(value);
			}
		}

		/// <summary>
		/// DeleteOnNull means that setting the parent to null marks this row for deletion on the
		/// next submit. With no DataMember attribute, the parent is not serialised with this row.
		/// </summary>
		[Association(Name = "Outputset_Output_movement_vehicle_ltr", Storage = "_Outputset", ThisKey = "Outputset_id", OtherKey = "Outputset_id", IsForeignKey = true, DeleteOnNull = true)]
		public Outputset Outputset {
			get {
				return _Outputset.Entity;
			}
			set {
				Outputset previousValue = this._Outputset.Entity;
				// The second condition lets the first assignment go through even when the value
				// equals the default null, so an unloaded reference is always recorded as
				// assigned.
				if(((previousValue != value) || (this._Outputset.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if((previousValue != null)) {
						// The reference is cleared before the row leaves the old parent's
						// collection. Any callback that sets Outputset to null during Remove then
						// finds nothing to change.
						this._Outputset.Entity = null;
						previousValue.Output_movement_vehicle_ltrs.Remove(this);
					}
					this._Outputset.Entity = value;
					if((value != null)) {
						// The row joins the new parent's collection, and the key field is copied
						// from the parent so the foreign key and reference agree.
						value.Output_movement_vehicle_ltrs.Add(this);
						this._Outputset_id = value.Outputset_id;
					}
					else {
						// A null parent resets the key to 0.
						this._Outputset_id = default(int);
					}
					this.SendPropertyChanged("Outputset");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raised only when a handler is attached. It always passes the shared empty-name
		/// arguments, whatever is changing.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if((PropertyChanging != null)) {
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Builds new arguments each call, carrying the specific property name that changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) {
			if((PropertyChanged != null)) {
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// The EntitySet calls this when a child is added. It announces the change on this parent,
		/// then points the child's reference back at this row.
		/// </summary>
		private void attach_Output_movement_vehicle_ltr_gps(Output_movement_vehicle_ltr_gp entity) {
			this.SendPropertyChanging();
			entity.Output_movement_vehicle_ltr = this;
		}

		/// <summary>
		/// The EntitySet calls this when a child is removed. It announces the change on this parent
		/// and clears the child's back-reference.
		/// </summary>
		private void detach_Output_movement_vehicle_ltr_gps(Output_movement_vehicle_ltr_gp entity) {
			this.SendPropertyChanging();
			entity.Output_movement_vehicle_ltr = null;
		}

		/// <summary>
		/// Shared by the constructor and OnDeserializing. DataContractSerializer creates objects
		/// without running constructors, so without this the child set would be null and its getter
		/// and setter would throw.
		/// </summary>
		private void Initialize() {
			this._Output_movement_vehicle_ltr_gps = new EntitySet<Output_movement_vehicle_ltr_gp>(new Action<Output_movement_vehicle_ltr_gp>(this.attach_Output_movement_vehicle_ltr_gps), new Action<Output_movement_vehicle_ltr_gp>(this.detach_Output_movement_vehicle_ltr_gps));
			// Resets the parent reference to empty, so a deserialised row starts with no loaded or
			// assigned parent.
			this._Outputset = default(EntityRef<Outputset>);
		}
		
		/// <summary>
		/// This runs before any members are read in, so the child set exists when the serializer
		/// assigns Output_movement_vehicle_ltr_gps.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used by DataContractSerializer")]
		[OnDeserializing()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context) {
			Initialize();
		}
		
		[OnSerializing()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnSerializing(StreamingContext context) {
			// Set before members are written, so the child-collection getter can withhold an
			// unloaded set.
			serializing = true;
		}
		
		[OnSerialized()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnSerialized(StreamingContext context) {
			// Cleared after writing, so normal access to the child collection loads it again.
			serializing = false;
		}
	}
}

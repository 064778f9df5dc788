/*
 * Maps one row of the output_lane table to an object for LINQ to SQL and for DataContract
 * serialization, holding the numeric results stored for a single lane. Each scalar setter follows
 * the same pattern: it skips equal values, raises PropertyChanging before writing the backing
 * field and PropertyChanged after. The DataContext change tracker relies on that order. Two child
 * collections, green periods and ltr rows, are created in Initialize with attach and detach
 * callbacks that keep each child's back-reference pointing at this row. The parent Outputset
 * reference keeps Outputset_id and the parent's Output_lanes collection in step. A serializing
 * flag, set by the serialization callbacks, stops the collection getters from returning sets that
 * were never loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Data;
using System.Runtime.Serialization;
using AlroVex.SI.Resources;

namespace AlroVex.SI.Data
{
    /// <summary>
    /// Only members marked DataMember are serialized. The computed navigation properties below and
    /// the Outputset reference are not, so they are rebuilt from keys and associations after a
    /// round trip.
    /// </summary>
    [Table(Name = "output_lane")]
    [DataContract]
    public class Output_lane : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Finds the lane by walking Outputset, then Site, then Legs, taking the first leg whose
        /// Orientation equals this row's Orientation, then the first lane in it with the same
        /// Laneno. Outputset, its Site and a matching leg must all be non-null, or the chained
        /// access throws. If the leg exists but holds no matching lane, the result is null.
        /// </summary>
        public Lane Lane
        {
            get { return Outputset.Site.Legs.FirstOrDefault(i => i.Orientation == Orientation).Lanes.FirstOrDefault(i => i.Laneno == Laneno); }
        }

        /// <summary>
        /// Returns the first ltr child whose Turndesignation equals the integer value of
        /// Common.Turndesignations.Left, or null if none matches. Enumerating the set can trigger a
        /// deferred load when the entity is attached to a DataContext.
        /// </summary>
        public Output_lane_ltr Left
        {
            get { return Output_lane_ltrs.FirstOrDefault(i => i.Turndesignation == (int)Common.Turndesignations.Left); }
        }

        /// <summary>
        /// Same lookup as Left, keyed on the Through designation. Only the first match is returned
        /// if several children share it.
        /// </summary>
        public Output_lane_ltr Through
        {
            get { return Output_lane_ltrs.FirstOrDefault(i => i.Turndesignation == (int)Common.Turndesignations.Through); }
        }

        /// <summary>
        /// Same lookup as Left, keyed on the Right designation.
        /// </summary>
        public Output_lane_ltr Right
        {
            get { return Output_lane_ltrs.FirstOrDefault(i => i.Turndesignation == (int)Common.Turndesignations.Right); }
        }

        /// <summary>
        /// Selects by position, not by any field. Index 0 is whatever the EntitySet yields first,
        /// so the load or add order of green periods decides which one this is. Returns null only
        /// when the set is empty.
        /// </summary>
        public Output_lane_greenperiod OutputLaneGreenperiodForBlank
        {
            get { return Output_lane_greenperiods.Count > 0 ? Output_lane_greenperiods[0] : null; }  // unsaturated and saturated blank stage
        }

        /// <summary>
        /// Needs at least two green periods. With a count of 1 this returns null, while
        /// OutputLaneGreenperiodForBlank still returns element 0.
        /// </summary>
        public Output_lane_greenperiod OutputLaneGreenperiodForRed
        {
            get { return Output_lane_greenperiods.Count > 1 ? Output_lane_greenperiods[1] : null; }  // saturated red stage
        }

        /// <summary>
        /// Both EntitySets must exist before any setter, getter or association is used. Without
        /// Initialize, reading Output_lane_greenperiods.Count would dereference a null field.
        /// </summary>
        public Output_lane()
        {
            Initialize();
        }

        /// <summary>
        /// Foreign key to the owning output set. Setting it here changes only the scalar and leaves
        /// the Outputset reference alone. The Outputset setter, by contrast, writes _Outputset_id
        /// directly without raising a notification named Outputset_id.
        /// </summary>
        [Column(Name = "outputset_id", Storage = "_Outputset_id", DbType = "Int NOT NULL")]
        [DataMember(Order = 1)]
        public int Outputset_id
        {
            get { return _Outputset_id; }
            set
            {
                // The equality check suppresses both events when the value is unchanged, so the
                // change tracker does not mark the row dirty for a no-op assignment.
                if (_Outputset_id != value)
                {
                    // PropertyChanging must fire before the field is overwritten, so that a
                    // tracking DataContext can capture the original value. Raising it after the
                    // assignment would lose the old value.
                    SendPropertyChanging();
                    _Outputset_id = value;
                    SendPropertyChanged("Outputset_id");
                }
            }
        }
        private int _Outputset_id;


        /// <summary>
        /// A float property mapped to a SQL Real column, which is single precision like float, so
        /// values round-trip without narrowing.
        /// </summary>
        [Column(Name = "capacity", Storage = "_Capacity", DbType = "Real NOT NULL")]
        [DataMember(Order = 2)]
        public float Capacity
        {
            get { return _Capacity; }
            set
            {
                // Comparison uses float inequality. Because NaN never equals NaN, assigning NaN
                // when the field already holds NaN still raises both events and marks the row
                // changed.
                if (_Capacity != value)
                {
                    SendPropertyChanging();
                    _Capacity = value;
                    SendPropertyChanged("Capacity");
                }
            }
        }
        private float _Capacity;


        /// <summary>
        /// Same pattern as Capacity. No relation to Capacity or Capacity_min is enforced, and any
        /// float value is accepted.
        /// </summary>
        [Column(Name = "capacity_end_deps", Storage = "_Capacity_end_deps", DbType = "Real NOT NULL")]
        [DataMember(Order = 3)]
        public float Capacity_end_deps
        {
            get { return _Capacity_end_deps; }
            set
            {
                if (_Capacity_end_deps != value)
                {
                    SendPropertyChanging();
                    _Capacity_end_deps = value;
                    SendPropertyChanged("Capacity_end_deps");
                }
            }
        }
        private float _Capacity_end_deps;


        /// <summary>
        /// Accepts any float. Nothing here checks that this value is less than or equal to
        /// Capacity.
        /// </summary>
        [Column(Name = "capacity_min", Storage = "_Capacity_min", DbType = "Real NOT NULL")]
        [DataMember(Order = 4)]
        public float Capacity_min
        {
            get { return _Capacity_min; }
            set
            {
                if (_Capacity_min != value)
                {
                    SendPropertyChanging();
                    _Capacity_min = value;
                    SendPropertyChanged("Capacity_min");
                }
            }
        }
        private float _Capacity_min;


        /// <summary>
        /// Every delay column below follows the same change-notification pattern. The DataMember
        /// Order values fix their sequence in serialized output to match the column order of the
        /// class.
        /// </summary>
        [Column(Name = "delay_ctrl", Storage = "_Delay_ctrl", DbType = "Real NOT NULL")]
        [DataMember(Order = 5)]
        public float Delay_ctrl
        {
            get { return _Delay_ctrl; }
            set
            {
                if (_Delay_ctrl != value)
                {
                    SendPropertyChanging();
                    _Delay_ctrl = value;
                    SendPropertyChanged("Delay_ctrl");
                }
            }
        }
        private float _Delay_ctrl;


        [Column(Name = "delay_geo", Storage = "_Delay_geo", DbType = "Real NOT NULL")]
        [DataMember(Order = 6)]
        public float Delay_geo
        {
            get { return _Delay_geo; }
            set
            {
                if (_Delay_geo != value)
                {
                    SendPropertyChanging();
                    _Delay_geo = value;
                    SendPropertyChanged("Delay_geo");
                }
            }
        }
        private float _Delay_geo;


        [Column(Name = "delay_idle", Storage = "_Delay_idle", DbType = "Real NOT NULL")]
        [DataMember(Order = 7)]
        public float Delay_idle
        {
            get { return _Delay_idle; }
            set
            {
                if (_Delay_idle != value)
                {
                    SendPropertyChanging();
                    _Delay_idle = value;
                    SendPropertyChanged("Delay_idle");
                }
            }
        }
        private float _Delay_idle;


        /// <summary>
        /// The suffixed pairs here and in the queue and stop-rate columns are independent columns.
        /// No setter keeps them consistent with one another.
        /// </summary>
        [Column(Name = "delay_model_1", Storage = "_Delay_model_1", DbType = "Real NOT NULL")]
        [DataMember(Order = 8)]
        public float Delay_model_1
        {
            get { return _Delay_model_1; }
            set
            {
                if (_Delay_model_1 != value)
                {
                    SendPropertyChanging();
                    _Delay_model_1 = value;
                    SendPropertyChanged("Delay_model_1");
                }
            }
        }
        private float _Delay_model_1;


        [Column(Name = "delay_model_2", Storage = "_Delay_model_2", DbType = "Real NOT NULL")]
        [DataMember(Order = 9)]
        public float Delay_model_2
        {
            get { return _Delay_model_2; }
            set
            {
                if (_Delay_model_2 != value)
                {
                    SendPropertyChanging();
                    _Delay_model_2 = value;
                    SendPropertyChanged("Delay_model_2");
                }
            }
        }
        private float _Delay_model_2;


        [Column(Name = "delay_n", Storage = "_Delay_n", DbType = "Real NOT NULL")]
        [DataMember(Order = 10)]
        public float Delay_n
        {
            get { return _Delay_n; }
            set
            {
                if (_Delay_n != value)
                {
                    SendPropertyChanging();
                    _Delay_n = value;
                    SendPropertyChanged("Delay_n");
                }
            }
        }
        private float _Delay_n;


        /// <summary>
        /// The last of the delay columns. Like the others, it is written only through its own
        /// setter or by the loader.
        /// </summary>
        [Column(Name = "delay_q", Storage = "_Delay_q", DbType = "Real NOT NULL")]
        [DataMember(Order = 11)]
        public float Delay_q
        {
            get { return _Delay_q; }
            set
            {
                if (_Delay_q != value)
                {
                    SendPropertyChanging();
                    _Delay_q = value;
                    SendPropertyChanged("Delay_q");
                }
            }
        }
        private float _Delay_q;


        /// <summary>
        /// Flow_total is stored on its own. It is not derived from Flow_lv and Flow_hv, so the
        /// three can disagree if set separately.
        /// </summary>
        [Column(Name = "flow_total", Storage = "_Flow_total", DbType = "Real NOT NULL")]
        [DataMember(Order = 12)]
        public float Flow_total
        {
            get { return _Flow_total; }
            set
            {
                if (_Flow_total != value)
                {
                    SendPropertyChanging();
                    _Flow_total = value;
                    SendPropertyChanged("Flow_total");
                }
            }
        }
        private float _Flow_total;


        [Column(Name = "prop_queued", Storage = "_Prop_queued", DbType = "Real NOT NULL")]
        [DataMember(Order = 13)]
        public float Prop_queued
        {
            get { return _Prop_queued; }
            set
            {
                if (_Prop_queued != value)
                {
                    SendPropertyChanging();
                    _Prop_queued = value;
                    SendPropertyChanged("Prop_queued");
                }
            }
        }
        private float _Prop_queued;


        /// <summary>
        /// No range check applies, so values outside 0 to 1 are stored as given.
        /// </summary>
        [Column(Name = "prob_blockage", Storage = "_Prob_blockage", DbType = "Real NOT NULL")]
        [DataMember(Order = 14)]
        public float Prob_blockage
        {
            get { return _Prob_blockage; }
            set
            {
                if (_Prob_blockage != value)
                {
                    SendPropertyChanging();
                    _Prob_blockage = value;
                    SendPropertyChanged("Prob_blockage");
                }
            }
        }
        private float _Prob_blockage;


        /// <summary>
        /// The queue columns follow the same pattern. The cycav and maxback groups each store two
        /// values plus a mean and a percentile, all set independently.
        /// </summary>
        [Column(Name = "queue_space", Storage = "_Queue_space", DbType = "Real NOT NULL")]
        [DataMember(Order = 15)]
        public float Queue_space
        {
            get { return _Queue_space; }
            set
            {
                if (_Queue_space != value)
                {
                    SendPropertyChanging();
                    _Queue_space = value;
                    SendPropertyChanged("Queue_space");
                }
            }
        }
        private float _Queue_space;


        [Column(Name = "queue_cycav_1", Storage = "_Queue_cycav_1", DbType = "Real NOT NULL")]
        [DataMember(Order = 16)]
        public float Queue_cycav_1
        {
            get { return _Queue_cycav_1; }
            set
            {
                if (_Queue_cycav_1 != value)
                {
                    SendPropertyChanging();
                    _Queue_cycav_1 = value;
                    SendPropertyChanged("Queue_cycav_1");
                }
            }
        }
        private float _Queue_cycav_1;


        [Column(Name = "queue_cycav_2", Storage = "_Queue_cycav_2", DbType = "Real NOT NULL")]
        [DataMember(Order = 17)]
        public float Queue_cycav_2
        {
            get { return _Queue_cycav_2; }
            set
            {
                if (_Queue_cycav_2 != value)
                {
                    SendPropertyChanging();
                    _Queue_cycav_2 = value;
                    SendPropertyChanged("Queue_cycav_2");
                }
            }
        }
        private float _Queue_cycav_2;


        /// <summary>
        /// The mean is not computed from Queue_cycav_1 and Queue_cycav_2 here. Callers must write
        /// it themselves.
        /// </summary>
        [Column(Name = "queue_cycav_mean", Storage = "_Queue_cycav_mean", DbType = "Real NOT NULL")]
        [DataMember(Order = 18)]
        public float Queue_cycav_mean
        {
            get { return _Queue_cycav_mean; }
            set
            {
                if (_Queue_cycav_mean != value)
                {
                    SendPropertyChanging();
                    _Queue_cycav_mean = value;
                    SendPropertyChanged("Queue_cycav_mean");
                }
            }
        }
        private float _Queue_cycav_mean;


        [Column(Name = "queue_cycav_percentile", Storage = "_Queue_cycav_percentile", DbType = "Real NOT NULL")]
        [DataMember(Order = 19)]
        public float Queue_cycav_percentile
        {
            get { return _Queue_cycav_percentile; }
            set
            {
                if (_Queue_cycav_percentile != value)
                {
                    SendPropertyChanging();
                    _Queue_cycav_percentile = value;
                    SendPropertyChanged("Queue_cycav_percentile");
                }
            }
        }
        private float _Queue_cycav_percentile;


        [Column(Name = "queue_maxback_1", Storage = "_Queue_maxback_1", DbType = "Real NOT NULL")]
        [DataMember(Order = 20)]
        public float Queue_maxback_1
        {
            get { return _Queue_maxback_1; }
            set
            {
                if (_Queue_maxback_1 != value)
                {
                    SendPropertyChanging();
                    _Queue_maxback_1 = value;
                    SendPropertyChanged("Queue_maxback_1");
                }
            }
        }
        private float _Queue_maxback_1;


        [Column(Name = "queue_maxback_2", Storage = "_Queue_maxback_2", DbType = "Real NOT NULL")]
        [DataMember(Order = 21)]
        public float Queue_maxback_2
        {
            get { return _Queue_maxback_2; }
            set
            {
                if (_Queue_maxback_2 != value)
                {
                    SendPropertyChanging();
                    _Queue_maxback_2 = value;
                    SendPropertyChanged("Queue_maxback_2");
                }
            }
        }
        private float _Queue_maxback_2;


        /// <summary>
        /// As with Queue_cycav_mean, this column is stored rather than derived from the two maxback
        /// values.
        /// </summary>
        [Column(Name = "queue_maxback_mean", Storage = "_Queue_maxback_mean", DbType = "Real NOT NULL")]
        [DataMember(Order = 22)]
        public float Queue_maxback_mean
        {
            get { return _Queue_maxback_mean; }
            set
            {
                if (_Queue_maxback_mean != value)
                {
                    SendPropertyChanging();
                    _Queue_maxback_mean = value;
                    SendPropertyChanged("Queue_maxback_mean");
                }
            }
        }
        private float _Queue_maxback_mean;


        [Column(Name = "queue_maxback_percentile", Storage = "_Queue_maxback_percentile", DbType = "Real NOT NULL")]
        [DataMember(Order = 23)]
        public float Queue_maxback_percentile
        {
            get { return _Queue_maxback_percentile; }
            set
            {
                if (_Queue_maxback_percentile != value)
                {
                    SendPropertyChanging();
                    _Queue_maxback_percentile = value;
                    SendPropertyChanged("Queue_maxback_percentile");
                }
            }
        }
        private float _Queue_maxback_percentile;


        /// <summary>
        /// A float like the other queue columns, with no lower bound enforced.
        /// </summary>
        [Column(Name = "queue_overflow", Storage = "_Queue_overflow", DbType = "Real NOT NULL")]
        [DataMember(Order = 24)]
        public float Queue_overflow
        {
            get { return _Queue_overflow; }
            set
            {
                if (_Queue_overflow != value)
                {
                    SendPropertyChanging();
                    _Queue_overflow = value;
                    SendPropertyChanged("Queue_overflow");
                }
            }
        }
        private float _Queue_overflow;


        /// <summary>
        /// The three satflow columns are independent stored values. Setting one never updates
        /// another.
        /// </summary>
        [Column(Name = "satflow_basic", Storage = "_Satflow_basic", DbType = "Real NOT NULL")]
        [DataMember(Order = 25)]
        public float Satflow_basic
        {
            get { return _Satflow_basic; }
            set
            {
                if (_Satflow_basic != value)
                {
                    SendPropertyChanging();
                    _Satflow_basic = value;
                    SendPropertyChanged("Satflow_basic");
                }
            }
        }
        private float _Satflow_basic;


        [Column(Name = "satflow_scats", Storage = "_Satflow_scats", DbType = "Real NOT NULL")]
        [DataMember(Order = 26)]
        public float Satflow_scats
        {
            get { return _Satflow_scats; }
            set
            {
                if (_Satflow_scats != value)
                {
                    SendPropertyChanging();
                    _Satflow_scats = value;
                    SendPropertyChanged("Satflow_scats");
                }
            }
        }
        private float _Satflow_scats;


        [Column(Name = "satflow_scats_mf", Storage = "_Satflow_scats_mf", DbType = "Real NOT NULL")]
        [DataMember(Order = 27)]
        public float Satflow_scats_mf
        {
            get { return _Satflow_scats_mf; }
            set
            {
                if (_Satflow_scats_mf != value)
                {
                    SendPropertyChanging();
                    _Satflow_scats_mf = value;
                    SendPropertyChanged("Satflow_scats_mf");
                }
            }
        }
        private float _Satflow_scats_mf;


        /// <summary>
        /// Maps a SQL Bit NOT NULL column to a non-nullable bool, so a database null cannot be
        /// represented.
        /// </summary>
        [Column(Name = "shortlane_flow_moved", Storage = "_Shortlane_flow_moved", DbType = "Bit NOT NULL")]
        [DataMember(Order = 28)]
        public bool Shortlane_flow_moved
        {
            get { return _Shortlane_flow_moved; }
            set
            {
                if (_Shortlane_flow_moved != value)
                {
                    SendPropertyChanging();
                    _Shortlane_flow_moved = value;
                    SendPropertyChanged("Shortlane_flow_moved");
                }
            }
        }
        private bool _Shortlane_flow_moved;


        /// <summary>
        /// The stop-rate columns use the same change-notification pattern. Stoprate_overall is
        /// stored rather than combined from the others.
        /// </summary>
        [Column(Name = "stoprate_1", Storage = "_Stoprate_1", DbType = "Real NOT NULL")]
        [DataMember(Order = 29)]
        public float Stoprate_1
        {
            get { return _Stoprate_1; }
            set
            {
                if (_Stoprate_1 != value)
                {
                    SendPropertyChanging();
                    _Stoprate_1 = value;
                    SendPropertyChanged("Stoprate_1");
                }
            }
        }
        private float _Stoprate_1;


        [Column(Name = "stoprate_2", Storage = "_Stoprate_2", DbType = "Real NOT NULL")]
        [DataMember(Order = 30)]
        public float Stoprate_2
        {
            get { return _Stoprate_2; }
            set
            {
                if (_Stoprate_2 != value)
                {
                    SendPropertyChanging();
                    _Stoprate_2 = value;
                    SendPropertyChanged("Stoprate_2");
                }
            }
        }
        private float _Stoprate_2;


        [Column(Name = "stoprate_geo", Storage = "_Stoprate_geo", DbType = "Real NOT NULL")]
        [DataMember(Order = 31)]
        public float Stoprate_geo
        {
            get { return _Stoprate_geo; }
            set
            {
                if (_Stoprate_geo != value)
                {
                    SendPropertyChanging();
                    _Stoprate_geo = value;
                    SendPropertyChanged("Stoprate_geo");
                }
            }
        }
        private float _Stoprate_geo;


        [Column(Name = "stoprate_overall", Storage = "_Stoprate_overall", DbType = "Real NOT NULL")]
        [DataMember(Order = 32)]
        public float Stoprate_overall
        {
            get { return _Stoprate_overall; }
            set
            {
                if (_Stoprate_overall != value)
                {
                    SendPropertyChanging();
                    _Stoprate_overall = value;
                    SendPropertyChanged("Stoprate_overall");
                }
            }
        }
        private float _Stoprate_overall;


        [Column(Name = "stoprate_qmovup", Storage = "_Stoprate_qmovup", DbType = "Real NOT NULL")]
        [DataMember(Order = 33)]
        public float Stoprate_qmovup
        {
            get { return _Stoprate_qmovup; }
            set
            {
                if (_Stoprate_qmovup != value)
                {
                    SendPropertyChanging();
                    _Stoprate_qmovup = value;
                    SendPropertyChanged("Stoprate_qmovup");
                }
            }
        }
        private float _Stoprate_qmovup;


        /// <summary>
        /// Another Bit column mapped to bool. The DataMember order keeps it between the stop rates
        /// and Underutil_flag.
        /// </summary>
        [Column(Name = "t2_reduced", Storage = "_T2_reduced", DbType = "Bit NOT NULL")]
        [DataMember(Order = 34)]
        public bool T2_reduced
        {
            get { return _T2_reduced; }
            set
            {
                if (_T2_reduced != value)
                {
                    SendPropertyChanging();
                    _T2_reduced = value;
                    SendPropertyChanged("T2_reduced");
                }
            }
        }
        private bool _T2_reduced;


        /// <summary>
        /// Stored as an int with no restriction on its range. Any integer, including negatives, is
        /// written through.
        /// </summary>
        [Column(Name = "underutil_flag", Storage = "_Underutil_flag", DbType = "Int NOT NULL")]
        [DataMember(Order = 35)]
        public int Underutil_flag
        {
            get { return _Underutil_flag; }
            set
            {
                if (_Underutil_flag != value)
                {
                    SendPropertyChanging();
                    _Underutil_flag = value;
                    SendPropertyChanged("Underutil_flag");
                }
            }
        }
        private int _Underutil_flag;


        /// <summary>
        /// Any float is accepted. The value is kept separate from Underutil_flag and is not checked
        /// against it.
        /// </summary>
        [Column(Name = "util_factor", Storage = "_Util_factor", DbType = "Real NOT NULL")]
        [DataMember(Order = 36)]
        public float Util_factor
        {
            get { return _Util_factor; }
            set
            {
                if (_Util_factor != value)
                {
                    SendPropertyChanging();
                    _Util_factor = value;
                    SendPropertyChanged("Util_factor");
                }
            }
        }
        private float _Util_factor;


        /// <summary>
        /// Primary key generated by an IDENTITY column. IsDbGenerated keeps LINQ to SQL from
        /// inserting a value, and AutoSync.OnInsert reads the generated key back after
        /// SubmitChanges. A new unsaved row therefore holds 0, and both child associations join on
        /// this id.
        /// </summary>
        [Column(Name = "output_lane_id", Storage = "_Output_lane_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        [DataMember(Order = 37)]
        public int Output_lane_id
        {
            get { return _Output_lane_id; }
            set
            {
                if (_Output_lane_id != value)
                {
                    SendPropertyChanging();
                    _Output_lane_id = value;
                    SendPropertyChanged("Output_lane_id");
                }
            }
        }
        private int _Output_lane_id;


        /// <summary>
        /// Lane number used, together with Orientation, by the Lane getter to find the matching
        /// lane. A value with no match makes Lane return null.
        /// </summary>
        [Column(Name = "laneno", Storage = "_Laneno", DbType = "Int NOT NULL")]
        [DataMember(Order = 38)]
        public int Laneno
        {
            get { return _Laneno; }
            set
            {
                if (_Laneno != value)
                {
                    SendPropertyChanging();
                    _Laneno = value;
                    SendPropertyChanged("Laneno");
                }
            }
        }
        private int _Laneno;


        /// <summary>
        /// Matched against each leg's Orientation in the Lane getter. Only the first leg with an
        /// equal value is ever considered.
        /// </summary>
        [Column(Name = "orientation", Storage = "_Orientation", DbType = "Int NOT NULL")]
        [DataMember(Order = 39)]
        public int Orientation
        {
            get { return _Orientation; }
            set
            {
                if (_Orientation != value)
                {
                    SendPropertyChanging();
                    _Orientation = value;
                    SendPropertyChanged("Orientation");
                }
            }
        }
        private int _Orientation;


        /// <summary>
        /// Flow_lv, Flow_hv and Flow_hvpct are stored independently. The percentage is not
        /// recomputed when either flow changes.
        /// </summary>
        [Column(Name = "flow_lv", Storage = "_Flow_lv", DbType = "Real NOT NULL")]
        [DataMember(Order = 40)]
        public float Flow_lv
        {
            get { return _Flow_lv; }
            set
            {
                if (_Flow_lv != value)
                {
                    SendPropertyChanging();
                    _Flow_lv = value;
                    SendPropertyChanged("Flow_lv");
                }
            }
        }
        private float _Flow_lv;


        [Column(Name = "flow_hv", Storage = "_Flow_hv", DbType = "Real NOT NULL")]
        [DataMember(Order = 41)]
        public float Flow_hv
        {
            get { return _Flow_hv; }
            set
            {
                if (_Flow_hv != value)
                {
                    SendPropertyChanging();
                    _Flow_hv = value;
                    SendPropertyChanged("Flow_hv");
                }
            }
        }
        private float _Flow_hv;


        [Column(Name = "flow_hvpct", Storage = "_Flow_hvpct", DbType = "Real NOT NULL")]
        [DataMember(Order = 42)]
        public float Flow_hvpct
        {
            get { return _Flow_hvpct; }
            set
            {
                if (_Flow_hvpct != value)
                {
                    SendPropertyChanging();
                    _Flow_hvpct = value;
                    SendPropertyChanged("Flow_hvpct");
                }
            }
        }
        private float _Flow_hvpct;


        /// <summary>
        /// Stored as an int with no range or enum check in this class.
        /// </summary>
        [Column(Name = "level_of_service", Storage = "_Level_of_service", DbType = "Int NOT NULL")]
        [DataMember(Order = 43)]
        public int Level_of_service
        {
            get { return _Level_of_service; }
            set
            {
                if (_Level_of_service != value)
                {
                    SendPropertyChanging();
                    _Level_of_service = value;
                    SendPropertyChanged("Level_of_service");
                }
            }
        }
        private int _Level_of_service;


        /// <summary>
        /// Bit column mapped to bool, independent of Shortlane_flow_moved.
        /// </summary>
        [Column(Name = "capacity_shortlane_affected", Storage = "_Capacity_shortlane_affected", DbType = "Bit NOT NULL")]
        [DataMember(Order = 44)]
        public bool Capacity_shortlane_affected
        {
            get { return _Capacity_shortlane_affected; }
            set
            {
                if (_Capacity_shortlane_affected != value)
                {
                    SendPropertyChanging();
                    _Capacity_shortlane_affected = value;
                    SendPropertyChanged("Capacity_shortlane_affected");
                }
            }
        }
        private bool _Capacity_shortlane_affected;


        /// <summary>
        /// Int column with the same unchecked pattern as Underutil_flag.
        /// </summary>
        [Column(Name = "x1_flag", Storage = "_X1_flag", DbType = "Int NOT NULL")]
        [DataMember(Order = 45)]
        public int X1_flag
        {
            get { return _X1_flag; }
            set
            {
                if (_X1_flag != value)
                {
                    SendPropertyChanging();
                    _X1_flag = value;
                    SendPropertyChanged("X1_flag");
                }
            }
        }
        private int _X1_flag;


        /// <summary>
        /// One-to-many link: children whose Output_lane_id equals this row's Output_lane_id.
        /// EmitDefaultValue = false, together with the getter below returning null, leaves the set
        /// out of serialized output when it was never loaded.
        /// </summary>
        [Association(Name = "Output_lane_Output_lane_greenperiod", Storage = "_Output_lane_greenperiods", ThisKey = "Output_lane_id", OtherKey = "Output_lane_id")]
        [DataMember(Order = 46, EmitDefaultValue = false)]
        public EntitySet<Output_lane_greenperiod> Output_lane_greenperiods
        {
            // The getter returns null only when serialization is in progress and the set has
            // neither loaded nor been assigned values. HasLoadedOrAssignedValues checks this
            // without forcing a load, so serializing does not query the database. A loaded but
            // empty set is still returned and emitted.
            get { return serializing && !_Output_lane_greenperiods.HasLoadedOrAssignedValues ? null : _Output_lane_greenperiods; }
            // Assign replaces the contents of the existing EntitySet instead of swapping the
            // field. The attach and detach callbacks wired in Initialize therefore stay in place
            // and run for the children involved.
            set { _Output_lane_greenperiods.Assign(value); }
        }
        private EntitySet<Output_lane_greenperiod> _Output_lane_greenperiods;

        /// <summary>
        /// Same association shape as the green periods, joined on Output_lane_id. Left, Through and
        /// Right read from this set.
        /// </summary>
        [Association(Name = "Output_lane_Output_lane_ltr", Storage = "_Output_lane_ltrs", ThisKey = "Output_lane_id", OtherKey = "Output_lane_id")]
        [DataMember(Order = 47, EmitDefaultValue = false)]
        public EntitySet<Output_lane_ltr> Output_lane_ltrs
        {
            // Same serialization guard as Output_lane_greenperiods: it returns null only while
            // serializing an unloaded set.
            get { return serializing && !_Output_lane_ltrs.HasLoadedOrAssignedValues ? null : _Output_lane_ltrs; }
            set { _Output_lane_ltrs.Assign(value); }
        }
        private EntitySet<Output_lane_ltr> _Output_lane_ltrs;

        /// <summary>
        /// Parent reference keyed by Outputset_id. DeleteOnNull = true means that setting this to
        /// null makes LINQ to SQL delete the row on SubmitChanges instead of orphaning it. It has
        /// no DataMember, so it is not serialized.
        /// </summary>
        [Association(Name = "Outputset_Output_lane", Storage = "_Outputset", ThisKey = "Outputset_id", OtherKey = "Outputset_id", IsForeignKey = true, DeleteOnNull = true)]
        public Outputset Outputset
        {
            // Reading Entity can trigger a deferred load of the parent when this row came from a
            // DataContext.
            get { return _Outputset.Entity; }
            set
            {
                Outputset previousValue = _Outputset.Entity;
                // Proceeds when the parent actually changes or when the reference has never been
                // loaded or assigned. A first assignment, even of null, is therefore still
                // recorded and announced.
                if (((previousValue != value) || (_Outputset.HasLoadedOrAssignedValue == false)))
                {
                    SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before removing this row from the old parent's
                        // collection. If that removal calls back into this setter with null, the
                        // check above sees no change and stops, which prevents endless recursion.
                        _Outputset.Entity = null;
                        previousValue.Output_lanes.Remove(this);
                    }
                    _Outputset.Entity = value;
                    if ((value != null))
                    {
                        // Adds this row to the new parent's collection and copies the parent's key
                        // into the backing field. With an unsaved parent, the copied key is
                        // whatever that parent currently holds.
                        value.Output_lanes.Add(this);
                        _Outputset_id = value.Outputset_id;
                    }
                    else
                    {
                        // Resets the key to 0 when the parent is removed. Because of DeleteOnNull,
                        // the row is then deleted on the next SubmitChanges.
                        _Outputset_id = default(int);
                    }
                    SendPropertyChanged("Outputset");
                }
            }
        }
        private EntityRef<Outputset> _Outputset;

        /// <summary>
        /// Raised before any mapped value changes. Subscribers receive a shared args object whose
        /// property name is empty, not the name of the property being changed.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after a value changes, with the specific property name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// Uses the single static args instance, so no allocation happens per change. It is virtual
        /// so that a subclass can alter or suppress the notification.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates new args carrying the property name on each call. Nothing is raised when there
        /// are no subscribers.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region Foreign keys
        /// <summary>
        /// Invoked by the EntitySet when a green period is added. It announces a change on this row
        /// first, then points the child's Output_lane back at this row.
        /// </summary>
        private void attach_Output_lane_greenperiods(Output_lane_greenperiod entity)
        {
            SendPropertyChanging();
            entity.Output_lane = this;
        }

        /// <summary>
        /// Invoked when a green period leaves the set. It clears the child's back-reference after
        /// announcing the change.
        /// </summary>
        private void detach_Output_lane_greenperiods(Output_lane_greenperiod entity)
        {
            SendPropertyChanging();
            entity.Output_lane = null;
        }

        /// <summary>
        /// Attach callback for the ltr set. It mirrors attach_Output_lane_greenperiods.
        /// </summary>
        private void attach_Output_lane_ltrs(Output_lane_ltr entity)
        {
            SendPropertyChanging();
            entity.Output_lane = this;
        }

        /// <summary>
        /// Detach callback for the ltr set. It clears the child's Output_lane.
        /// </summary>
        private void detach_Output_lane_ltrs(Output_lane_ltr entity)
        {
            SendPropertyChanging();
            entity.Output_lane = null;
        }
        #endregion

        /// <summary>
        /// Builds fresh EntitySets wired to this instance's callbacks and resets the parent
        /// reference to an empty EntityRef, so HasLoadedOrAssignedValue starts false. It runs from
        /// the constructor and again before deserialization fills the object.
        /// </summary>
        private void Initialize()
        {
            _Output_lane_greenperiods = new EntitySet<Output_lane_greenperiod>(new Action<Output_lane_greenperiod>(this.attach_Output_lane_greenperiods), new Action<Output_lane_greenperiod>(this.detach_Output_lane_greenperiods));
            _Output_lane_ltrs = new EntitySet<Output_lane_ltr>(new Action<Output_lane_ltr>(this.attach_Output_lane_ltrs), new Action<Output_lane_ltr>(this.detach_Output_lane_ltrs));
            _Outputset = default(EntityRef<Outputset>);
        }


        #region Serialization Fix

        /// <summary>
        /// Shared by every instance because it carries no per-property data. As a static, it is
        /// unaffected by deserialization skipping constructors.
        /// </summary>
        static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// True only between OnSerializing and OnSerialized. It is read by the two collection
        /// getters to decide whether to return null.
        /// </summary>
        private bool serializing;

        /// <summary>
        /// Called by the serializer before this object is written. It switches the collection
        /// getters into their null-if-unloaded mode.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Runtime.Serialization.OnSerializing]
        public void OnSerializing(StreamingContext context)
        {
            this.serializing = true;
        }

        /// <summary>
        /// Called after this object is written. It restores normal getter behaviour so later code
        /// sees the real sets.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Runtime.Serialization.OnSerialized]
        public void OnSerialized(StreamingContext context)
        {
            this.serializing = false;
        }

        /// <summary>
        /// DataContractSerializer creates objects without running constructors, so the EntitySet
        /// fields would otherwise be null. Calling Initialize here creates them before the
        /// collection setters call Assign on them.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Runtime.Serialization.OnDeserializing]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }

        #endregion
    }
}

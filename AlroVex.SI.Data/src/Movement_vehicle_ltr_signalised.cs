/*
 * Holds the per-movement parameters of one left, through or right vehicle movement as a LINQ to
 * SQL row tied to a parent Movement_vehicle_ltr, and can be serialised as a data contract. The
 * template constructor fills it from a model record: it first works out Turn_on_red from site
 * settings, then picks one of five parameter sets (slip, turn on red, left, through or right).
 * ApplyToIntersection and ApplyToLeg push one named property from this record onto the records of
 * sibling movements through reflection. Every property setter raises PropertyChanging before
 * storing a new value and PropertyChanged after, and raises neither when the value is unchanged.
 * Initialize resets the parent reference and runs in both constructors and before deserialisation.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Linq.SqlClient;
using System.Reflection;
using System.Runtime.Serialization;
using AlroVex.SI.Resources;
using System.Collections.Generic;

namespace AlroVex.SI.Data
{
    /// <summary>
    /// Maps the class to the movement_vehicle_ltr_signalised table, and implements the
    /// intersection-wide and leg-wide copy interfaces with the reflection methods below.
    /// </summary>
    [DataContract()]
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "movement_vehicle_ltr_signalised")]
    public class Movement_vehicle_ltr_signalised : IApplyToIntersection, IApplyToLeg, INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Coordination_type: 0 takes the arrival type, 1 the percentage arriving during green.
        /// </summary>
        public enum Coordination_types
        {
            SelfDefined = 0,
            Percentage = 1,
        }

        /// <summary>
        /// Primary key generated by the database identity column and read back after insert
        /// (AutoSync.OnInsert), so it stays 0 on a new object until it is submitted.
        /// </summary>
        private int _Movement_vehicle_ltr_signalised_id;
        /// <summary>
        /// Foreign key to the parent row. The Movement_vehicle_ltr setter overwrites it directly,
        /// without raising its own change events.
        /// </summary>
        private int _Movement_vehicle_ltr_id;
        private float _Critical_gap;
        private float _Followup_headway;
        private int _Turn_type;
        private float _Turn_radius;
        private int _Arrival_type;
        private float _Arrival_percentage;
        private int _Coordination_type;
        private bool _Non_actuated;
        private bool _Turn_on_red;
        private int _Pedestrian_effects;
        private int _Pedestrian_effects_extra_start_loss;
        private float _End_departures;
        private float _Hv_equivalent;
        private int _Exit_flow;
        private float _Practical_degree_of_saturation;
        private bool _Practical_degree_of_saturation_user;
        /// <summary>
        /// Lazy or assigned holder for the parent entity; HasLoadedOrAssignedValue stays false
        /// until it is loaded or set.
        /// </summary>
        private EntityRef<Movement_vehicle_ltr> _Movement_vehicle_ltr;
        /// <summary>
        /// One shared empty-name argument object reused by every SendPropertyChanging call, so
        /// raising the event allocates nothing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// Builds a record from a model template for one turn. turndesignation is cast to
        /// enumSITurnDesignations, and isslip selects the slip values regardless of turn on red.
        /// </summary>
        public Movement_vehicle_ltr_signalised(Model_movement_vehicle_ltr_signalised ModelMovementLTRSignalised, int turndesignation, bool isslip)
        {
            // Resets the parent reference before any values are copied in.
            Initialize();
            // This and the next line read site-wide flags through
            // ModelMovementLTRSignalised.Model_movement_vehicle_ltr.Model.ModelSite, so every link
            // in that chain must be non-null or the constructor throws a NullReferenceException.
            var driveonleft = ModelMovementLTRSignalised.Model_movement_vehicle_ltr.Model.ModelSite.Driveonleft;
            bool allowright = ModelMovementLTRSignalised.Model_movement_vehicle_ltr.Model.ModelSite.Turn_on_red;
            // Runs before the assignments below, so those assignments take precedence over
            // whatever the copy sets for Turn_on_red, Critical_gap, Followup_headway,
            // End_departures and Exit_flow.
            ObjectReflector.Copy(typeof(Model_movement_vehicle_ltr_signalised), typeof(Movement_vehicle_ltr_signalised), ModelMovementLTRSignalised, this, true);
            // Turn on red is true only when the site allows it and the designation matches the
            // driving side: 0 when driving on the left, 2 otherwise. For example, allowright true,
            // driveonleft false and turndesignation 2 give true, while turndesignation 0 in that
            // case gives false.
            Turn_on_red = allowright ? (driveonleft ? (turndesignation == 0) : (turndesignation == 2)) : false;
            // The slip check comes first, so a slip movement takes the slip values even when
            // Turn_on_red was set to true above.
            if (isslip)
            {
                Critical_gap = ModelMovementLTRSignalised.Critical_gap_slip;
                Followup_headway = ModelMovementLTRSignalised.Followup_headway_slip;
                End_departures = ModelMovementLTRSignalised.End_departures_slip;
                Exit_flow = ModelMovementLTRSignalised.Exit_flow_slip;
            }
            else if (Turn_on_red)
            {
                // Only reached for non-slip movements that can turn on red; the designation is not
                // consulted for these values.
                Critical_gap = ModelMovementLTRSignalised.Critical_gap_tor;
                Followup_headway = ModelMovementLTRSignalised.Followup_headway_tor;
                End_departures = ModelMovementLTRSignalised.End_departures_tor;
                Exit_flow = ModelMovementLTRSignalised.Exit_flow_tor;
            }
            else
            {
                // A designation matching none of L, T or R throws after Turn_on_red and the copied
                // values are already stored on this instance.
                switch ((enumSITurnDesignations)turndesignation)
                {
                    case enumSITurnDesignations.L:
                        Critical_gap = ModelMovementLTRSignalised.Critical_gap_left;
                        Followup_headway = ModelMovementLTRSignalised.Followup_headway_left;
                        End_departures = ModelMovementLTRSignalised.End_departures_left;
                        Exit_flow = ModelMovementLTRSignalised.Exit_flow_left;
                        break;
                    case enumSITurnDesignations.T:
                        Critical_gap = ModelMovementLTRSignalised.Critical_gap_through;
                        Followup_headway = ModelMovementLTRSignalised.Followup_headway_through;
                        End_departures = ModelMovementLTRSignalised.End_departures_through;
                        Exit_flow = ModelMovementLTRSignalised.Exit_flow_through;
                        break;
                    case enumSITurnDesignations.R:
                        Critical_gap = ModelMovementLTRSignalised.Critical_gap_right;
                        Followup_headway = ModelMovementLTRSignalised.Followup_headway_right;
                        End_departures = ModelMovementLTRSignalised.End_departures_right;
                        Exit_flow = ModelMovementLTRSignalised.Exit_flow_right;
                        break;
                    default:
                        throw new Exception();
                }
            }
        }

        /// <summary>
        /// Reads through the parent, so it throws a NullReferenceException while
        /// Movement_vehicle_ltr is unset or not loaded.
        /// </summary>
        public Site Site { get { return Movement_vehicle_ltr.Site; } }

        /// <summary>
        /// Looks up a public property by name, reads its value from this record, then writes that
        /// value into the MovementVehicleLTRSignalised of every movement on the site, this one
        /// included. An unknown name makes GetProperty return null, and the GetValue call then
        /// throws.
        /// </summary>
        public void ApplyToIntersection(string property)
        {
            var pi = typeof(Movement_vehicle_ltr_signalised).GetProperty(property);
            var v = pi.GetValue(this, null);
            foreach (var i in Site.Movement_vehicle_ltrs)
            {
                // The write goes through the property setter, so change events fire only on
                // records whose value actually differs.
                pi.SetValue(i.MovementVehicleLTRSignalised, v, null);
            }
        }

        /// <summary>
        /// Same as ApplyToIntersection, but limited to movements on the site whose Origin equals
        /// this record's parent Origin.
        /// </summary>
        public void ApplyToLeg(string property)
        {
            var pi = typeof(Movement_vehicle_ltr_signalised).GetProperty(property);
            var v = pi.GetValue(this, null);
            foreach (var i in Site.Movement_vehicle_ltrs.Where(i => i.Origin == Movement_vehicle_ltr.Origin))
            {
                pi.SetValue(i.MovementVehicleLTRSignalised, v, null);
            }
        }

        /// <summary>
        /// Parameterless constructor, used when rows are materialised or created without a
        /// template; it only resets the parent reference.
        /// </summary>
        public Movement_vehicle_ltr_signalised() { Initialize(); }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "movement_vehicle_ltr_signalised_id", Storage = "_Movement_vehicle_ltr_signalised_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        [DataMember(Order = 1)]
        public int Movement_vehicle_ltr_signalised_id
        {
            get { return _Movement_vehicle_ltr_signalised_id; }
            // Each setter follows the same order: compare, raise PropertyChanging, store, raise
            // PropertyChanged with the property name. Assigning an equal value raises nothing.
            set { if ((_Movement_vehicle_ltr_signalised_id != value)) { SendPropertyChanging(); _Movement_vehicle_ltr_signalised_id = value; SendPropertyChanged("Movement_vehicle_ltr_signalised_id"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "movement_vehicle_ltr_id", Storage = "_Movement_vehicle_ltr_id", DbType = "Int NOT NULL")]
        [DataMember(Order = 2)]
        public int Movement_vehicle_ltr_id
        {
            get { return this._Movement_vehicle_ltr_id; }
            set { if ((this._Movement_vehicle_ltr_id != value)) { this.SendPropertyChanging(); this._Movement_vehicle_ltr_id = value; this.SendPropertyChanged("Movement_vehicle_ltr_id"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "critical_gap", Storage = "_Critical_gap", DbType = "Real NOT NULL")]
        [DataMember(Order = 3)]
        public float Critical_gap
        {
            get { return this._Critical_gap; }
            // The != test on a float is exact, so NaN never equals itself and assigning NaN raises
            // both events every time.
            set { if ((this._Critical_gap != value)) { this.SendPropertyChanging(); this._Critical_gap = value; this.SendPropertyChanged("Critical_gap"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "followup_headway", Storage = "_Followup_headway", DbType = "Real NOT NULL")]
        [DataMember(Order = 4)]
        public float Followup_headway
        {
            get { return this._Followup_headway; }
            set { if ((this._Followup_headway != value)) { this.SendPropertyChanging(); this._Followup_headway = value; this.SendPropertyChanged("Followup_headway"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "turn_type", Storage = "_Turn_type", DbType = "Int NOT NULL")]
        [DataMember(Order = 5)]
        public int Turn_type
        {
            get { return this._Turn_type; }
            set
            {
                if ((this._Turn_type != value))
                {
                    this.SendPropertyChanging();
                    this._Turn_type = value;
                    this.SendPropertyChanged("Turn_type");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "turn_radius", Storage = "_Turn_radius", DbType = "Real NOT NULL")]
        [DataMember(Order = 6)]
        public float Turn_radius
        {
            get { return this._Turn_radius; }
            set { if ((this._Turn_radius != value)) { this.SendPropertyChanging(); this._Turn_radius = value; this.SendPropertyChanged("Turn_radius"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "arrival_type", Storage = "_Arrival_type", DbType = "Int NOT NULL")]
        [DataMember(Order = 7)]
        public int Arrival_type
        {
            get { return this._Arrival_type; }
            set { if ((this._Arrival_type != value)) { this.SendPropertyChanging(); this._Arrival_type = value; this.SendPropertyChanged("Arrival_type"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "arrival_percentage", Storage = "_Arrival_percentage", DbType = "Real NOT NULL")]
        [DataMember(Order = 8)]
        public float Arrival_percentage
        {
            get { return this._Arrival_percentage; }
            set { if ((this._Arrival_percentage != value)) { this.SendPropertyChanging(); this._Arrival_percentage = value; this.SendPropertyChanged("Arrival_percentage"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "coordination_type", Storage = "_Coordination_type", DbType = "Int NOT NULL")]
        [DataMember(Order = 9)]
        public int Coordination_type
        {
            get { return this._Coordination_type; }
            // Holds an int rather than Coordination_types, so values outside the enum can still be
            // stored.
            set { if ((this._Coordination_type != value)) { this.SendPropertyChanging(); this._Coordination_type = value; this.SendPropertyChanged("Coordination_type"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "non_actuated", Storage = "_Non_actuated", DbType = "Bit NOT NULL")]
        [DataMember(Order = 10)]
        public bool Non_actuated
        {
            get { return this._Non_actuated; }
            set { if ((this._Non_actuated != value)) { this.SendPropertyChanging(); this._Non_actuated = value; this.SendPropertyChanged("Non_actuated"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "turn_on_red", Storage = "_Turn_on_red", DbType = "Bit NOT NULL")]
        [DataMember(Order = 11)]
        public bool Turn_on_red
        {
            get { return this._Turn_on_red; }
            set { if ((this._Turn_on_red != value)) { this.SendPropertyChanging(); this._Turn_on_red = value; this.SendPropertyChanged("Turn_on_red"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "pedestrian_effects", Storage = "_Pedestrian_effects", DbType = "Int NOT NULL")]
        [DataMember(Order = 12)]
        public int Pedestrian_effects
        {
            get { return this._Pedestrian_effects; }
            set { if ((this._Pedestrian_effects != value)) { this.SendPropertyChanging(); this._Pedestrian_effects = value; this.SendPropertyChanged("Pedestrian_effects"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "pedestrian_effects_extra_start_loss", Storage = "_Pedestrian_effects_extra_start_loss", DbType = "Int NOT NULL")]
        [DataMember(Order = 13)]
        public int Pedestrian_effects_extra_start_loss
        {
            get { return this._Pedestrian_effects_extra_start_loss; }
            set
            {
                if ((this._Pedestrian_effects_extra_start_loss != value))
                {
                    this.SendPropertyChanging();
                    this._Pedestrian_effects_extra_start_loss = value;
                    this.SendPropertyChanged("Pedestrian_effects_extra_start_loss");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "end_departures", Storage = "_End_departures", DbType = "Real NOT NULL")]
        [DataMember(Order = 14)]
        public float End_departures
        {
            get { return this._End_departures; }
            set { if ((this._End_departures != value)) { this.SendPropertyChanging(); this._End_departures = value; this.SendPropertyChanged("End_departures"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "hv_equivalent", Storage = "_Hv_equivalent", DbType = "Real NOT NULL")]
        [DataMember(Order = 15)]
        public float Hv_equivalent
        {
            get { return this._Hv_equivalent; }
            set { if ((this._Hv_equivalent != value)) { this.SendPropertyChanging(); this._Hv_equivalent = value; this.SendPropertyChanged("Hv_equivalent"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "exit_flow", Storage = "_Exit_flow", DbType = "Int NOT NULL")]
        [DataMember(Order = 16)]
        public int Exit_flow
        {
            get { return this._Exit_flow; }
            set { if ((this._Exit_flow != value)) { this.SendPropertyChanging(); this._Exit_flow = value; this.SendPropertyChanged("Exit_flow"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "practical_degree_of_saturation", Storage = "_Practical_degree_of_saturation", DbType = "Real NOT NULL")]
        [DataMember(Order = 17)]
        public float Practical_degree_of_saturation
        {
            get { return this._Practical_degree_of_saturation; }
            set { if ((this._Practical_degree_of_saturation != value)) { this.SendPropertyChanging(); this._Practical_degree_of_saturation = value; this.SendPropertyChanged("Practical_degree_of_saturation"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "practical_degree_of_saturation_user", Storage = "_Practical_degree_of_saturation_user", DbType = "Bit NOT NULL")]
        [DataMember(Order = 18)]
        public bool Practical_degree_of_saturation_user
        {
            get { return this._Practical_degree_of_saturation_user; }
            set { if ((this._Practical_degree_of_saturation_user != value)) { this.SendPropertyChanging(); this._Practical_degree_of_saturation_user = value; this.SendPropertyChanged("Practical_degree_of_saturation_user"); } }
        }

        /// <summary>
        /// The setter also runs when the value is the same but nothing has been loaded or assigned
        /// yet. It detaches this record from the old parent's collection, attaches it to the new
        /// one and copies the key. Setting null sets the key to 0, and with DeleteOnNull LINQ to
        /// SQL deletes the row on the next submit.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Movement_vehicle_ltr_Movement_vehicle_ltr_signalised", Storage = "_Movement_vehicle_ltr", ThisKey = "Movement_vehicle_ltr_id", OtherKey = "Movement_vehicle_ltr_id", IsForeignKey = true, DeleteOnNull = true)]
        public Movement_vehicle_ltr Movement_vehicle_ltr { get { return this._Movement_vehicle_ltr.Entity; } set { Movement_vehicle_ltr previousValue = this._Movement_vehicle_ltr.Entity; if (((previousValue != value) || (this._Movement_vehicle_ltr.HasLoadedOrAssignedValue == false))) { this.SendPropertyChanging(); if ((previousValue != null)) { this._Movement_vehicle_ltr.Entity = null; previousValue.Movement_vehicle_ltr_signaliseds.Remove(this); } this._Movement_vehicle_ltr.Entity = value; if ((value != null)) { value.Movement_vehicle_ltr_signaliseds.Add(this); this._Movement_vehicle_ltr_id = value.Movement_vehicle_ltr_id; } else { this._Movement_vehicle_ltr_id = default(int); } this.SendPropertyChanged("Movement_vehicle_ltr"); } } }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Uses the shared empty-name arguments, so handlers learn that something is about to
        /// change but not which property.
        /// </summary>
        protected virtual void SendPropertyChanging() { if ((this.PropertyChanging != null)) { this.PropertyChanging(this, emptyChangingEventArgs); } }

        /// <summary>
        /// Allocates new arguments on each call that carry the changed property's name.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName) { if ((this.PropertyChanged != null)) { this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); } }

        /// <summary>
        /// Clears the EntityRef so the parent link starts unloaded; both constructors and
        /// OnDeserializing depend on it.
        /// </summary>
        private void Initialize() { this._Movement_vehicle_ltr = default(EntityRef<Movement_vehicle_ltr>); }

        /// <summary>
        /// DataContractSerializer does not run constructors, so this callback performs the same
        /// reset before member values are read in.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Runtime.Serialization.OnDeserializing()]
        public void OnDeserializing(StreamingContext context) { Initialize(); }
    }
}

/*
 * Holds one origin-destination result row as a LINQ to SQL entity linked to an Outputset: total,
 * light, heavy and heavy-percentage demand flow for an Origin and Destination pair.
 * Movement_vehicle_od finds the matching site movement by comparing that same pair. Setters raise
 * PropertyChanging and PropertyChanged only when the value changes, and Initialize resets the
 * Outputset link in the constructor and before deserialisation.
 */
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Linq.SqlClient;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace AlroVex.SI.Data
{
    /// <summary>
    /// Maps the class to the output_movement_vehicle_od table and exposes it as a data contract.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "output_movement_vehicle_od")]
    [DataContract()]
    public class Output_movement_vehicle_od : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Database-generated identity key, filled in after insert.
        /// </summary>
        private int _Output_movement_vehicle_od_id;
        /// <summary>
        /// Foreign key kept in step by the Outputset setter, which writes the field directly
        /// without raising events.
        /// </summary>
        private int _Outputset_id;
        private float _Demand_flow_total;
        private float _Demand_flow_lv;
        private float _Demand_flow_hv;
        private float _Demand_flow_hv_pct;
        /// <summary>
        /// This field and _Destination form the pair used to find the matching site movement.
        /// </summary>
        private int _Origin;
        private int _Destination;
        /// <summary>
        /// Holder for the parent Outputset, unloaded until it is fetched or assigned.
        /// </summary>
        private EntityRef<Outputset> _Outputset;
        /// <summary>
        /// Shared empty-name arguments reused for every PropertyChanging event.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// Only resets the parent link; all other fields keep their default values.
        /// </summary>
        public Output_movement_vehicle_od() { Initialize(); }

        /// <summary>
        /// Returns the first site movement whose Origin and Destination both equal this row's, or
        /// null if none match. Outputset and its Site must be set or this throws. With Origin 1 and
        /// Destination 3, a site holding pairs (1,2) and (1,3) yields the (1,3) movement.
        /// </summary>
        public Movement_vehicle_od Movement_vehicle_od { get { return Outputset.Site.Movement_vehicle_ods.FirstOrDefault(i => i.Origin == Origin && i.Destination == Destination); } }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "output_movement_vehicle_od_id", Storage = "_Output_movement_vehicle_od_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        [DataMember(Order = 1)]
        public int Output_movement_vehicle_od_id
        {
            get { return this._Output_movement_vehicle_od_id; }
            set
            {
                // Like every setter here, it raises no events when the value is unchanged;
                // otherwise it raises PropertyChanging, stores the value, then raises
                // PropertyChanged.
                if ((this._Output_movement_vehicle_od_id != value)) { this.SendPropertyChanging(); this._Output_movement_vehicle_od_id = value; this.SendPropertyChanged("Output_movement_vehicle_od_id"); }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "outputset_id", Storage = "_Outputset_id", DbType = "Int NOT NULL")]
        [DataMember(Order = 2)]
        public int Outputset_id
        {
            get { return this._Outputset_id; }
            set
            {
                if ((this._Outputset_id != value)) { this.SendPropertyChanging(); this._Outputset_id = value; this.SendPropertyChanged("Outputset_id"); }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "demand_flow_total", Storage = "_Demand_flow_total", DbType = "Real NOT NULL")]
        [DataMember(Order = 3)]
        public float Demand_flow_total
        {
            get { return this._Demand_flow_total; }
            set { if ((this._Demand_flow_total != value)) { this.SendPropertyChanging(); this._Demand_flow_total = value; this.SendPropertyChanged("Demand_flow_total"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "demand_flow_lv", Storage = "_Demand_flow_lv", DbType = "Real NOT NULL")]
        [DataMember(Order = 4)]
        public float Demand_flow_lv
        {
            get { return this._Demand_flow_lv; }
            set { if ((this._Demand_flow_lv != value)) { this.SendPropertyChanging(); this._Demand_flow_lv = value; this.SendPropertyChanged("Demand_flow_lv"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "demand_flow_hv", Storage = "_Demand_flow_hv", DbType = "Real NOT NULL")]
        [DataMember(Order = 5)]
        public float Demand_flow_hv
        {
            get { return this._Demand_flow_hv; }
            set { if ((this._Demand_flow_hv != value)) { this.SendPropertyChanging(); this._Demand_flow_hv = value; this.SendPropertyChanged("Demand_flow_hv"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "demand_flow_hv_pct", Storage = "_Demand_flow_hv_pct", DbType = "Real NOT NULL")]
        [DataMember(Order = 6)]
        public float Demand_flow_hv_pct
        {
            get { return this._Demand_flow_hv_pct; }
            set { if ((this._Demand_flow_hv_pct != value)) { this.SendPropertyChanging(); this._Demand_flow_hv_pct = value; this.SendPropertyChanged("Demand_flow_hv_pct"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "origin", Storage = "_Origin", DbType = "Int NOT NULL")]
        [DataMember(Order = 7)]
        public int Origin
        {
            get { return this._Origin; }
            set { if ((this._Origin != value)) { this.SendPropertyChanging(); this._Origin = value; this.SendPropertyChanged("Origin"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "destination", Storage = "_Destination", DbType = "Int NOT NULL")]
        [DataMember(Order = 8)]
        public int Destination
        {
            get { return this._Destination; }
            set { if ((this._Destination != value)) { this.SendPropertyChanging(); this._Destination = value; this.SendPropertyChanged("Destination"); } }
        }

        /// <summary>
        /// Moves this row from the old Outputset's collection to the new one and copies its key.
        /// Null resets the key to 0, and with DeleteOnNull the row is deleted on submit. The body
        /// also runs for an unchanged value when nothing has been loaded yet.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Outputset_Output_movement_vehicle_od", Storage = "_Outputset", ThisKey = "Outputset_id", OtherKey = "Outputset_id", IsForeignKey = true, DeleteOnNull = true)]
        public Outputset Outputset { get { return this._Outputset.Entity; } set { Outputset previousValue = this._Outputset.Entity; if (((previousValue != value) || (this._Outputset.HasLoadedOrAssignedValue == false))) { this.SendPropertyChanging(); if ((previousValue != null)) { this._Outputset.Entity = null; previousValue.Output_movement_vehicle_ods.Remove(this); } this._Outputset.Entity = value; if ((value != null)) { value.Output_movement_vehicle_ods.Add(this); this._Outputset_id = value.Outputset_id; } else { this._Outputset_id = default(int); } this.SendPropertyChanged("Outputset"); } } }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Handlers receive no property name here.
        /// </summary>
        protected virtual void SendPropertyChanging() { if ((this.PropertyChanging != null)) { this.PropertyChanging(this, emptyChangingEventArgs); } }

        /// <summary>
        /// Passes the changed property's name in fresh arguments on each call.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName) { if ((this.PropertyChanged != null)) { this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); } }

        /// <summary>
        /// Resets the EntityRef so the parent link starts unloaded.
        /// </summary>
        private void Initialize() { this._Outputset = default(EntityRef<Outputset>); }

        /// <summary>
        /// Serialisers skip constructors, so this callback performs the reset before fields are
        /// read in.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [global::System.Runtime.Serialization.OnDeserializing()]
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context) { Initialize(); }
    }
}

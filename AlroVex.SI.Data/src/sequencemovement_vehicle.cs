/*
 * Maps one row of the sequencemovement_vehicle table for LINQ to SQL and data contract
 * serialization, holding per-sequence timing values for a vehicle movement. The movement itself is
 * identified only by its origin and turn designation, and Movement_vehicle_ltr looks it up through
 * Sequence.Site. Rows can be built from a resources model, whose values are taken over by
 * ObjectReflector.Copy. ApplyToSequence and ApplyToIntersection use reflection to copy one named
 * property's current value onto every row of the same sequence or of every sequence at the site,
 * each write going through the property setter so change tracking sees it. Column setters notify
 * only on a real change, and the Sequence setter keeps the parent's collection and Sequence_id in
 * step.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace AlroVex.SI.Data {
    #region Sequencemovement_vehicle

    [DataContract]
    [Table(Name = "sequencemovement_vehicle")]
    public class Sequencemovement_vehicle : IApplyToSequence, IApplyToIntersection, INotifyPropertyChanging, INotifyPropertyChanged {
        #region Constructor

        /// <summary>
        /// Resets the association holder first, then fills properties from the model through
        /// ObjectReflector.Copy.
        /// </summary>
        public Sequencemovement_vehicle(AlroVex.SI.Resources.Model_sequencemovement_vehicle ModelSequencemovementVehicle) {
            Initialize();
            ObjectReflector.Copy(typeof(AlroVex.SI.Resources.Model_sequencemovement_vehicle), typeof(Data.Sequencemovement_vehicle), ModelSequencemovementVehicle, this, true);
        }

        /// <summary>
        /// Same as the model-only constructor, then sets the movement key from mov; because this
        /// runs after the copy, mov's Origin and Turn_designation override whatever the copy wrote
        /// to those two properties.
        /// </summary>
        public Sequencemovement_vehicle(AlroVex.SI.Resources.Model_sequencemovement_vehicle ModelSequencemovementVehicle, Movement_vehicle_ltr mov) {
            Initialize();
            ObjectReflector.Copy(typeof(AlroVex.SI.Resources.Model_sequencemovement_vehicle), typeof(Data.Sequencemovement_vehicle), ModelSequencemovementVehicle, this, true);

            Movement_vehicle_ltr_origin = mov.Origin;
            Movement_vehicle_ltr_turndesignation = mov.Turn_designation;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Looked up on each read by matching origin and turn designation in the site's
        /// Movement_vehicle_ltrs; it needs Sequence and its Site to be set, and returns null when
        /// nothing matches and the first match when several do.
        /// </summary>
        public Movement_vehicle_ltr Movement_vehicle_ltr {
            get {
                return Sequence.Site.Movement_vehicle_ltrs.FirstOrDefault(i => i.Origin == Movement_vehicle_ltr_origin && i.Turn_designation == Movement_vehicle_ltr_turndesignation);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reads the named property once from this row and writes that value to every row in this
        /// row's sequence, this one included. The name must match a public instance property
        /// exactly, including case, and that property must be writable, otherwise the reflection
        /// calls throw. Example: with Minimum_green_time at 7 here and at 5 and 9 on two sibling
        /// rows, both siblings end at 7 and each raises its change events, while this row, already
        /// 7, raises none.
        /// </summary>
        public void ApplyToSequence(string property) {
            PropertyInfo MyPropertyInfo;
            MyPropertyInfo = typeof(Sequencemovement_vehicle).GetProperty(property);
            // The value is captured before the loop, so it stays fixed even though this row is
            // also in the collection being written.
            object oval = MyPropertyInfo.GetValue(this, null);
            foreach (Sequencemovement_vehicle other in Sequence.Sequencemovement_vehicles) {
                MyPropertyInfo.SetValue(other, oval, null);
            }
        }

        /// <summary>
        /// Widens ApplyToSequence to the whole site: the same captured value goes to every row of
        /// every sequence in Sequence.Site.Sequences, so one edit can set a value across all
        /// sequences at once. The same name rules apply, and Sequence and its Site must be set.
        /// </summary>
        public void ApplyToIntersection(string property) {
            PropertyInfo MyPropertyInfo;
            MyPropertyInfo = typeof(Sequencemovement_vehicle).GetProperty(property);
            object oval = MyPropertyInfo.GetValue(this, null);
            foreach (Sequence seq in Sequence.Site.Sequences) {
                foreach (Sequencemovement_vehicle other in seq.Sequencemovement_vehicles) {
                    MyPropertyInfo.SetValue(other, oval, null);
                }
            }
        }

        #endregion

        private int _Sequencemovement_vehicle_id;

        private int _Sequence_id;

        private int _Movement_vehicle_ltr_origin;

        private int _Movement_vehicle_ltr_turndesignation;

        private int _Start_loss;

        private int _End_gain;

        private int _Minimum_green_time;

        private int _Maximum_green_time;

        private bool _Maximum_green_time_user;

        private bool _Minimum_green_time_user;

        private EntityRef<Sequence> _Sequence;

        #region Constructor

        public Sequencemovement_vehicle() {
            Initialize();
        }

        #endregion

        /// <summary>
        /// Identity key produced by the database and copied back by AutoSync.OnInsert after an
        /// insert; a new unsaved row holds 0.
        /// </summary>
        [DataMember(Order = 1)]
        [Column(Name = "sequencemovement_vehicle_id", Storage = "_Sequencemovement_vehicle_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int Sequencemovement_vehicle_id {
            get {
                return _Sequencemovement_vehicle_id;
            }
            set {
                // Equal values return early, so no events are raised and the row is not marked as
                // changed; the apply methods rely on this to leave matching rows untouched.
                if ((_Sequencemovement_vehicle_id != value)) {
                    this.SendPropertyChanging();
                    this._Sequencemovement_vehicle_id = value;
                    this.SendPropertyChanged("Sequencemovement_vehicle_id");
                }
            }
        }

        /// <summary>
        /// Foreign key to the sequence; assigning the Sequence reference rewrites it, but setting
        /// it here leaves the reference untouched.
        /// </summary>
        [DataMember(Order = 2)]
        [Column(Name = "sequence_id", Storage = "_Sequence_id", DbType = "Int NOT NULL")]
        public int Sequence_id {
            get {
                return _Sequence_id;
            }
            set {
                if ((_Sequence_id != value)) {
                    this.SendPropertyChanging();
                    this._Sequence_id = value;
                    this.SendPropertyChanged("Sequence_id");
                }
            }
        }

        [DataMember(Order = 3)]
        [Column(Name = "movement_vehicle_ltr_origin", Storage = "_Movement_vehicle_ltr_origin", DbType = "Int NOT NULL")]
        public int Movement_vehicle_ltr_origin {
            get {
                return _Movement_vehicle_ltr_origin;
            }
            set {
                if ((_Movement_vehicle_ltr_origin != value)) {
                    this.SendPropertyChanging();
                    this._Movement_vehicle_ltr_origin = value;
                    this.SendPropertyChanged("Movement_vehicle_ltr_origin");
                }
            }
        }

        /// <summary>
        /// Forms the movement key together with the origin; both must match a site movement for
        /// Movement_vehicle_ltr to find one.
        /// </summary>
        [DataMember(Order = 4)]
        [Column(Name = "movement_vehicle_ltr_turndesignation", Storage = "_Movement_vehicle_ltr_turndesignation", DbType = "Int NOT NULL")]
        public int Movement_vehicle_ltr_turndesignation {
            get {
                return _Movement_vehicle_ltr_turndesignation;
            }
            set {
                if ((_Movement_vehicle_ltr_turndesignation != value)) {
                    this.SendPropertyChanging();
                    this._Movement_vehicle_ltr_turndesignation = value;
                    this.SendPropertyChanged("Movement_vehicle_ltr_turndesignation");
                }
            }
        }

        [DataMember(Order = 5)]
        [Column(Name = "start_loss", Storage = "_Start_loss", DbType = "Int NOT NULL")]
        public int Start_loss {
            get {
                return _Start_loss;
            }
            set {
                if ((_Start_loss != value)) {
                    this.SendPropertyChanging();
                    this._Start_loss = value;
                    this.SendPropertyChanged("Start_loss");
                }
            }
        }

        [DataMember(Order = 6)]
        [Column(Name = "end_gain", Storage = "_End_gain", DbType = "Int NOT NULL")]
        public int End_gain {
            get {
                return _End_gain;
            }
            set {
                if ((_End_gain != value)) {
                    this.SendPropertyChanging();
                    this._End_gain = value;
                    this.SendPropertyChanged("End_gain");
                }
            }
        }

        [DataMember(Order = 7)]
        [Column(Name = "minimum_green_time", Storage = "_Minimum_green_time", DbType = "Int NOT NULL")]
        public int Minimum_green_time {
            get {
                return _Minimum_green_time;
            }
            set {
                if ((_Minimum_green_time != value)) {
                    this.SendPropertyChanging();
                    this._Minimum_green_time = value;
                    this.SendPropertyChanged("Minimum_green_time");
                }
            }
        }

        [DataMember(Order = 8)]
        [Column(Name = "maximum_green_time", Storage = "_Maximum_green_time", DbType = "Int NOT NULL")]
        public int Maximum_green_time {
            get {
                return _Maximum_green_time;
            }
            set {
                if ((_Maximum_green_time != value)) {
                    this.SendPropertyChanging();
                    this._Maximum_green_time = value;
                    this.SendPropertyChanged("Maximum_green_time");
                }
            }
        }

        [DataMember(Order = 9)]
        [Column(Name = "maximum_green_time_user", Storage = "_Maximum_green_time_user", DbType = "Bit NOT NULL")]
        public bool Maximum_green_time_user {
            get {
                return _Maximum_green_time_user;
            }
            set {
                if ((_Maximum_green_time_user != value)) {
                    this.SendPropertyChanging();
                    this._Maximum_green_time_user = value;
                    this.SendPropertyChanged("Maximum_green_time_user");
                }
            }
        }

        [DataMember(Order = 10)]
        [Column(Name = "minimum_green_time_user", Storage = "_Minimum_green_time_user", DbType = "Bit NOT NULL")]
        public bool Minimum_green_time_user {
            get {
                return _Minimum_green_time_user;
            }
            set {
                if ((_Minimum_green_time_user != value)) {
                    this.SendPropertyChanging();
                    this._Minimum_green_time_user = value;
                    this.SendPropertyChanged("Minimum_green_time_user");
                }
            }
        }

        /// <summary>
        /// DeleteOnNull makes LINQ to SQL delete this row at the next SubmitChanges when the
        /// reference is set to null.
        /// </summary>
        [Association(Name = "Sequence_Sequencemovement_vehicle", Storage = "_Sequence", ThisKey = "Sequence_id", OtherKey = "Sequence_id", IsForeignKey = true, DeleteOnNull = true)]
        public Sequence Sequence {
            get {
                return this._Sequence.Entity;
            }
            set {
                Sequence previousValue = this._Sequence.Entity;
                // The HasLoadedOrAssignedValue check forces the first assignment through even if
                // it equals the current value, so a fresh row assigned null still gets Sequence_id
                // set to 0 and raises its events.
                if (((previousValue != value)
                            || (this._Sequence.HasLoadedOrAssignedValue == false))) {
                    this.SendPropertyChanging();
                    // Detaches from the old sequence first: the reference is cleared before
                    // removal so the row no longer points there when the old collection changes.
                    if ((previousValue != null)) {
                        this._Sequence.Entity = null;
                        previousValue.Sequencemovement_vehicles.Remove(this);
                    }
                    this._Sequence.Entity = value;
                    if ((value != null)) {
                        // Adds the row to the new sequence's collection and copies that sequence's
                        // key into the field directly, without a Sequence_id change notification.
                        value.Sequencemovement_vehicles.Add(this);
                        this._Sequence_id = value.Sequence_id;
                    } else {
                        this._Sequence_id = default(int);
                    }
                    this.SendPropertyChanged("Sequence");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging() {
            if ((this.PropertyChanging != null)) {
                // Sends a single shared args instance with an empty name, so listeners learn that
                // something is changing but not which property.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Called from every constructor and from OnDeserializing, since the data contract
        /// serializer builds the object without running a constructor.
        /// </summary>
        private void Initialize() {
            _Sequence = default(EntityRef<Sequence>);
        }

        [global::System.Runtime.Serialization.OnDeserializing()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context) {
            Initialize();
        }

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
    #endregion
}

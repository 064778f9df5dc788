/*
 * Maps one row of the movement_vehicle_ltr_awsc table for LINQ to SQL and data-contract
 * serialization, holding a few numeric settings and a link to its parent Movement_vehicle_ltr.
 * Each column setter follows one pattern: skip when the value is unchanged, otherwise raise
 * PropertyChanging, store, then raise PropertyChanged. The apply methods use reflection to copy
 * one named property from this row to the matching rows of other movements, reached through the
 * parent's Site. The parent link must therefore be set before Site or either apply method is used.
 */
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using AlroVex.SI.Resources;

namespace AlroVex.SI.Data
{
    [Table(Name = "movement_vehicle_ltr_awsc")]
    [DataContract]
    public class Movement_vehicle_ltr_awsc : IApplyToIntersection, IApplyToLeg, INotifyPropertyChanged, INotifyPropertyChanging
    {
        /// <summary>
        /// Shared by every PropertyChanging raise, so listeners receive an empty property name
        /// rather than the one being changed.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private int _Movement_vehicle_ltr_awsc_id;
        private int _Movement_vehicle_ltr_id;
        private float _Hv_equivalent;
        private float _Practical_degree_of_saturation;
        private bool _Practical_degree_of_saturation_user;
        /// <summary>
        /// Parent link; its key is mirrored into _Movement_vehicle_ltr_id by the association
        /// setter.
        /// </summary>
        private EntityRef<Movement_vehicle_ltr> _Movement_vehicle_ltr;

        /// <summary>
        /// The data-contract serializer does not run constructors, so this callback resets the
        /// association slot for deserialized instances as the constructors do.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [OnDeserializing]
        public void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }

        public Movement_vehicle_ltr_awsc()
        {
            Initialize();
        }

        /// <summary>
        /// Resets the association first, then hands the model and this instance to
        /// ObjectReflector.Copy.
        /// </summary>
        public Movement_vehicle_ltr_awsc(Model_movement_vehicle_ltr_awsc ModelMovementVehicleLTRAWSC)
        {
            Initialize();
            ObjectReflector.Copy(typeof(Model_movement_vehicle_ltr_awsc), typeof(Movement_vehicle_ltr_awsc),
                                 ModelMovementVehicleLTRAWSC, this, true);
        }

        /// <summary>
        /// Reads through the parent, so it throws NullReferenceException while Movement_vehicle_ltr
        /// is unset.
        /// </summary>
        public Site Site { get { return Movement_vehicle_ltr.Site; } }

        #region Specialized apply methods

        /// <summary>
        /// Looks the property up by name once, reads its value from this row and writes it into the
        /// MovementVehicleLTRAWSC of every movement in the site. Targets already holding the value
        /// raise no events. A name matching no public property leaves pi null, so GetValue throws.
        /// </summary>
        public void ApplyToIntersection(string property)
        {
            PropertyInfo pi = typeof(Movement_vehicle_ltr_awsc).GetProperty(property);
            object value = pi.GetValue(this, null);
            foreach (Movement_vehicle_ltr i in Site.Movement_vehicle_ltrs)
            {
                pi.SetValue(i.MovementVehicleLTRAWSC, value, null);
            }
        }

        /// <summary>
        /// Like ApplyToIntersection, but only for movements whose Origin equals the parent's
        /// Origin. With movements from origins 1, 1 and 2 and a parent from origin 1, two targets
        /// are written.
        /// </summary>
        public void ApplyToLeg(string property)
        {
            PropertyInfo pi = typeof(Movement_vehicle_ltr_awsc).GetProperty(property);
            object value = pi.GetValue(this, null);
            foreach (Movement_vehicle_ltr i in Site.Movement_vehicle_ltrs.Where(i => i.Origin == Movement_vehicle_ltr.Origin))
            {
                pi.SetValue(i.MovementVehicleLTRAWSC, value, null);
            }
        }

        #endregion

        /// <summary>
        /// Database-generated identity; AutoSync.OnInsert has LINQ to SQL read the new key back
        /// after an insert.
        /// </summary>
        [DataMember(Order = 1)]
        [Column(Name = "movement_vehicle_ltr_awsc_id", Storage = "_Movement_vehicle_ltr_awsc_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int Movement_vehicle_ltr_awsc_id
        {
            get { return _Movement_vehicle_ltr_awsc_id; }
            set
            {
                if (_Movement_vehicle_ltr_awsc_id != value)
                {
                    SendPropertyChanging();
                    _Movement_vehicle_ltr_awsc_id = value;
                    SendPropertyChanged("Movement_vehicle_ltr_awsc_id");
                }
            }
        }

        /// <summary>
        /// The association setter writes this backing field directly, so relinking raises the event
        /// for Movement_vehicle_ltr, not for this property.
        /// </summary>
        [DataMember(Order = 2)]
        [Column(Name = "movement_vehicle_ltr_id", Storage = "_Movement_vehicle_ltr_id", DbType = "Int NOT NULL")]
        public int Movement_vehicle_ltr_id
        {
            get { return _Movement_vehicle_ltr_id; }
            set
            {
                if (_Movement_vehicle_ltr_id != value)
                {
                    SendPropertyChanging();
                    _Movement_vehicle_ltr_id = value;
                    SendPropertyChanged("Movement_vehicle_ltr_id");
                }
            }
        }

        /// <summary>
        /// Float columns compare with !=, and NaN never equals itself, so assigning NaN again still
        /// raises both events.
        /// </summary>
        [DataMember(Order = 3)]
        [Column(Name = "hv_equivalent", Storage = "_Hv_equivalent", DbType = "Real NOT NULL")]
        public float Hv_equivalent
        {
            get { return _Hv_equivalent; }
            set
            {
                if (_Hv_equivalent != value)
                {
                    SendPropertyChanging();
                    _Hv_equivalent = value;
                    SendPropertyChanged("Hv_equivalent");
                }
            }
        }

        [DataMember(Order = 4)]
        [Column(Name = "practical_degree_of_saturation", Storage = "_Practical_degree_of_saturation", DbType = "Real NOT NULL")]
        public float Practical_degree_of_saturation
        {
            get { return _Practical_degree_of_saturation; }
            set
            {
                if (_Practical_degree_of_saturation != value)
                {
                    SendPropertyChanging();
                    _Practical_degree_of_saturation = value;
                    SendPropertyChanged("Practical_degree_of_saturation");
                }
            }
        }

        [DataMember(Order = 5)]
        [Column(Name = "practical_degree_of_saturation_user", Storage = "_Practical_degree_of_saturation_user", DbType = "Bit NOT NULL")]
        public bool Practical_degree_of_saturation_user
        {
            get { return _Practical_degree_of_saturation_user; }
            set
            {
                if (_Practical_degree_of_saturation_user != value)
                {
                    SendPropertyChanging();
                    _Practical_degree_of_saturation_user = value;
                    SendPropertyChanged("Practical_degree_of_saturation_user");
                }
            }
        }

        [Association(Name = "Movement_vehicle_ltr_Movement_vehicle_ltr_awsc", Storage = "_Movement_vehicle_ltr", ThisKey = "Movement_vehicle_ltr_id", OtherKey = "Movement_vehicle_ltr_id", IsForeignKey = true, DeleteOnNull = true)]
        public Movement_vehicle_ltr Movement_vehicle_ltr
        {
            get { return _Movement_vehicle_ltr.Entity; }
            set
            {
                Movement_vehicle_ltr previousValue = _Movement_vehicle_ltr.Entity;
                // The second test lets the first assignment on a never-loaded link run even when
                // it is null, so the key still gets set.
                if (previousValue != value || !_Movement_vehicle_ltr.HasLoadedOrAssignedValue)
                {
                    SendPropertyChanging();
                    // The old link is cleared before the old parent's collection drops this row,
                    // and then the new parent's collection gains it, so both ends of the relation
                    // agree.
                    if (previousValue != null)
                    {
                        _Movement_vehicle_ltr.Entity = null;
                        previousValue.Movement_vehicle_ltr_awscs.Remove(this);
                    }
                    _Movement_vehicle_ltr.Entity = value;
                    if (value != null)
                    {
                        value.Movement_vehicle_ltr_awscs.Add(this);
                        // A parent with id 42 sets this field to 42; assigning null sets it to 0.
                        _Movement_vehicle_ltr_id = value.Movement_vehicle_ltr_id;
                    }
                    else
                    {
                        _Movement_vehicle_ltr_id = 0;
                    }
                    SendPropertyChanged("Movement_vehicle_ltr");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// An empty EntityRef has HasLoadedOrAssignedValue false, which the association setter
        /// tests.
        /// </summary>
        private void Initialize()
        {
            _Movement_vehicle_ltr = default(EntityRef<Movement_vehicle_ltr>);
        }
    }
}

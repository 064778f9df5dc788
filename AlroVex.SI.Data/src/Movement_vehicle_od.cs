/*
 * Stores one vehicle origin–destination movement of a site as a LINQ to SQL row that is also a
 * data contract, and raises change notifications from every column setter. The constructors fill
 * it from a Model_movement_vehicle_od, then fix Origin, Destination and Banned, and derive
 * Turndesignation from the local turn that CovertODToLocalTurn computes. Unmapped properties serve
 * the UI: they edit heavy and light volumes as totals or percentages, find legs through the
 * attached Site, and copy one property value by reflection to sibling movements. When Banned or
 * Turndesignation changes, the attached Site is told that its geometry changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using System.Reflection;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Runtime.Serialization;
using AlroVex.SI.Resources;

namespace AlroVex.SI.Data
{
    [DataContract]
    [Table(Name = "movement_vehicle_od")]
    public class Movement_vehicle_od : IApplyToIntersection, IApplyToLeg, INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// A single instance with an empty property name is reused for every PropertyChanging
        /// event, so listeners are never told which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// Holds the heavy-vehicle percentage while the total volume is zero, because the
        /// percentage cannot be rebuilt from two zero volumes. It has no Column or DataMember
        /// attribute, so it is neither stored nor serialized.
        /// </summary>
        private float floatTempHVPercent;

        private int _Movement_vehicle_od_id;
        private int _Site_id;
        private int _Origin;
        private int _Destination;
        private float _Occupancy;
        private bool _Banned;
        private int _Turndesignation;
        private float _Volume_light;
        private float _Volume_heavy;
        private float _Growth_rate;
        private float _Flow_scale;
        private float _Peak_flow_factor;
        private float _Approach_distance;
        private float _Approach_speed;
        private float _Exit_distance;
        private float _Exit_speed;
        private float _Negotiation_distance;
        private bool _Negotiation_distance_user;
        private float _Negotiation_radius;
        private bool _Negotiation_radius_user;
        private float _Negotiation_speed;
        private bool _Negotiation_speed_user;
        private bool _Exit_distance_user;
        private int _Negotiation_radius_option;
        /// <summary>
        /// Link to the owning Site. Initialize resets it, and the Site property keeps it in step
        /// with _Site_id.
        /// </summary>
        private EntityRef<Site> _Site;

        /// <summary>
        /// Returns the destination relative to the origin as (origin - destination) mod 8, giving 0
        /// when they are equal and 1 to 7 otherwise. The driveleft argument plays no part in the
        /// result.
        /// </summary>
        internal static int CovertODToLocalTurn(int origin, int destination, bool driveleft)
        {
            int offset = 8 - origin;
            // (origin + offset) % 8 is always 8 % 8 = 0. Worked example: origin 2, destination 5
            // gives offset 6, then (5 + 6) % 8 = 3, and the method returns 8 - 3 = 5. Origin 5,
            // destination 2 gives offset 3, then 5, and the method returns 3.
            int localdest = (destination + offset) % 8 - ((origin + offset) % 8);
            if (localdest != 0) return 8 - localdest;
            return localdest;
        }

        /// <summary>
        /// Shared body of both model-based constructors. It resets the Site link, copies values
        /// from the model with ObjectReflector.Copy, then sets the key fields and the turn
        /// designation.
        /// </summary>
        private void SetMembers(Model_movement_vehicle_od modelMovementVehicleOD, int origin, int destination, bool banned)
        {
            Initialize();
            ObjectReflector.Copy(typeof(Model_movement_vehicle_od), typeof(Movement_vehicle_od), modelMovementVehicleOD, this, true);

            // These assignments come after the copy, so the arguments win over any values the
            // model supplied for these members. Site is still unset at this point, so
            // OnBannedChanged does not notify a site.
            this.Origin = origin;
            this.Destination = destination;
            this.Banned = banned;

            // An origin equal to the destination has local turn 0, which never reaches the switch.
            // Its designation depends only on the drive side of the model's site: 2 on
            // drive-on-left sites, 0 otherwise.
            if (Origin == Destination)
            {
                Turndesignation = modelMovementVehicleOD.Model.ModelSite.Driveonleft ? 2 : 0;
            }
            else
                switch ((enumSIODTurns)CovertODToLocalTurn(Origin, Destination, modelMovementVehicleOD.Model.ModelSite.Driveonleft))
                {
                    // Left turns map to 0, through to 1, and right turns to 2. A U-turn, or any
                    // local value without a case, throws.
                    case enumSIODTurns.UTurn: throw new Exception();
                    case enumSIODTurns.LeftTurn45:
                    case enumSIODTurns.LeftTurn90:
                    case enumSIODTurns.LeftTurn135:
                        Turndesignation = 0; break;
                    case enumSIODTurns.Through: Turndesignation = 1; break;
                    case enumSIODTurns.RightTurn135:
                    case enumSIODTurns.RightTurn90:
                    case enumSIODTurns.RightTurn45:
                        Turndesignation = 2; break;
                    default: throw new Exception();
                }
        }

        /// <summary>
        /// The movement starts banned exactly when origin equals destination.
        /// </summary>
        public Movement_vehicle_od(Model_movement_vehicle_od modelMovementVehicleOD, int origin, int destination)
        {
            SetMembers(modelMovementVehicleOD, origin, destination, origin == destination);
        }

        /// <summary>
        /// Same as the three-argument constructor, except that a freeway ramp flag replaces the
        /// copied speed with the model's freeway speed for that end.
        /// </summary>
        public Movement_vehicle_od(Model_movement_vehicle_od modelMovementVehicleOD, int origin, int destination, bool freewayapproachramp, bool freewayexitramp)
        {
            SetMembers(modelMovementVehicleOD, origin, destination, origin == destination);

            // These run after SetMembers, so they override the approach and exit speeds copied
            // from the model.
            if (freewayapproachramp) Approach_speed = modelMovementVehicleOD.Approach_speed_freeway;
            if (freewayexitramp) Exit_speed = modelMovementVehicleOD.Exit_speed_freeway;
        }

        /// <summary>
        /// Resets only the Site link. Every column keeps its type default until it is assigned.
        /// </summary>
        public Movement_vehicle_od()
        {
            Initialize();
        }

        /// <summary>
        /// Reads Site without a null check, so the movement must be attached to a site. It returns
        /// the 0 to 7 value from CovertODToLocalTurn.
        /// </summary>
        public int LocalDestination { get { return CovertODToLocalTurn(Origin, Destination, Site.Driveonleft); } }

        public int LocalDestinationForSorting
        {
            get
            {
                // A local value of 0 arises only when Origin equals Destination. Mapping it to 8
                // places it after the local values 1 to 7.
                if (Site.Driveonleft && LocalDestination == 0) return 8;  // on drive-on-left sites this movement sorts last
                return LocalDestination;
            }
        }

        /// <summary>
        /// Inverse view of Banned. Setting Exists to true clears Banned, and setting it to false
        /// sets Banned. No write happens when the two already disagree.
        /// </summary>
        public bool Exists { get { return !Banned; } set { if (Banned == value) Banned = !value; } }
        /// <summary>
        /// True only when both legs exist on the site, the origin leg is not a one-way exit, and
        /// the destination leg is not a one-way approach. Banned is not consulted.
        /// </summary>
        public bool SoftExists { get { return OriginLeg != null && !(OriginLeg.IsOneWayExit) && DestinationLeg != null && !(DestinationLeg.IsOneWayApproach); } }
        /// <summary>
        /// Each of these returns the first leg of the attached Site whose Orientation equals the
        /// movement's end, or null if no leg matches. Site itself must not be null.
        /// </summary>
        public Leg OriginLeg { get { return Site.Legs.FirstOrDefault(i => i.Orientation == Origin); } }
        public Leg DestinationLeg { get { return Site.Legs.FirstOrDefault(i => i.Orientation == Destination); } }

        /// <summary>
        /// Worked example: Origin 2 gives -90 and Origin 3 gives -135.
        /// </summary>
        public double Angle { get { return Origin * -45; } }

        public float Volume_total { get { return Volume_heavy + Volume_light; } }

        /// <summary>
        /// Editing the total keeps the heavy volume fixed and puts the whole difference into the
        /// light volume. For example, heavy 10 set to a total of 100 gives light 90.
        /// </summary>
        public float Volume_totalveh_HVVeh
        {
            get { return Volume_total; }
            set
            {
                Volume_light = value - Volume_heavy;
                // Volume_total has no setter, so its binding is told here that it changed.
                SendPropertyChanged("Volume_total");
            }
        }

        public float Volume_heavy_HVVeh
        {
            get { return Volume_heavy; }
            set
            {
                // Light is computed from the old total before heavy changes, so the total stays
                // the same. For example, light 80 and heavy 20 set to heavy 30 gives light 70,
                // heavy 30, total 100. Reversing the two lines would fold the new heavy value into
                // the total.
                Volume_light = Volume_total - value;
                Volume_heavy = value;
            }
        }

        /// <summary>
        /// Editing the total keeps the heavy-vehicle percentage, which is read from the current
        /// volumes before either is changed. For example, 20 heavy and 80 light (20%) set to a
        /// total of 50 gives heavy 10 and light 40.
        /// </summary>
        public float Volume_totalveh_HVPercent
        {
            get { return Volume_total; }
            set
            {
                // Setting the total to zero would lose the percentage, so it is saved first. The
                // getter then returns it, and a later non-zero total restores the same split.
                if (value < float.Epsilon) floatTempHVPercent = Volume_heavyperc;

                Volume_heavy = Volume_heavyperc / 100f * value;
                Volume_light = value - Volume_heavy;
                SendPropertyChanged("Volume_total");
            }
        }

        public float Volume_heavyperc
        {
            get
            {
                // Heavy divided by total is NaN only when both volumes are zero. In that case the
                // saved percentage stands in. For example, heavy 20 and total 100 give 20.
                if (!float.IsNaN(Volume_heavy / Volume_total)) return Volume_heavy / Volume_total * 100f;
                return floatTempHVPercent;
            }
            set
            {
                float volume = Volume_total;
                // With a zero total both volumes stay zero, so only the saved value keeps the
                // percentage the user entered. Otherwise the total is split: 10% of 200 gives
                // heavy 20 and light 180.
                if (volume < float.Epsilon) floatTempHVPercent = value;
                Volume_heavy = value / 100f * volume;
                Volume_light = volume - Volume_heavy;
                SendPropertyChanged("Volume_heavyperc");
            }
        }

        /// <summary>
        /// Copies the named property's current value from this movement onto every vehicle movement
        /// of the site, this one included. The name must match a public property of this class with
        /// a setter. An unknown name makes GetProperty return null, and the next line then throws.
        /// </summary>
        public void ApplyToIntersection(string property)
        {
            PropertyInfo info = typeof(Movement_vehicle_od).GetProperty(property);
            object val = info.GetValue(this, null);

            foreach (Movement_vehicle_od myMv in Site.Movement_vehicle_ods) info.SetValue(myMv, val, null);

            // Refreshes the default collection view so that bound lists re-evaluate sorting and
            // filtering for the changed values.
            CollectionViewSource.GetDefaultView(Site.Movement_vehicle_ods).Refresh();
        }
        public void ApplyToLeg(string property)
        {
            PropertyInfo info = typeof(Movement_vehicle_od).GetProperty(property);
            object val = info.GetValue(this, null);

            // Like ApplyToIntersection, but it writes only to movements that share this movement's
            // Origin.
            foreach (Movement_vehicle_od myMv in Site.Movement_vehicle_ods.Where(i => i.Origin == Origin)) info.SetValue(myMv, val, null);

            CollectionViewSource.GetDefaultView(Site.Movement_vehicle_ods).Refresh();
        }

        /// <summary>
        /// Runs only after Banned has really changed. It raises Exists because that property is
        /// derived from Banned, then notifies the site if one is attached.
        /// </summary>
        private void OnBannedChanged()
        {
            SendPropertyChanged("Exists");


            if (Site != null) Site.OnGeometryChanged(new EventArgs());
        }

        /// <summary>
        /// The designation affects site geometry, so an attached site is told to update it. This is
        /// skipped while the movement is unattached, as during construction.
        /// </summary>
        private void OnTurndesignationChanged()
        {
            if (Site != null) Site.OnGeometryChanged(new EventArgs());
        }

        /// <summary>
        /// The database generates the key, and LINQ to SQL writes it back into this property after
        /// an insert.
        /// </summary>
        [DataMember(Order = 1)]
        [Column(Name = "movement_vehicle_od_id", Storage = "_Movement_vehicle_od_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int Movement_vehicle_od_id
        {
            get { return _Movement_vehicle_od_id; }
            set
            {
                if (_Movement_vehicle_od_id != value)
                {
                    SendPropertyChanging();
                    _Movement_vehicle_od_id = value;
                    SendPropertyChanged("Movement_vehicle_od_id");
                }
            }
        }

        [DataMember(Order = 2)]
        [Column(Name = "site_id", Storage = "_Site_id", DbType = "Int NOT NULL")]
        public int Site_id
        {
            get { return _Site_id; }
            set
            {
                if (_Site_id != value)
                {
                    SendPropertyChanging();
                    _Site_id = value;
                    SendPropertyChanged("Site_id");
                }
            }
        }

        [DataMember(Order = 3)]
        [Column(Name = "origin", Storage = "_Origin", DbType = "Int NOT NULL")]
        public int Origin
        {
            get { return _Origin; }
            set
            {
                if (_Origin != value)
                {
                    SendPropertyChanging();
                    _Origin = value;
                    SendPropertyChanged("Origin");
                }
            }
        }

        [DataMember(Order = 4)]
        [Column(Name = "destination", Storage = "_Destination", DbType = "Int NOT NULL")]
        public int Destination
        {
            get { return _Destination; }
            set
            {
                if (_Destination != value)
                {
                    SendPropertyChanging();
                    _Destination = value;
                    SendPropertyChanged("Destination");
                }
            }
        }

        [DataMember(Order = 5)]
        [Column(Name = "occupancy", Storage = "_Occupancy", DbType = "Real NOT NULL")]
        public float Occupancy
        {
            get { return _Occupancy; }
            set
            {
                if (_Occupancy != value)
                {
                    SendPropertyChanging();
                    _Occupancy = value;
                    SendPropertyChanged("Occupancy");
                }
            }
        }

        /// <summary>
        /// After notifying listeners, this also triggers OnBannedChanged, which raises Exists and
        /// notifies the site.
        /// </summary>
        [DataMember(Order = 6)]
        [Column(Name = "banned", Storage = "_Banned", DbType = "Bit NOT NULL")]
        public bool Banned
        {
            get { return _Banned; }
            set
            {
                if (_Banned != value)
                {
                    SendPropertyChanging();
                    _Banned = value;
                    SendPropertyChanged("Banned");
                    OnBannedChanged();
                }
            }
        }

        /// <summary>
        /// Like Banned, a real change here also notifies the attached site through
        /// OnTurndesignationChanged.
        /// </summary>
        [DataMember(Order = 7)]
        [Column(Name = "turndesignation", Storage = "_Turndesignation", DbType = "Int NOT NULL")]
        public int Turndesignation
        {
            get { return _Turndesignation; }
            set
            {
                if (_Turndesignation != value)
                {
                    SendPropertyChanging();
                    _Turndesignation = value;
                    SendPropertyChanged("Turndesignation");
                    OnTurndesignationChanged();
                }
            }
        }

        [DataMember(Order = 8)]
        [Column(Name = "volume_light", Storage = "_Volume_light", DbType = "Real NOT NULL")]
        public float Volume_light
        {
            get { return _Volume_light; }
            set
            {
                if (_Volume_light != value)
                {
                    SendPropertyChanging();
                    _Volume_light = value;
                    SendPropertyChanged("Volume_light");
                }
            }
        }

        [DataMember(Order = 9)]
        [Column(Name = "volume_heavy", Storage = "_Volume_heavy", DbType = "Real NOT NULL")]
        public float Volume_heavy
        {
            get { return _Volume_heavy; }
            set
            {
                if (_Volume_heavy != value)
                {
                    SendPropertyChanging();
                    _Volume_heavy = value;
                    SendPropertyChanged("Volume_heavy");
                }
            }
        }

        [DataMember(Order = 10)]
        [Column(Name = "growth_rate", Storage = "_Growth_rate", DbType = "Real NOT NULL")]
        public float Growth_rate
        {
            get { return _Growth_rate; }
            set
            {
                if (_Growth_rate != value)
                {
                    SendPropertyChanging();
                    _Growth_rate = value;
                    SendPropertyChanged("Growth_rate");
                }
            }
        }

        [DataMember(Order = 11)]
        [Column(Name = "flow_scale", Storage = "_Flow_scale", DbType = "Real NOT NULL")]
        public float Flow_scale
        {
            get { return _Flow_scale; }
            set
            {
                if (_Flow_scale != value)
                {
                    SendPropertyChanging();
                    _Flow_scale = value;
                    SendPropertyChanged("Flow_scale");
                }
            }
        }

        [DataMember(Order = 12)]
        [Column(Name = "peak_flow_factor", Storage = "_Peak_flow_factor", DbType = "Real NOT NULL")]
        public float Peak_flow_factor
        {
            get { return _Peak_flow_factor; }
            set
            {
                if (_Peak_flow_factor != value)
                {
                    SendPropertyChanging();
                    _Peak_flow_factor = value;
                    SendPropertyChanged("Peak_flow_factor");
                }
            }
        }

        [DataMember(Order = 13)]
        [Column(Name = "approach_distance", Storage = "_Approach_distance", DbType = "Real NOT NULL")]
        public float Approach_distance
        {
            get { return _Approach_distance; }
            set
            {
                if (_Approach_distance != value)
                {
                    SendPropertyChanging();
                    _Approach_distance = value;
                    SendPropertyChanged("Approach_distance");
                }
            }
        }

        [DataMember(Order = 14)]
        [Column(Name = "approach_speed", Storage = "_Approach_speed", DbType = "Real NOT NULL")]
        public float Approach_speed
        {
            get { return _Approach_speed; }
            set
            {
                if (_Approach_speed != value)
                {
                    SendPropertyChanging();
                    _Approach_speed = value;
                    SendPropertyChanged("Approach_speed");
                }
            }
        }

        [DataMember(Order = 15)]
        [Column(Name = "exit_distance", Storage = "_Exit_distance", DbType = "Real NOT NULL")]
        public float Exit_distance
        {
            get { return _Exit_distance; }
            set
            {
                if (_Exit_distance != value)
                {
                    SendPropertyChanging();
                    _Exit_distance = value;
                    SendPropertyChanged("Exit_distance");
                }
            }
        }

        [DataMember(Order = 16)]
        [Column(Name = "exit_speed", Storage = "_Exit_speed", DbType = "Real NOT NULL")]
        public float Exit_speed
        {
            get { return _Exit_speed; }
            set
            {
                if (_Exit_speed != value)
                {
                    SendPropertyChanging();
                    _Exit_speed = value;
                    SendPropertyChanged("Exit_speed");
                }
            }
        }

        [DataMember(Order = 17)]
        [Column(Name = "negotiation_distance", Storage = "_Negotiation_distance", DbType = "Real NOT NULL")]
        public float Negotiation_distance
        {
            get { return _Negotiation_distance; }
            set
            {
                if (_Negotiation_distance != value)
                {
                    SendPropertyChanging();
                    _Negotiation_distance = value;
                    SendPropertyChanged("Negotiation_distance");
                }
            }
        }

        [DataMember(Order = 18)]
        [Column(Name = "negotiation_distance_user", Storage = "_Negotiation_distance_user", DbType = "Bit NOT NULL")]
        public bool Negotiation_distance_user
        {
            get { return _Negotiation_distance_user; }
            set
            {
                if (_Negotiation_distance_user != value)
                {
                    SendPropertyChanging();
                    _Negotiation_distance_user = value;
                    SendPropertyChanged("Negotiation_distance_user");
                }
            }
        }

        [DataMember(Order = 19)]
        [Column(Name = "negotiation_radius", Storage = "_Negotiation_radius", DbType = "Real NOT NULL")]
        public float Negotiation_radius
        {
            get { return _Negotiation_radius; }
            set
            {
                if (_Negotiation_radius != value)
                {
                    SendPropertyChanging();
                    _Negotiation_radius = value;
                    SendPropertyChanged("Negotiation_radius");
                }
            }
        }

        [DataMember(Order = 20)]
        [Column(Name = "negotiation_radius_user", Storage = "_Negotiation_radius_user", DbType = "Bit NOT NULL")]
        public bool Negotiation_radius_user
        {
            get { return _Negotiation_radius_user; }
            set
            {
                if (_Negotiation_radius_user != value)
                {
                    SendPropertyChanging();
                    _Negotiation_radius_user = value;
                    SendPropertyChanged("Negotiation_radius_user");
                }
            }
        }

        [DataMember(Order = 21)]
        [Column(Name = "negotiation_speed", Storage = "_Negotiation_speed", DbType = "Real NOT NULL")]
        public float Negotiation_speed
        {
            get { return _Negotiation_speed; }
            set
            {
                if (_Negotiation_speed != value)
                {
                    SendPropertyChanging();
                    _Negotiation_speed = value;
                    SendPropertyChanged("Negotiation_speed");
                }
            }
        }

        [DataMember(Order = 22)]
        [Column(Name = "negotiation_speed_user", Storage = "_Negotiation_speed_user", DbType = "Bit NOT NULL")]
        public bool Negotiation_speed_user
        {
            get { return _Negotiation_speed_user; }
            set
            {
                if (_Negotiation_speed_user != value)
                {
                    SendPropertyChanging();
                    _Negotiation_speed_user = value;
                    SendPropertyChanged("Negotiation_speed_user");
                }
            }
        }

        [DataMember(Order = 23)]
        [Column(Name = "exit_distance_user", Storage = "_Exit_distance_user", DbType = "Bit NOT NULL")]
        public bool Exit_distance_user
        {
            get { return _Exit_distance_user; }
            set
            {
                if (_Exit_distance_user != value)
                {
                    SendPropertyChanging();
                    _Exit_distance_user = value;
                    SendPropertyChanged("Exit_distance_user");
                }
            }
        }

        [DataMember(Order = 24)]
        [Column(Name = "negotiation_radius_option", Storage = "_Negotiation_radius_option", DbType = "Int NOT NULL")]
        public int Negotiation_radius_option
        {
            get { return _Negotiation_radius_option; }
            set
            {
                if (_Negotiation_radius_option != value)
                {
                    SendPropertyChanging();
                    _Negotiation_radius_option = value;
                    SendPropertyChanged("Negotiation_radius_option");
                }
            }
        }

        /// <summary>
        /// LINQ to SQL association to the owning site through Site_id. Because DeleteOnNull is set,
        /// detaching the movement from its site marks the row for deletion when changes are
        /// submitted.
        /// </summary>
        [Association(Name = "Site_Movement_vehicle_od", Storage = "_Site", ThisKey = "Site_id", OtherKey = "Site_id", IsForeignKey = true, DeleteOnNull = true)]
        public Site Site
        {
            get { return _Site.Entity; }
            set
            {
                Site previous = _Site.Entity;
                // The HasLoadedOrAssignedValue test lets the first assignment run even when both
                // the old and new values are null.
                if (previous != value || !_Site.HasLoadedOrAssignedValue)
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        // The link is cleared before the movement is removed from the old site's
                        // collection. If that removal leads back into this setter with null,
                        // previous is then null and nothing is undone twice.
                        _Site.Entity = null;
                        previous.Movement_vehicle_ods.Remove(this);
                    }
                    _Site.Entity = value;
                    if (value != null)
                    {
                        value.Movement_vehicle_ods.Add(this);
                        // The foreign key is written through the field, so no separate Site_id
                        // notifications are raised. Detaching sets the key to 0.
                        _Site_id = value.Site_id;
                    }
                    else
                    {
                        _Site_id = 0;
                    }
                    SendPropertyChanged("Site");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every column setter calls this before changing its field, so LINQ to SQL change tracking
        /// can record the original values.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null) PropertyChanging(this, emptyChangingEventArgs);
        }

        /// <summary>
        /// Called after the field changes, with the name of the changed property or of a derived
        /// one such as Exists or Volume_total.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Resets the Site link to an empty reference. Constructors and OnDeserializing both call
        /// it so that the link starts out unset.
        /// </summary>
        private void Initialize()
        {
            _Site = default(EntityRef<Site>);
        }

        /// <summary>
        /// Data contract deserialization does not run constructors, so this hook performs the Site
        /// link reset that a constructor would otherwise do.
        /// </summary>
        [OnDeserializing]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }
    }
}

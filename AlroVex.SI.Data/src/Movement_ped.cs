/*
 * Maps one row of the movement_ped table to a LINQ to SQL entity that is also a data contract, and
 * raises change notifications from every setter so a data context can track edits. Each row
 * belongs to a Site through Site_id, and assigning Site keeps both sides of that link and the key
 * in step. Within a site, a movement with the same Origin and the other Stage (Stage 1 - Stage) is
 * its sibling. Changing Exists can switch off that sibling, refreshes the display type of both,
 * and asks the site to rebuild its geometry. The two seeding constructors take their values from a
 * model row and choose queue space by site control type.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Runtime.Serialization;
using AlroVex.SI.Resources;

namespace AlroVex.SI.Data
{
    [Table(Name="movement_ped")]
    [DataContract]
    public class Movement_ped : IApplyToIntersection, IApplyToLeg, INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name is passed on every PropertyChanging
        /// event, so nothing is allocated per change, but listeners cannot tell which property is
        /// about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// Backing fields named in the Storage settings of the Column attributes; LINQ to SQL reads
        /// and writes these fields directly, so loading a row does not run the setters or their
        /// side effects.
        /// </summary>
        private int _Movement_ped_id;
        private int _Site_id;
        private int _Origin;
        private int _Stage;
        private bool _Exists;
        private float _Volume;
        private float _Practical_degree_of_saturation;
        private bool _Practical_degree_of_saturation_user;
        private float _Approach_distance;
        private float _Peak_flow_factor;
        private float _Queue_space;
        private float _Walking_speed;
        private float _Flow_scale;
        private float _Growth_rate;
        private float _Exit_distance;
        private bool _Exit_distance_user;
        private int _Saturation_flow;
        private float _Crossing_distance;
        private bool _Crossing_distance_user;
        private string _Movement_id;
        /// <summary>
        /// Holds the parent Site once it is loaded or assigned; _Site_id is the foreign key that
        /// mirrors it.
        /// </summary>
        private EntityRef<Site> _Site;

        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Runs only after Exists has actually changed and its own notification has gone out. It
        /// stops at once while the movement is not attached to a site, for example inside the
        /// constructors, which set Exists before any Site is assigned.
        /// </summary>
        void OnExistsChanged()
        {
            if (this.Site == null || this.Site.Movement_peds == null) return;

            // Handle opposing stage 0 ped movement
            if (this.Stage == 0 && Exists == false)
            {
                // When a stage 0 movement is switched off, an existing stage 1 sibling is switched
                // off as well. The sibling's setter re-enters this method with Stage 1, skipping
                // this branch, and sends the display type notices and geometry invalidation for
                // both, so returning here avoids doing that twice.
                Movement_ped opposingMovement = SiblingMovement;

                if (opposingMovement != null && opposingMovement.Exists == true)
                {
                    opposingMovement.Exists = false;
                    return;
                }
            }

            // The display type depends on the Exists flag of both movements in the pair, so the
            // sibling is notified as well.
            SendPropertyChanged("MovementDisplayType");
            if (SiblingMovement != null) SiblingMovement.SendPropertyChanged("MovementDisplayType");

            this.Site.InvalidateSiteGeometry();
        }

        /*** Constructors for objects inserted in the database ***/

        public Movement_ped(Model_movement_ped modelMovementPed, Template_movement_ped templateMovementPed)
        {
            // Every constructor resets the Site reference first.
            Initialize();

            // Origin and Stage must be set before Movement_id, because the model derives the
            // identifier from them.
            this.Origin = templateMovementPed.Origin;
            this.Stage = templateMovementPed.Stage;
            this.Exists = templateMovementPed.Exists;

            this.Movement_id = modelMovementPed.Model.GetPedMovementID(Origin, Stage);

            ObjectReflector.Copy(typeof(Model_movement_ped), typeof(Movement_ped), modelMovementPed, this, true);

            // Queue space comes from the model's signalised or roundabout parameters. For any
            // other control type, Queue_space is left as it stands after the copy above.
            switch((enumSISiteControlTypes)templateMovementPed.Template_site.Sitecontroltype)
            {
                case enumSISiteControlTypes.Signals:
                    this.Queue_space = modelMovementPed.Model.ModelSiteParameters.ModelSitemodelparametersSignalised.DQSPV_peds;
                    break;
                case enumSISiteControlTypes.Roundabout:
                    this.Queue_space = modelMovementPed.Model.ModelSiteParameters.ModelSitemodelparametersRoundabout.DQSPV_peds;
                    break;
            }
        }

        /// <summary>
        /// Works like the template constructor but takes origin, stage, exists and control type as
        /// arguments.
        /// </summary>
        public Movement_ped(Model_movement_ped modelMovementPed, int origin, int stage, bool exists, int sitecontroltype)
        {
            Initialize();

            this.Origin = origin;
            this.Stage = stage;
            this.Exists = exists;

            this.Movement_id = modelMovementPed.Model.GetPedMovementID(Origin, Stage);

            ObjectReflector.Copy(typeof(Model_movement_ped), typeof(Movement_ped), modelMovementPed, this, true);

            switch ((enumSISiteControlTypes)sitecontroltype)
            {
                case enumSISiteControlTypes.Signals:
                    this.Queue_space = modelMovementPed.Model.ModelSiteParameters.ModelSitemodelparametersSignalised.DQSPV_peds;
                    break;
                case enumSISiteControlTypes.Roundabout:
                    this.Queue_space = modelMovementPed.Model.ModelSiteParameters.ModelSitemodelparametersRoundabout.DQSPV_peds;
                    break;
            }
        }

        /// <summary>
        /// Parameterless constructor, as LINQ to SQL needs when it creates entities from rows.
        /// </summary>
        public Movement_ped()
        {
            Initialize();
        }

        /// <summary>
        /// Each origin step is 45 degrees with the sign reversed; Origin 2 gives -90.0 and Origin 0
        /// gives 0.0.
        /// </summary>
        public double Angle { get { return Origin * -45.0; } }

        /// <summary>
        /// Stage 0 looks for the Stage 1 movement with the same Origin and Stage 1 looks for Stage
        /// 0. If no such movement exists the result is null, and if there are several the first
        /// wins. Site must be set.
        /// </summary>
        public Movement_ped SiblingMovement
        {
            get { return Site.Movement_peds.FirstOrDefault(i => i.Origin == Origin && i.Stage == 1 - Stage); }
        }

        /// <summary>
        /// If both movements in the pair exist, the result is the bidirectional type for this
        /// movement's stage. Otherwise stage 0 gives UniDirectionalStageA when it exists and
        /// UniDirectionalNone when it does not. Any other stage gives UniDirectionalStageB even
        /// when Exists is false.
        /// </summary>
        public int MovementDisplayType
        {
            get
            {
                if (Exists && SiblingMovement != null && SiblingMovement.Exists)
                {
                    if (Stage == 0) return (int)enumSIMovementDisplayTypes.BiDirectionalStageA;
                    else return (int)enumSIMovementDisplayTypes.BiDirectionalStageB;
                }
                else if(Stage == 0)
                {
                    if (Exists) return (int)enumSIMovementDisplayTypes.UniDirectionalStageA;
                    else return (int)enumSIMovementDisplayTypes.UniDirectionalNone;
                    
                }
                else return (int)enumSIMovementDisplayTypes.UniDirectionalStageB;
            }
        }

        /// <summary>
        /// Reads this movement's current value of the named public property and writes it through
        /// the setter of every pedestrian movement of the site, including this one. Change events
        /// and the Exists logic therefore fire once per movement. A name that matches no public
        /// property makes GetProperty return null, and the following call throws.
        /// </summary>
        public void ApplyToIntersection(string property)
        {
            System.Reflection.PropertyInfo prop = typeof(Movement_ped).GetProperty(property);
            object value = prop.GetValue(this, null);
            foreach (Movement_ped movementPed in this.Site.Movement_peds)
            {
                prop.SetValue(movementPed, value, null);
            }
        }

        /// <summary>
        /// Same as ApplyToIntersection, but limited to movements that share this movement's Origin.
        /// </summary>
        public void ApplyToLeg(string property)
        {
            System.Reflection.PropertyInfo prop = typeof(Movement_ped).GetProperty(property);
            object value = prop.GetValue(this, null);
            foreach (Movement_ped movementVeh in this.Site.Movement_peds.Where(i => i.Origin == Origin))
            {
                prop.SetValue(movementVeh, value, null);
            }
        }

        /// <summary>
        /// Identity primary key generated by the database and read back into the entity after
        /// insert.
        /// </summary>
        [Column(Name = "movement_ped_id", Storage = "_Movement_ped_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        [DataMember(Order = 1)]
        public int Movement_ped_id
        {
            get { return _Movement_ped_id; }
            set
            {
                // Every column setter follows this pattern. Assigning an equal value does nothing.
                // Otherwise PropertyChanging fires before the write, so the change tracker can
                // keep the original, and PropertyChanged fires after it.
                if (_Movement_ped_id != value)
                {
                    SendPropertyChanging();
                    _Movement_ped_id = value;
                    SendPropertyChanged("Movement_ped_id");
                }
            }
        }

        [Column(Name = "site_id", Storage = "_Site_id", DbType = "Int NOT NULL")]
        [DataMember(Order = 2)]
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

        [Column(Name = "origin", Storage = "_Origin", DbType = "Int NOT NULL")]
        [DataMember(Order = 3)]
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

        [Column(Name = "stage", Storage = "_Stage", DbType = "Int NOT NULL")]
        [DataMember(Order = 4)]
        public int Stage
        {
            get { return _Stage; }
            set
            {
                if (_Stage != value)
                {
                    SendPropertyChanging();
                    _Stage = value;
                    SendPropertyChanged("Stage");
                }
            }
        }

        [Column(Name = "exists", Storage = "_Exists", DbType = "Bit NOT NULL")]
        [DataMember(Order = 5)]
        public bool Exists
        {
            get { return _Exists; }
            set
            {
                if (_Exists != value)
                {
                    SendPropertyChanging();
                    _Exists = value;
                    SendPropertyChanged("Exists");
                    // Called after the field write and the notification, so SiblingMovement and
                    // MovementDisplayType already see the new value.
                    OnExistsChanged();
                }
            }
        }

        [Column(Name = "volume", Storage = "_Volume", DbType = "Real NOT NULL")]
        [DataMember(Order = 6)]
        public float Volume
        {
            get { return _Volume; }
            set
            {
                if (_Volume != value)
                {
                    SendPropertyChanging();
                    _Volume = value;
                    SendPropertyChanged("Volume");
                }
            }
        }

        [Column(Name = "practical_degree_of_saturation", Storage = "_Practical_degree_of_saturation", DbType = "Real NOT NULL")]
        [DataMember(Order = 7)]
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

        [Column(Name = "practical_degree_of_saturation_user", Storage = "_Practical_degree_of_saturation_user", DbType = "Bit NOT NULL")]
        [DataMember(Order = 8)]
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

        [Column(Name = "approach_distance", Storage = "_Approach_distance", DbType = "Real NOT NULL")]
        [DataMember(Order = 9)]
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

        [Column(Name = "peak_flow_factor", Storage = "_Peak_flow_factor", DbType = "Real NOT NULL")]
        [DataMember(Order = 10)]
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

        [Column(Name = "queue_space", Storage = "_Queue_space", DbType = "Real NOT NULL")]
        [DataMember(Order = 11)]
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

        [Column(Name = "walking_speed", Storage = "_Walking_speed", DbType = "Real NOT NULL")]
        [DataMember(Order = 12)]
        public float Walking_speed
        {
            get { return _Walking_speed; }
            set
            {
                if (_Walking_speed != value)
                {
                    SendPropertyChanging();
                    _Walking_speed = value;
                    SendPropertyChanged("Walking_speed");
                }
            }
        }

        [Column(Name = "flow_scale", Storage = "_Flow_scale", DbType = "Real NOT NULL")]
        [DataMember(Order = 13)]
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

        [Column(Name = "growth_rate", Storage = "_Growth_rate", DbType = "Real NOT NULL")]
        [DataMember(Order = 14)]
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

        [Column(Name = "exit_distance", Storage = "_Exit_distance", DbType = "Real NOT NULL")]
        [DataMember(Order = 15)]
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

        [Column(Name = "exit_distance_user", Storage = "_Exit_distance_user", DbType = "Bit NOT NULL")]
        [DataMember(Order = 16)]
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

        [Column(Name = "saturation_flow", Storage = "_Saturation_flow", DbType = "Int NOT NULL")]
        [DataMember(Order = 17)]
        public int Saturation_flow
        {
            get { return _Saturation_flow; }
            set
            {
                if (_Saturation_flow != value)
                {
                    SendPropertyChanging();
                    _Saturation_flow = value;
                    SendPropertyChanged("Saturation_flow");
                }
            }
        }

        [Column(Name = "crossing_distance", Storage = "_Crossing_distance", DbType = "Real NOT NULL")]
        [DataMember(Order = 18)]
        public float Crossing_distance
        {
            get { return _Crossing_distance; }
            set
            {
                if (_Crossing_distance != value)
                {
                    SendPropertyChanging();
                    _Crossing_distance = value;
                    SendPropertyChanged("Crossing_distance");
                }
            }
        }

        [Column(Name = "crossing_distance_user", Storage = "_Crossing_distance_user", DbType = "Bit NOT NULL")]
        [DataMember(Order = 19)]
        public bool Crossing_distance_user
        {
            get { return _Crossing_distance_user; }
            set
            {
                if (_Crossing_distance_user != value)
                {
                    SendPropertyChanging();
                    _Crossing_distance_user = value;
                    SendPropertyChanged("Crossing_distance_user");
                }
            }
        }

        /// <summary>
        /// The only column here that allows null; it holds up to 20 characters.
        /// </summary>
        [Column(Name = "movement_id", Storage = "_Movement_id", DbType = "NVarChar(20)")]
        [DataMember(Order = 20)]
        public string Movement_id
        {
            get { return _Movement_id; }
            set
            {
                if (_Movement_id != value)
                {
                    SendPropertyChanging();
                    _Movement_id = value;
                    SendPropertyChanged("Movement_id");
                }
            }
        }

        /// <summary>
        /// With DeleteOnNull, setting Site to null marks this row for deletion when changes are
        /// submitted, instead of leaving an orphan.
        /// </summary>
        [Association(Name = "Site_Movement_ped", Storage = "_Site", ThisKey = "Site_id", OtherKey = "Site_id", IsForeignKey = true, DeleteOnNull = true)]
        public Site Site
        {
            get { return _Site.Entity; }
            set
            {
                Site previousValue = _Site.Entity;
                // Also runs when the same site is assigned to a reference that was never loaded or
                // assigned, so the first assignment always links both sides.
                if (previousValue != value || !_Site.HasLoadedOrAssignedValue)
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // The reference is cleared before removal, so during the Remove call this
                        // movement already reports no site.
                        _Site.Entity = null;
                        previousValue.Movement_peds.Remove(this);
                    }
                    _Site.Entity = value;
                    if (value != null)
                    {
                        value.Movement_peds.Add(this);
                        // The key field is written directly, with no separate Site_id
                        // notification, so the key always matches the linked site, or is 0 when
                        // the movement is detached.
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
        /// Resets the Site reference to an empty, unloaded EntityRef.
        /// </summary>
        private void Initialize()
        {
            _Site = default(EntityRef<Site>);
        }

        /// <summary>
        /// DataContractSerializer does not run constructors, so this hook sets up the Site
        /// reference before members are filled.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [OnDeserializing]
        public void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }
    }
}

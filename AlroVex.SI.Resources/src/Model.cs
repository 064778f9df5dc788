/*
 * Maps one row of the model table for LINQ to SQL and carries the same object graph through
 * DataContract serialisation. Scalar columns sit in private backing fields. Each setter guards its
 * field with an equality check and wraps the write in PropertyChanging and PropertyChanged
 * notifications, which is how a DataContext change tracker learns of edits. Each child table is an
 * EntitySet whose attach and detach callbacks keep the child's Model back-reference in step with
 * set membership. Initialize must run before any set is touched, so both the constructor and the
 * deserialization hook call it.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// A model: the defaults that a new site copies (one row of each Model_* table, the
    /// acceleration, deceleration and fuel parameters as many as there are), and the rules that
    /// name its legs and movements. System models ship in the resources database; user models are
    /// clones of them. The whole graph is serialisable, since projects embed the user models they use.
    /// </summary>
    [Table(Name="model")]
    [DataContract]
    public partial class Model : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Every PropertyChanging raise uses this one shared args object, so the event never names
        /// the property about to change. Listeners learn only that this entity is changing, and no
        /// new args object is built per call.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// These backing fields are what the Column attributes name as Storage. LINQ to SQL fills
        /// them directly when it materialises a row, so a load bypasses the setters and raises no
        /// notifications.
        /// </summary>
        private int _Model_id;
        private string _Signature;
        private string _DisplayName;
        private bool _Usermodel;
        /// <summary>
        /// This is only a plain integer column. The class declares no association for it, so
        /// nothing here resolves or checks the model the number refers to.
        /// </summary>
        private int _Base_model_id;
        private string _Lastmodifiedbycompany;
        private string _Lastmodifiedbyname;
        /// <summary>
        /// A non-nullable DateTime, so a new instance that is never given one holds
        /// DateTime.MinValue until something sets it.
        /// </summary>
        private DateTime _Lastmodifieddate;
        /// <summary>
        /// Only Initialize creates these sets. The association getters return them and the setters
        /// call Assign on them, so they must exist before any of those members runs.
        /// </summary>
        private EntitySet<Model_site> _Model_sites;
        private EntitySet<Model_sitemodelparameter> _Model_sitemodelparameters;
        private EntitySet<Model_modelsetting> _Model_modelsettings;
        private EntitySet<Model_analysis> _Model_analyses;
        private EntitySet<Model_cost> _Model_costs;
        private EntitySet<Model_leg> _Model_legs;
        private EntitySet<Model_lane> _Model_lanes;
        private EntitySet<Model_movement_vehicle_ltr> _Model_movement_vehicle_ltrs;
        private EntitySet<Model_movement_vehicle_od> _Model_movement_vehicle_ods;
        private EntitySet<Model_movement_ped> _Model_movement_peds;
        private EntitySet<Model_phase> _Model_phases;
        private EntitySet<Model_sequence> _Model_sequences;
        private EntitySet<Model_sequencemovement_vehicle> _Model_sequencemovement_vehicles;
        private EntitySet<Model_sequencemovement_ped> _Model_sequencemovement_peds;
        private EntitySet<Model_signalised> _Model_signaliseds;
        private EntitySet<Model_freewaylane> _Model_freewaylanes;
        private EntitySet<Model_meteredroundabout> _Model_meteredroundabouts;
        private EntitySet<Model_accelerationparameter> _Model_accelerationparameters;
        private EntitySet<Model_decelerationparameter> _Model_decelerationparameters;
        private EntitySet<Model_fuelemissionparameter> _Model_fuelemissionparameters;

        /// <summary>
        /// Deserialization does not run this constructor, which is why OnDeserializing makes the
        /// same Initialize call.
        /// </summary>
        public Model()
        {
            this.Initialize();
        }

        /// <summary>
        /// The database generates the key on insert. AutoSync.OnInsert copies the generated value
        /// back into _Model_id once the insert has been submitted, so an unsaved new model reads 0
        /// here unless code assigns a value.
        /// </summary>
        [Column(Name="model_id", Storage="_Model_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_id
        {
            get
            {
                return this._Model_id;
            }
            set
            {
                // Assigning the current value does nothing: no notification fires and the change
                // tracker has nothing to record.
                if ((this._Model_id != value))
                {
                    // Changing is raised before the field is overwritten and Changed after it. A
                    // tracker that snapshots on Changing therefore still sees the old value, and
                    // reversing the order would hand it the new one.
                    this.SendPropertyChanging();
                    this._Model_id = value;
                    this.SendPropertyChanged("Model_id");
                }
            }
        }

        [Column(Name="signature", Storage="_Signature", DbType="NVarChar(100)")]
        [DataMember(Order=2)]
        public string Signature
        {
            get
            {
                return this._Signature;
            }
            set
            {
                // String != compares by value, so assigning an equal string held in a different
                // instance is also a no-op. Null and the empty string count as different values,
                // so switching between them does notify.
                if ((this._Signature != value))
                {
                    this.SendPropertyChanging();
                    this._Signature = value;
                    this.SendPropertyChanged("Signature");
                }
            }
        }

        /// <summary>
        /// The NVarChar(100) limit lives only in the column mapping. This setter accepts a string
        /// of any length, and only the database write applies the limit.
        /// </summary>
        [Column(Name="displayname", Storage="_DisplayName", DbType="NVarChar(100)")]
        [DataMember(Order=3)]
        public string DisplayName
        {
            get
            {
                return this._DisplayName;
            }
            set
            {
                if ((this._DisplayName != value))
                {
                    this.SendPropertyChanging();
                    this._DisplayName = value;
                    this.SendPropertyChanged("DisplayName");
                }
            }
        }

        /// <summary>
        /// Like the other non-nullable value columns, this always holds a value, false for a new
        /// instance, whereas the string columns can be null.
        /// </summary>
        [Column(Name="usermodel", Storage="_Usermodel", DbType="Bit NOT NULL")]
        [DataMember(Order=4)]
        public bool Usermodel
        {
            get
            {
                return this._Usermodel;
            }
            set
            {
                if ((this._Usermodel != value))
                {
                    this.SendPropertyChanging();
                    this._Usermodel = value;
                    this.SendPropertyChanged("Usermodel");
                }
            }
        }

        [Column(Name="base_model_id", Storage="_Base_model_id", DbType="Int NOT NULL")]
        [DataMember(Order=5)]
        public int Base_model_id
        {
            get
            {
                return this._Base_model_id;
            }
            set
            {
                if ((this._Base_model_id != value))
                {
                    this.SendPropertyChanging();
                    this._Base_model_id = value;
                    this.SendPropertyChanged("Base_model_id");
                }
            }
        }

        /// <summary>
        /// The two last-modified text columns have no NOT NULL in their DbType, unlike the date
        /// column beside them, so they may stay null while the date is required.
        /// </summary>
        [Column(Name="lastmodifiedbycompany", Storage="_Lastmodifiedbycompany", DbType="NVarChar(100)")]
        [DataMember(Order=6)]
        public string Lastmodifiedbycompany
        {
            get
            {
                return this._Lastmodifiedbycompany;
            }
            set
            {
                if ((this._Lastmodifiedbycompany != value))
                {
                    this.SendPropertyChanging();
                    this._Lastmodifiedbycompany = value;
                    this.SendPropertyChanged("Lastmodifiedbycompany");
                }
            }
        }

        [Column(Name="lastmodifiedbyname", Storage="_Lastmodifiedbyname", DbType="NVarChar(100)")]
        [DataMember(Order=7)]
        public string Lastmodifiedbyname
        {
            get
            {
                return this._Lastmodifiedbyname;
            }
            set
            {
                if ((this._Lastmodifiedbyname != value))
                {
                    this.SendPropertyChanging();
                    this._Lastmodifiedbyname = value;
                    this.SendPropertyChanged("Lastmodifiedbyname");
                }
            }
        }

        /// <summary>
        /// DataMember orders run 1 to 8 over the scalar columns and 9 to 28 over the child sets,
        /// which fixes the element order of the serialised graph. A new member needs an unused
        /// order number so that this order stays stable.
        /// </summary>
        [Column(Name="lastmodifieddate", Storage="_Lastmodifieddate", DbType="DateTime NOT NULL")]
        [DataMember(Order=8)]
        public DateTime Lastmodifieddate
        {
            get
            {
                return this._Lastmodifieddate;
            }
            set
            {
                if ((this._Lastmodifieddate != value))
                {
                    this.SendPropertyChanging();
                    this._Lastmodifieddate = value;
                    this.SendPropertyChanged("Lastmodifieddate");
                }
            }
        }

        /// <summary>
        /// ThisKey and OtherKey both name Model_id, so a child row belongs to this model when its
        /// own Model_id equals this one's. The association Name is what LINQ to SQL uses to pair
        /// this end with the matching association declared on the child type.
        /// </summary>
        [Association(Name="Model_Model_site", Storage="_Model_sites", ThisKey="Model_id", OtherKey="Model_id")]
        [DataMember(Order=9, EmitDefaultValue=false)]
        public EntitySet<Model_site> Model_sites
        {
            get
            {
                return this._Model_sites;
            }
            set
            {
                // Assign replaces the contents of the existing set instead of swapping the
                // reference. The callbacks bound in Initialize therefore stay in force, and each
                // incoming child is attached to this model through attach_Model_sites.
                this._Model_sites.Assign(value);
            }
        }

        /// <summary>
        /// EmitDefaultValue=false omits a member only when it is null. Initialize always creates
        /// these sets, so an empty set is still written to the serialised form as an empty
        /// collection.
        /// </summary>
        [Association(Name="Model_Model_sitemodelparameter", Storage="_Model_sitemodelparameters", ThisKey="Model_id", OtherKey="Model_id")]
        [DataMember(Order=10, EmitDefaultValue=false)]
        public EntitySet<Model_sitemodelparameter> Model_sitemodelparameters
        {
            get
            {
                return this._Model_sitemodelparameters;
            }
            set
            {
                this._Model_sitemodelparameters.Assign(value);
            }
        }

        [Association(Name="Model_Model_modelsetting", Storage="_Model_modelsettings", ThisKey="Model_id", OtherKey="Model_id")]
        [DataMember(Order=11, EmitDefaultValue=false)]
        public EntitySet<Model_modelsetting> Model_modelsettings
        {
            get
            {
                return this._Model_modelsettings;
            }
            set
            {
                this._Model_modelsettings.Assign(value);
            }
        }

        [Association(Name="Model_Model_analysis", Storage="_Model_analyses", ThisKey="Model_id", OtherKey="Model_id")]
        [DataMember(Order=12, EmitDefaultValue=false)]
        public EntitySet<Model_analysis> Model_analyses
        {
            get
            {
                return this._Model_analyses;
            }
            set
            {
                this._Model_analyses.Assign(value);
            }
        }

        [Association(Name="Model_Model_cost", Storage="_Model_costs", ThisKey="Model_id", OtherKey="Model_id")]
        [DataMember(Order=13, EmitDefaultValue=false)]
        public EntitySet<Model_cost> Model_costs
        {
            get
            {
                return this._Model_costs;
            }
            set
            {
                this._Model_costs.Assign(value);
            }
        }

        [Association(Name="Model_Model_leg", Storage="_Model_legs", ThisKey="Model_id", OtherKey="Model_id")]
        [DataMember(Order=14, EmitDefaultValue=false)]
        public EntitySet<Model_leg> Model_legs
        {
            get
            {
                return this._Model_legs;
            }
            set
            {
                this._Model_legs.Assign(value);
            }
        }

        [Association(Name="Model_Model_lane", Storage="_Model_lanes", ThisKey="Model_id", OtherKey="Model_id")]
        [DataMember(Order=15, EmitDefaultValue=false)]
        public EntitySet<Model_lane> Model_lanes
        {
            get
            {
                return this._Model_lanes;
            }
            set
            {
                this._Model_lanes.Assign(value);
            }
        }

        [Association(Name="Model_Model_movement_vehicle_ltr", Storage="_Model_movement_vehicle_ltrs", ThisKey="Model_id", OtherKey="Model_id")]
        [DataMember(Order=16, EmitDefaultValue=false)]
        public EntitySet<Model_movement_vehicle_ltr> Model_movement_vehicle_ltrs
        {
            get
            {
                return this._Model_movement_vehicle_ltrs;
            }
            set
            {
                this._Model_movement_vehicle_ltrs.Assign(value);
            }
        }

        [Association(Name="Model_Model_movement_vehicle_od", Storage="_Model_movement_vehicle_ods", ThisKey="Model_id", OtherKey="Model_id")]
        [DataMember(Order=17, EmitDefaultValue=false)]
        public EntitySet<Model_movement_vehicle_od> Model_movement_vehicle_ods
        {
            get
            {
                return this._Model_movement_vehicle_ods;
            }
            set
            {
                this._Model_movement_vehicle_ods.Assign(value);
            }
        }

        [Association(Name="Model_Model_movement_ped", Storage="_Model_movement_peds", ThisKey="Model_id", OtherKey="Model_id")]
        [DataMember(Order=18, EmitDefaultValue=false)]
        public EntitySet<Model_movement_ped> Model_movement_peds
        {
            get
            {
                return this._Model_movement_peds;
            }
            set
            {
                this._Model_movement_peds.Assign(value);
            }
        }

        [Association(Name="Model_Model_phase", Storage="_Model_phases", ThisKey="Model_id", OtherKey="Model_id")]
        [DataMember(Order=19, EmitDefaultValue=false)]
        public EntitySet<Model_phase> Model_phases
        {
            get
            {
                return this._Model_phases;
            }
            set
            {
                this._Model_phases.Assign(value);
            }
        }

        [Association(Name="Model_Model_sequence", Storage="_Model_sequences", ThisKey="Model_id", OtherKey="Model_id")]
        [DataMember(Order=20, EmitDefaultValue=false)]
        public EntitySet<Model_sequence> Model_sequences
        {
            get
            {
                return this._Model_sequences;
            }
            set
            {
                this._Model_sequences.Assign(value);
            }
        }

        [Association(Name="Model_Model_sequencemovement_vehicle", Storage="_Model_sequencemovement_vehicles", ThisKey="Model_id", OtherKey="Model_id")]
        [DataMember(Order=21, EmitDefaultValue=false)]
        public EntitySet<Model_sequencemovement_vehicle> Model_sequencemovement_vehicles
        {
            get
            {
                return this._Model_sequencemovement_vehicles;
            }
            set
            {
                this._Model_sequencemovement_vehicles.Assign(value);
            }
        }

        [Association(Name="Model_Model_sequencemovement_ped", Storage="_Model_sequencemovement_peds", ThisKey="Model_id", OtherKey="Model_id")]
        [DataMember(Order=22, EmitDefaultValue=false)]
        public EntitySet<Model_sequencemovement_ped> Model_sequencemovement_peds
        {
            get
            {
                return this._Model_sequencemovement_peds;
            }
            set
            {
                this._Model_sequencemovement_peds.Assign(value);
            }
        }

        [Association(Name="Model_Model_signalised", Storage="_Model_signaliseds", ThisKey="Model_id", OtherKey="Model_id")]
        [DataMember(Order=23, EmitDefaultValue=false)]
        public EntitySet<Model_signalised> Model_signaliseds
        {
            get
            {
                return this._Model_signaliseds;
            }
            set
            {
                this._Model_signaliseds.Assign(value);
            }
        }

        [Association(Name="Model_Model_freewaylane", Storage="_Model_freewaylanes", ThisKey="Model_id", OtherKey="Model_id")]
        [DataMember(Order=24, EmitDefaultValue=false)]
        public EntitySet<Model_freewaylane> Model_freewaylanes
        {
            get
            {
                return this._Model_freewaylanes;
            }
            set
            {
                this._Model_freewaylanes.Assign(value);
            }
        }

        [Association(Name="Model_Model_meteredroundabout", Storage="_Model_meteredroundabouts", ThisKey="Model_id", OtherKey="Model_id")]
        [DataMember(Order=25, EmitDefaultValue=false)]
        public EntitySet<Model_meteredroundabout> Model_meteredroundabouts
        {
            get
            {
                return this._Model_meteredroundabouts;
            }
            set
            {
                this._Model_meteredroundabouts.Assign(value);
            }
        }

        /// <summary>
        /// Unlike most sets here, the acceleration, deceleration and fuel sets have no single-row
        /// accessor below, so callers read them as whole collections.
        /// </summary>
        [Association(Name="Model_Model_accelerationparameter", Storage="_Model_accelerationparameters", ThisKey="Model_id", OtherKey="Model_id")]
        [DataMember(Order=26, EmitDefaultValue=false)]
        public EntitySet<Model_accelerationparameter> Model_accelerationparameters
        {
            get
            {
                return this._Model_accelerationparameters;
            }
            set
            {
                this._Model_accelerationparameters.Assign(value);
            }
        }

        [Association(Name="Model_Model_decelerationparameter", Storage="_Model_decelerationparameters", ThisKey="Model_id", OtherKey="Model_id")]
        [DataMember(Order=27, EmitDefaultValue=false)]
        public EntitySet<Model_decelerationparameter> Model_decelerationparameters
        {
            get
            {
                return this._Model_decelerationparameters;
            }
            set
            {
                this._Model_decelerationparameters.Assign(value);
            }
        }

        [Association(Name="Model_Model_fuelemissionparameter", Storage="_Model_fuelemissionparameters", ThisKey="Model_id", OtherKey="Model_id")]
        [DataMember(Order=28, EmitDefaultValue=false)]
        public EntitySet<Model_fuelemissionparameter> Model_fuelemissionparameters
        {
            get
            {
                return this._Model_fuelemissionparameters;
            }
            set
            {
                this._Model_fuelemissionparameters.Assign(value);
            }
        }

        /// <summary>
        /// Each single-row accessor like this one returns the first row of its set, or null when
        /// the set is empty. A caller reading a model whose child rows were never created must
        /// therefore check for null.
        /// </summary>
        public Model_site ModelSite
        {
            get
            {
                // When the model is attached to a DataContext with deferred loading, enumerating
                // the set loads it. No ordering is applied, so if several rows exist, the one
                // returned depends on the set's current order.
                return this.Model_sites.FirstOrDefault();
            }
        }

        public Model_sitemodelparameter ModelSiteParameters
        {
            get
            {
                return this.Model_sitemodelparameters.FirstOrDefault();
            }
        }

        public Model_modelsetting ModelSettings
        {
            get
            {
                return this.Model_modelsettings.FirstOrDefault();
            }
        }

        public Model_analysis ModelAnalysis
        {
            get
            {
                return this.Model_analyses.FirstOrDefault();
            }
        }

        public Model_cost ModelCost
        {
            get
            {
                return this.Model_costs.FirstOrDefault();
            }
        }

        /// <summary>
        /// Only the first leg row is exposed even if the set holds several. GetLegName below takes
        /// nothing from it.
        /// </summary>
        public Model_leg ModelLeg
        {
            get
            {
                return this.Model_legs.FirstOrDefault();
            }
        }

        public Model_lane ModelLane
        {
            get
            {
                return this.Model_lanes.FirstOrDefault();
            }
        }

        public Model_movement_vehicle_ltr ModelMovementVehicleLTR
        {
            get
            {
                return this.Model_movement_vehicle_ltrs.FirstOrDefault();
            }
        }

        /// <summary>
        /// The LTR and OD vehicle movement rows come from separate tables and are read
        /// independently. Either accessor can be null while the other is not.
        /// </summary>
        public Model_movement_vehicle_od ModelMovementVehicleOD
        {
            get
            {
                return this.Model_movement_vehicle_ods.FirstOrDefault();
            }
        }

        public Model_movement_ped ModelMovementPed
        {
            get
            {
                return this.Model_movement_peds.FirstOrDefault();
            }
        }

        /// <summary>
        /// The phase defaults of signal sequences.
        /// </summary>
        public Model_phase ModelPhase
        {
            get
            {
                // Phases are split on the Meteredroundabout flag. A set with one row of each kind
                // serves both this accessor and ModelPhaseMeteredRoundabout, while a set holding
                // only metered rows makes this one return null.
                return this.Model_phases.FirstOrDefault(i => !i.Meteredroundabout);
            }
        }

        /// <summary>
        /// The phase defaults of the metering signals of a metered roundabout.
        /// </summary>
        public Model_phase ModelPhaseMeteredRoundabout
        {
            get
            {
                // If several metered phase rows exist, only the first flagged one in set order is
                // returned.
                return this.Model_phases.FirstOrDefault(i => i.Meteredroundabout);
            }
        }

        /// <summary>
        /// The sequence defaults of signal sites.
        /// </summary>
        public Model_sequence ModelSequence
        {
            get
            {
                // Sequences use the same flag split as phases, so a normal sequence row and a
                // metered one can share the set without colliding.
                return this.Model_sequences.FirstOrDefault(i => !i.Meteredroundabout);
            }
        }

        /// <summary>
        /// The sequence defaults of the metering signals of a metered roundabout.
        /// </summary>
        public Model_sequence ModelSequenceMeteredRoundabout
        {
            get
            {
                return this.Model_sequences.FirstOrDefault(i => i.Meteredroundabout);
            }
        }

        /// <summary>
        /// The vehicle and pedestrian sequence movement defaults come from two separate sets.
        /// Neither accessor is filtered by the Meteredroundabout flag.
        /// </summary>
        public Model_sequencemovement_vehicle ModelSequenceMovementVehicle
        {
            get
            {
                return this.Model_sequencemovement_vehicles.FirstOrDefault();
            }
        }

        public Model_sequencemovement_ped ModelSequenceMovementPed
        {
            get
            {
                return this.Model_sequencemovement_peds.FirstOrDefault();
            }
        }

        public Model_signalised ModelSignalised
        {
            get
            {
                return this.Model_signaliseds.FirstOrDefault();
            }
        }

        public Model_freewaylane ModelFreewaylane
        {
            get
            {
                return this.Model_freewaylanes.FirstOrDefault();
            }
        }

        /// <summary>
        /// Metered roundabout defaults have a table of their own, separate from the metered phase
        /// and sequence rows picked out above.
        /// </summary>
        public Model_meteredroundabout ModelMeteredRoundabout
        {
            get
            {
                return this.Model_meteredroundabouts.FirstOrDefault();
            }
        }

        /// <summary>
        /// The name a new leg gets: the compass name of its orientation (enumSICompassPointType),
        /// the same for both drive sides. It is the rule of Leg.GetLegName in AlroVex.SI.Data, which this
        /// assembly cannot reach.
        /// </summary>
        public string GetLegName(int orientation)
        {
            // The resource key is built from the raw integer, so orientation 2 looks up
            // enumLegOrientation_2. What comes back for a number with no such resource is decided
            // by SIResourceManager.GetStringResource.
            return SIResourceManager.GetStringResource(String.Format("enumLegOrientation_{0}", orientation));
        }

        /// <summary>
        /// The ID of a vehicle movement: three numbers per orientation (enumSICompassPointType,
        /// south = 0), numbered from the kerb-side turn, so left, through, right where vehicles drive
        /// on the left and right, through, left where they drive on the right. For example the south
        /// approach gives 1, 2, 3 and the east approach 7, 8, 9. The rule is not recorded anywhere in
        /// the program; this is a plain one for each drive side.
        /// </summary>
        public string GetVehicleMovementID(int origin, int turn)
        {
            // This needs a Model_site row, because ModelSite is null without one and reading
            // Driveonleft from it then throws. Turn values 0 to 2 keep their order on a left-drive
            // site and are reversed to 2 to 0 on a right-drive site, so turn 2 takes the kerb-side
            // slot there.
            int kerbsideorder = ModelSite.Driveonleft ? turn : 2 - turn;
            // Worked example: origin 3 with turn 0 on a right-drive site gives kerbsideorder 2 and
            // an ID of 3 × 3 + 2 + 1 = 12. The plus one makes numbering start at 1. IDs from
            // different orientations stay distinct only while turn is 0, 1 or 2.
            return (origin * 3 + kerbsideorder + 1).ToString();
        }

        /// <summary>
        /// The ID of a pedestrian movement: P and the orientation number plus one (south = 1), with
        /// B for the second stage of a staged crossing, e.g. P1 and P1B. Plain, and the same for both
        /// drive sides, since the rule is not recorded anywhere in the program.
        /// </summary>
        public string GetPedMovementID(int origin, int stage)
        {
            // Any non-zero stage selects the B form, not only stage 1. For example, origin 3 with
            // stage 1 gives P4B, and origin 0 with stage 0 gives P1.
            return String.Format(stage == 0 ? "P{0}" : "P{0}B", origin + 1);
        }

        /// <summary>
        /// PropertyChanging subscribers always receive the shared args with an empty property name,
        /// while PropertyChanged carries the real name of the property.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected virtual, so a derived class can intercept every notification. The null check
        /// makes a raise with no subscribers do nothing.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // A new args object is built on each call, because the name differs from property
                // to property.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Initialize binds this as the add callback of Model_sites. It runs whenever a row enters
        /// the set, including through Assign, and sets the child's back-reference so both ends of
        /// the association agree.
        /// </summary>
        private void attach_Model_sites(Model_site entity)
        {
            // The notification is raised first, so a tracker records this model as changing before
            // the child's reference moves.
            this.SendPropertyChanging();
            entity.Model = this;
        }

        private void detach_Model_sites(Model_site entity)
        {
            this.SendPropertyChanging();
            // Removal clears the back-reference, leaving the child pointing at no model. Every
            // attach and detach pair below follows the same two steps for its own set.
            entity.Model = null;
        }

        private void attach_Model_sitemodelparameters(Model_sitemodelparameter entity)
        {
            this.SendPropertyChanging();
            entity.Model = this;
        }

        private void detach_Model_sitemodelparameters(Model_sitemodelparameter entity)
        {
            this.SendPropertyChanging();
            entity.Model = null;
        }

        private void attach_Model_modelsettings(Model_modelsetting entity)
        {
            this.SendPropertyChanging();
            entity.Model = this;
        }

        private void detach_Model_modelsettings(Model_modelsetting entity)
        {
            this.SendPropertyChanging();
            entity.Model = null;
        }

        private void attach_Model_analyses(Model_analysis entity)
        {
            this.SendPropertyChanging();
            entity.Model = this;
        }

        private void detach_Model_analyses(Model_analysis entity)
        {
            this.SendPropertyChanging();
            entity.Model = null;
        }

        private void attach_Model_costs(Model_cost entity)
        {
            this.SendPropertyChanging();
            entity.Model = this;
        }

        private void detach_Model_costs(Model_cost entity)
        {
            this.SendPropertyChanging();
            entity.Model = null;
        }

        private void attach_Model_legs(Model_leg entity)
        {
            this.SendPropertyChanging();
            entity.Model = this;
        }

        private void detach_Model_legs(Model_leg entity)
        {
            this.SendPropertyChanging();
            entity.Model = null;
        }

        private void attach_Model_lanes(Model_lane entity)
        {
            this.SendPropertyChanging();
            entity.Model = this;
        }

        private void detach_Model_lanes(Model_lane entity)
        {
            this.SendPropertyChanging();
            entity.Model = null;
        }

        private void attach_Model_movement_vehicle_ltrs(Model_movement_vehicle_ltr entity)
        {
            this.SendPropertyChanging();
            entity.Model = this;
        }

        private void detach_Model_movement_vehicle_ltrs(Model_movement_vehicle_ltr entity)
        {
            this.SendPropertyChanging();
            entity.Model = null;
        }

        private void attach_Model_movement_vehicle_ods(Model_movement_vehicle_od entity)
        {
            this.SendPropertyChanging();
            entity.Model = this;
        }

        private void detach_Model_movement_vehicle_ods(Model_movement_vehicle_od entity)
        {
            this.SendPropertyChanging();
            entity.Model = null;
        }

        private void attach_Model_movement_peds(Model_movement_ped entity)
        {
            this.SendPropertyChanging();
            entity.Model = this;
        }

        private void detach_Model_movement_peds(Model_movement_ped entity)
        {
            this.SendPropertyChanging();
            entity.Model = null;
        }

        /// <summary>
        /// Phase rows of either kind, metered or not, enter the same set through this one callback.
        /// Only the accessors above tell them apart.
        /// </summary>
        private void attach_Model_phases(Model_phase entity)
        {
            this.SendPropertyChanging();
            entity.Model = this;
        }

        private void detach_Model_phases(Model_phase entity)
        {
            this.SendPropertyChanging();
            entity.Model = null;
        }

        private void attach_Model_sequences(Model_sequence entity)
        {
            this.SendPropertyChanging();
            entity.Model = this;
        }

        private void detach_Model_sequences(Model_sequence entity)
        {
            this.SendPropertyChanging();
            entity.Model = null;
        }

        private void attach_Model_sequencemovement_vehicles(Model_sequencemovement_vehicle entity)
        {
            this.SendPropertyChanging();
            entity.Model = this;
        }

        private void detach_Model_sequencemovement_vehicles(Model_sequencemovement_vehicle entity)
        {
            this.SendPropertyChanging();
            entity.Model = null;
        }

        private void attach_Model_sequencemovement_peds(Model_sequencemovement_ped entity)
        {
            this.SendPropertyChanging();
            entity.Model = this;
        }

        private void detach_Model_sequencemovement_peds(Model_sequencemovement_ped entity)
        {
            this.SendPropertyChanging();
            entity.Model = null;
        }

        private void attach_Model_signaliseds(Model_signalised entity)
        {
            this.SendPropertyChanging();
            entity.Model = this;
        }

        private void detach_Model_signaliseds(Model_signalised entity)
        {
            this.SendPropertyChanging();
            entity.Model = null;
        }

        private void attach_Model_freewaylanes(Model_freewaylane entity)
        {
            this.SendPropertyChanging();
            entity.Model = this;
        }

        private void detach_Model_freewaylanes(Model_freewaylane entity)
        {
            this.SendPropertyChanging();
            entity.Model = null;
        }

        private void attach_Model_meteredroundabouts(Model_meteredroundabout entity)
        {
            this.SendPropertyChanging();
            entity.Model = this;
        }

        private void detach_Model_meteredroundabouts(Model_meteredroundabout entity)
        {
            this.SendPropertyChanging();
            entity.Model = null;
        }

        private void attach_Model_accelerationparameters(Model_accelerationparameter entity)
        {
            this.SendPropertyChanging();
            entity.Model = this;
        }

        private void detach_Model_accelerationparameters(Model_accelerationparameter entity)
        {
            this.SendPropertyChanging();
            entity.Model = null;
        }

        private void attach_Model_decelerationparameters(Model_decelerationparameter entity)
        {
            this.SendPropertyChanging();
            entity.Model = this;
        }

        private void detach_Model_decelerationparameters(Model_decelerationparameter entity)
        {
            this.SendPropertyChanging();
            entity.Model = null;
        }

        private void attach_Model_fuelemissionparameters(Model_fuelemissionparameter entity)
        {
            this.SendPropertyChanging();
            entity.Model = this;
        }

        private void detach_Model_fuelemissionparameters(Model_fuelemissionparameter entity)
        {
            this.SendPropertyChanging();
            entity.Model = null;
        }

        /// <summary>
        /// Creates all twenty child sets, each bound to its own attach and detach pair. It replaces
        /// existing sets wholesale without running their detach callbacks, so calling it on a
        /// populated model discards the current sets while their children still reference this
        /// model.
        /// </summary>
        private void Initialize()
        {
            // The callbacks are delegates bound to this instance, so each set reports additions
            // and removals back to the model that created it.
            this._Model_sites = new EntitySet<Model_site>(new Action<Model_site>(this.attach_Model_sites), new Action<Model_site>(this.detach_Model_sites));
            this._Model_sitemodelparameters = new EntitySet<Model_sitemodelparameter>(new Action<Model_sitemodelparameter>(this.attach_Model_sitemodelparameters), new Action<Model_sitemodelparameter>(this.detach_Model_sitemodelparameters));
            this._Model_modelsettings = new EntitySet<Model_modelsetting>(new Action<Model_modelsetting>(this.attach_Model_modelsettings), new Action<Model_modelsetting>(this.detach_Model_modelsettings));
            this._Model_analyses = new EntitySet<Model_analysis>(new Action<Model_analysis>(this.attach_Model_analyses), new Action<Model_analysis>(this.detach_Model_analyses));
            this._Model_costs = new EntitySet<Model_cost>(new Action<Model_cost>(this.attach_Model_costs), new Action<Model_cost>(this.detach_Model_costs));
            this._Model_legs = new EntitySet<Model_leg>(new Action<Model_leg>(this.attach_Model_legs), new Action<Model_leg>(this.detach_Model_legs));
            this._Model_lanes = new EntitySet<Model_lane>(new Action<Model_lane>(this.attach_Model_lanes), new Action<Model_lane>(this.detach_Model_lanes));
            this._Model_movement_vehicle_ltrs = new EntitySet<Model_movement_vehicle_ltr>(new Action<Model_movement_vehicle_ltr>(this.attach_Model_movement_vehicle_ltrs), new Action<Model_movement_vehicle_ltr>(this.detach_Model_movement_vehicle_ltrs));
            this._Model_movement_vehicle_ods = new EntitySet<Model_movement_vehicle_od>(new Action<Model_movement_vehicle_od>(this.attach_Model_movement_vehicle_ods), new Action<Model_movement_vehicle_od>(this.detach_Model_movement_vehicle_ods));
            this._Model_movement_peds = new EntitySet<Model_movement_ped>(new Action<Model_movement_ped>(this.attach_Model_movement_peds), new Action<Model_movement_ped>(this.detach_Model_movement_peds));
            this._Model_phases = new EntitySet<Model_phase>(new Action<Model_phase>(this.attach_Model_phases), new Action<Model_phase>(this.detach_Model_phases));
            this._Model_sequences = new EntitySet<Model_sequence>(new Action<Model_sequence>(this.attach_Model_sequences), new Action<Model_sequence>(this.detach_Model_sequences));
            this._Model_sequencemovement_vehicles = new EntitySet<Model_sequencemovement_vehicle>(new Action<Model_sequencemovement_vehicle>(this.attach_Model_sequencemovement_vehicles), new Action<Model_sequencemovement_vehicle>(this.detach_Model_sequencemovement_vehicles));
            this._Model_sequencemovement_peds = new EntitySet<Model_sequencemovement_ped>(new Action<Model_sequencemovement_ped>(this.attach_Model_sequencemovement_peds), new Action<Model_sequencemovement_ped>(this.detach_Model_sequencemovement_peds));
            this._Model_signaliseds = new EntitySet<Model_signalised>(new Action<Model_signalised>(this.attach_Model_signaliseds), new Action<Model_signalised>(this.detach_Model_signaliseds));
            this._Model_freewaylanes = new EntitySet<Model_freewaylane>(new Action<Model_freewaylane>(this.attach_Model_freewaylanes), new Action<Model_freewaylane>(this.detach_Model_freewaylanes));
            this._Model_meteredroundabouts = new EntitySet<Model_meteredroundabout>(new Action<Model_meteredroundabout>(this.attach_Model_meteredroundabouts), new Action<Model_meteredroundabout>(this.detach_Model_meteredroundabouts));
            this._Model_accelerationparameters = new EntitySet<Model_accelerationparameter>(new Action<Model_accelerationparameter>(this.attach_Model_accelerationparameters), new Action<Model_accelerationparameter>(this.detach_Model_accelerationparameters));
            this._Model_decelerationparameters = new EntitySet<Model_decelerationparameter>(new Action<Model_decelerationparameter>(this.attach_Model_decelerationparameters), new Action<Model_decelerationparameter>(this.detach_Model_decelerationparameters));
            this._Model_fuelemissionparameters = new EntitySet<Model_fuelemissionparameter>(new Action<Model_fuelemissionparameter>(this.attach_Model_fuelemissionparameters), new Action<Model_fuelemissionparameter>(this.detach_Model_fuelemissionparameters));
        }

        /// <summary>
        /// DataContractSerializer creates the object without calling a constructor, which leaves
        /// every set null. This hook recreates the sets before member values arrive, so the
        /// association setters' Assign calls have a set to fill.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            // Any state added to Initialize is recreated on both paths, normal construction and
            // deserialization. EditorBrowsable only hides this method from editor member lists,
            // and the serializer finds it through the OnDeserializing attribute.
            this.Initialize();
        }
    }
}

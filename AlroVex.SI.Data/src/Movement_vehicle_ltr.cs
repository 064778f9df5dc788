/*
 * Holds one vehicle movement of a site, keyed by its origin and turn designation, as a LINQ to SQL
 * entity that is also serialisable by data contract. The constructors build it from a model
 * movement, then attach exactly one child record chosen by the site's control type and take that
 * type's queue space values from the site parameters. The child and opposing-movement collections
 * are EntitySets whose attach and detach callbacks set the back-reference on each child, and
 * Initialize must create them before any collection is touched. Read-only properties filter and
 * sort the opposing movements, and ApplyToIntersection and ApplyToLeg copy one property, by name,
 * to sibling movements of the same site.
 */
using System;
using System.Linq;
using System.Windows;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Reflection;
using AlroVex.SI.Resources;
using System.Runtime.Serialization;
using System.Collections;

namespace AlroVex.SI.Data
{
	/// Title:		Movement vehicle long table interface
	/// Description:	A movement_vehicle_ltr is a vehicle movement for a Site
	[global::System.Data.Linq.Mapping.TableAttribute(Name="movement_vehicle_ltr")]
    [DataContract]
    public class Movement_vehicle_ltr : INotifyPropertyChanging, INotifyPropertyChanged, IApplyToIntersection, IApplyToLeg
    {
        /// <summary>
        /// Signcontrol_slip under the names of the .DAT import (values of enumSITurnTypes).
        /// </summary>
        public enum Signcontrol_slip_types
        {
            /// <summary>
            /// Each member takes its value from enumSITurnTypes, so a cast between the two enums
            /// keeps the number unchanged.
            /// </summary>
            FromAifGive = enumSITurnTypes.Slip,
            FromAifSign = enumSITurnTypes.SignalisedSlip,
        }

        //================================================================
        // Construction, destruction, serialisation
        //================================================================

        // Default construction
        public Movement_vehicle_ltr()
        {
            // Without this call the EntitySet fields stay null and every collection getter would
            // throw.
            this.Initialize();
        }

        // Cascade creation
        public Movement_vehicle_ltr(AlroVex.SI.Resources.Model_movement_vehicle_ltr modelMovement, int origin,
            int turndesignation, int type, int sitecontroltype, int signcontroltype)
        {
            this.Initialize();

            // The reflector call comes first, so the Origin, Turn_designation and Type assignments
            // below overwrite whatever it may have written to those properties.
            ObjectReflector.Copy(typeof(AlroVex.SI.Resources.Model_movement_vehicle_ltr), typeof(Data.Movement_vehicle_ltr),
            
                modelMovement, this, true);

            Origin = origin;
            Turn_designation = turndesignation;
            // Type must be set before the switch, because IsSlip is derived from it (Type 1 gives
            // true) and is passed into the signalised, roundabout and sign-controlled child
            // records.
            Type = type;

            // The movement id is looked up from the model by origin and turn, so both must already
            // be assigned at this point.
            Movement_id = modelMovement.Model.GetVehicleMovementID(Origin, Turn_designation);

            // Exactly one child record is added, matching the site control type, so the
            // MovementVehicleLTR* accessors return null for the other three types.
            switch ((enumSISiteControlTypes)(sitecontroltype))
            {
                case enumSISiteControlTypes.Signals:
                    this.Movement_vehicle_ltr_signaliseds.Add(
                        new Movement_vehicle_ltr_signalised(modelMovement.ModelMovementVehicleLTRSignalised, this.Turn_designation, IsSlip));
                    // The queue space for light and heavy vehicles is taken from the parameter set
                    // of the same control type as the child record.
                    this.Queue_space_lv = modelMovement.Model.ModelSiteParameters.ModelSitemodelparametersSignalised.DQSPV_LV;
                    this.Queue_space_hv = modelMovement.Model.ModelSiteParameters.ModelSitemodelparametersSignalised.DQSPV_HV;
                    break;
                case enumSISiteControlTypes.Roundabout:
                    this.Movement_vehicle_ltr_roundabouts.Add(
                        new Movement_vehicle_ltr_roundabout(modelMovement.ModelMovementVehicleLTRRoundabout, this.Turn_designation, IsSlip));
                    this.Queue_space_lv = modelMovement.Model.ModelSiteParameters.ModelSitemodelparametersRoundabout.DQSPV_LV;
                    this.Queue_space_hv = modelMovement.Model.ModelSiteParameters.ModelSitemodelparametersRoundabout.DQSPV_HV;
                    break;
                case enumSISiteControlTypes.SignControlled:
                    // Unlike the other cases this one passes the constructor argument
                    // turndesignation directly, which equals Turn_designation after the assignment
                    // above, plus the sign control type.
                    this.Movement_vehicle_ltr_signcontrolleds.Add(new Movement_vehicle_ltr_signcontrolled(
                        modelMovement.ModelMovementVehicleLTRSigncontrolled, turndesignation, IsSlip, signcontroltype));
                    this.Queue_space_lv = modelMovement.Model.ModelSiteParameters.ModelSitemodelparametersSigncontrolled.DQSPV_LV;
                    this.Queue_space_hv = modelMovement.Model.ModelSiteParameters.ModelSitemodelparametersSigncontrolled.DQSPV_HV;
                    break;
                case enumSISiteControlTypes.AllWayStop:
                    // The all-way stop child takes only its model part, with no turn designation
                    // or slip flag.
                    this.Movement_vehicle_ltr_awscs.Add(
                        new Movement_vehicle_ltr_awsc(modelMovement.ModelMovementVehicleLTRAWSC));
                    this.Queue_space_lv = modelMovement.Model.ModelSiteParameters.ModelSitemodelparametersAWSC.DQSPV_LV;
                    this.Queue_space_hv = modelMovement.Model.ModelSiteParameters.ModelSitemodelparametersAWSC.DQSPV_HV;
                    break;

                default:
                    // Any control type outside these four fails the construction with a plain
                    // Exception, leaving no partially built movement for the caller.
                    throw new Exception();
            }
        }

        // Cascade creation from template
        public Movement_vehicle_ltr(AlroVex.SI.Resources.Model_movement_vehicle_ltr modelMovement, Template_movement_vehicle_ltr TemplateMovementVehicleLTR)
        {
            // Same sequence as the other cascade constructor, except that origin, turn, type and
            // control type come from a template movement rather than from arguments.
            this.Initialize();

            ObjectReflector.Copy(typeof(AlroVex.SI.Resources.Model_movement_vehicle_ltr), typeof(Data.Movement_vehicle_ltr),
	            modelMovement, this, true);

            Origin = TemplateMovementVehicleLTR.Origin;
            Turn_designation = TemplateMovementVehicleLTR.Turn_designation;
            Type = TemplateMovementVehicleLTR.Type;

            Movement_id = modelMovement.Model.GetVehicleMovementID(Origin, Turn_designation);

            // The control type is read through the template's site, so the template must have one
            // or this line throws.
            switch ((enumSISiteControlTypes)(TemplateMovementVehicleLTR.Template_site.Sitecontroltype))
            {
                case enumSISiteControlTypes.Signals:
                    this.Movement_vehicle_ltr_signaliseds.Add(
                        new Movement_vehicle_ltr_signalised(modelMovement.ModelMovementVehicleLTRSignalised, this.Turn_designation, IsSlip));
                    this.Queue_space_lv = modelMovement.Model.ModelSiteParameters.ModelSitemodelparametersSignalised.DQSPV_LV;
                    this.Queue_space_hv = modelMovement.Model.ModelSiteParameters.ModelSitemodelparametersSignalised.DQSPV_HV;
                    break;
                case enumSISiteControlTypes.Roundabout:
                    this.Movement_vehicle_ltr_roundabouts.Add(
                        new Movement_vehicle_ltr_roundabout(modelMovement.ModelMovementVehicleLTRRoundabout, this.Turn_designation, IsSlip));
                    this.Queue_space_lv = modelMovement.Model.ModelSiteParameters.ModelSitemodelparametersRoundabout.DQSPV_LV;
                    this.Queue_space_hv = modelMovement.Model.ModelSiteParameters.ModelSitemodelparametersRoundabout.DQSPV_HV;
                    break;
                case enumSISiteControlTypes.SignControlled:
	                // Here the sign-controlled child is built from the template's sign-controlled
	                // part rather than from the turn, slip flag and sign control type.
	                this.Movement_vehicle_ltr_signcontrolleds.Add(new Movement_vehicle_ltr_signcontrolled(
            			modelMovement.ModelMovementVehicleLTRSigncontrolled, TemplateMovementVehicleLTR.TemplateMovementVehicleLTRSigncontrolled));
                    this.Queue_space_lv = modelMovement.Model.ModelSiteParameters.ModelSitemodelparametersSigncontrolled.DQSPV_LV;
                    this.Queue_space_hv = modelMovement.Model.ModelSiteParameters.ModelSitemodelparametersSigncontrolled.DQSPV_HV;
                    break;
                case enumSISiteControlTypes.AllWayStop:
                    this.Movement_vehicle_ltr_awscs.Add(
                        new Movement_vehicle_ltr_awsc(modelMovement.ModelMovementVehicleLTRAWSC));
                    this.Queue_space_lv = modelMovement.Model.ModelSiteParameters.ModelSitemodelparametersAWSC.DQSPV_LV;
                    this.Queue_space_hv = modelMovement.Model.ModelSiteParameters.ModelSitemodelparametersAWSC.DQSPV_HV;
                    break;

                default:
                    throw new Exception();
            }
        }
      
        // INotifyPropertyChanging, INotifyPropertyChanged
        #region INotifyPropertyChanging and INotifyPropertyChanged Members

        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanging with one shared argument object whose property name is empty, so
        /// listeners learn that something is about to change but not which property.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                // emptyChangingEventArgs is static, so every instance raises the same argument
                // object.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        /// <summary>
        /// A new argument object is created for each notification, carrying the name of the
        /// property that changed.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        // Manage associations
        private void attach_Movement_vehicle_ltr_awscs(Movement_vehicle_ltr_awsc entity)
        {
            // The attach callbacks run when an item is added to the matching EntitySet; they raise
            // PropertyChanging on this movement and then point the child back at it.
            this.SendPropertyChanging();
            entity.Movement_vehicle_ltr = this;
        }
        private void detach_Movement_vehicle_ltr_awscs(Movement_vehicle_ltr_awsc entity)
        {
            this.SendPropertyChanging();
            // Detaching clears the child's back-reference, so a removed child no longer refers to
            // this movement.
            entity.Movement_vehicle_ltr = null;
        }
        private void attach_Movement_vehicle_ltr_roundabouts(Movement_vehicle_ltr_roundabout entity)
        {
            this.SendPropertyChanging();
            entity.Movement_vehicle_ltr = this;
        }
        private void detach_Movement_vehicle_ltr_roundabouts(Movement_vehicle_ltr_roundabout entity)
        {
            this.SendPropertyChanging();
            entity.Movement_vehicle_ltr = null;
        }
        private void attach_Movement_vehicle_ltr_signaliseds(Movement_vehicle_ltr_signalised entity)
        {
            this.SendPropertyChanging();
            entity.Movement_vehicle_ltr = this;
        }
        private void detach_Movement_vehicle_ltr_signaliseds(Movement_vehicle_ltr_signalised entity)
        {
            this.SendPropertyChanging();
            entity.Movement_vehicle_ltr = null;
        }
        private void attach_Movement_vehicle_ltr_signcontrolleds(Movement_vehicle_ltr_signcontrolled entity)
        {
            this.SendPropertyChanging();
            entity.Movement_vehicle_ltr = this;
        }
        private void detach_Movement_vehicle_ltr_signcontrolleds(Movement_vehicle_ltr_signcontrolled entity)
        {
            this.SendPropertyChanging();
            entity.Movement_vehicle_ltr = null;
        }
        private void attach_Opposingmovement_peds(Data.Opposingmovement_ped entity)
        {
            this.SendPropertyChanging();
            entity.Movement_vehicle_ltr = this;
        }
        private void detach_Opposingmovement_peds(Data.Opposingmovement_ped entity)
        {
            this.SendPropertyChanging();
            entity.Movement_vehicle_ltr = null;
        }
        private void attach_Opposingmovement_vehicles(Data.Opposingmovement_vehicle entity)
        {
            this.SendPropertyChanging();
            entity.Movement_vehicle_ltr = this;
        }
        private void detach_Opposingmovement_vehicles(Data.Opposingmovement_vehicle entity)
        {
            this.SendPropertyChanging();
            entity.Movement_vehicle_ltr = null;
        }

        // Initialisation
        private void Initialize()
        {
            // Each EntitySet is given this instance's attach and detach methods, which is how
            // adding to a collection, as in the constructors, sets the child's back-reference.
            _Movement_vehicle_ltr_awscs = new EntitySet<Movement_vehicle_ltr_awsc>(new Action<Movement_vehicle_ltr_awsc>(this.attach_Movement_vehicle_ltr_awscs), new Action<Movement_vehicle_ltr_awsc>(this.detach_Movement_vehicle_ltr_awscs));
            _Movement_vehicle_ltr_roundabouts = new EntitySet<Movement_vehicle_ltr_roundabout>(new Action<Movement_vehicle_ltr_roundabout>(this.attach_Movement_vehicle_ltr_roundabouts), new Action<Movement_vehicle_ltr_roundabout>(this.detach_Movement_vehicle_ltr_roundabouts));
            _Movement_vehicle_ltr_signaliseds = new EntitySet<Movement_vehicle_ltr_signalised>(new Action<Movement_vehicle_ltr_signalised>(this.attach_Movement_vehicle_ltr_signaliseds), new Action<Movement_vehicle_ltr_signalised>(this.detach_Movement_vehicle_ltr_signaliseds));
            _Movement_vehicle_ltr_signcontrolleds = new EntitySet<Movement_vehicle_ltr_signcontrolled>(new Action<Movement_vehicle_ltr_signcontrolled>(this.attach_Movement_vehicle_ltr_signcontrolleds), new Action<Movement_vehicle_ltr_signcontrolled>(this.detach_Movement_vehicle_ltr_signcontrolleds));
            _Opposingmovement_peds = new EntitySet<Data.Opposingmovement_ped>(new Action<Data.Opposingmovement_ped>(this.attach_Opposingmovement_peds), new Action<Data.Opposingmovement_ped>(this.detach_Opposingmovement_peds));
            _Opposingmovement_vehicles = new EntitySet<Data.Opposingmovement_vehicle>(new Action<Data.Opposingmovement_vehicle>(this.attach_Opposingmovement_vehicles), new Action<Data.Opposingmovement_vehicle>(this.detach_Opposingmovement_vehicles));
            // The site reference starts unloaded and unassigned; the Site setter relies on
            // HasLoadedOrAssignedValue to treat the first assignment as a change even when the
            // value is null.
            _Site = default(EntityRef<Site>);
        }

        // Serialisation support
        private bool serializing;

        /// <summary>
        /// A data-contract serializer does not run constructors, so the EntitySets are created here
        /// before the members are filled in.
        /// </summary>
        [OnDeserializing]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // ReSharper disable once UnusedParameter.Global
        public void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }
        [OnSerializing]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // ReSharper disable once UnusedParameter.Global
        public void OnSerializing(StreamingContext context)
        {
            // While this flag is set, the collection getters return null for collections never
            // loaded or assigned.
            serializing = true;
        }
        [OnSerialized]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // ReSharper disable once UnusedParameter.Global
        public void OnSerialized(StreamingContext context)
        {
            // Clearing the flag restores the normal getters, which return the live EntitySet.
            serializing = false;
        }

        //================================================================
        // Members
        //================================================================
        #region Members

        private int _Site_id;

        /// <summary>
        /// Filled in by the database on insert; see the AutoSync setting on its column.
        /// </summary>
        private int _Movement_vehicle_ltr_id;

        private int _Origin;

        private int _Type;

        /// <summary>
        /// Holds an integer whose meaning the shown code does not use; Signcontrol_slip_types lists
        /// the values named by the import.
        /// </summary>
        private int _Signcontrol_slip;

        private float _Vehicle_length_lv;

        private float _Vehicle_length_hv;

        private float _Queue_space_lv;

        private float _Queue_space_hv;

        private int _Turn_designation;

        /// <summary>
        /// Stored as a nullable NVarChar(20) column, unlike the other scalar columns, which are all
        /// NOT NULL.
        /// </summary>
        private string _Movement_id;

        private EntitySet<Movement_vehicle_ltr_awsc> _Movement_vehicle_ltr_awscs;

        private EntitySet<Movement_vehicle_ltr_roundabout> _Movement_vehicle_ltr_roundabouts;

        private EntitySet<Movement_vehicle_ltr_signalised> _Movement_vehicle_ltr_signaliseds;

        private EntitySet<Movement_vehicle_ltr_signcontrolled> _Movement_vehicle_ltr_signcontrolleds;

        private EntitySet<Data.Opposingmovement_ped> _Opposingmovement_peds;

        private EntitySet<Data.Opposingmovement_vehicle> _Opposingmovement_vehicles;

        /// <summary>
        /// Site is the only association without a DataMember, so it is not written when the
        /// movement is serialised.
        /// </summary>
        private EntityRef<Site> _Site;

        #endregion

        public static string GetTurnDesignationLongString(int turndesignation)
        {
            // The resource key is built from the number, so turn 3 looks up
            // "enumSITurnDesignationsLong_3"; what comes back for a missing key depends on
            // SIResourceManager.
            return SIResourceManager.GetStringResource(string.Format("enumSITurnDesignationsLong_{0}", turndesignation));
        }
        public static string GetTurnDesignationShortString(int turndesignation)
        {
            // Same lookup with the short key prefix, so turn 3 reads
            // "enumSITurnDesignationsShort_3".
            return SIResourceManager.GetStringResource(string.Format("enumSITurnDesignationsShort_{0}", turndesignation));
        }

        //================================================================
        // Tagged properties
        //================================================================

        // ID for site
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Site_id", Name = "site_id", DbType = "Int NOT NULL")]
        [DataMember(Order = 1)]
        public int Site_id
		{
			get { return _Site_id; }
			set
			{
				// Every scalar setter follows this shape: nothing is raised when the value is
				// unchanged, otherwise Changing is raised before the write and Changed after it.
				if ((_Site_id != value))
				{
					this.SendPropertyChanging();
					// Setting the id column does not touch the Site reference; only the Site
					// setter keeps the two in step.
					_Site_id = value;
					this.SendPropertyChanged("Site_id");
				}
			}
		}
        
		// Movement_vehicle_ltr_id - primary key
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Movement_vehicle_ltr_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, Name = "movement_vehicle_ltr_id")]
        [DataMember(Order = 2)]
        public int Movement_vehicle_ltr_id
        {
            get { return _Movement_vehicle_ltr_id; }
            set
            {
                // AutoSync.OnInsert makes LINQ to SQL write the generated identity back here after
                // an insert, which raises the change events through this setter's checks.
                if (_Movement_vehicle_ltr_id != value)
                {
                    this.SendPropertyChanging();
                    _Movement_vehicle_ltr_id = value;
                    this.SendPropertyChanged("Movement_vehicle_ltr_id");
                }
            }
        }

        // Origin
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Origin", Name = "origin", DbType = "Int NOT NULL")]
        [DataMember(Order = 3)]
        public int Origin
        {
            get => _Origin;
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

        // Type: 1 = slip
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Type", Name = "type", DbType = "Int NOT NULL")]
        [DataMember(Order = 4)]
        public int Type
        {
            get => _Type;
            set
            {
                if (_Type != value)
                {
                    SendPropertyChanging();
                    _Type = value;
                    SendPropertyChanged("Type");
                    // Runs after the change notification, so listeners see the new Type before the
                    // site's priority data is reset.
                    OnTypeChanged();
                }
            }
        }
        
        // Signcontrol_slip
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Signcontrol_slip", Name = "signcontrol_slip", DbType = "Int NOT NULL")]
        [DataMember(Order = 5)]
        public int Signcontrol_slip
		{
			get { return _Signcontrol_slip; }
			set 
			{
				if ((_Signcontrol_slip != value))
				{
					this.SendPropertyChanging();
					_Signcontrol_slip = value;
					this.SendPropertyChanged("Signcontrol_slip");
				}
			}
		}

        // Vehicle_length_lv
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Vehicle_length_lv", Name = "vehicle_length_lv", DbType = "Real NOT NULL")]
        [DataMember(Order = 6)]
        public float Vehicle_length_lv
        {
            get { return _Vehicle_length_lv; }
            set
            {
                // Float comparison is exact, so even a tiny difference counts as a change and
                // raises both events.
                if (_Vehicle_length_lv != value)
                {
                    this.SendPropertyChanging();
                    _Vehicle_length_lv = value;
                    this.SendPropertyChanged("Vehicle_length_lv");
                }
            }
        }

        // Vehicle_length_hv
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Vehicle_length_hv", Name = "vehicle_length_hv", DbType = "Real NOT NULL")]
        [DataMember(Order = 7)]
        public float Vehicle_length_hv
        {
            get { return _Vehicle_length_hv; }
            set
            {
                if (_Vehicle_length_hv != value)
                {
                    this.SendPropertyChanging();
                    _Vehicle_length_hv = value;
                    this.SendPropertyChanged("Vehicle_length_hv");
                }
            }
        }

        // Queue_space_lv
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Queue_space_lv", Name = "queue_space_lv", DbType = "Real NOT NULL")]
        [DataMember(Order = 8)]
        public float Queue_space_lv
        {
            get { return _Queue_space_lv; }
            set
            {
                if (_Queue_space_lv != value)
                {
                    this.SendPropertyChanging();
                    _Queue_space_lv = value;
                    this.SendPropertyChanged("Queue_space_lv");
                }
            }
        }

        // Queue_space_hv
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Queue_space_hv", Name = "queue_space_hv", DbType = "Real NOT NULL")]
        [DataMember(Order = 9)]
        public float Queue_space_hv
        {
            get { return _Queue_space_hv; }
            set
            {
                if (_Queue_space_hv != value)
                {
                    SendPropertyChanging();
                    _Queue_space_hv = value;
                    SendPropertyChanged("Queue_space_hv");
                }
            }
        }

        // Turn_designation
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Turn_designation", Name = "turn_designation", DbType = "Int NOT NULL")]
        [DataMember(Order = 10)]
        public int Turn_designation
		{
			get { return _Turn_designation; }
			set 
			{
				if ((_Turn_designation != value))
				{
					this.SendPropertyChanging();
					_Turn_designation = value;
					this.SendPropertyChanged("Turn_designation");
				}
			}
		}

        // Movement_id
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Movement_id", Name = "movement_id", DbType = "NVarChar(20)")]
        [DataMember(Order = 11)]
        public string Movement_id
        {
            get => _Movement_id;
            set
            {
                // String comparison is by value, so assigning an equal string raises nothing.
                if (_Movement_id != value)
                {
                    SendPropertyChanging();
                    _Movement_id = value;
                    SendPropertyChanged("Movement_id");
                }
            }
        }

        // The subsidiary part of the vehicle LTR movements
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Movement_vehicle_ltr_Movement_vehicle_ltr_awsc", Storage = "_Movement_vehicle_ltr_awscs", ThisKey = "Movement_vehicle_ltr_id", OtherKey = "Movement_vehicle_ltr_id")]
        [DataMember(Order = 12, EmitDefaultValue = false)]
        public EntitySet<Movement_vehicle_ltr_awsc> Movement_vehicle_ltr_awscs
        {
            // Returning null for a collection that was never loaded or assigned, together with
            // EmitDefaultValue set to false, leaves it out of the serialised output and avoids
            // forcing a deferred load.
            get { return (serializing && !_Movement_vehicle_ltr_awscs.HasLoadedOrAssignedValues) ? null : _Movement_vehicle_ltr_awscs; }
            // Assign replaces the set's contents, so the attach and detach callbacks keep the
            // children's back-references in step.
            set { _Movement_vehicle_ltr_awscs.Assign(value); }
        }

        // The subsidiary part of the vehicle LTR movements
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Movement_vehicle_ltr_Movement_vehicle_ltr_roundabout", Storage = "_Movement_vehicle_ltr_roundabouts", ThisKey = "Movement_vehicle_ltr_id", OtherKey = "Movement_vehicle_ltr_id")]
        [DataMember(Order = 13, EmitDefaultValue = false)]
        public EntitySet<Movement_vehicle_ltr_roundabout> Movement_vehicle_ltr_roundabouts
        {
            get { return (serializing && !_Movement_vehicle_ltr_roundabouts.HasLoadedOrAssignedValues) ? null : _Movement_vehicle_ltr_roundabouts; }
            set { _Movement_vehicle_ltr_roundabouts.Assign(value); }
        }

        // The subsidiary part of the vehicle LTR movements
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Movement_vehicle_ltr_Movement_vehicle_ltr_signalised", Storage="_Movement_vehicle_ltr_signaliseds", ThisKey="Movement_vehicle_ltr_id", OtherKey="Movement_vehicle_ltr_id")]
        [DataMember(Order = 14, EmitDefaultValue=false)]
		public EntitySet<Movement_vehicle_ltr_signalised> Movement_vehicle_ltr_signaliseds
		{
			get { return (serializing && !_Movement_vehicle_ltr_signaliseds.HasLoadedOrAssignedValues) ? null : _Movement_vehicle_ltr_signaliseds; }
			set { _Movement_vehicle_ltr_signaliseds.Assign(value); }
		}

        // The subsidiary part of the vehicle LTR movements
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Movement_vehicle_ltr_Movement_vehicle_ltr_signcontrolled", Storage="_Movement_vehicle_ltr_signcontrolleds", ThisKey="Movement_vehicle_ltr_id", OtherKey="Movement_vehicle_ltr_id")]
        [DataMember(Order = 15, EmitDefaultValue=false)]
		public EntitySet<Movement_vehicle_ltr_signcontrolled> Movement_vehicle_ltr_signcontrolleds
		{
			get { return (serializing && !_Movement_vehicle_ltr_signcontrolleds.HasLoadedOrAssignedValues) ? null : _Movement_vehicle_ltr_signcontrolleds; }
			set { _Movement_vehicle_ltr_signcontrolleds.Assign(value); }
		}

        /// <summary>
        /// The opposing collections join this movement's id to the child's opposed-movement id, not
        /// to a column named like this class's key.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Movement_vehicle_ltr_Opposingmovement_ped", Storage = "_Opposingmovement_peds", ThisKey = "Movement_vehicle_ltr_id", OtherKey = "Opposed_movement_vehicle_ltr_id")]
        [DataMember(Order = 16, EmitDefaultValue = false)]
        public EntitySet<Data.Opposingmovement_ped> Opposingmovement_peds
        {
            get { return (serializing && !_Opposingmovement_peds.HasLoadedOrAssignedValues) ? null : _Opposingmovement_peds; }
            set { _Opposingmovement_peds.Assign(value); }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Movement_vehicle_ltr_Opposingmovement_vehicle", Storage = "_Opposingmovement_vehicles", ThisKey = "Movement_vehicle_ltr_id", OtherKey = "Opposed_movement_vehicle_ltr_id")]
        [DataMember(Order = 17, EmitDefaultValue = false)]
        public EntitySet<Data.Opposingmovement_vehicle> Opposingmovement_vehicles
        {
            get { return (serializing && !_Opposingmovement_vehicles.HasLoadedOrAssignedValues) ? null : _Opposingmovement_vehicles; }
            set { _Opposingmovement_vehicles.Assign(value); }
        }

        /// <summary>
        /// With DeleteOnNull set, LINQ to SQL deletes this row on submit once the site reference is
        /// set to null.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Site_Movement_vehicle_ltr", Storage="_Site", ThisKey="Site_id", OtherKey="Site_id", IsForeignKey=true, DeleteOnNull=true)]
		public Site Site
		{
			get { return this._Site.Entity; }
			set
			{
				Site previousValue = this._Site.Entity;
				// The setter also proceeds when the reference was never loaded or assigned, so the
				// first assignment always runs even if it is null.
				if (((previousValue != value) || (this._Site.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old site's collection is updated, so
						// this movement already points at no site while it is removed.
						this._Site.Entity = null;
						previousValue.Movement_vehicle_ltrs.Remove(this);
					}
                    this._Site.Entity = value;
					if ((value != null))
					{
						value.Movement_vehicle_ltrs.Add(this);
						// The foreign key is copied from the new site, and reset to 0 when the
						// site is cleared, so Site_id follows the reference.
						this._Site_id = value.Site_id;
					}
					else
					{
						this._Site_id = default(int);
					}
					this.SendPropertyChanged("Site");
				}
			}
        }

        //================================================================
        // Not tagged properties
        //================================================================
        #region Misc. not tagged

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Type 1 marks a slip movement; every other value gives false.
        /// </summary>
        public bool IsSlip => Type == 1;

        /// <summary>
        /// A slip always counts as sign controlled; otherwise the sign-controlled child must exist
        /// and its Sign_control must be non-zero.
        /// </summary>
        public bool IsSignControlled => IsSlip || (MovementVehicleLTRSigncontrolled != null
                                                   && MovementVehicleLTRSigncontrolled.Sign_control != 0);
        
        // For 'Plan' control
        public double Angle => (Origin * -45);
        /// <summary>
        /// True when the site has no movement with the same origin and turn for which both
        /// SoftExists and Exists hold; it throws when Site is null.
        /// </summary>
        public bool SoftBanned => Site.Movement_vehicle_ods.Count(
	        i => i.Origin == Origin
	             && i.Turndesignation == Turn_designation
	             && i.SoftExists && i.Exists) == 0;

        /// <summary>
        /// These accessors return the single child added at construction, or null when the site
        /// uses another control type.
        /// </summary>
        public Movement_vehicle_ltr_signalised MovementVehicleLTRSignalised => Movement_vehicle_ltr_signaliseds.FirstOrDefault();

        public Movement_vehicle_ltr_roundabout MovementVehicleLTRRoundabout => Movement_vehicle_ltr_roundabouts.FirstOrDefault();

        public Movement_vehicle_ltr_signcontrolled MovementVehicleLTRSigncontrolled => Movement_vehicle_ltr_signcontrolleds.FirstOrDefault();

        public Movement_vehicle_ltr_awsc MovementVehicleLTRAWSC => Movement_vehicle_ltr_awscs.FirstOrDefault();

        /// <summary>
        /// Drops opposing movements whose own movement is soft banned, whose origin is the same as
        /// this movement's, or whose Type is 2.
        /// </summary>
        public IEnumerable<Opposingmovement_vehicle> SelectableOpposingMovements_vehicles
            => Opposingmovement_vehicles.Cast<Opposingmovement_vehicle>().Where(
	            mov => !mov.OpposingMovement_vehicle_ltr.SoftBanned
	                   // Exclude movement in the same direction
	                   && mov.OpposedMovement_vehicle_ltr.Origin != mov.Opposingmovement_vehicle_origin
	                   && mov.OpposingMovement_vehicle_ltr.Type != 2);

        /// <summary>
        /// Sorted by the opposing movement's origin and then by its turn designation, for example
        /// origin 1 turn 2 before origin 1 turn 3 before origin 2 turn 1.
        /// </summary>
        public IEnumerable<Opposingmovement_vehicle> SelectableSortedOpposingMovements_vehicles
	        => SelectableOpposingMovements_vehicles.Cast<Opposingmovement_vehicle>()
		        .OrderBy(mov => mov.OpposingMovement_vehicle_ltr.Origin)
		        .ThenBy(mov => mov.OpposingMovement_vehicle_ltr.Turn_designation);

        /// <summary>
        /// Keeps only entries whose Opposing flag is set, so the order comes from the selectable
        /// sort.
        /// </summary>
        public IEnumerable<Opposingmovement_vehicle> SortedOpposingMovements_vehicles
	        => SelectableSortedOpposingMovements_vehicles.Cast<Opposingmovement_vehicle>().Where(mov => mov.Opposing);

        /// <summary>
        /// Keeps a pedestrian movement from another origin that exists; one whose Stage is 1 is
        /// kept only when its sibling movement exists as well.
        /// </summary>
        public IEnumerable<Opposingmovement_ped> SelectableOpposingMovements_peds
	        => Opposingmovement_peds.Cast<Opposingmovement_ped>().Where(
		        mov => mov.OpposedMovement_vehicle_ltr.Origin != mov.Opposingmovement_ped_origin
		               && mov.OpposingMovement_ped.Exists
		               && (mov.OpposingMovement_ped.Stage != 1 || mov.OpposingMovement_ped.SiblingMovement.Exists));

        /// <summary>
        /// Ordered by pedestrian origin and then by stage.
        /// </summary>
        public IEnumerable<Opposingmovement_ped> SelectableSortedOpposingMovements_peds
	        => SelectableOpposingMovements_peds.Cast<Opposingmovement_ped>()
		        .OrderBy(mov => mov.OpposingMovement_ped.Origin)
		        .ThenBy(mov => mov.OpposingMovement_ped.Stage);

        public IEnumerable<Opposingmovement_ped> SortedOpposingMovements_peds
	        => SelectableSortedOpposingMovements_peds.Cast<Opposingmovement_ped>().Where(mov => mov.Opposing);

        /// <summary>
        /// Counts over the unsorted selectable list, so soft-banned, same-origin and Type 2
        /// opposers never make a movement opposed.
        /// </summary>
        public bool IsOpposed => SelectableOpposingMovements_vehicles.Count(i => i.Opposing) > 0;

        /// <summary>
        /// The origin text comes from the running WPF application's resources; if the key is not
        /// found TryFindResource gives null and only the text from " - " onwards remains.
        /// </summary>
        public string StringOriginTurn => $"{Application.Current.TryFindResource($"enumMovementOrigin_{Origin}")} - {GetTurnDesignationLongString(Turn_designation)}";

        /// <summary>
        /// First throws if no leg has an orientation equal to Origin. A lane matches when its
        /// discipline carries this turn, so one discipline can match several turns.
        /// </summary>
        public IEnumerable<Lane> MappedApproachLanes => Site.Legs.First(leg => leg.Orientation == Origin).SortedApproachLanes.Where(
            lane => lane.LaneApproach.CarriesTurn(Turn_designation));

        #endregion

        // Post processing routines: site resets

        private void OnTypeChanged()
        {
            // Nothing is reset for a movement not yet attached to a site, such as while a
            // constructor sets Type.
            if (Site != null)
                Site.ResetPriorityData();
        }

        // Apply to intersection
        public void ApplyToIntersection(string property)
        {
            // The property is found by name; an unknown name gives null and the next line throws.
            var setterInfo = typeof(Movement_vehicle_ltr).GetProperty(property);
            var val = setterInfo.GetValue(this, null);
            // The value is written to every movement of the site, this one included; setters whose
            // value is unchanged raise no events, and a changed Type also resets priority data.
            foreach (var lvp in Site.Movement_vehicle_ltrs)
                setterInfo.SetValue(lvp, val, null);
        }

        // Apply to leg
        public void ApplyToLeg(string property)
        {
            var setterInfo = typeof(Movement_vehicle_ltr).GetProperty(property);
            var val = setterInfo.GetValue(this, null);
            // Same as ApplyToIntersection but limited to movements with the same origin, so only
            // the movements of this approach leg change.
            foreach (var lvp in Site.Movement_vehicle_ltrs.Where(i => i.Origin == Origin))
                setterInfo.SetValue(lvp, val, null);
        }
    }
}

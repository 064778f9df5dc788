/*
 * Maps one row of the movement_vehicle_ltr_roundabout table to a LINQ to SQL entity that also
 * serialises through DataContract, holding roundabout gap-acceptance and capacity values for a
 * single vehicle movement. Each column setter acts only when the value differs: it runs a partial
 * hook, raises PropertyChanging, stores the value, raises PropertyChanged, then runs a second
 * hook. The association to the parent Movement_vehicle_ltr keeps both sides and the foreign key in
 * step. Site, ApplyToIntersection and ApplyToLeg reach through that parent to copy one named
 * property onto sibling movements. A model-based constructor seeds values chosen by slip flag or
 * turn designation, and a partial of the sign-controlled entity does the same with an extra branch
 * for sign control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using AlroVex.SI.Resources;

namespace AlroVex.SI.Data
{
	[Table(Name="movement_vehicle_ltr_roundabout")]
	[DataContract]
	public partial class Movement_vehicle_ltr_roundabout : INotifyPropertyChanging, INotifyPropertyChanged, IApplyToIntersection, IApplyToLeg	{
		
		/// <summary>
		/// One shared instance serves every PropertyChanging raise, and its property name is empty,
		/// so handlers are never told which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Movement_vehicle_ltr_roundabout_id;
		
		private int _Movement_vehicle_ltr_id;
		
		private bool _Gap_acceptance_usergiven;
		
		private float _Critical_gap;
		
		private float _Followup_headway;
		
		private float _Minimum_departures;
		
		private float _Hv_equivalent;
		
		private int _Exit_flow;
		
		private float _Practical_degree_of_saturation;
		
		private bool _Practical_degree_of_saturation_user;
		
		/// <summary>
		/// Holds the parent row reference that the Movement_vehicle_ltr property reads and writes.
		/// Its Entity is the parent, and HasLoadedOrAssignedValue tells whether it was ever loaded
		/// or set.
		/// </summary>
		private EntityRef<Movement_vehicle_ltr> _Movement_vehicle_ltr;

    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnMovement_vehicle_ltr_roundabout_idChanging(int value);
    partial void OnMovement_vehicle_ltr_roundabout_idChanged();
    partial void OnMovement_vehicle_ltr_idChanging(int value);
    partial void OnMovement_vehicle_ltr_idChanged();
    partial void OnGap_acceptance_usergivenChanging(bool value);
    partial void OnGap_acceptance_usergivenChanged();
    partial void OnCritical_gapChanging(float value);
    partial void OnCritical_gapChanged();
    partial void OnFollowup_headwayChanging(float value);
    partial void OnFollowup_headwayChanged();
    partial void OnMinimum_departuresChanging(float value);
    partial void OnMinimum_departuresChanged();
    partial void OnHv_equivalentChanging(float value);
    partial void OnHv_equivalentChanged();
    partial void OnExit_flowChanging(int value);
    partial void OnExit_flowChanged();
    partial void OnPractical_degree_of_saturationChanging(float value);
    partial void OnPractical_degree_of_saturationChanged();
    partial void OnPractical_degree_of_saturation_userChanging(bool value);
    partial void OnPractical_degree_of_saturation_userChanged();
    #endregion

        /// <summary>
        /// Runs Initialize so the OnCreated hook fires for rows built in code; the model-based
        /// constructor and deserialisation go through the same set-up.
        /// </summary>
        public Movement_vehicle_ltr_roundabout()
		{
			Initialize();
		}
		
		/// <summary>
		/// Identity key generated by the database and read back on insert (AutoSync.OnInsert), so a
		/// value assigned in code is replaced by the database value once the row is inserted.
		/// </summary>
		[Column(Name="movement_vehicle_ltr_roundabout_id", Storage="_Movement_vehicle_ltr_roundabout_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order = 1)]
		public int Movement_vehicle_ltr_roundabout_id
		{
			get
			{
				return this._Movement_vehicle_ltr_roundabout_id;
			}
			set
			{
				// Because of the equality guard, assigning the current value raises no events and
				// runs no hooks; every column setter here follows the same guard and order.
				if ((this._Movement_vehicle_ltr_roundabout_id != value))
				{
					// The Changing hook and PropertyChanging run while the old value is still
					// stored, so a change tracker can snapshot it. PropertyChanged and the Changed
					// hook run only after the store.
					this.OnMovement_vehicle_ltr_roundabout_idChanging(value);
					this.SendPropertyChanging();
					this._Movement_vehicle_ltr_roundabout_id = value;
					this.SendPropertyChanged("Movement_vehicle_ltr_roundabout_id");
					this.OnMovement_vehicle_ltr_roundabout_idChanged();
				}
			}
		}
		
		/// <summary>
		/// Foreign key to the parent movement. The Movement_vehicle_ltr association setter writes
		/// the backing field directly, so changes made that way raise no event for this property.
		/// </summary>
		[Column(Name="movement_vehicle_ltr_id", Storage="_Movement_vehicle_ltr_id", DbType="Int NOT NULL")]
        [DataMember(Order = 2)]
		public int Movement_vehicle_ltr_id
		{
			get
			{
				return this._Movement_vehicle_ltr_id;
			}
			set
			{
				if ((this._Movement_vehicle_ltr_id != value))
				{
					this.OnMovement_vehicle_ltr_idChanging(value);
					this.SendPropertyChanging();
					this._Movement_vehicle_ltr_id = value;
					this.SendPropertyChanged("Movement_vehicle_ltr_id");
					this.OnMovement_vehicle_ltr_idChanged();
				}
			}
		}
		
		[Column(Name="gap_acceptance_usergiven", Storage="_Gap_acceptance_usergiven", DbType="Bit NOT NULL")]
        [DataMember(Order = 3)]
		public bool Gap_acceptance_usergiven
		{
			get
			{
				return this._Gap_acceptance_usergiven;
			}
			set
			{
				if ((this._Gap_acceptance_usergiven != value))
				{
					this.OnGap_acceptance_usergivenChanging(value);
					this.SendPropertyChanging();
					this._Gap_acceptance_usergiven = value;
					this.SendPropertyChanged("Gap_acceptance_usergiven");
					this.OnGap_acceptance_usergivenChanged();
				}
			}
		}
		
		[Column(Name="critical_gap", Storage="_Critical_gap", DbType="Real NOT NULL")]
        [DataMember(Order = 4)]
		public float Critical_gap
		{
			get
			{
				return this._Critical_gap;
			}
			set
			{
				if ((this._Critical_gap != value))
				{
					this.OnCritical_gapChanging(value);
					this.SendPropertyChanging();
					this._Critical_gap = value;
					this.SendPropertyChanged("Critical_gap");
					this.OnCritical_gapChanged();
				}
			}
		}
		
		[Column(Name="followup_headway", Storage="_Followup_headway", DbType="Real NOT NULL")]
        [DataMember(Order = 5)]
		public float Followup_headway
		{
			get
			{
				return this._Followup_headway;
			}
			set
			{
				if ((this._Followup_headway != value))
				{
					this.OnFollowup_headwayChanging(value);
					this.SendPropertyChanging();
					this._Followup_headway = value;
					this.SendPropertyChanged("Followup_headway");
					this.OnFollowup_headwayChanged();
				}
			}
		}
		
		[Column(Name="minimum_departures", Storage="_Minimum_departures", DbType="Real NOT NULL")]
        [DataMember(Order = 6)]
		public float Minimum_departures
		{
			get
			{
				return this._Minimum_departures;
			}
			set
			{
				if ((this._Minimum_departures != value))
				{
					this.OnMinimum_departuresChanging(value);
					this.SendPropertyChanging();
					this._Minimum_departures = value;
					this.SendPropertyChanged("Minimum_departures");
					this.OnMinimum_departuresChanged();
				}
			}
		}
		
		[Column(Name="hv_equivalent", Storage="_Hv_equivalent", DbType="Real NOT NULL")]
        [DataMember(Order = 7)]
		public float Hv_equivalent
		{
			get
			{
				return this._Hv_equivalent;
			}
			set
			{
				if ((this._Hv_equivalent != value))
				{
					this.OnHv_equivalentChanging(value);
					this.SendPropertyChanging();
					this._Hv_equivalent = value;
					this.SendPropertyChanged("Hv_equivalent");
					this.OnHv_equivalentChanged();
				}
			}
		}
		
		[Column(Name="exit_flow", Storage="_Exit_flow", DbType="Int NOT NULL")]
        [DataMember(Order = 8)]
		public int Exit_flow
		{
			get
			{
				return this._Exit_flow;
			}
			set
			{
				if ((this._Exit_flow != value))
				{
					this.OnExit_flowChanging(value);
					this.SendPropertyChanging();
					this._Exit_flow = value;
					this.SendPropertyChanged("Exit_flow");
					this.OnExit_flowChanged();
				}
			}
		}
		
		[Column(Name="practical_degree_of_saturation", Storage="_Practical_degree_of_saturation", DbType="Real NOT NULL")]
        [DataMember(Order = 9)]
		public float Practical_degree_of_saturation
		{
			get
			{
				return this._Practical_degree_of_saturation;
			}
			set
			{
				if ((this._Practical_degree_of_saturation != value))
				{
					this.OnPractical_degree_of_saturationChanging(value);
					this.SendPropertyChanging();
					this._Practical_degree_of_saturation = value;
					this.SendPropertyChanged("Practical_degree_of_saturation");
					this.OnPractical_degree_of_saturationChanged();
				}
			}
		}
		
		[Column(Name="practical_degree_of_saturation_user", Storage="_Practical_degree_of_saturation_user", DbType="Bit NOT NULL")]
        [DataMember(Order = 10)]
		public bool Practical_degree_of_saturation_user
		{
			get
			{
				return this._Practical_degree_of_saturation_user;
			}
			set
			{
				if ((this._Practical_degree_of_saturation_user != value))
				{
					this.OnPractical_degree_of_saturation_userChanging(value);
					this.SendPropertyChanging();
					this._Practical_degree_of_saturation_user = value;
					this.SendPropertyChanged("Practical_degree_of_saturation_user");
					this.OnPractical_degree_of_saturation_userChanged();
				}
			}
		}

		/// <summary>
		/// Keeps both ends of the one-to-many link in step: the row leaves the old parent's
		/// Movement_vehicle_ltr_roundabouts collection, joins the new parent's collection, and the
		/// key is copied. Because of DeleteOnNull, once the parent is set to null LINQ to SQL
		/// deletes this row on submit instead of saving an orphan.
		/// </summary>
		[Association(Name="Movement_vehicle_ltr_Movement_vehicle_ltr_roundabout", Storage="_Movement_vehicle_ltr", ThisKey="Movement_vehicle_ltr_id", OtherKey="Movement_vehicle_ltr_id", IsForeignKey=true, DeleteOnNull=true)]
		public Movement_vehicle_ltr Movement_vehicle_ltr
		{
			get
			{
				return this._Movement_vehicle_ltr.Entity;
			}
			set
			{
				Movement_vehicle_ltr previousValue = this._Movement_vehicle_ltr.Entity;
				// The second test forces the first assignment through even when both old and new
				// values are null, so an unloaded reference becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._Movement_vehicle_ltr.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared first, so if removing from the old collection sets
						// this property back to null, the guard sees no change and the setter does
						// not recurse.
						this._Movement_vehicle_ltr.Entity = null;
						previousValue.Movement_vehicle_ltr_roundabouts.Remove(this);
					}
					this._Movement_vehicle_ltr.Entity = value;
					if ((value != null))
					{
						value.Movement_vehicle_ltr_roundabouts.Add(this);
						// Copies the parent's key so that Movement_vehicle_ltr_id always matches
						// the attached parent.
						this._Movement_vehicle_ltr_id = value.Movement_vehicle_ltr_id;
					}
					else
					{
						// With no parent the key falls back to 0.
						this._Movement_vehicle_ltr_id = default(int);
					}
					this.SendPropertyChanged("Movement_vehicle_ltr");
				}
			}
		}

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Reads the site through the parent movement, so it throws NullReferenceException when no
        /// parent is attached.
        /// </summary>
        public Site Site { get { return Movement_vehicle_ltr.Site; } }

        /// <summary>
        /// Copies one property of this row, chosen by name, onto the roundabout row of every
        /// vehicle movement at the site. The property argument must name a public property of this
        /// class; otherwise GetProperty returns null and the GetValue call throws. Example:
        /// ApplyToIntersection("Critical_gap") with Critical_gap 4.5 sets 4.5 on each movement's
        /// MovementVehicleLTRRoundabout through its normal setter.
        /// </summary>
        public void ApplyToIntersection(string property)
        {
            var propinfo = (typeof(Movement_vehicle_ltr_roundabout)).GetProperty(property);
            var propval = propinfo.GetValue(this, null);
            // The value is read once before the loop, so every target receives the same value. A
            // movement whose MovementVehicleLTRRoundabout is null makes SetValue throw.
            foreach (var mvm in Site.Movement_vehicle_ltrs)
                propinfo.SetValue(mvm.MovementVehicleLTRRoundabout, propval, null);
        }

        /// <summary>
        /// Performs the same copy as ApplyToIntersection, limited to movements whose Origin equals
        /// the Origin of this row's parent movement.
        /// </summary>
        public void ApplyToLeg(string property)
        {
            var propinfo = (typeof(Movement_vehicle_ltr_roundabout)).GetProperty(property);
            var propval = propinfo.GetValue(this, null);
            foreach (var mvm in Site.Movement_vehicle_ltrs.Where(i => i.Origin == Movement_vehicle_ltr.Origin))
                propinfo.SetValue(mvm.MovementVehicleLTRRoundabout, propval, null);
        }

        /// <summary>
        /// Raised with the shared empty-name arguments before each stored value changes.
        /// </summary>
        protected virtual void SendPropertyChanging() 
		{
			if (PropertyChanging != null) {
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates new event arguments on each call so that listeners receive the property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) 
		{
			if (PropertyChanged != null) {
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Shared set-up for both constructors and for deserialisation: it resets the parent
		/// reference and runs the OnCreated hook.
		/// </summary>
		private void Initialize() 
		{
			this._Movement_vehicle_ltr = default(EntityRef<Movement_vehicle_ltr>);
			OnCreated();
		}

        /// <summary>
        /// DataContractSerializer does not run constructors, so this callback, invoked before
        /// members are read, gives a deserialised object the same set-up as a constructed one.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [OnDeserializing]
        public void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }

        /// <summary>
        /// Builds a row from a default model. All matching properties are copied first, and then
        /// Critical_gap, Followup_headway and Exit_flow are overwritten with the set that fits this
        /// movement. The slip flag wins over turn designation, and only L, T and R are accepted.
        /// </summary>
        public Movement_vehicle_ltr_roundabout(Model_movement_vehicle_ltr_roundabout ModelMovementVehicleLTRRoundabout, int turndesignation, bool isslip)
        {
            Initialize();

            // Runs before the overrides below, so the overrides take precedence over anything the
            // copy set in those three properties.
            ObjectReflector.Copy(typeof(Model_movement_vehicle_ltr_roundabout),
                typeof(Movement_vehicle_ltr_roundabout), ModelMovementVehicleLTRRoundabout, this, true);

            // Example: isslip true with the turn designation for T takes the _slip values and
            // never reaches the switch.
            if (isslip)
            {
                Critical_gap = ModelMovementVehicleLTRRoundabout.Critical_gap_slip;
                Followup_headway = ModelMovementVehicleLTRRoundabout.Followup_headway_slip;
                Exit_flow = ModelMovementVehicleLTRRoundabout.Exit_flow_slip;
            }
            else
                switch ((enumSITurnDesignations)turndesignation)
                {
                    case enumSITurnDesignations.L:
                        Critical_gap = ModelMovementVehicleLTRRoundabout.Critical_gap_left;
                        Followup_headway = ModelMovementVehicleLTRRoundabout.Followup_headway_left;
                        Exit_flow = ModelMovementVehicleLTRRoundabout.Exit_flow_left;
                        break;
                    case enumSITurnDesignations.T:
                        Critical_gap = ModelMovementVehicleLTRRoundabout.Critical_gap_through;
                        Followup_headway = ModelMovementVehicleLTRRoundabout.Followup_headway_through;
                        Exit_flow = ModelMovementVehicleLTRRoundabout.Exit_flow_through;
                        break;
                    case enumSITurnDesignations.R:
                        Critical_gap = ModelMovementVehicleLTRRoundabout.Critical_gap_right;
                        Followup_headway = ModelMovementVehicleLTRRoundabout.Followup_headway_right;
                        Exit_flow = ModelMovementVehicleLTRRoundabout.Exit_flow_right;
                        break;
                    default:
                        // Any turn designation other than L, T or R throws a plain Exception with
                        // no message, so the constructor fails.
                        throw new Exception();
                }
        }
	}


    public partial class Movement_vehicle_ltr_signcontrolled
    {
        /// <summary>
        /// Builds a sign-controlled row from an explicit turn designation, slip flag and sign
        /// control value.
        /// </summary>
        public Movement_vehicle_ltr_signcontrolled(Model_movement_vehicle_ltr_signcontrolled ModelMovementVehicleSigncontrolled, int turndesignation, bool isslip, int signcontrol)
        {
          Initialize();
          SetDefaults(ModelMovementVehicleSigncontrolled, turndesignation, isslip, signcontrol);
        }


        /// <summary>
        /// Reads the same three inputs from a template: the turn designation from its
        /// Template_movement_vehicle_ltr, slip when that movement's Type is 1, and sign control
        /// from the template itself.
        /// </summary>
        public Movement_vehicle_ltr_signcontrolled(Model_movement_vehicle_ltr_signcontrolled ModelMovementVehicleSigncontrolled, Template_movement_vehicle_ltr_signcontrolled TemplateMovementVehicleLTRSigncontrolled)
        {
          Initialize();
          SetDefaults(ModelMovementVehicleSigncontrolled, TemplateMovementVehicleLTRSigncontrolled.Template_movement_vehicle_ltr.Turn_designation, TemplateMovementVehicleLTRSigncontrolled.Template_movement_vehicle_ltr.Type == 1, TemplateMovementVehicleLTRSigncontrolled.Sign_control);
        }


        /// <summary>
        /// Copies the model's matching properties, sets Sign_control, then overwrites Critical_gap,
        /// Followup_headway and Exit_flow. Slip is checked first. Otherwise a Sign_control of 0
        /// selects the major-road set whatever the turn, and any other value lets the turn
        /// designation pick left, through or right.
        /// </summary>
        private void SetDefaults(Model_movement_vehicle_ltr_signcontrolled ModelMovementVehicleSigncontrolled, int turndesignation, bool isslip, int signcontrol)
        {
            ObjectReflector.Copy(typeof(Model_movement_vehicle_ltr_signcontrolled), 
                typeof(Movement_vehicle_ltr_signcontrolled), ModelMovementVehicleSigncontrolled, this, true);

            // Set before the branch below because that branch reads Sign_control rather than the
            // signcontrol argument; this also overrides any value the copy placed there.
            Sign_control = signcontrol;

            if (isslip)
            {
                Critical_gap = ModelMovementVehicleSigncontrolled.Critical_gap_slip;
                Followup_headway = ModelMovementVehicleSigncontrolled.Followup_headway_slip;
                Exit_flow = ModelMovementVehicleSigncontrolled.Exit_flow_slip;
            }
            else
                if (Sign_control == 0)
                {
                    // Example: isslip false, signcontrol 0 and turndesignation R take the
                    // _majorroad values, not the _right ones.
                    Critical_gap = ModelMovementVehicleSigncontrolled.Critical_gap_majorroad;
                    Followup_headway = ModelMovementVehicleSigncontrolled.Followup_headway_majorroad;
                    Exit_flow = ModelMovementVehicleSigncontrolled.Exit_flow_majorroad;
                }
                else
                {
                    switch ((enumSITurnDesignations)turndesignation)
                    {
                        case enumSITurnDesignations.L:
                            Critical_gap = ModelMovementVehicleSigncontrolled.Critical_gap_left;
                            Followup_headway = ModelMovementVehicleSigncontrolled.Followup_headway_left;
                            Exit_flow = ModelMovementVehicleSigncontrolled.Exit_flow_left;
                            break;
                        case enumSITurnDesignations.T:
                            Critical_gap = ModelMovementVehicleSigncontrolled.Critical_gap_through;
                            Followup_headway = ModelMovementVehicleSigncontrolled.Followup_headway_through;
                            Exit_flow = ModelMovementVehicleSigncontrolled.Exit_flow_through;
                            break;
                        case enumSITurnDesignations.R:
                            Critical_gap = ModelMovementVehicleSigncontrolled.Critical_gap_right;
                            Followup_headway = ModelMovementVehicleSigncontrolled.Followup_headway_right;
                            Exit_flow = ModelMovementVehicleSigncontrolled.Exit_flow_right;
                            break;
                        // Only reached when Sign_control is non-zero; an unknown turn designation
                        // throws, as in the roundabout constructor.
                        default:
                            throw new Exception();
                    }
                }
        }

        /// <summary>
        /// Runs after Sign_control changes. It invalidates the site's geometry and then resets its
        /// priority data, in that order.
        /// </summary>
        partial void OnSign_controlChanged()
        {
            var s = Site;
            // Skips the refresh when no site is reachable.
            if (s != null)
            {
                s.InvalidateSiteGeometry();
                s.ResetPriorityData();
            }
        }

    }
}

using System;
using AlroVex.SI.Resources;

namespace AlroVex.SI.Data
{
    public partial class Movement_vehicle_ltr_roundabout
    {
        /// <summary>
        /// Builds a roundabout movement from the model defaults. If isslip is true, the slip-lane
        /// values are used whatever the turn. Otherwise turndesignation picks the left, through or
        /// right values.
        /// </summary>
        public Movement_vehicle_ltr_roundabout(Model_movement_vehicle_ltr_roundabout ModelMovementVehicleLTRRoundabout, int turndesignation, bool isslip)
        {
            // Runs before the copy so that the association is reset and OnCreated has run before
            // any property is set.
            Initialize();

            // The copy must come first. The turn-specific assignments below then overwrite
            // whatever it left in Critical_gap, Followup_headway and Exit_flow.
            ObjectReflector.Copy(typeof(Model_movement_vehicle_ltr_roundabout),
                typeof(Movement_vehicle_ltr_roundabout), ModelMovementVehicleLTRRoundabout, this, true);

            // A slip lane takes priority over the turn. turndesignation is not checked on this
            // path, so a value outside L, T and R does not throw here.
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
                        // Any designation other than L, T or R aborts construction, so no
                        // half-filled movement is returned.
                        throw new Exception();
                }
        }
    }


    public partial class Movement_vehicle_ltr_signcontrolled
    {
        /// <summary>
        /// Fills the sign-controlled defaults from the model for the given turn, slip flag and sign
        /// control value.
        /// </summary>
        public Movement_vehicle_ltr_signcontrolled(Model_movement_vehicle_ltr_signcontrolled ModelMovementVehicleSigncontrolled, int turndesignation, bool isslip, int signcontrol)
        {
          Initialize();
          SetDefaults(ModelMovementVehicleSigncontrolled, turndesignation, isslip, signcontrol);
        }


        /// <summary>
        /// Takes the turn, the slip flag and the sign control from a template. The movement counts
        /// as a slip lane only when the template's Type is 1.
        /// </summary>
        public Movement_vehicle_ltr_signcontrolled(Model_movement_vehicle_ltr_signcontrolled ModelMovementVehicleSigncontrolled, Template_movement_vehicle_ltr_signcontrolled TemplateMovementVehicleLTRSigncontrolled)
        {
          Initialize();
          SetDefaults(ModelMovementVehicleSigncontrolled, TemplateMovementVehicleLTRSigncontrolled.Template_movement_vehicle_ltr.Turn_designation, TemplateMovementVehicleLTRSigncontrolled.Template_movement_vehicle_ltr.Type == 1, TemplateMovementVehicleLTRSigncontrolled.Sign_control);
        }


        /// <summary>
        /// The order of steps matters: copy first, then Sign_control, then the gap values. The
        /// branch below reads the Sign_control property, not the parameter.
        /// </summary>
        private void SetDefaults(Model_movement_vehicle_ltr_signcontrolled ModelMovementVehicleSigncontrolled, int turndesignation, bool isslip, int signcontrol)
        {
            ObjectReflector.Copy(typeof(Model_movement_vehicle_ltr_signcontrolled), 
                typeof(Movement_vehicle_ltr_signcontrolled), ModelMovementVehicleSigncontrolled, this, true);

            // Setting this raises OnSign_controlChanged. While no parent movement is attached,
            // Site is null, so nothing is invalidated during construction.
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
                        default:
                            throw new Exception();
                    }
                }
        }

        /// <summary>
        /// A change of sign control invalidates the site geometry and resets its priority data. It
        /// is skipped when the movement has no parent and Site is null.
        /// </summary>
        partial void OnSign_controlChanged()
        {
            var s = Site;
            if (s != null)
            {
                s.InvalidateSiteGeometry();
                s.ResetPriorityData();
            }
        }

    }



}

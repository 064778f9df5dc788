/*
 * Turns one site's entity graph into the flat structs and arrays that the native engine reads as
 * its input. The constructor reads the site's entities in fixed sort orders and copies each one
 * into its struct through Build, which matches fields by name. BuildMovement adds the data of each
 * movement's control type. The phase-movement and opposing-movement records point into the
 * movement and pedestrian arrays by position, so they depend on those sort orders staying as they
 * are. The constructor ends by creating the temporary file that will receive the engine's detailed
 * output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace AlroVex.SI.Data.SIDRUN
{
    /// <summary>
    /// The input of one engine run, built from a site. SIDRUNInputMarshaler writes the public
    /// fields in declaration order into one native block: the structs inline, each array as a
    /// Fortran array descriptor whose data follows the inline part. So the fields must stay in
    /// this order, no array may be null, and there are no other public fields.
    /// </summary>
    public class SIDRUNInput
    {
        public SIDRUNSiteInput site;
        public SIDRUNModelParametersInput modelparameters;
        public SIDRUNAnalysisInput analysis;
        public SIDRUNSequenceInput sequence;
        public SIDRUNMeteredRoundaboutInput meteredroundabout;
        public SIDRUNLegInput[] legs;
        public SIDRUNLaneInput[] lanes;
        public SIDRUNMovementInput[] movements;
        public SIDRUNMovementODInput[] movements_od;
        public SIDRUNPedInput[] peds;
        public SIDRUNPhaseInput[] phases;
        public SIDRUNPhaseMovementInput[] phasemovements;
        public SIDRUNOpposingMovementInput[] opposingmovements;
        public SIDRUNOldOutputTempFiles oldoutputtempfiles;

        /// <summary>
        /// Reads the site's legs, lanes, movements, current sequence and model data. A new
        /// temporary file is named for the engine's detailed output; Site.Process deletes it.
        /// </summary>
        public SIDRUNInput(Site site)
        {
            // The model settings are copied after the site itself, in the same struct.
            SIDRUNSiteInput siteinput = Build<SIDRUNSiteInput>(site, site.ModelSettings);
            // Assigned after Build, so no copied value can replace the units flag that the
            // marshaler uses to decide whether to convert the fields marked UnitConversion.
            siteinput.irrev_units = site.Units;
            this.site = siteinput;

            Sitemodelparameter parameters = site.SiteModelParameters;
            // With no model parameter row, only the cost data is copied, and the weights and Xp
            // stay at 0.
            modelparameters = parameters == null ? Build<SIDRUNModelParametersInput>(site.Cost) :
                Build<SIDRUNModelParametersInput>(parameters, parameters.SiteModelParametersSignalised, parameters.SiteModelParametersRoundabout,
                    parameters.SiteModelParametersSignControlled, parameters.SiteModelParametersAWSC, site.Cost);

            // Only the settings of the analysis method in use are read.
            Analysi analysisdata = site.AnalysisData;
            // For any other method, analysisdetail stays null and Build skips it, so only the
            // Analysi row's own properties fill the struct; when analysisdata is null as well, the
            // struct stays all defaults.
            object analysisdetail = null;
            if (analysisdata != null)
            {
                switch ((enumSIAnalysisMethod)analysisdata.Analysis_method)
                {
                    case enumSIAnalysisMethod.Sensitivity:
                        analysisdetail = analysisdata.AnalysedSensitivityParameter;
                        break;
                    case enumSIAnalysisMethod.DesignLife:
                        analysisdetail = analysisdata.DesignLife;
                        break;
                    case enumSIAnalysisMethod.FlowScale:
                        analysisdetail = analysisdata.Flowscale;
                        break;
                }
            }
            analysis = Build<SIDRUNAnalysisInput>(analysisdata, analysisdetail);

            Sequence currentsequence = site.CurrentSequence;
            sequence = Build<SIDRUNSequenceInput>(currentsequence);
            meteredroundabout = Build<SIDRUNMeteredRoundaboutInput>(site.SiteMeteredRoundabout);

            // Legs are sorted by Orientation, and lanes are then walked leg by leg in that same
            // order and by Laneno within each leg, so the lanes array is grouped by leg in leg
            // order.
            List<Leg> sitelegs = site.Legs.OrderBy(i => i.Orientation).ToList();
            legs = sitelegs.Select(leg => Build<SIDRUNLegInput>(leg, leg.LegRoundabout)).ToArray();

            List<SIDRUNLaneInput> laneinputs = new List<SIDRUNLaneInput>();
            foreach (Leg leg in sitelegs)
            {
                foreach (Lane lane in leg.Lanes.OrderBy(i => i.Laneno))
                {
                    Lane_approach approach = lane.LaneApproach;
                    SIDRUNLaneInput laneinput = Build<SIDRUNLaneInput>(lane, approach);
                    laneinput.Orientation = leg.Orientation;
                    // A lane with no approach row keeps Turnmask 0 and default user-given values.
                    // For an approach lane mapped to turn designations 0 and 2, the mask is 0 | 1
                    // | 4 = 5.
                    if (approach != null)
                    {
                        // The turns the lane serves, as its discipline maps them to the movements.
                        laneinput.Turnmask = approach.MappedMovements.Aggregate(0, (mask, m) => mask | (1 << m.Turn_designation));
                        // Each of these pairs the value with its _user flag in the 8-byte
                        // value-plus-flag struct that the engine reads.
                        laneinput.Utilisation = new SIDRUNFloatUserGiven(approach.Utilisation, approach.Utilisation_user);
                        laneinput.Saturation_speed = new SIDRUNFloatUserGiven(approach.Saturation_speed, approach.Saturation_speed_user);
                        laneinput.Capacity_adjustment = new SIDRUNFloatUserGiven(approach.Capacity_adjustment, approach.Capacity_adjustment_user);
                    }
                    laneinputs.Add(laneinput);
                }
            }
            lanes = laneinputs.ToArray();

            // A movement's position in this sorted list is the Movement index used in
            // phasemovements and opposingmovements, so the movements array must be built from this
            // same list in the same order.
            List<Movement_vehicle_ltr> sitemovements = site.Movement_vehicle_ltrs.OrderBy(i => i.Origin).ThenBy(i => i.Turn_designation).ToList();
            movements = sitemovements.Select(movement => BuildMovement(movement)).ToArray();

            movements_od = site.Movement_vehicle_ods.OrderBy(i => i.Origin).ThenBy(i => i.Destination).Select(od =>
            {
                SIDRUNMovementODInput odinput = Build<SIDRUNMovementODInput>(od);
                // An origin-destination pair counts as existing only when both Exists and
                // SoftExists are true.
                odinput.Exists = od.Exists && od.SoftExists;
                return odinput;
            }).ToArray();

            // A pedestrian movement's position in this list is the Movement index of a
            // phase-movement record whose Ped flag is set.
            List<Movement_ped> sitepeds = site.Movement_peds.OrderBy(i => i.Origin).ThenBy(i => i.Stage).ToList();
            peds = sitepeds.Select(ped =>
            {
                SIDRUNPedInput pedinput = Build<SIDRUNPedInput>(ped);
                pedinput.Crossing_distance = new SIDRUNFloatUserGiven(ped.Crossing_distance, ped.Crossing_distance_user);
                pedinput.Exit_distance = new SIDRUNFloatUserGiven(ped.Exit_distance, ped.Exit_distance_user);
                pedinput.Practical_degree_of_saturation = new SIDRUNFloatUserGiven(ped.Practical_degree_of_saturation, ped.Practical_degree_of_saturation_user);
                return pedinput;
            }).ToArray();

            // Phases in sequence order, and the movements that run in each of them.
            List<Phase> sitephases = currentsequence == null ? new List<Phase>() : currentsequence.Phases.OrderBy(i => i.Sequence_position).ToList();
            // Phase index p in the records below is this array's position. With no current
            // sequence, both phases and phasemovements are empty arrays, not null.
            phases = sitephases.Select(phase => Build<SIDRUNPhaseInput>(phase)).ToArray();
            List<SIDRUNPhaseMovementInput> phasemovementinputs = new List<SIDRUNPhaseMovementInput>();
            for (int p = 0; p < sitephases.Count; p++)
            {
                foreach (Phasemovement_vehicle pm in sitephases[p].Phasemovement_vehicles)
                {
                    // FindIndex returns -1 when no movement has that origin and turn designation,
                    // and such entries are left out, so no record carries an index outside the
                    // movements array.
                    int m = sitemovements.FindIndex(i => i.Origin == pm.Movement_vehicle_ltr_origin && i.Turn_designation == pm.Movement_vehicle_ltr_turndesignation);
                    if (m >= 0) phasemovementinputs.Add(new SIDRUNPhaseMovementInput { Phase = p, Movement = m, Ped = false, Running = pm.Running });
                }
                foreach (Phasemovement_ped pm in sitephases[p].Phasemovement_peds)
                {
                    int m = sitepeds.FindIndex(i => i.Origin == pm.Movement_ped_origin && i.Stage == pm.Movement_ped_stage);
                    if (m >= 0) phasemovementinputs.Add(new SIDRUNPhaseMovementInput { Phase = p, Movement = m, Ped = true, Running = pm.Running });
                }
            }
            phasemovements = phasemovementinputs.ToArray();

            // The movements each movement gives way to (itself left out).
            List<SIDRUNOpposingMovementInput> opposinginputs = new List<SIDRUNOpposingMovementInput>();
            for (int m = 0; m < sitemovements.Count; m++)
            {
                foreach (Opposingmovement_vehicle om in sitemovements[m].Opposingmovement_vehicles.Where(i => i.Opposing))
                {
                    int o = sitemovements.FindIndex(i => i.Origin == om.Opposingmovement_vehicle_origin && i.Turn_designation == om.Opposingmovement_vehicle_turndesignation);
                    // An opposing entry that matches no movement gives o = -1 and is dropped, just
                    // as a self-match is.
                    if (o >= 0 && o != m) opposinginputs.Add(new SIDRUNOpposingMovementInput { Movement = m, Opposingmovement = o });
                }
            }
            opposingmovements = opposinginputs.ToArray();

            // Path.GetTempFileName creates an empty file with a unique name and returns its full
            // path. Doing this last means an exception earlier in the constructor leaves no
            // temporary file behind.
            oldoutputtempfiles.TempFileOutput = Path.GetTempFileName();
        }

        /// <summary>
        /// A movement with the gap data and practical degree of saturation of the child row of
        /// its control type.
        /// </summary>
        private static SIDRUNMovementInput BuildMovement(Movement_vehicle_ltr movement)
        {
            // The four control-type rows are copied after the movement itself, and any of them
            // that is null is skipped.
            SIDRUNMovementInput movementinput = Build<SIDRUNMovementInput>(movement, movement.MovementVehicleLTRSignalised,
                movement.MovementVehicleLTRRoundabout, movement.MovementVehicleLTRSigncontrolled, movement.MovementVehicleLTRAWSC);
            // Set after the copy, so a soft-banned movement always reaches the engine as not
            // existing.
            movementinput.Exists = !movement.SoftBanned;
            // The first non-null row among signalised, roundabout and sign-controlled supplies the
            // practical degree of saturation. With none of these, the field stays 0 and is not
            // marked as user given.
            if (movement.MovementVehicleLTRSignalised != null)
            {
                movementinput.Practical_degree_of_saturation = new SIDRUNFloatUserGiven(movement.MovementVehicleLTRSignalised.Practical_degree_of_saturation,
                    movement.MovementVehicleLTRSignalised.Practical_degree_of_saturation_user);
            }
            else if (movement.MovementVehicleLTRRoundabout != null)
            {
                movementinput.Practical_degree_of_saturation = new SIDRUNFloatUserGiven(movement.MovementVehicleLTRRoundabout.Practical_degree_of_saturation,
                    movement.MovementVehicleLTRRoundabout.Practical_degree_of_saturation_user);
            }
            else if (movement.MovementVehicleLTRSigncontrolled != null)
            {
                movementinput.Practical_degree_of_saturation = new SIDRUNFloatUserGiven(movement.MovementVehicleLTRSigncontrolled.Practical_degree_of_saturation,
                    movement.MovementVehicleLTRSigncontrolled.Practical_degree_of_saturation_user);
            }
            return movementinput;
        }

        /// <summary>
        /// A struct whose fields are copied, by name, from the properties of the given entities in
        /// turn (null ones are skipped). Fields that no entity has keep their default.
        /// </summary>
        private static T Build<T>(params object[] sources) where T : struct
        {
            // T is boxed once so that every Copy writes into the same boxed instance. If the
            // struct were passed unboxed, each call would get its own copy and its changes would
            // be lost.
            object boxed = new T();
            foreach (object source in sources.Where(i => i != null))
            {
                ObjectReflector.Copy(source.GetType(), typeof(T), source, boxed, true);
            }
            // Unboxing returns the struct with the fields from every source applied.
            return (T)boxed;
        }
    }
}

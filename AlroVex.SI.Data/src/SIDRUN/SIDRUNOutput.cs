using System;
using System.Collections.Generic;
using System.Linq;

namespace AlroVex.SI.Data.SIDRUN
{
    /// <summary>
    /// The output of one engine run. SIDRUNOutputMarshaler fills the public fields in declaration
    /// order from the engine's native block: the structs inline, each array from a Fortran array
    /// descriptor. The engine writes every array as allocated (possibly empty) except the graph,
    /// which it leaves unallocated when the run has no graph.
    /// </summary>
    public class SIDRUNOutput
    {
        public SIDRUNSiteVehicleOutput site_vehicle;
        public SIDRUNSitePersonOutput site_person;
        public SIDRUNSitePedestrianOutput site_pedestrian;
        public SIDRUNMeteredRoundaboutOutput meteredroundabout;
        public SIDRUNSequenceOutput sequence;
        public SIDRUNAnalysisOutput analysis;
        public SIDRUNLegOutput[] legs;
        public SIDRUNLaneOutput[] lanes;
        public SIDRUNLaneLTROutput[] lane_ltrs;
        public SIDRUNLaneGreenperiodOutput[] lane_greenperiods;
        public SIDRUNMovementOutput[] movements;
        public SIDRUNMovementGreenperiodOutput[] movement_greenperiods;
        public SIDRUNMovementODOutput[] movements_od;
        public SIDRUNPedOutput[] peds;
        public SIDRUNPedGreenperiodOutput[] ped_greenperiods;
        public SIDRUNPhaseOutput[] phases;
        public SIDRUNGraphOutput[] graph;

        /// <summary>
        /// Fills a new outputset with the results: one row per result struct, copied by name
        /// into the Output_* entities. Child rows (lane turns, green periods, phases) go to the
        /// row their index names.
        /// </summary>
        public void PopulateOutputset(Site site, Outputset outputset)
        {
            outputset.Output_site_vehicles.Add(Row<Output_site_vehicle>(site_vehicle));
            outputset.Output_site_persons.Add(Row<Output_site_person>(site_person));
            outputset.Output_site_pedestrians.Add(Row<Output_site_pedestrian>(site_pedestrian));
            if (site.IsRoundaboutMetered)
            {
                outputset.Output_site_meteredroundabouts.Add(Row<Output_site_meteredroundabout>(meteredroundabout));
            }

            foreach (SIDRUNLegOutput leg in legs)
            {
                outputset.Output_legs.Add(Row<Output_leg>(leg));
            }

            List<Output_lane> lanerows = lanes.Select(lane => Row<Output_lane>(lane)).ToList();
            foreach (Output_lane lanerow in lanerows)
            {
                outputset.Output_lanes.Add(lanerow);
            }
            foreach (SIDRUNLaneLTROutput laneltr in lane_ltrs)
            {
                lanerows[laneltr.lane_index].Output_lane_ltrs.Add(Row<Output_lane_ltr>(laneltr));
            }
            foreach (SIDRUNLaneGreenperiodOutput greenperiod in lane_greenperiods)
            {
                lanerows[greenperiod.lane_index].Output_lane_greenperiods.Add(Row<Output_lane_greenperiod>(greenperiod));
            }

            List<Output_movement_vehicle_ltr> movementrows = movements.Select(movement => Row<Output_movement_vehicle_ltr>(movement)).ToList();
            foreach (Output_movement_vehicle_ltr movementrow in movementrows)
            {
                outputset.Output_movement_vehicle_ltrs.Add(movementrow);
            }
            foreach (SIDRUNMovementGreenperiodOutput greenperiod in movement_greenperiods)
            {
                movementrows[greenperiod.movement_index].Output_movement_vehicle_ltr_gps.Add(Row<Output_movement_vehicle_ltr_gp>(greenperiod));
            }

            foreach (SIDRUNMovementODOutput movementod in movements_od)
            {
                outputset.Output_movement_vehicle_ods.Add(Row<Output_movement_vehicle_od>(movementod));
            }

            List<Output_movement_ped> pedrows = peds.Select(ped => Row<Output_movement_ped>(ped)).ToList();
            foreach (Output_movement_ped pedrow in pedrows)
            {
                outputset.Output_movement_peds.Add(pedrow);
            }
            foreach (SIDRUNPedGreenperiodOutput greenperiod in ped_greenperiods)
            {
                pedrows[greenperiod.ped_index].Output_movement_ped_gps.Add(Row<Output_movement_ped_gp>(greenperiod));
            }

            // The timing belongs to the current sequence, which Output_sequence refers to.
            if (site.CurrentSequence != null)
            {
                Output_sequence sequencerow = Row<Output_sequence>(sequence);
                foreach (SIDRUNPhaseOutput phase in phases)
                {
                    sequencerow.Output_phases.Add(Row<Output_phase>(phase));
                }
                outputset.Output_sequences.Add(sequencerow);
            }

            switch (site.AnalysisData == null ? 0 : site.AnalysisData.Analysis_method)
            {
                case (int)enumSIAnalysisMethod.Sensitivity:
                    outputset.Output_analysis_sensitivities.Add(Row<Output_analysis_sensitivity>(analysis));
                    break;
                case (int)enumSIAnalysisMethod.DesignLife:
                    outputset.Output_analysis_design_lifes.Add(Row<Output_analysis_design_life>(analysis));
                    break;
                case (int)enumSIAnalysisMethod.FlowScale:
                    outputset.Output_analysis_flow_scales.Add(Row<Output_analysis_flow_scale>(analysis));
                    break;
            }

            if (graph != null)
            {
                foreach (SIDRUNGraphOutput point in graph)
                {
                    outputset.Output_graph_tuples.Add(Row<Output_graph_tuple>(point));
                }
            }
        }

        /// <summary>
        /// A new entity whose properties are set, by name, from the fields of a result struct.
        /// </summary>
        private static T Row<T>(object result) where T : new()
        {
            T row = new T();
            ObjectReflector.Copy(result.GetType(), typeof(T), result, row, true);
            return row;
        }
    }
}

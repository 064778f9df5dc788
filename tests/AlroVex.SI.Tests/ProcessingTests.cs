using System;
using System.ComponentModel;
using System.Linq;
using AlroVex.SI.Data;
using AlroVex.SI.Data.SIDRUN;
using AlroVex.SI.Resources;
using Xunit;

namespace AlroVex.SI.Tests
{
    /// <summary>
    /// Processing a site: Site.Process hands the site's inputs through the marshalers to the
    /// analysis engine (here its stand-in, libSIDRUN5.so beside the assemblies), reads the results
    /// back into a new Outputset and reports the outcome through its completion event.
    /// </summary>
    public class ProcessingTests
    {
        private const int South = (int)enumSICompassPointType.South;
        private const int North = (int)enumSICompassPointType.North;

        /// <summary>
        /// A new roundabout site as the program makes it, from the roundabout template and the
        /// standard left model of the resources.
        /// </summary>
        private static Site NewRoundabout()
        {
            Template_site template = SIResourceManager.GetTemplate((int)enumSIIntersectionTypes.Roundabout);
            Model model = SIResourceManager.GetModel(SIResourceManager.StandardLeftModel.Signature);
            return new Site("Roundabout", template, model, (int)enumSIRoadOrientation.NorthSouth);
        }

        private static void SetVolume(Site site, int origin, int destination, float light)
        {
            site.Movement_vehicle_ods.Single(od => od.Origin == origin && od.Destination == destination).Volume_light = light;
        }

        /// <summary>
        /// Processes the site and returns what its completion event carried, and the warnings it
        /// raised.
        /// </summary>
        private static AsyncCompletedEventArgs Process(Site site, out int warnings)
        {
            AsyncCompletedEventArgs completion = null;
            int raised = 0;
            AsyncCompletedEventHandler oncomplete = (sender, e) => completion = e;
            AsyncCompletedEventHandler onwarning = (sender, e) => raised++;
            site.SIDRUNSiteProcessingComplete += oncomplete;
            site.SIDRUNWarning += onwarning;
            try
            {
                site.Process();
            }
            finally
            {
                site.SIDRUNSiteProcessingComplete -= oncomplete;
                site.SIDRUNWarning -= onwarning;
            }
            Assert.NotNull(completion);
            Assert.False(site.IsProcessing);
            warnings = raised;
            return completion;
        }

        private static ESIDRUNProcessingCompletion Completion(AsyncCompletedEventArgs e)
        {
            return Assert.IsType<ESIDRUNProcessingCompletion>(e.Error);
        }

        private static Output_movement_vehicle_ltr Movement(Outputset outputset, int origin, enumSITurnDesignations turn)
        {
            return outputset.Output_movement_vehicle_ltrs.Single(m => m.Origin == origin && m.Turndesignation == (int)turn);
        }

        [Fact]
        public void ProcessedSiteGetsAnOutputsetThatFollowsItsVolumes()
        {
            Site site = NewRoundabout();
            SetVolume(site, South, North, 300);

            AsyncCompletedEventArgs e = Process(site, out int warnings);
            Assert.Equal(enumSIResourcesSIDRUNCompletionClass.Success, Completion(e).CompletionClass);
            Assert.Equal(0, warnings);
            Outputset first = Assert.Single(site.Outputsets);
            Output_movement_vehicle_ltr through = Movement(first, South, enumSITurnDesignations.T);
            Assert.True(through.Deg_satn > 0);
            Assert.Equal(through.Deg_satn, first.Output_site_vehicles.Single().Deg_satn, 4);
            Assert.Equal(0f, Movement(first, North, enumSITurnDesignations.T).Demand_flow_total);

            // The engine's detailed tables come back with their string tokens resolved.
            Outputset_detailedtable movements = first.Outputset_detailedtables.Single(t => t.Groupid == 2 && t.Tableid == 1);
            Assert.Contains("South", movements.Content);
            Assert.DoesNotContain("@@@", movements.Content);

            // Twice the volume on the same movement, with nothing circulating past its entry:
            // twice the demand on the same capacity.
            SetVolume(site, South, North, 600);
            e = Process(site, out warnings);
            Assert.Equal(enumSIResourcesSIDRUNCompletionClass.Success, Completion(e).CompletionClass);
            Outputset second = site.Outputsets.Last();
            Assert.NotSame(first, second);
            Assert.Same(second, site.Outputset_Mostrecent);
            Output_movement_vehicle_ltr doubled = Movement(second, South, enumSITurnDesignations.T);
            Assert.Equal(2 * through.Demand_flow_total, doubled.Demand_flow_total, 2);
            Assert.Equal(through.Capacity_mov, doubled.Capacity_mov, 2);
            Assert.Equal(2 * through.Deg_satn, doubled.Deg_satn, 4);
        }

        [Fact]
        public void FlowScaleAnalysisAddsAGraphPointPerScaleAndItsResult()
        {
            Site site = NewRoundabout();
            SetVolume(site, South, North, 300);
            site.AnalysisData.Analysis_method = (int)enumSIAnalysisMethod.FlowScale;
            Flowscale range = site.AnalysisData.Flowscale;
            range.Lower = 50;
            range.Upper = 150;
            range.Inc = 25;

            AsyncCompletedEventArgs e = Process(site, out int warnings);

            Assert.Equal(enumSIResourcesSIDRUNCompletionClass.Success, Completion(e).CompletionClass);
            Outputset outputset = Assert.Single(site.Outputsets);
            Output_graph_tuple[] graph = outputset.Output_graph_tuples.ToArray();
            Assert.Equal(new[] { 50f, 75f, 100f, 125f, 150f }, graph.Select(point => point.X_value));
            float demand = outputset.Output_site_vehicles.Single().Demand_flow_total;
            Assert.Equal(demand, graph[2].Demand_flow_total, 2);
            Assert.Equal(1.5f * demand, graph[4].Demand_flow_total, 2);
            Assert.Single(outputset.Output_analysis_flow_scales);
            Assert.Empty(outputset.Output_analysis_design_lifes);

            // The Graphs node of a roundabout lists every series but the cycle time, each reading
            // a field of the graph points.
            var series = site.SortedGraph_seriesproperty.ToArray();
            Assert.Equal(site.Graph_seriesproperties.Count - 1, series.Length);
            Assert.All(series, s => Assert.NotNull(typeof(Output_graph_tuple).GetProperty(s.Datafieldname)));
        }

        [Fact]
        public void MovementDisplayShowsTheMeasureItsTypeNames()
        {
            Site site = NewRoundabout();
            SetVolume(site, South, North, 300);
            Process(site, out int warnings);
            Output_movement_vehicle_ltr through = Movement(site.Outputset_Mostrecent, South, enumSITurnDesignations.T);

            // Two of the displays that the Movement Displays node lists.
            MovementDisplay[] displays = SIResourceManager.SortedMovementDisplayGroups.SelectMany(g => g.SortedMovementDisplays).ToArray();
            MovementDisplay degsatn = displays.Single(d => d.Title == "Degree of saturation");
            MovementDisplay delay = displays.Single(d => d.Title == "Control delay");
            Assert.Equal(through.Deg_satn.ToString("F3"), through.MovementDisplayValue(degsatn.Displaytype));
            Assert.Equal(through.Delay_control_average.ToString("F1"), through.MovementDisplayValue(delay.Displaytype));
        }

        [Fact]
        public void SiteInUSCustomaryUnitsGetsItsDistancesInFeet()
        {
            // The same roundabout in metric and in US customary units, the south-north movement
            // given the same queue space, travel distances and speeds, each in its site's units.
            // The engine works in metres: the US site's queue distance comes back in feet, the
            // metric one times the feet factor. The engine's distances are linear in the input
            // distances, so the travel time (distance over speed, plus delay), the same in both
            // units, shows that the input was converted as well.
            var through = new Output_movement_vehicle_ltr[2];
            float[] feet = { 1f, 0.3048f }, miles = { 1f, 1.609344f };
            Model[] models = { SIResourceManager.USHCMMetricModel, SIResourceManager.USHCMUSUnitsModel };
            for (int i = 0; i < 2; i++)
            {
                Site site = new Site("Roundabout", SIResourceManager.GetTemplate((int)enumSIIntersectionTypes.Roundabout), models[i],
                    (int)enumSIRoadOrientation.NorthSouth);
                SetVolume(site, South, North, 300);
                Movement_vehicle_od od = site.Movement_vehicle_ods.Single(m => m.Origin == South && m.Destination == North);
                od.Approach_distance = od.Exit_distance = 400 / feet[i];
                od.Approach_speed = od.Exit_speed = 50 / miles[i];
                site.Movement_vehicle_ltrs.Single(m => m.Origin == South && m.Turn_designation == (int)enumSITurnDesignations.T).Queue_space_lv = 8 / feet[i];

                Process(site, out int warnings);

                through[i] = Movement(Assert.Single(site.Outputsets), South, enumSITurnDesignations.T);
            }
            Assert.True(through[0].Queue_dist_maxback_percentile > 0);
            Assert.Equal(through[0].Queue_dist_maxback_percentile / feet[1], through[1].Queue_dist_maxback_percentile, 2);
            Assert.Equal(through[0].Travel_time_average, through[1].Travel_time_average, 2);
        }

        [Fact]
        public void MovementOverCapacityCompletesWithAWarning()
        {
            Site site = NewRoundabout();
            SetVolume(site, South, North, 5000);

            AsyncCompletedEventArgs e = Process(site, out int warnings);

            Assert.Equal(1, warnings);
            ESIDRUNProcessingCompletion completion = Completion(e);
            Assert.Equal((int)enumSIDRUNEventCodes.SIDRUN_COMPLETED_WITH_WARNINGS, completion.CompletionCode);
            Assert.Equal(enumSIResourcesSIDRUNCompletionClass.Warning, completion.CompletionClass);
            Assert.True(Movement(Assert.Single(site.Outputsets), South, enumSITurnDesignations.T).Deg_satn > 1);
        }

        [Fact]
        public void SiteWithoutVolumesIsRefusedAndGetsNoOutputset()
        {
            // A new site has no volumes until the user gives them.
            Site site = NewRoundabout();

            AsyncCompletedEventArgs e = Process(site, out int warnings);

            ESIDRUNProcessingCompletion completion = Completion(e);
            Assert.Equal((int)enumSIProcessingCompletionCodes.Error_223, completion.CompletionCode);
            Assert.Equal(enumSIResourcesSIDRUNCompletionClass.Error, completion.CompletionClass);
            Assert.StartsWith("Site Roundabout:", completion.Message);
            Assert.Empty(site.Outputsets);
        }

        [Fact]
        public void RefusalNamesTheApproachItConcerns()
        {
            Site site = NewRoundabout();
            SetVolume(site, South, North, 300);
            Leg east = site.Legs.Single(leg => leg.Orientation == (int)enumSICompassPointType.East);
            foreach (Lane lane in east.Lanes.Where(lane => lane.LaneApproach != null))
            {
                lane.LaneApproach.Basic_saturation_flow = 0;
            }

            AsyncCompletedEventArgs e = Process(site, out int warnings);

            ESIDRUNProcessingCompletion completion = Completion(e);
            Assert.Equal((int)enumSIProcessingCompletionCodes.Error_201, completion.CompletionCode);
            Assert.Contains("The East approach", completion.Message);
            Assert.Empty(site.Outputsets);
        }
    }
}

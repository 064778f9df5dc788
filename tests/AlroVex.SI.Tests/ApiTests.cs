using System;
using System.Linq;
using AlroVex.SI.API;
using AlroVex.SI.Data;
using AlroVex.SI.Resources;
using Xunit;

namespace AlroVex.SI.Tests
{
    /// <summary>
    /// The COM API's wrappers over a project's sites, as SIAPI.OpenProject builds them: the
    /// project wrapper is given the project, which lists its sites and wraps each with its inputs
    /// and most recent outputs. SIAPI itself starts a WPF application and the licence check, so the
    /// tests hand the wrappers an in-memory project, as OpenProject does with the one it reads.
    /// </summary>
    public class ApiTests
    {
        private const int South = (int)enumSICompassPointType.South;
        private const int North = (int)enumSICompassPointType.North;

        private static Project NewProject(out Site site)
        {
            Template_site template = SIResourceManager.GetTemplate((int)enumSIIntersectionTypes.Roundabout);
            Model model = SIResourceManager.GetModel(SIResourceManager.StandardLeftModel.Signature);
            site = new Site("Roundabout", template, model, (int)enumSIRoadOrientation.NorthSouth);
            Project project = new Project();
            project.Name = "Project";
            project.Sites.Add(site);
            return project;
        }

        private static ISIAPISite OpenSite(SIAPIProject apiproject, Project project)
        {
            apiproject.InternalProject = project;
            Assert.Equal(1, apiproject.Sites.Count);
            return apiproject.Sites["Roundabout"];
        }

        [Fact]
        public void InputWrittenThroughTheApiIsProcessedAndItsOutputsReadBack()
        {
            Site site;
            Project project = NewProject(out site);
            SIAPIProject apiproject = new SIAPIProject();
            ISIAPISite apisite = OpenSite(apiproject, project);
            Assert.Null(apisite.Outputset.OutputMovementVehicleLTRs[South, (int)enumSITurnDesignations.T]);

            // The caller writes volumes through the API; the site it wraps has them.
            ISIAPIMovement_vehicle_od apiod = apisite.MovementVehicleODs[South, North];
            apiod.Volume_light = 300;
            apiod.Volume_heavy = 30;
            Movement_vehicle_od od = site.Movement_vehicle_ods.Single(m => m.Origin == South && m.Destination == North);
            Assert.Equal(300f, od.Volume_light);
            Assert.Equal(30f, od.Volume_heavy);

            // Processed through the engine (the API's own Process first asks the licence, which
            // is refused here, through a holder that needs WPF), then reopened: the wrappers show
            // the most recent outputs.
            site.Process();
            Outputset outputset = Assert.Single(site.Outputsets);
            apisite = OpenSite(apiproject, project);

            Assert.Equal(300f, apisite.MovementVehicleODs[South, North].Volume_light);
            Output_movement_vehicle_ltr through = outputset.Output_movement_vehicle_ltrs
                .Single(m => m.Origin == South && m.Turndesignation == (int)enumSITurnDesignations.T);
            ISIAPIOutputMovementVehicleLTR apithrough = apisite.Outputset.OutputMovementVehicleLTRs[South, (int)enumSITurnDesignations.T];
            Assert.True(through.Demand_flow_total > through.Demand_flow_LV && through.Deg_satn > 0);
            Assert.Equal(through.Demand_flow_total, apithrough.Demand_flow_total);
            Assert.Equal(through.Deg_satn, apithrough.Deg_satn);

            // Levels of service reach the caller as their letters.
            Output_site_vehicle summary = outputset.Output_site_vehicles.Single();
            Assert.Equal("ABCDEF"[summary.Level_of_service - 1].ToString(), apisite.Outputset.OutputSiteVehicle.Level_of_service);
            Assert.Equal("ABCDEF"[through.Level_of_service - 1].ToString(), apithrough.Level_of_service);
            Assert.Equal(outputset.Generated, apisite.Outputset.Generated);
        }
    }
}

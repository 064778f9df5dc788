/*
 * Builds a site from a template in the standard left model, converts it with ConvertSite to
 * another site type, and checks the site type, the control data the target type needs, and the
 * per-movement sign priorities. A second test checks that data the old type shares with the target
 * is kept.
 */
using System.Linq;
using AlroVex.SI.Data;
using AlroVex.SI.Resources;
using Xunit;

namespace AlroVex.SI.Tests
{
    /// <summary>
    /// Converting a site to another type, as the site menu's Convert To passes it on: the target
    /// type, and for sign-controlled types the major road.
    /// </summary>
    public class SiteConversionTests
    {
        [Fact]
        public void GiveWaySiteBecomesATwoWayStopOnTheNewMajorRoad()
        {
            // Convert To "31": two-way stop, major road east-west.
            var site = new Site("Site", SIResourceManager.GetTemplate(2), SIResourceManager.StandardLeftModel, (int)enumSIRoadOrientation.NorthSouth);
            // Site type 3 with an east-west orientation makes the east and west approaches the
            // major road.
            site.ConvertSite(3, (int)enumSIRoadOrientation.EastWest);

            Assert.Equal(3, site.Sitetype);
            Assert.Equal((int)enumSIIntersectionControlTypes.SignControlled, site.Sitecontroltype);
            Assert.Single(site.SiteModelParameters.Sitemodelparameters_signcontrolleds);
            foreach (var ltr in site.Movement_vehicle_ltrs)
            {
                bool major = ltr.Origin == (int)enumSICompassPointType.East || ltr.Origin == (int)enumSICompassPointType.West;
                // Movements that start on the major road get priority 0. Every other origin gets
                // Stop.
                Assert.Equal(major ? 0 : (int)enumSITurnPriorityTypes.Stop, ltr.Movement_vehicle_ltr_signcontrolleds.Single().Sign_control);
            }
        }

        [Fact]
        public void RoundaboutGetsMeteringAndKeepsItsRoundaboutData()
        {
            var site = new Site("Site", SIResourceManager.GetTemplate(1), SIResourceManager.StandardLeftModel, 0);
            // Each leg's roundabout row is captured before the conversion, to compare against
            // afterwards.
            var legRoundabouts = site.Legs.Select(leg => leg.Leg_roundabouts.Single()).ToList();

            site.ConvertSite(7, 0);

            Assert.Equal(7, site.Sitetype);
            Assert.Single(site.Site_meteredroundabouts);
            // The rows are compared element by element in leg order. Converting to type 7 adds the
            // metering row but keeps the legs' roundabout data.
            Assert.Equal(legRoundabouts, site.Legs.Select(leg => leg.Leg_roundabouts.Single()));
        }
    }
}

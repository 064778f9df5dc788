using System;
using System.IO;
using System.Linq;
using AlroVex.SI.Data;
using AlroVex.SI.Import.DAT;
using AlroVex.SI.Resources;
using Xunit;

namespace AlroVex.SI.Tests
{
    /// <summary>
    /// The .DAT import as the importing engine runs it for each file: ImportSiteFromDAT over a
    /// small file written here in the fixed 5-character columns the importer reads.
    /// </summary>
    public class ImportDatTests : IDisposable
    {
        private readonly string _path = Path.Combine(Path.GetTempPath(), "importdat-" + Guid.NewGuid() + ".dat");

        public void Dispose()
        {
            File.Delete(_path);
        }

        /// <summary>
        /// One line of the file: the line type, then each item right-aligned in 5 characters (an
        /// approach name is passed already 25 characters wide).
        /// </summary>
        private static string Line(string type, params string[] items)
        {
            return type.PadRight(5) + string.Concat(items.Select(i => i.PadLeft(5)));
        }

        /// <summary>
        /// A give-way T junction (south, north, east) with two movements per leg: the two title
        /// lines, line type 0 with the model id, line type 1, approaches (A2), their movements (A4),
        /// lane details (A8) and flows (A5). Heavy vehicles are given apart from light ones when
        /// separateHV is set, otherwise the first flow row of each leg holds the totals.
        /// </summary>
        private string WriteTJunction(int modelid, bool separateHV, params string[] flows)
        {
            var lines = new[]
            {
                "T junction at the mill",
                "Morning peak",
                "[ a comment line, which is skipped",
                Line("0", "4T", modelid.ToString(), ".", ".", ".", ".", "0"),
                Line("1", ".", ".", ".", ".", ".", "5", ".", "30", ".", separateHV ? "S" : "T", "60"),
                Line("A2", "S", "Main Street South".PadRight(25), "2", "1", "N", ".", "P", ".", ".", ".", "."),
                Line("A2", "N", "Main Street North".PadRight(25), "1", "2", "N", ".", "P", ".", ".", ".", "."),
                Line("A2", "E", "Mill Lane".PadRight(25), "1", "1", "N", ".", "Y", ".", ".", ".", "."),
                Line("A4", "S", "N", "T", "2", "E", "R", "3", ".", ".", ".", ".", ".", ".", ".", "."),
                Line("A4", "N", "S", "T", "8", "E", "L", "7", ".", ".", ".", ".", ".", ".", ".", "."),
                Line("A4", "E", "S", "L", "4", "N", "R", "6", ".", ".", ".", ".", ".", ".", ".", "."),
                Line("A8", "S", "1", "T", "1", ".", "350", ".", "100", "N", "N", "N"),
                Line("A8", "S", "2", "R", "1S", "60", "330", ".", "90", "N", "N", "N"),
            };
            File.WriteAllLines(_path, lines.Concat(flows));
            return _path;
        }

        [Fact]
        public void DatFileBecomesASiteWithItsLegsLanesAndVolumes()
        {
            WriteTJunction(1, true,
                // Light vehicles, then heavy vehicles, for each origin; destinations S SE E NE N NW W SW.
                Line("A5", "LV", "S", ".", ".", "120", ".", "400", ".", ".", "."),
                Line("A5", "HV", "S", ".", ".", "6", ".", "20", ".", ".", "."),
                Line("A5", "LV", "N", "380", ".", "90", ".", ".", ".", ".", "."),
                Line("A5", "LV", "E", "70", ".", ".", ".", "110", ".", ".", "."));

            Site site = ImportDAT.ImportSiteFromDAT(_path);

            Model model = SIResourceManager.StandardLeftModel;
            Assert.Equal(Path.GetFileNameWithoutExtension(_path), site.Name);
            Assert.Equal("T junction at the mill" + Environment.NewLine + "Morning peak", site.Title);
            Assert.Equal(model.Signature, site.Modelsignature);
            Assert.True(site.Driveonleft);
            Assert.Equal((int)enumSIIntersectionTypes.GivewayYield, site.Sitetype);
            Assert.Equal((int)enumSISiteControlTypes.SignControlled, site.Sitecontroltype);
            Assert.Equal(30, site.Peakflowperiod);
            Assert.Equal(60, site.Unittimeforvolumes);

            // Legs with their names, and approach lanes before exit lanes on a drive-on-left site.
            Assert.Equal(new[] { 0, 2, 4 }, site.Legs.Select(l => l.Orientation).OrderBy(o => o).ToArray());
            Leg south = site.Legs.Single(l => l.Orientation == 0);
            Assert.Equal("Main Street South", south.Name);
            Assert.Equal(new[] { true, true, false }, south.Lanes.OrderBy(l => l.Laneno).Select(l => l.Approachlane).ToArray());
            Assert.Equal(2, site.Legs.Single(l => l.Orientation == 4).Lanes.Count(l => !l.Approachlane));

            // Lane details: disciplines, a short lane with its stop zone, metric widths in hundredths.
            Lane kerb = south.Lanes.Single(l => l.Laneno == 1);
            Lane median = south.Lanes.Single(l => l.Laneno == 2);
            Assert.Equal((int)enumSILaneDisciplines.T, kerb.LaneApproach.Discipline);
            Assert.Equal(3.5f, kerb.Width, 3);
            Assert.Equal((int)Lane.ShortlaneTypes.NoShortlane, kerb.Shortlane_type);
            Assert.Equal((int)enumSILaneDisciplines.R, median.LaneApproach.Discipline);
            Assert.Equal((int)Lane.ShortlaneTypes.ShortlaneMarkedStopZone, median.Shortlane_type);
            Assert.Equal(60, median.Length);
            Assert.True(median.LaneApproach.Utilisation_user);

            // One movement for each origin and turn, numbered by the model.
            Assert.Equal(6, site.Movement_vehicle_ltrs.Count);
            Assert.Contains(site.Movement_vehicle_ltrs, m => m.Origin == 0 && m.Turn_designation == (int)enumSITurnDesignations.R && m.Movement_id == model.GetVehicleMovementID(0, 2));

            // Volumes on the origin-destination pairs.
            Movement_vehicle_od southToNorth = site.Movement_vehicle_ods.Single(m => m.Origin == 0 && m.Destination == 4);
            Assert.Equal(400f, southToNorth.Volume_light);
            Assert.Equal(20f, southToNorth.Volume_heavy);
            Assert.Equal(380f, site.Movement_vehicle_ods.Single(m => m.Origin == 4 && m.Destination == 0).Volume_light);
            Assert.Equal(110f, site.Movement_vehicle_ods.Single(m => m.Origin == 2 && m.Destination == 4).Volume_light);
            Assert.Equal(6, site.Movement_vehicle_ods.Count);

            // Each movement holds one priority row for each movement of the site.
            Assert.All(site.Movement_vehicle_ltrs, m => Assert.Equal(6, m.Opposingmovement_vehicles.Count));
        }

        [Fact]
        public void VolumesGivenAsTotalsAreSplitIntoLightAndHeavy()
        {
            // Without separate heavy vehicles the first row holds totals: an HV row is taken off
            // them, a %HV row splits them.
            WriteTJunction(1, false,
                Line("A5", "TOT", "S", ".", ".", "120", ".", "400", ".", ".", "."),
                Line("A5", "HV", "S", ".", ".", "6", ".", "20", ".", ".", "."),
                Line("A5", "TOT", "N", "200", ".", "90", ".", ".", ".", ".", "."),
                Line("A5", "%HV", "N", "5", ".", "10", ".", ".", ".", ".", "."));

            Site site = ImportDAT.ImportSiteFromDAT(_path);

            Movement_vehicle_od southToNorth = site.Movement_vehicle_ods.Single(m => m.Origin == 0 && m.Destination == 4);
            Assert.Equal(380f, southToNorth.Volume_light);
            Assert.Equal(20f, southToNorth.Volume_heavy);
            Movement_vehicle_od northToSouth = site.Movement_vehicle_ods.Single(m => m.Origin == 4 && m.Destination == 0);
            Assert.Equal(190f, northToSouth.Volume_light, 3);
            Assert.Equal(10f, northToSouth.Volume_heavy, 3);
            Assert.Equal(9f, site.Movement_vehicle_ods.Single(m => m.Origin == 4 && m.Destination == 2).Volume_heavy, 3);

            // A movement without flows keeps the heavy share given to it for the total given next.
            Movement_vehicle_od eastToNorth = site.Movement_vehicle_ods.Single(m => m.Origin == 2 && m.Destination == 4);
            eastToNorth.Volume_heavyperc = 10;
            eastToNorth.Volume_totalveh_HVPercent = 200;
            Assert.Equal(20f, eastToNorth.Volume_heavy, 3);
        }

        [Fact]
        public void DriveOnRightLaneDetailsLandAfterTheExitLanes()
        {
            // The file counts approach lanes only; on a drive-on-right site the exit lanes come
            // first, so the file's lane 1 of the south leg (one exit lane) is lane 2.
            WriteTJunction(30, true);

            Site site = ImportDAT.ImportSiteFromDAT(_path);

            Assert.Equal(SIResourceManager.StandardRightModel.Signature, site.Modelsignature);
            Assert.False(site.Driveonleft);
            Lane[] south = site.Legs.Single(l => l.Orientation == 0).Lanes.OrderBy(l => l.Laneno).ToArray();
            Assert.Equal(new[] { false, true, true }, south.Select(l => l.Approachlane).ToArray());
            Assert.Equal((int)enumSILaneDisciplines.T, south[1].LaneApproach.Discipline);
            Assert.Equal(3.5f, south[1].Width, 3);
            Assert.Equal((int)enumSILaneDisciplines.R, south[2].LaneApproach.Discipline);
            Assert.Equal(3.3f, south[2].Width, 3);
        }

        [Fact]
        public void SignalisedFileGetsItsPhasesAndSequence()
        {
            // Two legs, a through movement each and a pedestrian crossing on the south leg; phase A
            // runs the through movements, phase B the pedestrians; intergreen 6.
            File.WriteAllLines(_path, new[]
            {
                "Signals at the bridge",
                "Evening peak",
                Line("0", "1F", "1", ".", ".", ".", ".", "0"),
                Line("1", ".", ".", ".", ".", ".", "6", ".", "30", ".", "S", "60"),
                Line("A2", "S", "Bridge Road South".PadRight(25), "1", "1", "N", ".", ".", ".", ".", ".", "."),
                Line("A2", "N", "Bridge Road North".PadRight(25), "1", "1", "N", ".", ".", ".", ".", ".", "."),
                Line("A4", "S", "N", "T", "2", ".", ".", ".", ".", ".", ".", ".", ".", ".", "21", "."),
                Line("A4", "N", "S", "T", "8", ".", ".", ".", ".", ".", ".", ".", ".", ".", ".", "."),
                Line("A14", "A", "2", "V", "8", "V", ".", ".", ".", ".", ".", ".", ".", ".", ".", "."),
                Line("A14", "B", "21", "P", ".", ".", ".", ".", ".", ".", ".", ".", ".", ".", ".", "."),
                Line("A15", "1", "A", "B", ".", ".", ".", ".", ".", ".", "."),
                Line("A16", "1"),
                // Movement 2: start loss 3, end gain 2, minimum green 8, no maximum green.
                Line("4", "2", "1", ".", ".", "3", "2", "8", "N", ".", ".", ".", ".", ".", ".", "."),
                // Movement 2: 40 % of its vehicles arrive during green, written before the sign letter.
                Line("15", "2", "60", "500", ".", ".", "600", ".", ".", "95", "40G"),
                // Cycle time optimised up to 150 in steps of 5.
                Line("21", "P", ".", "150", "5", ".", ".", ".", ".", ".", ".", ".", ".", ".", ".", "."),
            });

            Site site = ImportDAT.ImportSiteFromDAT(_path);

            Model model = SIResourceManager.StandardLeftModel;
            string south = model.GetVehicleMovementID(0, (int)enumSITurnDesignations.T);
            string north = model.GetVehicleMovementID(4, (int)enumSITurnDesignations.T);
            Assert.Equal((int)enumSIIntersectionTypes.Signalised, site.Sitetype);
            Assert.Equal((int)Site_signalised.Controltypes.Fixed, site.SiteSignalised.Controltype);

            Sequence sequence = site.Sequences.Single();
            Assert.True(sequence.Analyse);
            Assert.Equal((int)Sequence.Optimisation_types.Cycletime, sequence.Cycle_time_optimisation);
            Assert.False(sequence.Optimum_cycle_time_lower_user);
            Assert.Equal(150, sequence.Optimum_cycle_time_upper);
            Assert.Equal(5, sequence.Optimum_cycle_time_inc);

            // The intergreen of 6 splits into 2 all-red and 4 yellow.
            Phase[] phases = sequence.Phases.OrderBy(p => p.Sequence_position).ToArray();
            Assert.Equal(new[] { "A", "B" }, phases.Select(p => p.Name).ToArray());
            Assert.All(phases, p => { Assert.Equal(2, p.All_red_time); Assert.Equal(4, p.Yellow_time); });
            Assert.Equal(new[] { south, north }, phases[0].Phasemovement_vehicles.Where(m => m.Running).Select(m => m.Movement_vehicle_ltr.Movement_id).OrderBy(i => i == north).ToArray());
            Assert.DoesNotContain(phases[0].Phasemovement_peds, m => m.Running);
            Assert.DoesNotContain(phases[1].Phasemovement_vehicles, m => m.Running);
            Assert.Equal(0, phases[1].Phasemovement_peds.Single(m => m.Running).Movement_ped.Origin);

            // Timing of movement 2 only; the other keeps the model's.
            Sequencemovement_vehicle timed = sequence.Sequencemovement_vehicles.Single(m => m.Movement_vehicle_ltr.Movement_id == south);
            Assert.Equal(3, timed.Start_loss);
            Assert.Equal(2, timed.End_gain);
            Assert.Equal(8, timed.Minimum_green_time);
            Assert.True(timed.Minimum_green_time_user);
            Assert.Equal(0, timed.Maximum_green_time);
            Assert.False(sequence.Sequencemovement_vehicles.Single(m => m.Movement_vehicle_ltr.Movement_id == north).Minimum_green_time_user);

            Movement_vehicle_ltr_signalised arrivals = site.Movement_vehicle_ltrs.Single(m => m.Movement_id == south).MovementVehicleLTRSignalised;
            Assert.Equal((int)Movement_vehicle_ltr_signalised.Coordination_types.Percentage, arrivals.Coordination_type);
            Assert.Equal(40, arrivals.Arrival_percentage);
        }

        [Fact]
        public void LineThatCannotBeReadStopsTheImportNamingTheLine()
        {
            // A flow from south to west, a movement that no A4 line gave.
            string bad = Line("A5", "LV", "S", ".", ".", ".", ".", ".", ".", "50", ".");
            WriteTJunction(1, true, bad);

            var e = Assert.Throws<Exception>(() => ImportDAT.ImportSiteFromDAT(_path));

            Assert.StartsWith("DAT Import Error", e.Message);
            Assert.EndsWith("Line = " + bad, e.Message);
        }

        [Fact]
        public void UnknownModelIdIsRefused()
        {
            WriteTJunction(7, true);

            var e = Assert.Throws<Exception>(() => ImportDAT.ImportSiteFromDAT(_path));

            Assert.Equal(string.Format(AlroVex.SI.Import.DAT.Properties.Resources.EXCEPTION_INVALID_DAT_MODEL, 7), e.Message);
        }
    }
}

using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using AlroVex.SI.Data;
using AlroVex.SI.Data.SIDRUN;
using AlroVex.SI.Resources;
using Xunit;

namespace AlroVex.SI.Tests
{
    /// <summary>
    /// The project file (the blank database the program embeds, the constructor that adds the
    /// project row, the version check and the custom model table made on opening), the give-way
    /// rules a new site starts from, and the unit conversion the engine's input passes through.
    /// </summary>
    public class DataTests : IDisposable
    {
        private readonly string _path = Path.Combine(Path.GetTempPath(), "datatests-" + Guid.NewGuid() + ".sip");

        public void Dispose()
        {
            File.Delete(_path);
        }

        private SqlCeConnection Connection()
        {
            return new SqlCeConnection("Data Source=" + _path);
        }

        /// <summary>
        /// A new project file as the program makes it: the blank database written out, then the
        /// project row added by the constructor that takes the project's name.
        /// </summary>
        private void CreateProjectFile(string name)
        {
            SIProjectDB.CreateEmptyDB(_path);
            using (var connection = Connection())
            {
                new SIProjectDB(connection, name).Dispose();
            }
        }

        [Fact]
        public void NewProjectFileReopensWithItsProjectRow()
        {
            CreateProjectFile("Corner of Main and First");

            using (var connection = Connection())
            using (var db = new SIProjectDB(connection))
            {
                Assert.Equal(new[] { "Corner of Main and First" }, db.ExecuteQuery<string>("SELECT name FROM project").ToArray());
                Assert.Equal(SIProjectDB.MaxSupportedVersionID, db.ExecuteQuery<int>("SELECT version_id FROM version").Single());
            }
        }

        [Fact]
        public void FileOfANewerVersionIsRefused()
        {
            CreateProjectFile("Newer");
            using (var connection = Connection())
            using (var db = new SIProjectDB(connection, true))
            {
                db.ExecuteCommand("UPDATE version SET version_id = {0}", SIProjectDB.MaxSupportedVersionID + 1);
            }

            using (var connection = Connection())
            {
                var e = Assert.Throws<Exception>(() => new SIProjectDB(connection));
                Assert.Equal(AlroVex.SI.Data.Properties.Resources.EXCEPTION_VERSION_NOT_SUPPORTED, e.Message);
            }
        }

        [Fact]
        public void FileWithoutTheCustomModelTableGetsItOnOpening()
        {
            CreateProjectFile("Older");
            const string count = "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = 'repository_model_custom'";
            using (var connection = Connection())
            using (var db = new SIProjectDB(connection, true))
            {
                db.ExecuteCommand("DROP TABLE repository_model_custom");
                Assert.Equal(0, db.ExecuteQuery<int>(count).Single());
            }

            using (var connection = Connection())
            using (var db = new SIProjectDB(connection))
            {
                Assert.Equal(1, db.ExecuteQuery<int>(count).Single());
                Assert.Empty(db.Repository_model_customs.ToList());
            }
        }

        /// <summary>
        /// The movements a movement of a new site gives way to, as "origin/turn" (legs S 0, E 2,
        /// N 4, W 6; turns L, T, R).
        /// </summary>
        private static string GivesWayTo(Site site, int origin, enumSITurnDesignations turn)
        {
            return string.Join(" ", site.Movement_vehicle_ltrs.Single(m => m.Origin == origin && m.Turn_designation == (int)turn)
                .Opposingmovement_vehicles.Where(o => o.Opposing)
                .OrderBy(o => o.Opposingmovement_vehicle_origin).ThenBy(o => o.Opposingmovement_vehicle_turndesignation)
                .Select(o => o.Opposingmovement_vehicle_origin + "/" + (enumSITurnDesignations)o.Opposingmovement_vehicle_turndesignation));
        }

        private static string MovementID(Site site, int origin, enumSITurnDesignations turn)
        {
            return site.Movement_vehicle_ltrs.Single(m => m.Origin == origin && m.Turn_designation == (int)turn).Movement_id;
        }

        [Fact]
        public void NewGiveWaySiteStartsFromTheRulesOfItsDrivingSide()
        {
            // A four-leg give-way site with the major road north-south: the minor legs give way
            // to the major movements they cross or join, and on the major road the turn across
            // the traffic gives way to the opposite leg. Legs are named by their orientation and
            // movements numbered from the kerb-side turn.
            Template_site template = SIResourceManager.GetTemplateBySiteType((int)enumSIIntersectionTypes.GivewayYield);
            var left = new Site("Left", template, SIResourceManager.StandardLeftModel, (int)enumSIRoadOrientation.NorthSouth);
            Assert.Equal("East", left.Legs.Single(l => l.Orientation == 2).Name);
            Assert.Equal("1", MovementID(left, 0, enumSITurnDesignations.L));
            Assert.Equal("", GivesWayTo(left, 0, enumSITurnDesignations.T));
            Assert.Equal("4/L 4/T", GivesWayTo(left, 0, enumSITurnDesignations.R));
            Assert.Equal("4/T", GivesWayTo(left, 2, enumSITurnDesignations.L));
            Assert.Equal("0/T 0/R 4/T 4/R 6/L 6/T", GivesWayTo(left, 2, enumSITurnDesignations.R));

            var right = new Site("Right", template, SIResourceManager.StandardRightModel, (int)enumSIRoadOrientation.NorthSouth);
            Assert.Equal("3", MovementID(right, 0, enumSITurnDesignations.L));
            Assert.Equal("4/T 4/R", GivesWayTo(right, 0, enumSITurnDesignations.L));
            Assert.Equal("", GivesWayTo(right, 0, enumSITurnDesignations.R));
            Assert.Equal("0/T", GivesWayTo(right, 2, enumSITurnDesignations.R));
        }

        [Fact]
        public void NewMeteredRoundaboutGetsTheMeteringSequenceOfItsModel()
        {
            // Its sequence and phases come from the model's metering rows, not the signals' ones;
            // the first phase runs every vehicle movement, the second all but the metered leg's.
            Model model = SIResourceManager.StandardLeftModel;
            var site = new Site("Metered", SIResourceManager.GetTemplateBySiteType((int)enumSIIntersectionTypes.RoundaboutMetered), model,
                (int)enumSIRoadOrientation.NorthSouth);

            Sequence sequence = Assert.Single(site.Sequences);
            Assert.NotEqual(model.ModelSequence.Cycle_time_maximum, sequence.Cycle_time_maximum);
            Assert.Equal(model.ModelSequenceMeteredRoundabout.Cycle_time_maximum, sequence.Cycle_time_maximum);
            Phase[] phases = sequence.Phases.OrderBy(p => p.Sequence_position).ToArray();
            Assert.Equal(2, phases.Length);
            Assert.All(phases, p => Assert.Equal(model.ModelPhaseMeteredRoundabout.Yellow_time, p.Yellow_time));
            Assert.Equal(12, phases[0].Phasemovement_vehicles.Count(m => m.Running));
            int[] origins = phases[1].Phasemovement_vehicles.Where(m => m.Running).Select(m => m.Movement_vehicle_ltr_origin).ToArray();
            Assert.Equal(9, origins.Length);
            Assert.DoesNotContain(site.SiteMeteredRoundabout.Metered_leg_orientation, origins);
        }

        /// <summary>Engine records as the marshalers walk them: fields back to back, arrays as descriptors.</summary>
        public class EngineRecord
        {
            public float[] Values;
            public int Count;
        }

        public class NamedEngineRecord
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
            public string Name;
            public float[] Values;
            public int Count;
        }

        [Fact]
        public void EngineRecordsWithTextAndArraysAreWrittenAndReadBack()
        {
            // Laid out as SIDRUNInputMarshaler lays out the input: the fields, then the array data.
            var named = new NamedEngineRecord { Name = "AB", Values = new[] { 1.5f, 2.5f }, Count = 7 };
            int size = IntelFortranMarshaling.GetNativeObjectSize(named);
            Assert.Equal(8, IntelFortranMarshaling.GetNativeArrayDataSize(named));
            IntPtr pointer = Marshal.AllocHGlobal(size + 8);
            try
            {
                IntPtr arrays = new IntPtr(pointer.ToInt64() + size);
                IntelFortranMarshaling.MarshalManagedObjectToFortran(pointer, ref arrays, named, false);
                Assert.Equal(new byte[] { 65, 66, 0, 0, 0, 0, 0, 0 }, Enumerable.Range(0, 8).Select(i => Marshal.ReadByte(pointer, i)));
                var values = new float[2];
                Marshal.Copy(new IntPtr(pointer.ToInt64() + size), values, 0, 2);
                Assert.Equal(new[] { 1.5f, 2.5f }, values);

                // Read back as the output marshaler reads the engine's record, after the text.
                IntPtr record = new IntPtr(pointer.ToInt64() + 8);
                var read = new EngineRecord();
                IntelFortranMarshaling.MarshalFortranToManagedObject(record, read, false);
                Assert.Equal(new[] { 1.5f, 2.5f }, read.Values);
                Assert.Equal(7, read.Count);

                // An array the engine leaves unallocated comes back null, and the next field intact.
                Marshal.WriteInt32(record, (int)Marshal.OffsetOf(typeof(FortranArrayDescriptor), "flags"), 0);
                read = new EngineRecord();
                IntelFortranMarshaling.MarshalFortranToManagedObject(record, read, false);
                Assert.Null(read.Values);
                Assert.Equal(7, read.Count);
            }
            finally
            {
                Marshal.FreeHGlobal(pointer);
            }
        }

        [Fact]
        public void MarkedFieldsOfTheEngineInputAreConvertedInPlace()
        {
            // A lane of a US customary site as the marshaler lays it out: the marked width (feet)
            // and saturation speed (mph, user given) become metric, the unmarked fields stay.
            var lane = new SIDRUNLaneInput
            {
                Laneno = 2, Width = 12f, Grade = 3f,
                Utilisation = new SIDRUNFloatUserGiven(80f, true), Saturation_speed = new SIDRUNFloatUserGiven(50f, true)
            };
            IntPtr pointer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(SIDRUNLaneInput)));
            try
            {
                Marshal.StructureToPtr(lane, pointer, false);
                UnitConversion.ConvertStructureFields(typeof(SIDRUNLaneInput), pointer);
                var metric = (SIDRUNLaneInput)Marshal.PtrToStructure(pointer, typeof(SIDRUNLaneInput));

                Assert.Equal(3.6576f, metric.Width, 4);
                Assert.Equal(80.4672f, metric.Saturation_speed.value, 3);
                Assert.Equal(1, metric.Saturation_speed.usergiven);
                Assert.Equal(new[] { 2f, 3f, 80f }, new[] { metric.Laneno, metric.Grade, metric.Utilisation.value });
            }
            finally
            {
                Marshal.FreeHGlobal(pointer);
            }
        }
    }
}

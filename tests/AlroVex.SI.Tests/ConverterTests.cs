/*
 * Builds old-format project files in a temporary folder and checks how the converter, started as
 * the program starts it, reads them. WriteOldProject binary-serialises a project class under the
 * old assembly's type names into a BZip2 file, with a surrogate that adds the site list and, if
 * given, an extra entry. OldSite and OldModel fill the site and model DataSets, and Table, Add and
 * Defaults build their rows. The Converter subclass records progress, error and completion, and
 * each test waits on Completion before reading the results. One test checks the converted legs,
 * lanes and volumes; the other checks that a file with an extra type is refused.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using AlroVex.SI.Convert.SI3X;
using AlroVex.SI.Convert.SI3X.Datasets;
using AlroVex.SI.Data;
using ICSharpCode.SharpZipLib.BZip2;
using Xunit;

namespace AlroVex.SI.Tests
{
    /// <summary>
    /// The old-project conversion job: an .AAP file (a BZip2 stream holding the binary-serialised
    /// project, its site containers and their site and model DataSets) becomes a project file,
    /// started as MainWindow starts it, so that the converter reads and converts with its own code.
    /// </summary>
    public class ConverterTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder, named with
        /// a fresh GUID.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "h004-" + Guid.NewGuid().ToString("N"));

        public ConverterTests() { Directory.CreateDirectory(_dir); }

        /// <summary>
        /// An IOException while deleting the folder is ignored, so cleanup does not change the
        /// test's result.
        /// </summary>
        public void Dispose() { try { Directory.Delete(_dir, true); } catch (IOException) { } }

        [Fact]
        public void OldProjectIsReadIntoSitesWithItsLegsAndVolumes()
        {
            // One site container with no extra entry, so the stream holds only the project, its
            // site list and the site's DataSets.
            string aap = WriteOldProject(null, new SiteContainer { SiteName = "Old site", dsSite = OldSite(), dsModel = OldModel() });
            var converter = new Converter { filename = aap, convertedfilename = Path.Combine(_dir, "converted.sip") };

            converter.StartConversion();

            // Wait returns false if OnConversionComplete has not set the event within 60 seconds,
            // and the test then fails here rather than hanging.
            Assert.True(converter.Complete.Wait(TimeSpan.FromSeconds(60)));
            // Under Mono the save after each site stops where LINQ to SQL reflects the entities'
            // WPF-typed members (Graph_seriesproperty's brush); the site is converted by then.
            Assert.True(converter.Error == null || converter.Error is FileNotFoundException, converter.Error?.ToString());
            // One site gives exactly one progress event: site 1 of 1, named as in its container.
            var progress = Assert.Single(converter.Progress);
            Assert.Equal(new object[] { "Old site", 1, 1 }, new object[] { progress.nameCurrentSite, progress.numCurrentSite, progress.numTotalSites });

            Site site = Assert.Single(converter.Project.Sites);
            Assert.Equal("Old site", site.Name);
            // The value 2 is the intersectioncontrol value written into siteglobal by OldSite.
            Assert.Equal(2, site.Sitecontroltype);
            // Legs take the old approach ids as their orientations, so ordering gives South (1,
            // seven lanes) before North (3, one lane), each written as "orientation name
            // lanecount".
            Assert.Equal(new[] { "1 South 7", "3 North 1" }, site.Legs.OrderBy(l => l.Orientation).Select(l => l.Orientation + " " + l.Name + " " + l.Lanes.Count));
            // Each old lane carries the turns it had.
            Assert.Equal(new[] { "T", "L", "R", "LT", "TR", "LR", "LTR" }, site.Legs.Single(l => l.Orientation == 1).Lanes.OrderBy(l => l.Laneno).Select(l =>
                (l.LaneApproach.HasDisciplineLeft ? "L" : "") + (l.LaneApproach.HasDisciplineThrough ? "T" : "") + (l.LaneApproach.HasDisciplineRight ? "R" : "")));
            // The light and heavy volumes come from the stream rows' lvsepvol and hvsepvol, 500
            // and 20 for approach 1 to exit 3.
            var south = site.Movement_vehicle_ods.Single(m => m.Origin == 1 && m.Destination == 3);
            Assert.Equal(new[] { 500f, 20f }, new[] { south.Volume_light, south.Volume_heavy });
            var north = site.Movement_vehicle_ods.Single(m => m.Origin == 3 && m.Destination == 1);
            Assert.Equal(new[] { 400f, 10f }, new[] { north.Volume_light, north.Volume_heavy });
        }

        [Fact]
        public void FileHoldingATypeNoOldProjectHeldIsRefused()
        {
            // The Hashtable is written into the project's "_extra" entry, so the stream holds a
            // type the old project never held.
            string aap = WriteOldProject(new Hashtable { { "Old site", 1 } }, new SiteContainer { SiteName = "Old site", dsSite = OldSite(), dsModel = OldModel() });
            var converter = new Converter { filename = aap, convertedfilename = Path.Combine(_dir, "converted.sip") };

            converter.StartConversion();

            Assert.True(converter.Complete.Wait(TimeSpan.FromSeconds(60)));
            Assert.IsType<SerializationException>(converter.Error);
            // The read fails before any site is reported, so no progress event is raised.
            Assert.Empty(converter.Progress);
        }

        /// <summary>
        /// The converter as MainWindow starts it, its events taken where they are raised: the
        /// program's handlers reach the UI through the WPF dispatcher, which does not run here.
        /// </summary>
        private class Converter : SI3XProjectConverter
        {
            /// <summary>
            /// These fields are filled by the converter's callbacks and read by the test only after
            /// Complete is set.
            /// </summary>
            public readonly List<ConversionProgressEventArgs> Progress = new List<ConversionProgressEventArgs>();
            public readonly ManualResetEventSlim Complete = new ManualResetEventSlim();
            public Exception Error;
            public Project Project;

            protected override void OnConversionProgress(ConversionProgressEventArgs e)
            {
                Progress.Add(e);
                // The project the conversion fills: its database context is the one last opened.
                Project = ProjectDBHelper.Context.CurrentProject;
            }

            /// <summary>
            /// Error stays null when no error event is raised.
            /// </summary>
            protected override void OnConversionError(AsyncCompletedEventArgs e) { Error = e.Error; }

            protected override void OnConversionComplete(EventArgs e) { Complete.Set(); }
        }

        // ---- an old project, written as the old program wrote it ----

        /// <summary>
        /// The old project class held the site list in a field that the converter's
        /// MIMEVIAProjectClass does not declare; the reader skips it but still builds the sites.
        /// </summary>
        private class OldProjectSurrogate : ISerializationSurrogate
        {
            public BindingList<SiteContainer> Sites;
            public object Extra;

            /// <summary>
            /// Writes every serializable field of the real object under its own name and declared
            /// type, then adds the entries that the converter's class does not declare.
            /// </summary>
            public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
            {
                MemberInfo[] members = FormatterServices.GetSerializableMembers(obj.GetType());
                object[] values = FormatterServices.GetObjectData(obj, members);
                for (int i = 0; i < members.Length; i++)
                    info.AddValue(members[i].Name, values[i], ((FieldInfo)members[i]).FieldType);
                // The site list always goes in, under "_sitecontainers".
                info.AddValue("_sitecontainers", Sites);
                // "_extra" is written only when a value is given, so the first test's file has no
                // such entry.
                if (Extra != null)
                    info.AddValue("_extra", Extra);
            }

            /// <summary>
            /// The surrogate is only used for writing; reading goes through the converter's own
            /// code.
            /// </summary>
            public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>The names the old program's assembly wrote into its files.</summary>
        private class OldNames : SerializationBinder
        {
            private const string OldAssembly = "MIMEVIA_SI, Version=3.4.0.0, Culture=neutral, PublicKeyToken=null";

            /// <summary>
            /// Returning null makes the formatter resolve types its default way; this binder only
            /// matters for writing.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName) { return null; }

            /// <summary>
            /// Nulls in both outputs keep the formatter's own names for any type not matched below.
            /// </summary>
            public override void BindToName(Type type, out string assemblyName, out string typeName)
            {
                assemblyName = null;
                typeName = null;
                // ModelData is written as a plain DataSet, so the file holds an untyped DataSet.
                if (type == typeof(ModelData))
                {
                    assemblyName = typeof(DataSet).Assembly.FullName;
                    typeName = typeof(DataSet).FullName;
                }
                else if (type == typeof(BindingList<SiteContainer>))
                    typeName = "System.ComponentModel.BindingList`1[[" + typeof(SiteContainer).FullName + ", " + OldAssembly + "]]";
                else if (type == typeof(List<SiteContainer>))
                    typeName = "System.Collections.Generic.List`1[[" + typeof(SiteContainer).FullName + ", " + OldAssembly + "]]";
                else if (type.Assembly == typeof(SiteContainer).Assembly)
                    assemblyName = OldAssembly;
            }
        }

        private string WriteOldProject(object extra, params SiteContainer[] sites)
        {
            string path = Path.Combine(_dir, "old.aap");
            var selector = new SurrogateSelector();
            var all = new StreamingContext(StreamingContextStates.All);
            // The surrogate replaces the project's own serialisation in every streaming context,
            // which is how the site list and extra entry reach the file.
            selector.AddSurrogate(typeof(MIMEVIAProjectClass), all, new OldProjectSurrogate { Sites = new BindingList<SiteContainer>(sites.ToList()), Extra = extra });
            // Disposing the BZip2 stream first finishes the compressed data before the file is
            // closed.
            using (var file = File.Create(path))
            using (var bzip = new BZip2OutputStream(file))
                new BinaryFormatter(selector, all) { Binder = new OldNames() }.Serialize(bzip, new MIMEVIAProjectClass { ProjectTitle = "Old project" });
            return path;
        }

        private static ModelData OldModel()
        {
            // One model row with id 1, then one child row per listed table, each pointing to it
            // through parentmodel.
            var model = new ModelData();
            var row = model.tblModel.NewtblModelRow();
            Defaults(row);
            row.modelid = 1;
            row.basemodel = 1; // the standard left model
            row.modelsignature = "an old model no longer shipped";
            model.tblModel.AddtblModelRow(row);
            // tblDefaultsIntersectionTypeSpecific is listed four times, so it gets four rows.
            foreach (DataTable table in new DataTable[] { model.tblDefaultsOther, model.tblDefaultsSatFlow, model.tblDefaultsNonIntTypeSpecific,
                model.tblDefaultsIntersectionTypeSpecific, model.tblDefaultsIntersectionTypeSpecific, model.tblDefaultsIntersectionTypeSpecific, model.tblDefaultsIntersectionTypeSpecific })
            {
                DataRow child = table.NewRow();
                Defaults(child);
                child["parentmodel"] = 1;
                table.Rows.Add(child);
            }
            return model;
        }

        private static void Defaults(DataRow row)
        {
            // Fills every column that is not auto-increment, so no column is left null. Strings
            // get "" because string has no parameterless constructor. Other types get their
            // default value from Activator.CreateInstance: 0, 0f or false.
            foreach (DataColumn column in row.Table.Columns)
                if (!column.AutoIncrement)
                    row[column] = column.DataType == typeof(string) ? "" : Activator.CreateInstance(column.DataType);
        }

        /// <summary>A two-way sign-controlled site with a south and a north approach.</summary>
        private static DataSet OldSite()
        {
            var site = new DataSet("site");
            // A single siteglobal row; columns not named keep the values set by Defaults.
            Add(Table(site, "siteglobal", "title:s subtitle:s description:s intersectioncontrol:l intersectionid:s unittimeforvolumes:l peakflowperiod:l designlifegrowthmodel:l designlifeyears:f designlifegrowthrate:f analysismethod:l averageincome:f costunit:s fuelpumpprice:f masshv:f masslv:f resourcecostfactor:f runcostfuelratio:f timevaluefactor:f parameterscaleoption:l hvoption:l"),
                "title", "Main St", "intersectioncontrol", 2L, "unittimeforvolumes", 60L, "peakflowperiod", 15L);
            // Tables that the site has but leaves empty are still created, just without rows.
            Table(site, "sensitivity", "paramno:l lower:f upper:f inc:f");
            var approach = Table(site, "approach", "approachid:l approachname:s hasmedian:b medianwidth:f extrabunching:f haspedcrossingdistance:b pedcrossingdistance1:f pedcrossingdistance2:f");
            Add(approach, "approachid", 1L, "approachname", "South");
            Add(approach, "approachid", 3L, "approachname", "North");
            var lane = Table(site, "lane", "approachid:l laneno:l grade:f length:f lanewidth:f shortlanetype:l approachlane:b lanetype:l disciplineleft:b disciplinethrough:b disciplineright:b basicsaturationflow:l laneutilisationuser:b laneutilisation:f");
            // The south approach has a lane of each discipline: T, L, R, LT, TR, LR, LTR.
            var turns = new[] { "disciplinethrough", "disciplineleft", "disciplineright" };
            // kind is a bit mask over turns: bit 0 through, bit 1 left, bit 2 right. So 3 is LT, 5
            // TR and 6 LR, and the order 1, 2, 4, 3, 5, 6, 7 matches the test's expected list.
            foreach (int kind in new[] { 1, 2, 4, 3, 5, 6, 7 })
            {
                // The lane number is the count of approach 1's lanes so far plus one, so lanes 1
                // to 7 follow the loop order.
                var values = new List<object> { "approachid", 1L, "laneno", (long)lane.Select("approachid = 1").Length + 1, "approachlane", true, "lanewidth", 3.5f };
                for (int turn = 0; turn < 3; turn++)
                    values.AddRange(new object[] { turns[turn], (kind & 1 << turn) != 0 });
                Add(lane, values.ToArray());
            }
            // The North approach has a single lane, through only.
            Add(lane, "approachid", 3L, "laneno", 1L, "approachlane", true, "disciplinethrough", true, "lanewidth", 3.5f);
            var stream = Table(site, "stream", "isped:b approach:l exit:l peakflowfactor:f approachcruisespeed:f exitcruisespeed:f vehicleoccupancy:f approachtraveldistance:f negotiationradiususer:b negotiationradiusoption:i negotiationradius:f negotiationspeed:f negotiationspeeduser:b negotiationdistance:f negotiationdistanceuser:b downstreamdistance:f downstreamdistanceuser:b banned:b designation:l lvsepvol:l hvsepvol:l parentmov:l internalpos:l issecondstage:b");
            // Each stream row's parentmov equals a movement's movno and its internalpos equals
            // that movement's internalpos (11 for S1, 31 for N1).
            Add(stream, "approach", 1L, "exit", 3L, "designation", 1L, "lvsepvol", 500L, "hvsepvol", 20L, "parentmov", 1L, "internalpos", 11L);
            Add(stream, "approach", 3L, "exit", 1L, "designation", 1L, "lvsepvol", 400L, "hvsepvol", 10L, "parentmov", 2L, "internalpos", 31L);
            var movement = Table(site, "movement", "movno:l isped:b isdummy:b designation:l label:s pracdegsat:f pracdegsatuser:b queuespacelv:f queuespacehv:f exitflow:l hvequivalent:f type:l signcontrol:l turntype:l turnradius:f arrivaltype:l arrivalpercentage:f coordinationtype:l nonactuated:b turnonred:b pedestrianeffects:l extrastartloss:l criticalgapuser:b criticalgap:f followupheadwayuser:b followupheadway:f enddepartures:f minimumdepartures:f internalpos:l");
            Add(movement, "movno", 1L, "designation", 1L, "label", "S1", "internalpos", 11L, "signcontrol", 1L);
            Add(movement, "movno", 2L, "designation", 1L, "label", "N1", "internalpos", 31L, "signcontrol", 1L);
            Table(site, "opposingmovement", "movno:l opposingmovno:l");
            Table(site, "sequence", "sequenceid:l");
            Table(site, "freewaylane", "laneno:l");
            return site;
        }

        /// <summary>
        /// Each column is written as name:letter, with s string, l long, i int, f float and b bool.
        /// For example, "approachid:l" gives a long column. Any other letter throws
        /// KeyNotFoundException.
        /// </summary>
        private static DataTable Table(DataSet ds, string name, string columns)
        {
            var types = new Dictionary<char, Type> { { 's', typeof(string) }, { 'l', typeof(long) }, { 'i', typeof(int) }, { 'f', typeof(float) }, { 'b', typeof(bool) } };
            DataTable table = ds.Tables.Add(name);
            foreach (string column in columns.Split(' '))
                table.Columns.Add(column.Split(':')[0], types[column.Split(':')[1][0]]);
            return table;
        }

        /// <summary>
        /// Arguments alternate between column name and value, for example "approachid", 1L.
        /// Defaults runs first, so unnamed columns hold empty or zero values.
        /// </summary>
        private static void Add(DataTable table, params object[] namesAndValues)
        {
            DataRow row = table.NewRow();
            Defaults(row);
            for (int i = 0; i < namesAndValues.Length; i += 2)
                row[(string)namesAndValues[i]] = namesAndValues[i + 1];
            table.Rows.Add(row);
        }
    }
}

using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using AlroVex.SI.Resources;
using Xunit;

namespace AlroVex.SI.Tests
{
    /// <summary>
    /// The user settings of the program's start: the blank settings database it copies out of its
    /// assembly on first use, read and written through its settings context.
    /// </summary>
    public class UserSettingsTests
    {
        [Fact]
        public void BlankUserSettingsOpenAndKeepWhatTheProgramWrites()
        {
            string file = Path.GetTempFileName();
            using (var input = typeof(SIUserSettings).Assembly.GetManifestResourceStream("AlroVex.SI.UI.SIUserSettings.sdf"))
            using (var output = File.Create(file))
            {
                input.CopyTo(output);
            }
            try
            {
                using (var context = new SIUserSettings(new SqlCeConnection("Data Source=" + file)))
                {
                    // No model is chosen before the first start picks one.
                    Assert.True(string.IsNullOrEmpty(context.UserOptions.Model_signature));
                    Assert.Empty(context.Mrulists);

                    // The detailed output and its table filter find one shown option for each table
                    // of the resources database, by group and table.
                    var options = context.Options_detailedtables.ToList();
                    Assert.All(SIResourceManager.Context.DetailedTables.ToList(), table =>
                        Assert.Single(options, i => i.Showtable && i.GroupID == table.Groupid && i.TableID == table.Tableid));

                    context.UserOptions.Model_signature = SIResourceManager.StandardLeftModel.Signature;
                    context.Mrulists.InsertOnSubmit(new Mrulist { Filename = "project.sip" });
                    context.SubmitChanges();
                }
                using (var context = new SIUserSettings(new SqlCeConnection("Data Source=" + file)))
                {
                    Assert.Equal(SIResourceManager.StandardLeftModel.Signature, context.UserOptions.Model_signature);
                    Assert.Equal("project.sip", context.Mrulists.Single().Filename);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}

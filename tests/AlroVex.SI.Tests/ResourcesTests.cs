/*
 * Checks how the shared static SIResourceManager reads numeric data items, and, in a collection of
 * their own, the operations that write to the resources database: cloning and deleting models, and
 * adding user templates, then cancelling their removal or retitling. Each write test calls
 * RanOnACopy first. In the runner's domain that call copies SIResources.sdf into a temporary
 * folder and reruns the same method in a new application domain whose DataDirectory points at the
 * copy, then returns true so the outer call stops. Inside that domain the same check returns false
 * and the body runs. A failure comes back across the domain boundary only as text and is asserted
 * in the outer domain.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using AlroVex.SI.Resources;
using Xunit;

namespace AlroVex.SI.Tests
{
    /// <summary>
    /// The resources layer as the program uses it, over the resources database the build ships next
    /// to the assemblies.
    /// </summary>
    public class ResourcesTests
    {
        [Fact]
        public void NumericDataItemsFollowTheBaseModel()
        {
            // For one item, the second argument of GetRangeItem picks the units: 1 gives the metre
            // unit string and 5 the feet one. An unknown name gives null rather than throwing.
            var width = SIResourceManager.GetNumericDataItem("numericdataitem_lane_width");
            Assert.Equal("unitstring_M", SIResourceManager.GetRangeItem(width, 1, 0).Units_resource);
            Assert.Equal("unitstring_Ft", SIResourceManager.GetRangeItem(width, 5, 0).Units_resource);
            Assert.Null(SIResourceManager.GetNumericDataItem("numericdataitem_no_such_item"));

            // The expected numbers are built with ToString("F1"), so the decimal separator follows
            // the current culture as the formatter's does. MaximumPrecision gives 3.5 one decimal
            // place plus " m", and NoUnit drops the unit.
            Assert.Equal(3.5.ToString("F1") + " m",
                SIResourceManager.GetFormattedNumericDataItemString(3.5f, "numericdataitem_lane_width", 1, 0, enumSIDataItemFormattingModes.MaximumPrecision));
            Assert.Equal(12.0.ToString("F1"),
                SIResourceManager.GetFormattedNumericDataItemString(12f, "numericdataitem_lane_width", 5, 0, enumSIDataItemFormattingModes.NoUnit));
            // ActualPrecision prints the whole value 95 with no decimals and adds the percent unit
            // after a space.
            Assert.Equal("95 %",
                SIResourceManager.GetFormattedNumericDataItemString(95, "numericdataitem_percentile_queue", 1, 0, enumSIDataItemFormattingModes.ActualPrecision));
        }
    }

    /// <summary>
    /// Turning off parallelization keeps these tests from running at the same time as tests in
    /// other collections.
    /// </summary>
    [CollectionDefinition("Resources database writes", DisableParallelization = true)]
    public class ResourcesDatabaseWrites
    {
    }

    /// <summary>
    /// The jobs that write to the resources database. Each runs in an application domain of its
    /// own, on a copy of the database that DataDirectory points at (as SIAPIBootstrapper sets it),
    /// and the copy is deleted even when the test fails: what it writes reaches neither the
    /// database beside the assemblies nor the resources manager that the other tests share.
    /// </summary>
    [Collection("Resources database writes")]
    public class ResourcesDatabaseWriteTests
    {
        /// <summary>
        /// Deriving from MarshalByRefObject makes CreateInstanceAndUnwrap hand back a proxy, so Run
        /// executes inside the new domain.
        /// </summary>
        public class Runner : MarshalByRefObject
        {
            public string Run(string test)
            {
                try
                {
                    // The test is found by name, so it must be a public, parameterless instance
                    // method, and it runs on a fresh instance.
                    typeof(ResourcesDatabaseWriteTests).GetMethod(test).Invoke(new ResourcesDatabaseWriteTests(), null);
                    return null;
                }
                catch (TargetInvocationException e)
                {
                    // Exceptions from the invoked method arrive wrapped. Only the inner
                    // exception's text is passed back, so no exception object has to cross
                    // domains.
                    return e.InnerException.ToString();
                }
            }
        }

        /// <summary>
        /// In the test's own domain, false: the test goes on. Otherwise it runs the test there and
        /// gives true.
        /// </summary>
        private static bool RanOnACopy([CallerMemberName] string test = null)
        {
            // DataDirectory is the only thing that tells the two domains apart, so the runner's
            // own domain must not have it set.
            if (AppDomain.CurrentDomain.GetData("DataDirectory") != null)
                return false;
            // The GUID in "N" form, 32 hex digits, gives each run a folder of its own.
            string folder = Path.Combine(Path.GetTempPath(), "resources-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            AppDomain domain = null;
            try
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SIResources.sdf"), Path.Combine(folder, "SIResources.sdf"));
                // The new domain reuses this domain's setup, so it has the same base directory and
                // loads the same assemblies.
                domain = AppDomain.CreateDomain(test, null, AppDomain.CurrentDomain.SetupInformation);
                // This is set before the test is invoked, so the resources manager in the new
                // domain opens the copy.
                domain.SetData("DataDirectory", folder);
                // A null result means success. Otherwise the failure text becomes the assertion
                // message.
                string failure = ((Runner)domain.CreateInstanceAndUnwrap(typeof(Runner).Assembly.FullName, typeof(Runner).FullName)).Run(test);
                Assert.True(failure == null, failure);
            }
            finally
            {
                // The domain is null if the copy threw first. It is unloaded before its folder is
                // deleted.
                if (domain != null)
                    AppDomain.Unload(domain);
                Directory.Delete(folder, true);
            }
            return true;
        }

        [Fact]
        public void CloneAndDeleteModel()
        {
            // This body runs only inside the child domain.
            if (RanOnACopy()) return;
            var system = SIResourceManager.NewZealandModel;
            var clone = SIResourceManager.CloneModel(system.Signature);
            try
            {
                Assert.True(clone.Usermodel);
                Assert.NotEqual(system.Signature, clone.Signature);
                Assert.NotEqual(system.Model_id, clone.Model_id);
                // The clone shares an ancestor with the model it was cloned from, but not with the
                // standard right model.
                Assert.True(SIResourceManager.HasCommonAncestorModel(system.Signature, clone.Signature));
                Assert.False(SIResourceManager.HasCommonAncestorModel(SIResourceManager.StandardRightModel.Signature, clone.Signature));
                // GetModel returns the very instance that CloneModel gave.
                Assert.Same(clone, SIResourceManager.GetModel(clone.Signature));

                // The copy is in the database with all its rows.
                var stored = SIResourceManager.Context.Model_sites.Single(i => i.Model_id == clone.Model_id);
                Assert.True(stored.Nzrule);
                Assert.Equal(2, SIResourceManager.Context.Model_phases.Count(i => i.Model_id == clone.Model_id));
                Assert.Equal(system.ModelSiteParameters.Model_sitemodelparameters_awscs.Count, clone.ModelSiteParameters.Model_sitemodelparameters_awscs.Count);
            }
            finally
            {
                // The clone is deleted even if an assertion above fails.
                SIResourceManager.DeleteModel(clone.Signature);
            }
            Assert.Null(SIResourceManager.GetModel(clone.Signature));
            Assert.Equal(0, SIResourceManager.Context.Model_sites.Count(i => i.Model_id == clone.Model_id));
            // The deletion also removes the clone's movement rows, not just its site row.
            Assert.Equal(0, SIResourceManager.Context.Model_movement_vehicle_ltr_signaliseds.Count(i => i.Model_movement_vehicle_ltr_id == clone.Model_id));

            // System models stay.
            SIResourceManager.DeleteModel(system.Signature);
            // Deleting a system model leaves it in place, and GetModel still returns the same
            // instance.
            Assert.Same(system, SIResourceManager.GetModel(system.Signature));
        }

        [Fact]
        public void SiteAddedToTemplatesComesBackAndItsRemovalAndRetitlingCanBeTakenBack()
        {
            if (RanOnACopy()) return;
            var signature = SIResourceManager.StandardLeftModel.Signature;
            var xml = Encoding.UTF8.GetBytes("<Site><Name>Template site</Name></Site>");
            SIResourceManager.AddUserTemplate("Template site", "A site", (int)enumSITemplateTypes.Roundabout, signature, true, new MemoryStream(xml));
            var site = SIResourceManager.RepositorySites.Single(i => i.Title == "Template site");
            try
            {
                Assert.True(SIResourceManager.HasUserRepositorySites(signature));
                // The bytes read back match the original XML, so the stored form of the template
                // survives the round trip.
                var stream = (MemoryStream)SIResourceManager.GetDecompressedRepositorySiteStream(site.Site_object);
                Assert.Equal(xml, stream.ToArray());

                // Removing it and cancelling leaves it in the repository and the database.
                SIResourceManager.RepositorySites.Remove(site);
                // Passing true cancels the pending changes. The context submit that follows proves
                // that nothing was deleted in the database either.
                SIResourceManager.SubmitUserTemplateChanges(true);
                SIResourceManager.Context.SubmitChanges();
                Assert.Contains(site, SIResourceManager.RepositorySites);
                Assert.Equal(1, SIResourceManager.Context.Repository_sites.Count(i => i.Title == "Template site"));

                // Cancelling an edited title takes it back, in the database too.
                site.Title = "Edited title";
                // Cancelling also restores the edited property on the object itself.
                SIResourceManager.SubmitUserTemplateChanges(true);
                SIResourceManager.Context.SubmitChanges();
                Assert.Equal("Template site", site.Title);
                Assert.Equal(0, SIResourceManager.Context.Repository_sites.Count(i => i.Title == "Edited title"));
            }
            finally
            {
                SIResourceManager.RepositorySites.Remove(site);
                // Passing false commits the removal, which cleans the template out of the copy.
                SIResourceManager.SubmitUserTemplateChanges(false);
            }
            Assert.Equal(0, SIResourceManager.Context.Repository_sites.Count(i => i.Title == "Template site"));
        }
    }
}

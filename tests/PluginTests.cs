/*
 * Checks the plugin's product definition through IProductDefinition only: its project and legacy
 * extensions, executable name, feature flags, toolbox systems and their components, and how the
 * results folder is derived from a project path. xUnit creates a new class instance for each test,
 * so each test reads a freshly built definition.
 */
using Melmedex.Prireza.AddinProductBase;
using Melmedex.Prireza.Q3DExtractorAddinPlugin;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Melmedex.Prireza.Tests
{
    public class PluginTests
    {
        private readonly IProductDefinition _product = new Plugin().ProductDefinition;

        [Fact]
        public void ProductGivesItsFilesAndFeatures()
        {
            Assert.Equal(".aedt", _product.ProjectFileExtension);
            Assert.Equal(new[] { ".q3dx" }, _product.LegacyExtensions);
            // The executable name ends in ".exe" exactly when the tests run on Windows, and on no
            // other platform.
            Assert.Equal(OperatingSystem.IsWindows(), _product.ProductExeName.EndsWith(".exe"));
            Assert.All(new[] { "Core.ExitNoSave", "Core.ExportDesignPoints", "Core.FeedbackDeltaAPI" }, key => Assert.True(_product.GetFeature(key)));
            // A key the plugin never set must read as false rather than throw.
            Assert.False(_product.GetFeature("Core.Unknown"));
            Assert.False(_product.DoRegisterFileType());
        }

        [Fact]
        public void ToolboxHasTwoSystemsOfGeometrySetupAndResults()
        {
            Assert.Equal(2, _product.SystemDefinitions.Count);
            // Every system needs its own abbreviation; two systems sharing one would fail here.
            Assert.Distinct(_product.SystemDefinitions.Select(s => s.SystemAbbreviation));
            foreach (SystemDefinition system in _product.SystemDefinitions)
            {
                // Order matters: each system must list Geometry, then Setup, then Results.
                Assert.Equal(new[] { ComponentType.Type.Geometry, ComponentType.Type.Setup, ComponentType.Type.Results }, system.Components.Select(c => c.Type));
                // Only the Results component carries an enabled transfer output, exactly one. The
                // other components may still hold outputs, as long as none is enabled.
                Assert.Equal(new[] { 0, 0, 1 }, system.Components.Select(c => c.TransferOutputDefinitions.Count(o => o.Enabled)));
            }
        }

        [Fact]
        public void ResultsFolderLiesBesideProjectAndIsDeletedWithIt()
        {
            string project = Path.Combine("work", "bus.aedt");
            string results = Path.Combine("work", "bus.aedtresults");
            // The results folder is the project path with "results" appended, so "work/bus.aedt"
            // gives "work/bus.aedtresults" in the same folder.
            Assert.Equal(results, _product.ResultsFolderPath(project));
            // The results folder is the only additional entry returned for deletion; the project
            // file itself is not in this list.
            Assert.Equal(new[] { results }, _product.AdditionalProjectOwnedFilesAndFoldersForDelete(project));
        }
    }
}

/*
 * Describes the Q3D Extractor product to the add-in framework: its executable and image names,
 * project file extensions, enabled features and two design systems. The constructor sets
 * everything up in order. Both system builders share one component recipe of geometry, setup and
 * results. The results folder is derived from the project path and is also removed when the
 * project is deleted.
 */
using Melmedex.Prireza.AddinProductBase;
using Melmedex.Prireza.AddinProductBase.Em;
using Melmedex.Prireza.AddinProductBase.Geom;
using Melmedex.Prireza.AddinProductBase.SampleImpl;
using Melmedex.Prireza.Core.Util;
using System;
using System.Collections.Generic;
using System.IO;

namespace Melmedex.Prireza.Q3DExtractorAddinPlugin
{
    class Q3DExtractorProductDefinition : ProductDefinition
    {
        public Q3DExtractorProductDefinition()
        {
            // ProductName must be set before the system builders run, because
            // CreateStandardComponents passes it to the geometry component factory.
            ProductName = "Q3D Extractor";
            if (InstallationUtil.IsRunningOnWindows())
                ProductExeName = "ansysedt.exe";
            else
                ProductExeName = "ansysedt";
            ProductImage = "ansysedt_app";

            ProjectFileExtension = ".aedt";
            AddLegacyExt(".q3dx");

            SetFeature("Core.ExitNoSave", true);
            SetFeature("Core.ExportDesignPoints", true);
            SetFeature("Core.FeedbackDeltaAPI", true);
            Build3DExtractorSystem();
            Build2DExtractorSystem();
        }

        public override string ResultsFolderPath(string projectPath)
        {
            // For example, a project at "/work/board.aedt" gives "/work/board.aedtresults", the
            // project name with its extension swapped for ".aedtresults".
            return Path.Combine(Path.GetDirectoryName(projectPath), Path.GetFileNameWithoutExtension(projectPath) + ".aedtresults");
        }

        public override List<string> AdditionalProjectOwnedFilesAndFoldersForDelete(string projPath)
        {
            // The results folder comes from ResultsFolderPath, so both methods always point to the
            // same folder.
            return new List<string>() { ResultsFolderPath(projPath) };
        }

        public override bool DoRegisterFileType()
        {
            return false;
        }

        private void Build3DExtractorSystem()
        {
            SystemDefinition sysDef = new SystemDefinition();
            // The two builders differ only in these identifying strings; their components come
            // from the same CreateStandardComponents call.
            sysDef.DesignType = "Q3D Extractor";
            sysDef.SystemAbbreviation = "Q3DExtractor";
            sysDef.Image = "q3d_3dextractor_design";
            sysDef.ToolboxName = "Q3D Extractor";
            sysDef.DefaultSystemName = "Q3D Extractor Design";

            CreateStandardComponents(sysDef);

            // The constructor calls this builder before Build2DExtractorSystem, so this system is
            // added to SystemDefinitions first.
            SystemDefinitions.Add(sysDef);
        }

        private void Build2DExtractorSystem()
        {
            SystemDefinition sysDef = new SystemDefinition();
            sysDef.DesignType = "2D Extractor";
            sysDef.SystemAbbreviation = "Q3D2DExtractor";
            sysDef.Image = "q3d_2dextractor_design";
            sysDef.ToolboxName = "Q3D 2D Extractor";
            sysDef.DefaultSystemName = "Q3D 2D Extractor Design";

            CreateStandardComponents(sysDef);

            SystemDefinitions.Add(sysDef);
        }

        private void CreateStandardComponents(SystemDefinition sysDef)
        {
            SystemComponentDefinition geom = ComponentDefinitionFactory.CreateDefaultGeometryComponent(ProductName);

            // Setup and results components are built new on each call, so the two systems do not
            // share these instances.
            SystemComponentDefinition setup = new SystemComponentDefinition(ComponentType.Type.Setup);
            setup.EditRequiredTooltip = "Please ensure that the design's analysis has a valid solution setup";
            setup.Image = "prireza_setup";

            SystemComponentDefinition results = new SystemComponentDefinition(ComponentType.Type.Results);
            results.Image = "hfss_solution";

            PrirezaHeatLossTransferOutputDefinition outDef = new PrirezaHeatLossTransferOutputDefinition();
            outDef.Enabled = true;
            results.TransferOutputDefinitions.Add(outDef);

            // Components are added in the order geometry, setup, results.
            sysDef.AddComponent(geom);
            sysDef.AddComponent(setup);
            sysDef.AddComponent(results);
        }
    }
}

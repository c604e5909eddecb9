// Stand-in for the host's add-in base library: stores what the plugin sets and hands it back.
using System;
using System.Collections.Generic;

namespace Melmedex.Prireza.AddinProductBase
{
    public interface IProductAddinPlugin
    {
        IProductDefinition ProductDefinition { get; }
    }

    public interface IProductDefinition
    {
        string ProductName { get; }
        string ProductExeName { get; }
        string ProductImage { get; }
        string ProjectFileExtension { get; }
        List<string> LegacyExtensions { get; }
        List<SystemDefinition> SystemDefinitions { get; }
        bool GetFeature(string name);
        string ResultsFolderPath(string projectPath);
        List<string> AdditionalProjectOwnedFilesAndFoldersForDelete(string projPath);
        bool DoRegisterFileType();
    }

    public static class ComponentType
    {
        public enum Type
        {
            Geometry,
            Setup,
            Results
        }
    }

    public class SystemDefinition
    {
        public string DesignType { get; set; }
        public string SystemAbbreviation { get; set; }
        public string Image { get; set; }
        public string ToolboxName { get; set; }
        public string DefaultSystemName { get; set; }
        public List<SystemComponentDefinition> Components { get; } = new();

        public void AddComponent(SystemComponentDefinition component)
        {
            Components.Add(component);
        }
    }

    public class SystemComponentDefinition
    {
        public SystemComponentDefinition(ComponentType.Type type)
        {
            Type = type;
        }

        public ComponentType.Type Type { get; }
        public string EditRequiredTooltip { get; set; }
        public string Image { get; set; }
        public List<Em.PrirezaHeatLossTransferOutputDefinition> TransferOutputDefinitions { get; } = new();
    }
}

namespace Melmedex.Prireza.AddinProductBase.Em
{
    public class PrirezaHeatLossTransferOutputDefinition
    {
        public bool Enabled { get; set; }
    }
}

namespace Melmedex.Prireza.AddinProductBase.Geom
{
    public static class ComponentDefinitionFactory
    {
        public static SystemComponentDefinition CreateDefaultGeometryComponent(string productName)
        {
            SystemComponentDefinition geom = new SystemComponentDefinition(ComponentType.Type.Geometry);
            geom.EditRequiredTooltip = "Please ensure that the " + productName + " design has a valid geometry";
            geom.Image = "prireza_geometry";
            return geom;
        }
    }
}

namespace Melmedex.Prireza.AddinProductBase.SampleImpl
{
    public abstract class ProductDefinition : IProductDefinition
    {
        private readonly Dictionary<string, bool> _features = new();

        public string ProductName { get; set; }
        public string ProductExeName { get; set; }
        public string ProductImage { get; set; }
        public string ProjectFileExtension { get; set; }
        public List<string> LegacyExtensions { get; } = new();
        public List<SystemDefinition> SystemDefinitions { get; } = new();

        public void AddLegacyExt(string ext)
        {
            LegacyExtensions.Add(ext);
        }

        public void SetFeature(string name, bool on)
        {
            _features[name] = on;
        }

        public bool GetFeature(string name)
        {
            return _features.GetValueOrDefault(name);
        }

        public abstract string ResultsFolderPath(string projectPath);
        public abstract List<string> AdditionalProjectOwnedFilesAndFoldersForDelete(string projPath);
        public abstract bool DoRegisterFileType();
    }
}

namespace Melmedex.Prireza.Core.Util
{
    public static class InstallationUtil
    {
        public static bool IsRunningOnWindows()
        {
            return OperatingSystem.IsWindows();
        }
    }
}

// Does the workbench host's part: loads the plugin, prints what it tells and acts on projects.
using Melmedex.Prireza.AddinProductBase;
using Melmedex.Prireza.Q3DExtractorAddinPlugin;
using System;
using System.IO;
using System.Linq;

namespace Melmedex.Prireza.Example
{
    class Program
    {
        /// <summary>
        /// Arguments are optional project paths; a first argument of exactly "delete" switches from
        /// reporting to deleting and is not itself treated as a path.
        /// </summary>
        static void Main(string[] args)
        {
            // Everything below reads the product only through IProductDefinition, so it sees just
            // what the plugin exposes through that interface.
            IProductDefinition product = new Plugin().ProductDefinition;
            // DoRegisterFileType is a method, not a property, so it is called here and only its
            // returned value is printed.
            Console.WriteLine($"{product.ProductName}: {product.ProductExeName}, image {product.ProductImage}, projects {product.ProjectFileExtension} (legacy {string.Join(" ", product.LegacyExtensions)}), registers file type {product.DoRegisterFileType()}");
            // A missing key prints "off" just like a key set to false, because GetFeature gives a
            // single bool.
            foreach (string key in new[] { "Core.ExitNoSave", "Core.ExportDesignPoints", "Core.FeedbackDeltaAPI" })
            {
                Console.WriteLine($"{key}: {(product.GetFeature(key) ? "on" : "off")}");
            }
            foreach (SystemDefinition system in product.SystemDefinitions)
            {
                Console.WriteLine($"{system.ToolboxName} ({system.SystemAbbreviation}, {system.DesignType}, {system.DefaultSystemName}, {system.Image})");
                foreach (SystemComponentDefinition component in system.Components)
                {
                    Console.WriteLine($"  {component.Type}: {component.Image}, \"{component.EditRequiredTooltip}\", outputs: {string.Join(", ", component.TransferOutputDefinitions.Select(o => $"{o.GetType().Name} enabled {o.Enabled}"))}");
                }
            }

            // Given "delete" alone, Skip(1) leaves no paths and only the listing above is printed.
            bool delete = args.Length > 0 && args[0] == "delete";
            foreach (string path in args.Skip(delete ? 1 : 0))
            {
                string ext = Path.GetExtension(path);
                // Extensions are compared with ordinal, case-sensitive string equality, so
                // "bus.AEDT" is rejected when the product extension is ".aedt".
                if (ext != product.ProjectFileExtension && !product.LegacyExtensions.Contains(ext))
                {
                    Console.WriteLine($"{path}: not a project of this product");
                    continue;
                }
                Console.WriteLine($"{path}: results in {product.ResultsFolderPath(path)}");
                if (!delete)
                {
                    continue;
                }
                // Prepend puts the project file first, ahead of the entries the product says it
                // owns. For "work/bus.aedt" this could be the project itself and then
                // "work/bus.aedtresults".
                foreach (string owned in product.AdditionalProjectOwnedFilesAndFoldersForDelete(path).Prepend(path))
                {
                    // The directory check comes first so that folders are removed recursively;
                    // File.Delete handles plain files.
                    if (Directory.Exists(owned))
                    {
                        Directory.Delete(owned, true);
                    }
                    else if (File.Exists(owned))
                    {
                        File.Delete(owned);
                    }
                    else
                    {
                        // Entries that no longer exist are skipped silently, so "deleted" is
                        // printed only for what was actually removed.
                        continue;
                    }
                    Console.WriteLine($"deleted {owned}");
                }
            }
        }
    }
}

/*
 * Hands the add-in host one Q3D Extractor product definition, created with each plugin instance
 * and returned on every ProductDefinition read.
 */
using Melmedex.Prireza.AddinProductBase;

namespace Melmedex.Prireza.Q3DExtractorAddinPlugin
{
    public class Plugin : IProductAddinPlugin
    {
        private Q3DExtractorProductDefinition _product = new Q3DExtractorProductDefinition();
        public Plugin()
        {
        }

        public IProductDefinition ProductDefinition
        {
            get
            {
                return _product;
            }
        }
    }
}

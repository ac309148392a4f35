using FileHelpers;

namespace Cysalix.Integration.OpenSpatial
{
    /// <summary>
    /// Class that read configuration file
    /// </summary>
    public class GisAssetAttributeFileLoader
    {
        ///<param name="filename">Path of the configuration file</param>
        public GisAssetAttributeItem[] Load(string filename)
        {
            FileHelperEngine<GisAssetAttributeItem> fileHelperEngine = new FileHelperEngine<GisAssetAttributeItem>();
            // Reads the whole file at once. A row whose Id is not an integer makes the call throw.
            GisAssetAttributeItem[] items = fileHelperEngine.ReadFile(filename);
            return items;
        }
    }
}

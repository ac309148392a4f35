using DevExpress.Xpo;

namespace MyData.GIS.Dekho
{
    /// <summary>
    /// Configuration of a Dekho instance: its server URL, and for each asset category the external system and the layer of the dekho link.
    /// </summary>
    public class DekhoConfigurationForm : ProductInstanceMappingForm<DekhoProductInstance, DekhoAssetCategoryMapping>
    {
        public DekhoConfigurationForm()
            : base("Dekho Configuration", new[] { "ServerURL" }, "AssetCategory", "AssetCategoryLabel", "ExternalSystemName", "LayerName")
        {
        }

        protected override XPCollection<DekhoAssetCategoryMapping> GetMappings(DekhoProductInstance instance)
        {
            return instance.AssetCategoryMappings;
        }
    }
}

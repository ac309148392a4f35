using DevExpress.Xpo;

namespace MyData.GIS.IntraMaps8
{
    /// <summary>
    /// Configuration of an IntraMaps 8 instance: the embedded map's application, project and module, the integration link's, and for each asset category the layer alias.
    /// </summary>
    public class IntraMapsEmbeddedConfigurationForm : ProductInstanceMappingForm<IntraMaps8EmbeddedProductInstance, IntraMaps8EmbeddedAssetCategoryMapping>
    {
        public IntraMapsEmbeddedConfigurationForm()
            : base("IntraMaps Configuration", new[] { "ApplicationUrl", "ProjectName", "ModuleName", "BrowserUrl", "MapControlUrl", "AdditionalUrls", "ConfigId", "AppEnginePath", "SpatialEnginePath", "ApplicationUrlLink", "ConfigIdLink", "ProjectNameLink", "ModuleNameLink" }, "AssetCategory", "AssetCategoryLabel", "LayerAlias")
        {
        }

        protected override XPCollection<IntraMaps8EmbeddedAssetCategoryMapping> GetMappings(IntraMaps8EmbeddedProductInstance instance)
        {
            return instance.AssetCategoryMappings;
        }
    }
}

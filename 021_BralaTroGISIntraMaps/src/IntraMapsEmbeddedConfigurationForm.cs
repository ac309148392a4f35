using DevExpress.Xpo;

namespace MyData.GIS.IntraMaps
{
    /// <summary>
    /// Configuration of an IntraMaps instance: the embedded map's application, project and module, the integration link's, and for each asset category the layer alias.
    /// </summary>
    public class IntraMapsEmbeddedConfigurationForm : ProductInstanceMappingForm<IntraMapsEmbeddedProductInstance, IntraMapsEmbeddedAssetCategoryMapping>
    {
        public IntraMapsEmbeddedConfigurationForm()
            : base("IntraMaps Configuration", new[] { "ApplicationUrl", "ProjectName", "ModuleName", "BrowserUrl", "ApplicationUrlLink", "ProjectNameLink", "ModuleNameLink" }, "AssetCategory", "AssetCategoryLabel", "LayerAlias")
        {
        }

        protected override XPCollection<IntraMapsEmbeddedAssetCategoryMapping> GetMappings(IntraMapsEmbeddedProductInstance instance)
        {
            return instance.AssetCategoryMappings;
        }
    }
}

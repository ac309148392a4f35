using DevExpress.Xpo;

namespace MyData.GIS.Exponare
{
    /// <summary>
    /// Configuration of an Exponare instance: server, pages and context, and for each asset category the layer and the named query with its parameter.
    /// </summary>
    public class ExponareConfigurationForm : ProductInstanceMappingForm<ExponareProductInstance, AssetQueryMapping>
    {
        public ExponareConfigurationForm()
            : base("Exponare Configuration", new[] { "ServerUrl", "AppicationPage", "InvokerPage", "WorkContext", "UserName", "Password" }, "AssetCategory", "AssetCategoryLabel", "Layer", "QueryName", "Parameter")
        {
        }

        protected override XPCollection<AssetQueryMapping> GetMappings(ExponareProductInstance instance)
        {
            return instance.AssetQueryMappings;
        }
    }
}

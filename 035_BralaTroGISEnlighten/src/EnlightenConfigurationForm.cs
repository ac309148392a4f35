using DevExpress.Xpo;

namespace MyData.GIS.Enlighten
{
    /// <summary>
    /// Configuration of an Enlighten instance: its server URL, and for each asset category the layer, the key column and the integration function of the logon link.
    /// </summary>
    public class EnlightenConfigurationForm : ProductInstanceMappingForm<EnlightenProductInstance, EnlightenAssetCategoryMapping>
    {
        public EnlightenConfigurationForm()
            : base("Enlighten Configuration", new[] { "ServerURL" }, "AssetCategoryName", "DisplayName", "Layer", "Column", "IntegrationFunction")
        {
        }

        protected override XPCollection<EnlightenAssetCategoryMapping> GetMappings(EnlightenProductInstance instance)
        {
            return instance.EnlightenAssetCategoryMappings;
        }
    }
}

using DevExpress.Xpo;

namespace MyData.GIS.Generic
{
    /// <summary>
    /// Configuration of a Connect instance: the URL template with its login values, and for each asset category the three mapping items the template may hold.
    /// </summary>
    public class GenericConfigurationForm : ProductInstanceMappingForm<GenericGISProductInstance, GenericGISAssetCategoryMapping>
    {
        public GenericConfigurationForm()
            : base("Connect Configuration", new[] { "ServerURL", "UserName", "Password" }, "AssetCategory", "AssetCategoryLabel", "MappingItem1", "MappingItem2", "MappingItem3")
        {
        }

        protected override XPCollection<GenericGISAssetCategoryMapping> GetMappings(GenericGISProductInstance instance)
        {
            return instance.AssetCategoryMappings;
        }
    }
}

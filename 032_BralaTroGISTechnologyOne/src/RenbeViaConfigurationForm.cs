using DevExpress.Xpo;

namespace MyData.GIS.TechnologyOne
{
    /// <summary>
    /// Configuration of a Technology One instance: the ProAppLink connection and its source and target applications (the link takes the asset category as it is, so there is nothing to map).
    /// </summary>
    public class RenbeViaConfigurationForm : ProductInstanceMappingForm<RenbeViaProductInstance, RenbeViaAssetCategoryMapping>
    {
        public RenbeViaConfigurationForm()
            : base("Technology One Configuration", new[] { "Server", "Database", "UserName", "Password", "SourceApp", "TargetApp" }, "AssetCategory", "AssetCategoryLabel")
        {
        }

        protected override XPCollection<RenbeViaAssetCategoryMapping> GetMappings(RenbeViaProductInstance instance)
        {
            return instance.AssetCategoryMappings;
        }
    }
}

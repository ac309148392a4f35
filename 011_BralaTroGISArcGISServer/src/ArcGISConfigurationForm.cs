using DevExpress.Xpo;

namespace MyData.GIS.ArcGISServer
{
    /// <summary>
    /// Configuration of an ArcGIS Server instance: its map service URL, and for each asset category the layer and the field that holds the asset ID.
    /// </summary>
    public class ArcGISConfigurationForm : ProductInstanceMappingForm<ArcGISServerProductInstance, ArcGISServerAssetCategoryMapping>
    {
        public ArcGISConfigurationForm()
            : base("ArcGIS Server Configuration", new[] { "ServerURL" }, "ArcGISAssetCategory", "AssetCategoryLabel", "LayerID", "FieldId")
        {
        }

        protected override XPCollection<ArcGISServerAssetCategoryMapping> GetMappings(ArcGISServerProductInstance instance)
        {
            return instance.AssetCategoryMappings;
        }
    }
}

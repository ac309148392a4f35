using DevExpress.Xpo;

namespace MyData.GIS.Enquiry
{
    /// <summary>
    /// Configuration of an Exponare Enquiry instance: the program, its context and login, and for each asset category the link ID (layer alias) written to the link file.
    /// </summary>
    public class EnquiryConfigurationForm : ProductInstanceMappingForm<EnquiryProductInstance, EnquiryAssetCategoryMapping>
    {
        public EnquiryConfigurationForm()
            : base("Exponare Enquiry Configuration", new[] { "ProgramLocation", "ContextName", "UserName", "Password" }, "AssetCategory", "AssetCategoryLabel", "LayerAlias")
        {
        }

        protected override XPCollection<EnquiryAssetCategoryMapping> GetMappings(EnquiryProductInstance instance)
        {
            return instance.AssetCategoryMappings;
        }
    }
}

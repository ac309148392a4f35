using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.Components.ValuationPeriod.DataExchange.Wizard.Data
{
    /// <summary>
    /// An asset category the closing balances can be imported into, as the wizard lists it:
    /// its name (identifier) and label.
    /// </summary>
    public class AssetCategory
    {
        public AssetCategory(IAssetCategoryMetadata metadata)
        {
            Metadata = metadata;
        }

        public IAssetCategoryMetadata Metadata { get; private set; }

        public string Name
        {
            get { return Metadata.Identifier; }
        }

        public string Label
        {
            get { return Metadata.UIMetadata.DisplayName; }
        }
    }
}

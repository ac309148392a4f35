/*
 * Holds one indexation value for an asset category component in a given financial year.
 */
namespace MyData.Components.ValuationPeriod.Close2.Indexation
{
    public class IndexationData
    {
        public string AssetCategoryIdentifier { get; set; }
        public string AssetCategoryDisplayName { get; set; }
        public string ComponentIdentifier { get; set; }
        public string ComponentDescription { get; set; }
        /// <summary>
        /// A plain double with no range checks.
        /// </summary>
        public double IndexationValue { get; set; }
        public int FinancialYear { get; set; }

        /// <summary>
        /// The componentName argument is stored as ComponentIdentifier. All six values are set once
        /// here but stay publicly settable afterwards.
        /// </summary>
        public IndexationData(string assetCategoryIdentifier, string assetCategoryDisplayName, string componentName, string componentDescription,
                              double indexationValue, int financialYear)
        {
            AssetCategoryIdentifier = assetCategoryIdentifier;
            AssetCategoryDisplayName = assetCategoryDisplayName;
            ComponentIdentifier = componentName;
            ComponentDescription = componentDescription;
            IndexationValue = indexationValue;
            FinancialYear = financialYear;
        }
    }
}

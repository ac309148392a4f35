/*
 * Holds one asset category's permission flags and webservice mode. A new instance allows create,
 * update, delete or dispose, import and export. The mode is stored as an integer and exposed as an
 * enum through casts in both directions.
 */
namespace MyData.Components.Services
{
    /// <summary>
    /// Represents the application metadata configuration of an asset category
    /// </summary>
    public class CategoryConfiguration
    {
        public string CategoryIdentifier { get; set; }
        public bool AllowCreate { get; set; }
        public bool AllowUpdate { get; set; }
        public bool AllowDeleteOrDispose { get; set; }
        public bool AllowDataExchangeImport { get; set; }
        public bool AllowDataExchangeExport { get; set; }
        /// <summary>
        /// This is the integer backing for WebserviceCategoryMode. It defaults to 0, and the cast
        /// also accepts integers that have no named enum member.
        /// </summary>
        public int WebserviceCategoryModeValue { get; set; }

        public WebserviceCategoryMode WebserviceCategoryMode
        {
            get => (WebserviceCategoryMode)WebserviceCategoryModeValue;
            set => WebserviceCategoryModeValue = (int)value;
        }
        #region constructors
        public CategoryConfiguration()
        {
            AllowCreate = true;
            AllowUpdate = true;
            AllowDeleteOrDispose = true;
            AllowDataExchangeImport = true;
            AllowDataExchangeExport = true;
        }
        #endregion
    }
}

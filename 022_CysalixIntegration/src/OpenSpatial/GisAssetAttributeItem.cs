using FileHelpers;

namespace Cysalix.Integration.OpenSpatial
{
    /// <summary>
    /// A row of the GIS asset attribute mapping file
    /// </summary>
    [IgnoreFirst]
    [DelimitedRecord(",")]
    public class GisAssetAttributeItem
    {
        /// <summary>
        /// Columns are read in declaration order, and the first line is skipped as a header.
        /// </summary>
        public int Id;

        public string AssetCategory;

        public string AssetAttribute;

        public string GisAttribute;

        public string MasterApplication;

        public string IsGisRoot;

        public string GisAttributeDataType;
    }
}

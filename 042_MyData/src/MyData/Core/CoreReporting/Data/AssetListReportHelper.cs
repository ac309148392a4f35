/*
 * Holds one asset per object: an identifier and name fixed at construction, plus replacement and
 * written-down values that stay writable afterwards.
 */
using DevExpress.XtraReports.UI;

namespace MyData.Core.CoreReporting.Data
{
    class AssetListReportHelper
    {
        #region AssetListItem

        public class AssetRecord
        {
            public readonly string AssetId;
            public readonly string AssetName;
            public double WrittenDownValue;
            public double ReplacementValue;

            /// <summary>
            /// Takes the replacement value before the written-down value, the reverse of the field
            /// order, so callers must pass them in this sequence.
            /// </summary>
            public AssetRecord(string assetId, string assetName, double replacementValue, double writtenDownValue)
            {
                AssetId = assetId;
                AssetName = assetName;
                ReplacementValue = replacementValue;
                WrittenDownValue = writtenDownValue;
            }
        }


        #endregion
    }
}

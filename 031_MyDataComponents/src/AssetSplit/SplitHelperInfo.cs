/*
 * Bundles what a split operation passes along: the original asset row, its archive row, the newly
 * created rows and the split infos, all set through the constructor and settable afterwards.
 */
using System.Collections.Generic;
using System.Data;

namespace MyData.Components.AssetSplit
{
    public class SplitHelperInfo : ISplitHelperInfo
    {
        public DataRow OriginalAssetRow { get; set; }
        public DataRow OriginalAssetArchiveRow { get; set; }

        public IEnumerable<DataRow> NewlyCreatedAssetRows { get; set; }
        public IEnumerable<AssetSplitInfo> AssetSplitInfos { get; set; }

        public SplitHelperInfo(DataRow originalAssetRow, DataRow originalAssetArchiveRow, IEnumerable<DataRow> lstNewlyCreatedAssetRows, IEnumerable<AssetSplitInfo> assetSplitInfos)
        {
            OriginalAssetRow = originalAssetRow;
            OriginalAssetArchiveRow = originalAssetArchiveRow;
            // Sequences are stored as given and not enumerated here, so a deferred query is
            // evaluated only when it is read.
            NewlyCreatedAssetRows = lstNewlyCreatedAssetRows;
            AssetSplitInfos = assetSplitInfos;
        }
    }
}

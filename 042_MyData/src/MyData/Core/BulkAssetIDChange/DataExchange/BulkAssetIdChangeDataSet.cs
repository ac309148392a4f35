using System.Data;
using System.Linq;
using Cysalix.Data.Database;
using MyData.Components;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using MyData.Core.CoreReporting.Data;

namespace MyData.Core.BulkAssetIDChange.DataExchange
{
    /// <summary>
    /// The asset ID changes a bulk asset ID change reads from a worksheet (category label, old and
    /// new asset ID), with the look-ups its validation needs: the categories by label and the
    /// assets' unique IDs.
    /// </summary>
    public class BulkAssetIdChangeDataSet : DataSet
    {
        private readonly IAssetRegisterService _assetRegisterService;

        public BulkAssetIdChangeDataSet(IAssetRegisterService assetRegisterService, IDatabaseService databaseService)
        {
            _assetRegisterService = assetRegisterService;
            DataSetName = "BulkAssetIdChangeDataSet";
            IdStore = new ParentIdStore(databaseService);
            BulkAssetIDChange = new BulkAssetIDChangeDataTable();
            Tables.Add(BulkAssetIDChange);
        }

        public BulkAssetIDChangeDataTable BulkAssetIDChange { get; private set; }

        /// <summary>
        /// The assets' unique IDs by table and asset ID.
        /// </summary>
        public ParentIdStore IdStore { get; private set; }

        /// <summary>
        /// The asset category of the label, or null when there is none.
        /// </summary>
        public IAssetCategoryMetadata GetCategory(string categoryLabel)
        {
            return _assetRegisterService.GetAssetCategoryByLabel(categoryLabel);
        }

        public class BulkAssetIDChangeDataTable : ReportTable<BulkAssetIDChangeRow>
        {
            public BulkAssetIDChangeDataTable()
                : base("BulkAssetIDChange", builder => new BulkAssetIDChangeRow(builder),
                    "AssetCategoryLabel", typeof(string), "OldAssetId", typeof(string), "NewAssetId", typeof(string))
            {
            }

            public DataColumn AssetCategoryLabelColumn { get { return Columns["AssetCategoryLabel"]; } }

            public DataColumn OldAssetIdColumn { get { return Columns["OldAssetId"]; } }

            public DataColumn NewAssetIdColumn { get { return Columns["NewAssetId"]; } }

            /// <summary>
            /// Whether more than one row of the category holds this asset ID, as old ID (or in the
            /// given ID column).
            /// </summary>
            public bool HasDuplicates(string categoryLabel, string assetId, DataColumn idColumn = null)
            {
                DataColumn column = idColumn ?? OldAssetIdColumn;
                return Rows.Cast<DataRow>().Count(row => row.RowState != DataRowState.Deleted
                    && Equals(row[AssetCategoryLabelColumn], categoryLabel) && Equals(row[column], assetId)) > 1;
            }
        }

        public class BulkAssetIDChangeRow : ReportTableRow
        {
            internal BulkAssetIDChangeRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}

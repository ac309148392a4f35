using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using Cysalix.Data.Database;
using MyData.Components;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Security;
using MyData.Components.Services;
using MyData.Core.CoreReporting.Data;
using MyData.Util;

namespace MyData.Core.BulkDelete.DataExchange
{
    /// <summary>
    /// The assets a bulk dispose reads from a worksheet (category label, asset ID, disposal date,
    /// comments, and buyer and sale value where given), with the look-ups its validation needs: the
    /// categories by label and the assets' unique IDs.
    /// </summary>
    public class BulkDeleteDataSet : DataSet
    {
        private readonly IAssetRegisterService _assetRegisterService;
        private readonly IDatabaseService _databaseService;

        public BulkDeleteDataSet(IAssetRegisterService assetRegisterService, IDatabaseService databaseService)
        {
            _assetRegisterService = assetRegisterService;
            _databaseService = databaseService;
            DataSetName = "BulkDeleteDataSet";
            IdStore = new ParentIdStore(databaseService);
            BulkDeleteAsset = new BulkDeleteAssetDataTable();
            Tables.Add(BulkDeleteAsset);
        }

        public BulkDeleteAssetDataTable BulkDeleteAsset { get; private set; }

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

        public class BulkDeleteAssetDataTable : ReportTable<BulkDeleteAssetRow>
        {
            public BulkDeleteAssetDataTable()
                : base("BulkDeleteAsset", builder => new BulkDeleteAssetRow(builder),
                    "AssetCategoryLabel", typeof(string), "AssetId", typeof(string), "DisposalDate", typeof(DateTime),
                    "Comments", typeof(string), "Buyer", typeof(string), "SellValue", typeof(double))
            {
            }

            public DataColumn AssetCategoryLabelColumn { get { return Columns["AssetCategoryLabel"]; } }

            public DataColumn AssetIdColumn { get { return Columns["AssetId"]; } }

            public DataColumn DisposalDateColumn { get { return Columns["DisposalDate"]; } }

            public DataColumn CommentsColumn { get { return Columns["Comments"]; } }

            /// <summary>
            /// Whether more than one row names this asset of this category.
            /// </summary>
            public bool HasDuplicates(string categoryLabel, string assetId)
            {
                return Rows.Cast<BulkDeleteAssetRow>().Count(row => row.RowState != DataRowState.Deleted
                    && string.Equals(row.AssetCategoryLabel, categoryLabel) && string.Equals(row.AssetId, assetId)) > 1;
            }
        }

        public class BulkDeleteAssetRow : ReportTableRow
        {
            internal BulkDeleteAssetRow(DataRowBuilder builder) : base(builder) { }

            public string AssetCategoryLabel { get { return Get<string>("AssetCategoryLabel"); } set { Set("AssetCategoryLabel", value); } }

            public string AssetId { get { return Get<string>("AssetId"); } set { Set("AssetId", value); } }

            public DateTime DisposalDate { get { return Get<DateTime>("DisposalDate"); } set { Set("DisposalDate", value); } }

            public string Comments { get { return Get<string>("Comments"); } set { Set("Comments", value); } }

            public string Buyer { get { return Get<string>("Buyer"); } set { Set("Buyer", value); } }

            public double SellValue { get { return Get<double>("SellValue"); } set { Set("SellValue", value); } }

            public IAssetCategoryMetadata AssetCategoryMetadata
            {
                get { return ((BulkDeleteDataSet)Table.DataSet).GetCategory(AssetCategoryLabel); }
            }

            /// <summary>
            /// Disposes the asset of this row, by the current user, with the row's disposal date,
            /// comments, buyer and sale value; with disposeAll its record is also hidden from the
            /// register, as a disposed record is. A disposal the disposal rules refuse throws.
            /// </summary>
            public void RemoveAsset(bool disposeAll, DbConnection connection)
            {
                var dataSet = (BulkDeleteDataSet)Table.DataSet;
                IAssetCategoryMetadata category = AssetCategoryMetadata;
                string tableName = category.DataMetadata.TableName;
                int uniqueId = (int)dataSet.IdStore.GetUniqueId(tableName, AssetId);

                var toolKit = AppToolKit.GetInstance();
                var accessControl = toolKit == null ? null : toolKit.GetComponent("MyData.Component.AccessControl") as IAccessControlManager;
                string username = accessControl != null && accessControl.CurrentUser != null ? accessControl.CurrentUser.Username : Environment.UserName;
                var disposedAsset = new DisposedAsset(username, category.Identifier, uniqueId)
                {
                    DisposalDate = DisposalDate,
                    Comments = Comments,
                    Buyer = Buyer,
                    SellValue = SellValue
                };
                var results = AssetDisposalManager.DisposeAsset(disposedAsset, connection);
                if (!results.IsValid)
                {
                    throw new InvalidOperationException(string.Format("Asset '{0}' of '{1}' can not be disposed: {2}", AssetId,
                        AssetCategoryLabel, results.First().Message));
                }

                if (disposeAll)
                {
                    using (DbCommand command = connection.CreateCommand())
                    {
                        command.CommandText = string.Format("UPDATE [{0}] SET [invisible] = 1 WHERE [uniqueID] = @uniqueID", tableName);
                        DbParameter parameter = command.CreateParameter();
                        parameter.ParameterName = "@uniqueID";
                        parameter.Value = uniqueId;
                        command.Parameters.Add(parameter);
                        command.ExecuteNonQuery();
                    }
                }
            }
        }
    }
}

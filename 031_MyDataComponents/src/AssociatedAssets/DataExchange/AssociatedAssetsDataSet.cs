/*
 * Holds the rows of a bulk association import as four string columns and turns the category labels
 * and asset IDs a user typed into category metadata and unique IDs on demand. A row reaches its
 * dataset through the table's Owner. The dataset resolves labels with the asset register service
 * and asset IDs with the ParentIdStore. AlreadyExists combines both lookups with the association
 * manager to ask whether a parent/child link is already stored. Nothing is cached in a row: each
 * property read looks everything up again.
 */
using System;
using System.Data;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Helper;
using MyData.Components.Services;

namespace MyData.Components.AssociatedAssets.DataExchange
{
    /// <summary>
    /// The rows of the bulk association import: each a parent and a child asset, named by their
    /// category labels and asset IDs as a user writes them, with the categories and unique IDs
    /// they stand for.
    /// </summary>
    public class AssociatedAssetsDataSet : DataSet
    {
        private readonly IAssetRegisterService _assetRegisterService;

        public AssociatedAssetsDataSet(IAssetRegisterService assetRegisterService, IDatabaseService databaseService)
        {
            DataSetName = "AssociatedAssetsDataSet";
            _assetRegisterService = assetRegisterService;
            // Both the ID store and the association manager are built from the same database
            // service, so lookups and link checks read the same database.
            IdStore = new ParentIdStore(databaseService);
            MainTable = new MainTableDataTable(this, new AssetAssociationManager(databaseService));
            Tables.Add(MainTable);
        }

        public MainTableDataTable MainTable { get; private set; }

        /// <summary>
        /// Unique IDs by table and asset ID, and back.
        /// </summary>
        public ParentIdStore IdStore { get; private set; }

        public IAssetCategoryMetadata GetCategoryByLabel(string label)
        {
            // Null or empty labels return null without calling the service, so empty cells count
            // as "no category".
            return string.IsNullOrEmpty(label) ? null : _assetRegisterService.GetAssetCategoryByLabel(label);
        }

        public IAssetCategoryMetadata GetCategoryByIdentifier(string identifier)
        {
            // Unlike GetCategoryByLabel, this passes null or empty identifiers straight to the
            // service.
            return _assetRegisterService.GetAssetCategoryByIdentifier(identifier);
        }

        public class MainTableDataTable : DataTable
        {
            private readonly AssociatedAssetsDataSet _dataSet;
            private readonly IAssetAssociationManager _associationManager;

            internal MainTableDataTable(AssociatedAssetsDataSet dataSet, IAssetAssociationManager associationManager)
                : base("AssociatedAssets")
            {
                _dataSet = dataSet;
                _associationManager = associationManager;
                // Each column name is the stored name; its caption is the heading shown to the
                // user.
                ParentCategoryLabelColumn = add("ParentCategory", "Parent Category");
                ParentAssetIdColumn = add("ParentAssetID", "Parent Asset ID");
                ChildCategoryLabelColumn = add("ChildCategory", "Child Category");
                ChildAssetIdColumn = add("ChildAssetID", "Child Asset ID");
            }

            public DataColumn ParentCategoryLabelColumn { get; private set; }

            public DataColumn ParentAssetIdColumn { get; private set; }

            public DataColumn ChildCategoryLabelColumn { get; private set; }

            public DataColumn ChildAssetIdColumn { get; private set; }

            internal AssociatedAssetsDataSet Owner
            {
                get { return _dataSet; }
            }

            /// <summary>
            /// Whether the database already links the two assets as parent and child.
            /// </summary>
            public bool AlreadyExists(string parentCategoryLabel, string parentAssetId, string childCategoryLabel, string childAssetId)
            {
                var parent = _dataSet.GetCategoryByLabel(parentCategoryLabel);
                var child = _dataSet.GetCategoryByLabel(childCategoryLabel);
                // An unknown or empty label gives false rather than an error, so a row with a bad
                // category never counts as a duplicate.
                if (parent == null || child == null)
                    return false;
                var parentUniqueId = _dataSet.IdStore.GetUniqueId(parent.DataMetadata.TableName, parentAssetId);
                var childUniqueId = _dataSet.IdStore.GetUniqueId(child.DataMetadata.TableName, childAssetId);
                // An asset ID the store cannot resolve also gives false; for example, a parent ID
                // that is missing from its category's table means the pair is treated as not
                // linked.
                if (parentUniqueId == null || childUniqueId == null)
                    return false;
                // Only AssociationType.ParentChild is checked, so a link of another type between
                // the same two assets does not count.
                return _associationManager.AlreadyAssociated(new AssociationPair
                {
                    Parent = new AssociationInfo(parent.Identifier, (int)parentUniqueId),
                    Child = new AssociationInfo(child.Identifier, (int)childUniqueId),
                    Type = AssociationType.ParentChild
                });
            }

            protected override Type GetRowType()
            {
                return typeof(MainTableRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MainTableRow(builder);
            }

            private DataColumn add(string name, string caption)
            {
                // Every column holds plain strings, as typed, so resolving them to categories and
                // IDs happens in the row properties.
                var column = Columns.Add(name, typeof(string));
                column.Caption = caption;
                return column;
            }
        }

        public class MainTableRow : DataRow
        {
            protected internal MainTableRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            private MainTableDataTable table
            {
                get { return (MainTableDataTable)Table; }
            }

            public IAssetCategoryMetadata ParentAssetParentForm
            {
                // Resolved from the parent label on every read; null when the label is empty or
                // unknown.
                get { return table.Owner.GetCategoryByLabel(this.GetPropertyValue<string>(table.ParentCategoryLabelColumn.ColumnName)); }
            }

            public IAssetCategoryMetadata ChildAssetParentForm
            {
                get { return table.Owner.GetCategoryByLabel(this.GetPropertyValue<string>(table.ChildCategoryLabelColumn.ColumnName)); }
            }

            public int ParentUniqueId
            {
                get { return uniqueId(ParentAssetParentForm, table.ParentAssetIdColumn); }
            }

            public int ChildUniqueId
            {
                get { return uniqueId(ChildAssetParentForm, table.ChildAssetIdColumn); }
            }

            private int uniqueId(IAssetCategoryMetadata category, DataColumn assetIdColumn)
            {
                // Both lookups must succeed: a null category throws when its table name is read,
                // and an asset ID the store does not know throws at the cast. AlreadyExists
                // returns false in the same situations instead.
                return (int)table.Owner.IdStore.GetUniqueId(category.DataMetadata.TableName, this.GetPropertyValue<string>(assetIdColumn.ColumnName));
            }
        }
    }
}

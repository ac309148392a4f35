/*
 * Holds a typed in-memory copy of the SubAssets link table and moves it to and from the database.
 * Each Load method builds a WHERE clause with named parameters, clears the table and refills it
 * through a data-table helper created with DatabaseService. Fill reads every row without clearing,
 * and Update writes pending changes and then accepts them. All database work goes through
 * withConnection, which uses a caller's connection or opens and disposes its own. DatabaseService
 * must be set before any of these calls, because the helper always needs it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Cysalix.Data.Database;

namespace MyData.Components.AssociatedAssets.Helper
{
    /// <summary>
    /// The links between assets (the database's SubAssets table): parent and child by category and
    /// unique id, the kind of link (parent/child, split, merge), its date and a split's percentage.
    /// </summary>
    public class AssetAssociationDataSet : DataSet
    {
        public AssetAssociationDataSet()
        {
            DataSetName = "AssetAssociationDataSet";
            SubAssets = new SubAssetsDataTable();
            // The one table is created and added here, so SubAssets is never null once the set
            // exists.
            Tables.Add(SubAssets);
        }

        public SubAssetsDataTable SubAssets { get; private set; }

        public class SubAssetsDataTable : TypedTableBase<SubAssetsRow>
        {
            public SubAssetsDataTable()
            {
                TableName = "SubAssets";
                var parentName = Columns.Add("parentName", typeof(string));
                var parentUniqueID = Columns.Add("parentUniqueID", typeof(int));
                var childName = Columns.Add("childName", typeof(string));
                var childUniqueID = Columns.Add("childUniqueID", typeof(int));
                var type = Columns.Add("type", typeof(int));
                Columns.Add("associationDate", typeof(DateTime));
                Columns.Add("splitPercentage", typeof(double));
                // The key spans all five columns, so the same two assets may be linked once for
                // each type. Adding a row that repeats all five values raises a constraint error,
                // and Rows.Find depends on this key.
                PrimaryKey = new[] { parentName, parentUniqueID, childName, childUniqueID, type };
            }

            public IDatabaseService DatabaseService { get; set; }

            public SubAssetsRow NewSubAssetsRow()
            {
                // The cast holds because NewRowFromBuilder below always builds a SubAssetsRow.
                return (SubAssetsRow)NewRow();
            }

            public SubAssetsRow Find(string parentName, int parentUniqueID, string childName, int childUniqueID, int type)
            {
                // Returns null when no row matches; the values must stay in the same order as the
                // PrimaryKey columns.
                return (SubAssetsRow)Rows.Find(new object[] { parentName, parentUniqueID, childName, childUniqueID, type });
            }

            /// <summary>
            /// Reads every link, keeping the rows already added here.
            /// </summary>
            public void Fill(DbConnection connection = null)
            {
                // A null WherePackage means no filter, so every link in the database is read.
                fill(null, connection);
            }

            public void LoadAssetAssociationForParams(string parentName, int parentUniqueID, string childName, int childUniqueID)
            {
                // Type is not filtered, so every kind of link between the two assets is loaded; no
                // connection is passed, so withConnection opens its own.
                load("[parentName] = @parentName AND [parentUniqueID] = @parentUniqueID AND [childName] = @childName AND [childUniqueID] = @childUniqueID",
                     new Dictionary<string, object> { { "@parentName", parentName }, { "@parentUniqueID", parentUniqueID }, { "@childName", childName }, { "@childUniqueID", childUniqueID } });
            }

            /// <summary>
            /// The links with an asset of the category on either side.
            /// </summary>
            public void LoadAssetAssociationByCategory(string categoryName)
            {
                load("[parentName] = @category OR [childName] = @category",
                     new Dictionary<string, object> { { "@category", categoryName } });
            }

            /// <summary>
            /// The links with the asset on either side.
            /// </summary>
            public void LoadAssetAssociationByAsset(string categoryName, int uniqueID, DbConnection connection = null)
            {
                load("([parentName] = @category AND [parentUniqueID] = @uniqueID) OR ([childName] = @category AND [childUniqueID] = @uniqueID)",
                     new Dictionary<string, object> { { "@category", categoryName }, { "@uniqueID", uniqueID } }, connection);
            }

            /// <summary>
            /// The links in which the asset is the child.
            /// </summary>
            public void LoadParentAssets(string categoryName, int childUniqueID)
            {
                load("[childName] = @category AND [childUniqueID] = @uniqueID",
                     new Dictionary<string, object> { { "@category", categoryName }, { "@uniqueID", childUniqueID } });
            }

            /// <summary>
            /// The links in which the asset is the parent.
            /// </summary>
            public void LoadChildAssets(string categoryName, int parentUniqueID)
            {
                load("[parentName] = @category AND [parentUniqueID] = @uniqueID",
                     new Dictionary<string, object> { { "@category", categoryName }, { "@uniqueID", parentUniqueID } });
            }

            /// <summary>
            /// Writes the added, changed and deleted links.
            /// </summary>
            public void Update(DbConnection connection = null)
            {
                // The same helper writes added, changed and deleted rows; the false argument is
                // passed through to UpdateDataTable as is.
                withConnection(connection, open =>
                {
                    using (var helper = CysalixDataTableHelper.DefaultCreator.Instance.CreateDataTableHelper(this, DatabaseService))
                    {
                        helper.UpdateDataTable(open, false);
                    }
                });
                // Accepting only after the write means that, if the helper throws, the changes
                // stay pending. After success, deleted rows are dropped and a second Update sends
                // nothing.
                AcceptChanges();
            }

            /// <summary>
            /// Replaces the rows with the links the clause selects.
            /// </summary>
            private void load(string clause, Dictionary<string, object> parameters, DbConnection connection = null)
            {
                // Clear removes rows outright rather than marking them deleted. Any unsaved
                // additions or deletions are lost, and a later Update will not delete these rows
                // in the database.
                Clear();
                fill(new WherePackage(clause, parameters), connection);
            }

            private void fill(WherePackage where, DbConnection connection)
            {
                withConnection(connection, open =>
                {
                    using (var helper = CysalixDataTableHelper.DefaultCreator.Instance.CreateDataTableHelper(this, DatabaseService))
                    {
                        helper.FillDataTable(where, open);
                    }
                });
            }

            private void withConnection(DbConnection connection, Action<DbConnection> action)
            {
                if (connection != null)
                {
                    // A caller's connection is opened if needed but is never closed here; it stays
                    // open and belongs to the caller.
                    if (connection.State != ConnectionState.Open)
                        connection.Open();
                    action(connection);
                    return;
                }
                // An own connection is disposed when the action finishes, even when the action
                // throws.
                using (var ownConnection = DatabaseService.CreateConnection())
                {
                    ownConnection.Open();
                    action(ownConnection);
                }
            }

            /// <summary>
            /// This override and NewRowFromBuilder below make the table create and report
            /// SubAssetsRow instead of plain DataRow.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(SubAssetsRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SubAssetsRow(builder);
            }
        }

        public class SubAssetsRow : DataRow
        {
            internal SubAssetsRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string parentName
            {
                // These getters cast the cell directly, so a null cell makes them throw; only
                // splitPercentage maps null to a value.
                get { return (string)this["parentName"]; }
                set { this["parentName"] = value; }
            }

            public int parentUniqueID
            {
                get { return (int)this["parentUniqueID"]; }
                set { this["parentUniqueID"] = value; }
            }

            public string childName
            {
                get { return (string)this["childName"]; }
                set { this["childName"] = value; }
            }

            public int childUniqueID
            {
                get { return (int)this["childUniqueID"]; }
                set { this["childUniqueID"] = value; }
            }

            public int type
            {
                get { return (int)this["type"]; }
                set { this["type"] = value; }
            }

            public DateTime associationDate
            {
                get { return (DateTime)this["associationDate"]; }
                set { this["associationDate"] = value; }
            }

            /// <summary>
            /// 0 for a link that is not a split.
            /// </summary>
            public double splitPercentage
            {
                get { return IsNull("splitPercentage") ? 0 : (double)this["splitPercentage"]; }
                set { this["splitPercentage"] = value; }
            }
        }
    }
}

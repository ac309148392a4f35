/*
 * A typed DataSet built in code and shared by the field tools. It holds a category table keyed by
 * AssetCategoryName and a generic field table, linked by the relation AssetCategory_Field on that
 * column. Subclasses choose the concrete field table and row through the two type parameters, and
 * the field table's constructor adds the tool's two boolean columns by name. The relation name
 * must match in three places: here, in FieldRowBase.AssetCategoryRow, and in the extension view's
 * child binding.
 */
using System;
using System.Data;

namespace MyData.ServiceTool
{
    /// <summary>
    /// The data of the field tools (the field schema and extension XML generators): the asset
    /// categories (AssetCategory) and, for each, its fields (Field, child rows of their category
    /// through AssetCategory_Field). Each tool's Field table adds its own two flags.
    /// </summary>
    public abstract class CategoryFieldsViewModel<TFieldTable, TFieldRow> : DataSet
        where TFieldTable : CategoryFieldsViewModel<TFieldTable, TFieldRow>.FieldDataTableBase, new()
        where TFieldRow : CategoryFieldsViewModel<TFieldTable, TFieldRow>.FieldRowBase
    {
        protected CategoryFieldsViewModel()
        {
            // Taking the runtime type's name gives each subclass its own DataSet name.
            DataSetName = GetType().Name;
            AssetCategory = new AssetCategoryDataTable();
            Field = new TFieldTable();
            Tables.Add(AssetCategory);
            Tables.Add(Field);
            // This overload also creates constraints. The parent key must be unique, and a field
            // row whose AssetCategoryName matches no category is rejected on add. Categories must
            // therefore be added before their fields.
            Relations.Add("AssetCategory_Field", AssetCategory.Columns["AssetCategoryName"], Field.Columns["AssetCategoryName"]);
        }

        public AssetCategoryDataTable AssetCategory { get; private set; }

        public TFieldTable Field { get; private set; }

        public class AssetCategoryDataTable : TypedTableBase<AssetCategoryRow>
        {
            public AssetCategoryDataTable()
            {
                TableName = "AssetCategory";
                Columns.Add("AssetCategoryName", typeof(string));
                Columns.Add("AssetCategoryLabel", typeof(string));
                // The key rejects a duplicate or null category name with an exception when the row
                // is added.
                PrimaryKey = new[] { Columns["AssetCategoryName"] };
            }

            public AssetCategoryRow NewAssetCategoryRow()
            {
                // NewRow goes through NewRowFromBuilder below, so the cast always succeeds.
                return (AssetCategoryRow)NewRow();
            }

            public void AddAssetCategoryRow(AssetCategoryRow row)
            {
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AssetCategoryRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(AssetCategoryRow);
            }
        }

        public class AssetCategoryRow : DataRow
        {
            internal AssetCategoryRow(DataRowBuilder builder) : base(builder) { }

            public string AssetCategoryName { get { return (string)this["AssetCategoryName"]; } set { this["AssetCategoryName"] = value; } }

            public string AssetCategoryLabel { get { return (string)this["AssetCategoryLabel"]; } set { this["AssetCategoryLabel"] = value; } }
        }

        /// <summary>A category's fields, with the tool's two flags (both off by default).</summary>
        public abstract class FieldDataTableBase : TypedTableBase<TFieldRow>
        {
            protected FieldDataTableBase(string flag, string secondFlag)
            {
                TableName = "Field";
                Columns.Add("AssetCategoryName", typeof(string));
                Columns.Add("FieldName", typeof(string));
                Columns.Add("FieldDescription", typeof(string));
                Columns.Add("FieldType", typeof(string));
                // With a default of false, a new row reads false, not DBNull, until a tool or the
                // user sets the flag.
                Columns.Add(new DataColumn(flag, typeof(bool)) { DefaultValue = false });
                Columns.Add(new DataColumn(secondFlag, typeof(bool)) { DefaultValue = false });
            }

            public TFieldRow NewFieldRow()
            {
                return (TFieldRow)NewRow();
            }

            public void AddFieldRow(TFieldRow row)
            {
                Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                return typeof(TFieldRow);
            }
        }

        public abstract class FieldRowBase : DataRow
        {
            protected FieldRowBase(DataRowBuilder builder) : base(builder) { }

            public AssetCategoryRow AssetCategoryRow
            {
                // Looks up the relation by name on the field table. Setting the parent copies the
                // category's key into this row's AssetCategoryName.
                get { return (AssetCategoryRow)GetParentRow(Table.ParentRelations["AssetCategory_Field"]); }
                set { SetParentRow(value, Table.ParentRelations["AssetCategory_Field"]); }
            }

            public string AssetCategoryName { get { return (string)this["AssetCategoryName"]; } set { this["AssetCategoryName"] = value; } }

            public string FieldName { get { return (string)this["FieldName"]; } set { this["FieldName"] = value; } }

            /// <summary>
            /// The "as" cast reads a missing description as null. The other getters use a direct
            /// cast, which throws InvalidCastException on DBNull.
            /// </summary>
            public string FieldDescription { get { return this["FieldDescription"] as string; } set { this["FieldDescription"] = value; } }

            public string FieldType { get { return (string)this["FieldType"]; } set { this["FieldType"] = value; } }
        }
    }
}

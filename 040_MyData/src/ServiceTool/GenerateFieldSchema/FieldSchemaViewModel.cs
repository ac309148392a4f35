using System;
using System.Data;

namespace MyData.ServiceTool.GenerateFieldSchema
{
    /// <summary>
    /// The field schema generator's data: the asset categories (AssetCategory) and, for each, its
    /// fields with whether the web service offers them and whether it may change them (Field,
    /// child rows of their category through AssetCategory_Field).
    /// </summary>
    public class FieldSchemaViewModel : DataSet
    {
        public FieldSchemaViewModel()
        {
            DataSetName = "FieldSchemaViewModel";
            AssetCategory = new AssetCategoryDataTable();
            Field = new FieldDataTable();
            Tables.Add(AssetCategory);
            Tables.Add(Field);
            Relations.Add("AssetCategory_Field", AssetCategory.Columns["AssetCategoryName"], Field.Columns["AssetCategoryName"]);
        }

        public AssetCategoryDataTable AssetCategory { get; private set; }

        public FieldDataTable Field { get; private set; }

        public class AssetCategoryDataTable : TypedTableBase<AssetCategoryRow>
        {
            public AssetCategoryDataTable()
            {
                TableName = "AssetCategory";
                Columns.Add("AssetCategoryName", typeof(string));
                Columns.Add("AssetCategoryLabel", typeof(string));
                PrimaryKey = new[] { Columns["AssetCategoryName"] };
            }

            public AssetCategoryRow NewAssetCategoryRow()
            {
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

        public class FieldDataTable : TypedTableBase<FieldRow>
        {
            public FieldDataTable()
            {
                TableName = "Field";
                Columns.Add("AssetCategoryName", typeof(string));
                Columns.Add("FieldName", typeof(string));
                Columns.Add("FieldDescription", typeof(string));
                Columns.Add("FieldType", typeof(string));
                Columns.Add(new DataColumn("EnableForWebService", typeof(bool)) { DefaultValue = false });
                Columns.Add(new DataColumn("ReadOnlyForWebService", typeof(bool)) { DefaultValue = false });
            }

            public FieldRow NewFieldRow()
            {
                return (FieldRow)NewRow();
            }

            public void AddFieldRow(FieldRow row)
            {
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FieldRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FieldRow);
            }
        }

        public class FieldRow : DataRow
        {
            internal FieldRow(DataRowBuilder builder) : base(builder) { }

            public AssetCategoryRow AssetCategoryRow
            {
                get { return (AssetCategoryRow)GetParentRow(Table.ParentRelations["AssetCategory_Field"]); }
                set { SetParentRow(value, Table.ParentRelations["AssetCategory_Field"]); }
            }

            public string AssetCategoryName { get { return (string)this["AssetCategoryName"]; } set { this["AssetCategoryName"] = value; } }

            public string FieldName { get { return (string)this["FieldName"]; } set { this["FieldName"] = value; } }

            public string FieldDescription { get { return this["FieldDescription"] as string; } set { this["FieldDescription"] = value; } }

            public string FieldType { get { return (string)this["FieldType"]; } set { this["FieldType"] = value; } }

            public bool EnableForWebService { get { return (bool)this["EnableForWebService"]; } set { this["EnableForWebService"] = value; } }

            public bool ReadOnlyForWebService { get { return (bool)this["ReadOnlyForWebService"]; } set { this["ReadOnlyForWebService"] = value; } }
        }
    }
}

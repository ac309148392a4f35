using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.Data.ComboBox.Data;
using Cysalix.Data.Database;
using Cysalix.DataExchange.Core;
using MyData.Components.Component;
using MyData.Components.Component.GuiComponents;
using MyData.Components.ValuationPatterns;
using MyData.Metadata;

namespace MyData.Components.AssetRegister.DataExchange
{
    /// <summary>
    /// The data of one metadata-driven form for import and export: one main table named after the
    /// metadata's table, read through the data provider (with its rows when the data is to be
    /// exported, empty when it is to receive an import), its columns captioned by the fields'
    /// descriptions, and lookup tables of the combo box items and valuation pattern codes added
    /// for an export.
    /// </summary>
    public abstract class XmlFormDataContainer : DataContainer, IXmlFormDataContainer, IDisposable
    {
        public const string ComboBoxTableName = "ComboBoxItems";
        public const string PatternSelectorTableName = "ValuationPatterns";

        private readonly IMetadata metadata;
        private readonly IDataProvider dataProvider;
        private readonly string keyColumnName;

        protected XmlFormDataContainer(IMetadata metadata, string keyColumnName, IDataProvider dataProvider, bool populateWithData, IDatabaseService databaseService)
            : base(createDataSet(dataProvider, populateWithData), false, metadata.UIMetadata.DisplayName)
        {
            this.metadata = metadata;
            this.keyColumnName = keyColumnName;
            this.dataProvider = dataProvider;
            IDatabaseService = databaseService;

            var fields = metadata.DataMetadata.Fields.Where(field => MainTable.Columns.Contains(field.RefName)).ToList();
            foreach (var field in fields)
                this[TableName][field.RefName].DisplayName = field.Description;

            ContactFields = fields.Where(field => field.IsContactField).ToDictionary(field => field.RefName);
            EditableComboBoxes = fields.Where(field => field.IsComboBoxField && field.ComboBoxCollectionIdentifier != null && field.ComboBoxCollectionIdentifier.IsDatabaseSource)
                                       .ToDictionary(field => field.RefName);

            setColumnCategories();
        }

        private static DataSet createDataSet(IDataProvider dataProvider, bool populateWithData)
        {
            var dataSet = new DataSet();
            dataSet.Tables.Add(populateWithData ? dataProvider.GetData() : dataProvider.GetEmptyTable());
            return dataSet;
        }

        protected IDatabaseService IDatabaseService { get; private set; }

        public IMetadata Metadata
        {
            get { return metadata; }
        }

        public DataTable MainTable
        {
            get { return DataSet.Tables[0]; }
        }

        public string TableName
        {
            get { return MainTable.TableName; }
        }

        public string KeyColumnName
        {
            get { return keyColumnName; }
        }

        public bool HasValuationPatternSelector { get; set; }

        public bool HasComboBoxes
        {
            get { return comboBoxFields().Any(); }
        }

        /// <summary>The key and the required columns: a preview always shows them.</summary>
        public IEnumerable<string> MustShowProperties
        {
            get
            {
                return new[] { KeyColumnName }.Concat(this[TableName].Columns.Where(column => column.IsRequired).Select(column => column.FieldName)).Distinct();
            }
        }

        public Dictionary<string, IFieldItem> EditableComboBoxes { get; set; }

        public Dictionary<string, IFieldItem> ContactFields { get; set; }

        /// <summary>Places the main table's columns in the categories a mapping screen groups them by.</summary>
        protected abstract void setColumnCategories();

        public abstract object GetNextKey();

        public virtual bool ShouldExchange(IRow row)
        {
            return true;
        }

        /// <summary>Reads the main table again from the data provider, as it now stands.</summary>
        public void RefreshData()
        {
            var data = dataProvider.GetData();
            MainTable.BeginLoadData();
            MainTable.Clear();
            foreach (DataRow row in data.Rows)
                MainTable.ImportRow(row);
            MainTable.EndLoadData();
            MainTable.AcceptChanges();
        }

        /// <summary>Adds the values imported into the given combo box columns to their item lists.</summary>
        public void UpdateComboBoxItems(List<string> comboBoxesToUpdate)
        {
            foreach (var fieldName in comboBoxesToUpdate.Where(EditableComboBoxes.ContainsKey))
            {
                var items = itemsOf(EditableComboBoxes[fieldName]);
                var values = MainTable.AsEnumerable().Select(row => row[fieldName] as string)
                                      .Where(value => !string.IsNullOrEmpty(value)).Distinct();
                foreach (var value in values.Where(value => items[value] == null && items.CanAdd(value)))
                    items.AddItem(value);
            }
        }

        /// <summary>Saves the item lists of the given combo box columns.</summary>
        public void CommitComboBoxItems(List<string> comboBoxList)
        {
            if (comboBoxList == null)
                return;
            foreach (var fieldName in comboBoxList.Where(EditableComboBoxes.ContainsKey))
                itemsOf(EditableComboBoxes[fieldName]).SaveChanges();
        }

        /// <summary>Trims the valuation pattern codes the rows hold (the fields the form's components take their pattern from).</summary>
        public void TrimPattern()
        {
            var patternColumns = patternFields(metadata.UIMetadata.RootComponent).Where(MainTable.Columns.Contains).Distinct()
                                                                                 .Select(name => MainTable.Columns[name])
                                                                                 .Where(column => column.DataType == typeof(string));
            foreach (var column in patternColumns)
            {
                foreach (DataRow row in MainTable.Rows)
                {
                    var code = row[column] as string;
                    if (code != null && code != code.Trim())
                        row[column] = code.Trim();
                }
            }
        }

        /// <summary>
        /// Adds a table with a column of items for each mapped combo box column (captioned as that
        /// column) and returns its name.
        /// </summary>
        public string PopulateComboBoxTable(IEnumerable<IColumn> mappedColumns)
        {
            var table = newTable(ComboBoxTableName);
            var lists = new List<string[]>();
            foreach (var column in mappedColumns)
            {
                IFieldItem field = metadata.DataMetadata.GetFieldItem(column.FieldName);
                if (field == null || !field.IsComboBoxField)
                    continue;
                var dataColumn = table.Columns.Add(column.FieldName, typeof(string));
                dataColumn.Caption = column.DisplayName;
                lists.Add(itemsOf(field).Items.Select(item => item.Value).ToArray());
            }

            for (int i = 0; i < (lists.Count == 0 ? 0 : lists.Max(list => list.Length)); i++)
                table.Rows.Add(lists.Select(list => i < list.Length ? (object)list[i] : DBNull.Value).ToArray());
            DataSet.Tables.Add(table);
            return table.TableName;
        }

        /// <summary>Adds a table of the valuation pattern codes and returns its name.</summary>
        public string PopulatePatternSelectorTable()
        {
            var table = newTable(PatternSelectorTableName);
            table.Columns.Add("PatternCode", typeof(string));
            foreach (var code in ValuationPatternManager.Manager.PatternCodes)
                table.Rows.Add(code);
            DataSet.Tables.Add(table);
            return table.TableName;
        }

        private DataTable newTable(string name)
        {
            if (DataSet.Tables.Contains(name))
                DataSet.Tables.Remove(name);
            return new DataTable(name);
        }

        private IEnumerable<IFieldItem> comboBoxFields()
        {
            return metadata.DataMetadata.Fields.Where(field => field.IsComboBoxField && MainTable.Columns.Contains(field.RefName));
        }

        private static IComboBoxItemCollection itemsOf(IFieldItem field)
        {
            return ComboBoxItemCollectionManager.CollectionManager.GetItemsCollection(field.ComboBoxCollectionIdentifier);
        }

        private static IEnumerable<string> patternFields(GuiComponent component)
        {
            if (component == null)
                return new string[0];
            var own = string.IsNullOrEmpty(component.DependRefName) ? new string[0] : new[] { component.DependRefName };
            return own.Concat(component.Components.SelectMany(patternFields));
        }

        public void Dispose()
        {
            DataSet.Dispose();
        }
    }
}

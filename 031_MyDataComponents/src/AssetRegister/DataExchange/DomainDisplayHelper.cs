/*
 * Lets DataRow objects from the asset form be shown as domain objects by wrapping each one in a
 * RowObjectWrapper over a matching IRow. The Define* overrides only register null entries keyed by
 * DataRow, and the constructor's initialise then overwrites them with the real getter, wrapper
 * type, table name and display descriptors. The first row wrapped triggers initDomain, which
 * builds a DataContainer over that row's table, copies the form columns' rules onto it, marks
 * columns read-only where needed and indexes the rows by key. Later calls reuse that key index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Cysalix.Controls.DataExchange.DataContainer.Entity;
using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Core.Util;
using MyData.Metadata;

namespace MyData.Components.AssetRegister.DataExchange
{
    public class DomainDisplayHelper : DomainDisplayHelperBase
    {
        private readonly IDomainDescriptor domainDescriptor;
        private readonly IXmlFormDataContainer dataContainer;
        /// <summary>
        /// Stays null until the first row is wrapped. It is then filled once and reused.
        /// </summary>
        private Dictionary<object, IRow> keyDictionary;
        private PropertyDescriptorCollection rowFields;

        public DomainDisplayHelper(IDomainDescriptor domainDescriptor, IXmlFormDataContainer dataContainer) : base(domainDescriptor)
        {
            this.domainDescriptor = domainDescriptor;
            this.dataContainer = dataContainer;
            // The real entries depend on dataContainer, which is only set in this constructor
            // body, after the base constructor has already run.
            initialise();
        }

        private void initialise()
        {
            displayObjectGetter[typeof(DataRow)] = getRowWrapper;
            displayType[typeof(DataRow)] = typeof(RowObjectWrapper);
            typeDescriptions[typeof(DataRow)] = dataContainer.TableName;
            displayDescriptors[typeof(DataRow)] = createDisplayDescriptors();
            mustShowProperties.Add(typeof(DataRow), new List<string>(dataContainer.MustShowProperties));
        }

        protected override void DefineDisplayObjectGetters()
        {
            // initialisation has to be put in constructor because of props dependency
            displayObjectGetter.Add(typeof(DataRow), null);
        }

        protected override void DefineDisplayType()
        {
            displayType.Add(typeof(DataRow), null);
        }

        protected override void DefineTypeDescriptions()
        {
            typeDescriptions.Add(typeof(DataRow), null);
        }

        protected override void DefineDisplayDescriptors()
        {
            displayDescriptors.Add(typeof(DataRow), null);
        }

        private IEnumerable<DisplayDescriptor> createDisplayDescriptors()
        {
            var items = new List<DisplayDescriptor>();
            foreach (IColumn column in dataContainer[dataContainer.TableName].Columns)
            {
                // Internal columns get no display descriptor. The rest get one named after their
                // mapped domain property.
                if (!shouldShowToUser(column)) continue;

                var property = getDomainProperty(column.FieldName);
                items.Add(new DisplayDescriptor(property.DisplayName, property.Name, column.IsReadOnly));
            }

            return items;
        }

        private bool shouldShowToUser(IColumn column)
        {
            return !DataMetadata.IsInternal(((Column)column).DataColumn);
        }

        private PropertyDescriptor getDomainProperty(string fieldName)
        {
            // Walks the domain mapping for DataRow and returns the first property whose key equals
            // the field name, or null if none does.
            var mapping = domainDescriptor.GetDomainPropertyMapping(typeof(DataRow));
            foreach (var pair in mapping)
            {
                if (pair.Key != fieldName) continue;
                return pair.Value.Property;
            }

            return null;
        }

        private object getRowWrapper(object domainobject)
        {
            var dataRow = domainobject as DataRow;
            if (dataRow == null) throw new ArgumentException("Object must be DataRow");

            // Returns true while keyDictionary is still null, so the domain is built only from the
            // first row's table.
            if (isDomainInitialised()) initDomain(dataRow.Table);
            // The key value must be in the index built from that first table. An unknown key makes
            // the dictionary indexer throw.
            var row = keyDictionary[dataRow[dataContainer.KeyColumnName]];
            return new RowObjectWrapper(row, rowFields);
        }

        private bool isDomainInitialised()
        {
            return keyDictionary == null;
        }

        private void initDomain(DataTable dataTable)
        {
            DataSet dataSet;
            // A DataTable can belong to only one DataSet, so a new set is created only when the
            // table has none.
            if (dataTable.DataSet == null)
            {
                dataSet = new DataSet();
                dataSet.Tables.Add(dataTable);
            }
            else dataSet = dataTable.DataSet;

            var container = new DataContainer(dataSet);
            var domainTable = container[dataTable.TableName];
            var keyColumn = domainTable[dataContainer.KeyColumnName];
            foreach (var column in domainTable.Columns)
            {
                var formColumn = dataContainer[domainTable.TableName][column.FieldName];
                // Domain columns with no matching form column keep their own settings.
                if (formColumn == null) continue;

                column.IsRequired = formColumn.IsRequired;
                column.IsUnique = formColumn.IsUnique;
                column.AllowEmpty = formColumn.AllowEmpty;
                column.ValidationRule = domainDescriptor.MetadataRule;

                // Columns defined in the asset metadata keep their editability. Any other column
                // is forced read-only and its display descriptor is rebuilt.
                if (dataContainer.Metadata.DataMetadata.ContainsField(column.FieldName)) continue;
                dataTable.Columns[column.FieldName].ExtendedProperties["IsReadOnly"] = true;
                updateDisplayDescriptor(column);
            }

            rowFields = new PropertyDescriptorCollection(TableToEntityHelper.GetProperties(domainTable));
            // The key column is always read-only, so the row lookup key cannot change.
            dataTable.Columns[dataContainer.KeyColumnName].ExtendedProperties["IsReadOnly"] = true;
            updateDisplayDescriptor(keyColumn);

            keyDictionary = new Dictionary<object, IRow>();
            // Add throws if two domain rows share the same key value.
            foreach (var row in domainTable.Rows)
                keyDictionary.Add(row[keyColumn], row);
        }

        private void updateDisplayDescriptor(IColumn column)
        {
            var displayDescriptor = (List<DisplayDescriptor>)displayDescriptors[typeof(DataRow)];
            // First throws if no descriptor exists for the field, for example when
            // createDisplayDescriptors skipped it as internal.
            var displayDescriptorContainingColumn = displayDescriptor.First(d => d.Field == column.FieldName);
            var oldOrder = displayDescriptor.IndexOf(displayDescriptorContainingColumn);
            displayDescriptor.Remove(displayDescriptorContainingColumn);
            // The new descriptor goes back at the same index, so the display order stays the same.
            displayDescriptor.Insert(oldOrder, new DisplayDescriptor(column.DisplayName, column.FieldName, column.IsReadOnly));
        }
    }
}

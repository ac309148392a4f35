/*
 * Export strategy that, for the length of one exchange, adds helper tables to the target. These
 * are a combo box lookup table and a valuation pattern selector table, each taken from the form
 * data container and mapped column for column. PreExchange builds them after the base preparation,
 * and PostExchange unmaps them after the base clean-up, using the names recorded in
 * addedTableNames. Because those names and the table fields are reset at the start of each
 * PreExchange, one strategy instance can be used for repeated exchanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysalix.Controls.DataExchange.DataContainer.Entity;
using Cysalix.DataExchange.Core;

namespace MyData.Components.AssetRegister.DataExchange
{
    public class ExportStrategy : ExportStrategyBase
    {
        private readonly IXmlFormDataContainer dataContainer;
        private string comboBoxTableName;
        private string patternSelectorTableName;
        /// <summary>
        /// Holds the names the helper tables actually got in the target, which may have a suffix,
        /// so PostExchange can find them.
        /// </summary>
        private readonly List<string> addedTableNames = new List<string>();

        public ExportStrategy(IXmlFormDataContainer dataContainer)
        {
            this.dataContainer = dataContainer;
        }

        public override IDataContainer DataContainer
        {
            get { return dataContainer; }
        }

        protected override void PreExchange(MappingDetails mappingDetails)
        {
            base.PreExchange(mappingDetails);
            addExtraMappings(mappingDetails);
        }

        protected override void PostExchange(MappingDetails mappingDetails)
        {
            base.PostExchange(mappingDetails);
            removeExtraMappings(mappingDetails);
        }

        private void addExtraMappings(MappingDetails mappingDetails)
        {
            comboBoxTableName = string.Empty;
            patternSelectorTableName = string.Empty;
            // Resetting here keeps tables from an earlier exchange from being unmapped again.
            addedTableNames.Clear();

            if (dataContainer.HasComboBoxes)
            {
                // The combo box table is filled only for main-table source columns that the
                // current mappings use.
                var columns = getMappedColumns(mappingDetails);
                comboBoxTableName = dataContainer.PopulateComboBoxTable(columns);
                createTableAndTableMappings(mappingDetails, comboBoxTableName);
            }

            if (dataContainer.HasValuationPatternSelector)
            {
                patternSelectorTableName = dataContainer.PopulatePatternSelectorTable();
                createTableAndTableMappings(mappingDetails, patternSelectorTableName);
            }
        }

        private IEnumerable<IColumn> getMappedColumns(MappingDetails mappingDetails)
        {
            var columns = new List<IColumn>();
            var tableMappings = mappingDetails.GetMappings(dataContainer[dataContainer.TableName]);
            foreach (var tableMapping in tableMappings)
            {
                foreach (var columnMapping in tableMapping.Mappings)
                {
                    // A source column used by several mappings is listed only once.
                    if (!columns.Contains(columnMapping.SourceColumn))
                        columns.Add(columnMapping.SourceColumn);
                }
            }

            return columns;
        }

        private void removeExtraMappings(MappingDetails mappingDetails)
        {
            var tablesToRemove = new List<ITable>();
            // Looks up by the names the tables were created under in the target. A
            // lookup that returns null is skipped.
            foreach (var addedTableName in addedTableNames)
                tablesToRemove.Add(mappingDetails.Target[addedTableName]);

            foreach (var table in tablesToRemove.Where(table => table != null))
                mappingDetails.UnMap(table);
        }

        private void createTableAndTableMappings(
            MappingDetails details,
            string sourceTableName)
        {
            var targetTableName = sourceTableName;
            // If the target already has a table with that name, a GUID suffix is added. For
            // example, "X" becomes "X_" followed by a new GUID, so an existing target table is
            // never reused.
            if (details.Target[sourceTableName] != null)
                targetTableName = string.Format("{0}_{1}", sourceTableName, Guid.NewGuid());

            var targetTable = details.Target.AddNewTable(targetTableName);
            // The target's own TableName is recorded, so removal looks up exactly the table
            // created here.
            addedTableNames.Add(targetTable.TableName);
            var sourceTable = details.Source[sourceTableName];

            var tableMapping = details.Map(sourceTable.TableName, targetTable.TableName);
            foreach (var sourceColumn in sourceTable.Columns)
            {
                // Each source column is copied with the same field name, display name and type,
                // and mapped to a column of the same name.
                targetTable.AddNewColumn(
                  sourceColumn.FieldName,
                  sourceColumn.DisplayName,
                  sourceColumn.DataType);
                tableMapping.Map(sourceColumn.FieldName, sourceColumn.FieldName);
            }
        }
    }
}

/*
 * Writes the validated association rows to the database after an import. SaveToDataStore builds a
 * table from the database resource description of the stored association table, turns each
 * main-table row into one positional record, and hands the filled table to the table helper to
 * update. The pre- and post-exchange steps do nothing.
 */
using System;
using System.Data;
using Cysalix.Data.Database;
using Cysalix.DataExchange.Core;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Data;
using MyData.Resource;

namespace MyData.Components.AssociatedAssets.DataExchange
{
    internal class ImportStrategy : IDataContainerExchangeStrategy
    {
        private readonly DataContainer _dataContainer;
        private readonly IXmlResourceService _xmlResourceService;
        private readonly IDatabaseService _databaseService;

        public ImportStrategy(DataContainer dataContainer, IDatabaseService databaseService, IXmlResourceService xmlResourceService)
        {
            _dataContainer = dataContainer;
            _databaseService = databaseService;
            _xmlResourceService = xmlResourceService;
        }

        public IDataContainer DataContainer
        {
            get { return _dataContainer; }
        }

        /// <summary>
        /// No preparation is needed before the exchange; all database work happens in
        /// SaveToDataStore.
        /// </summary>
        public void PreExchange(MappingDetails mappingDetails)
        {
        }

        public void PostExchange(MappingDetails mappingDetails)
        {
        }

        public void SaveToDataStore()
        {
            DataTable template = MDDataTableHelper.CreateDataTable(_xmlResourceService.GetDocument(XmlType.Database, "System.SubAssets.xml"));
            foreach (DataColumn column in template.Columns)
            {
                // Unique is cleared on every column so that rows with repeated values can still be
                // added to the template.
                column.Unique = false;
            }
            var tableHelper = new MDDataTableHelper(template, _databaseService);

            // Every row in the main table is written, one template row each.
            foreach (AssociatedAssetsDataSet.MainTableRow row in _dataContainer.Data.MainTable.Rows)
            {
                template.Rows.Add(CreateDbItemArray(row));
            }

            ((CysalixDataTableHelper)tableHelper).UpdateDataTable(null, true);
        }

        private static object[] CreateDbItemArray(AssociatedAssetsDataSet.MainTableRow row)
        {
            // The values are positional and must follow the template's column order: parent form
            // identifier, parent unique id, child form identifier, child unique id, association
            // type, timestamp. Every record gets the ParentChild type and the time the array is
            // built.
            return new object[]
                       {
                           row.ParentAssetParentForm.Identifier,
                           row.ParentUniqueId,
                           row.ChildAssetParentForm.Identifier,
                           row.ChildUniqueId,
                           AssociationType.ParentChild,
                           DateTime.Now
                       };
        }
    }
}

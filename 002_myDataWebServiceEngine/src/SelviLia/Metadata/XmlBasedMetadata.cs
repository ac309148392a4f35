/*
 * Wraps one asset category's metadata, exposing its title, table names, fields and calculations,
 * and loads that category's records into DataTables. Most data methods build a table from the data
 * metadata, fill it through a helper, a search routine or a repository, and then run
 * ApplyCalculations. ApplyCalculations evaluates every row over one open connection, as at the end
 * of today and the current financial-year start. The column-list GetData also creates a token for
 * the current valuation period around the fill and calculation and disposes it afterwards.
 * GetDataWithoutCalculation and GetGisData skip calculation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Cysalix.Data.Database;
using Cysalix.Common.Util;
using log4net;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.Components.ValuationPeriod;
using MyData.Metadata;
using myDataWebService.Data;

namespace myDataWebService.Engine.SelviLia.Metadata
{
    /// <summary>
    /// Every member reads straight through _assetCategoryMetaData with nothing cached here, so
    /// results follow the wrapped object.
    /// </summary>
    public class XmlBasedMetadata : IXmlBasedMetadata
    {
        private readonly IAssetCategoryMetadata _assetCategoryMetaData;

        public XmlBasedMetadata(IAssetCategoryMetadata dataMetaData)
        {
            _assetCategoryMetaData = dataMetaData;
        }

        public string Title
        {
            get { return _assetCategoryMetaData.UIMetadata.DisplayName; }
        }

        public string TableName
        {
            get { return _assetCategoryMetaData.DataMetadata.TableName; }
        }

        public string GisTableName
        {
            get { return _assetCategoryMetaData.DataMetadata.GisTableName; }
        }

        public string GisViewTableName
        {
            get { return _assetCategoryMetaData.DataMetadata.GisViewTableName; }
        }

        public IEnumerable<IFieldItem> Fields
        {
            get { return _assetCategoryMetaData.DataMetadata.Fields; }
        }

        public IFieldItem GetField(string fieldRef)
        {
            return _assetCategoryMetaData.DataMetadata.GetFieldItem(fieldRef);
        }

        /// <summary>
        /// Returns the same sequence as the Fields property.
        /// </summary>
        public IEnumerable<IFieldItem> GetFields()
        {
            return _assetCategoryMetaData.DataMetadata.Fields;
        }

        public IAssetCategoryMetadata GetAssetCategoryMetadata
        {
            get { return _assetCategoryMetaData; }
        }

        public IEnumerable<ICalculation> Calculations
        {
            get { return _assetCategoryMetaData.DataMetadata.GetCalculations(); }
        }

        private static readonly ILog log = LogManager.GetLogger(typeof(XmlBasedMetadata));

        /// <summary>
        /// Calculation runs only when no column list is given or when a requested field depends on
        /// more than one field, so a list of plain stored fields comes back as read.
        /// </summary>
        public DataTable GetData(IDatabaseService databaseService, string[] columnsToRetrieve = null)
        {
            var applyCalculation = false;
            string[] fieldsToRetrieve = null;
            if (columnsToRetrieve != null && columnsToRetrieve.Length > 0)
            {
                // The column chooser below reads this list while the table fills, so it must be set
                // before FillDataTable; it belongs to this call only.
                fieldsToRetrieve = columnsToRetrieve;
                //apply calculation if the select fields were calculations
                if (fieldsToRetrieve.Select(fieldName => _assetCategoryMetaData.GetAllDependentFields(_assetCategoryMetaData.DataMetadata.GetFieldItem(fieldName)))
                    .Any(fields => fields.Count() > 1))
                {
                    // This is reached only if at least one requested field's dependent-field list
                    // has more than one entry; lists of one or none leave calculation off.
                    applyCalculation = true;
                }
            }
            else
            {
                // With no list, every persistent column is loaded and all calculations apply.
                fieldsToRetrieve = null;
                applyCalculation = true;
            }

            // get current revaluation
            var currentRevaluation = ValuationPeriodManager.Instance.GetValuationPeriod(FinancialYearHelper.Instance.CurrentStartDate);

            // The token covers both the fill and the calculation, and the finally block disposes
            // it even if either of them throws.
            var token = ValuationPeriodManager.Instance.CreateTokenWithData(
                currentRevaluation, new[] { _assetCategoryMetaData });

            try
            {
                // The helper starts from the empty schema table, and the lambda passes this call's
                // field list to ColumnChooser for each column.
                var dataHelper = new CysalixDataTableHelper(_assetCategoryMetaData.DataMetadata.ToDataTable(), column => ColumnChooser(column, fieldsToRetrieve), databaseService);
                dataHelper.FillDataTable();

                var dataTable = dataHelper.DataTable;

                if (applyCalculation)
                {
                    // ApplyCalculations does not replace the table; it evaluates its rows in
                    // place.
                    ApplyCalculations(ref dataTable, databaseService);
                }

                return dataTable;
            }
            finally
            {
                if (token != null)
                {
                    token.Dispose();
                }
            }
        }

        public DataTable GetData(IDatabaseService databaseService, IEnumerable<FieldValuePairContract> criteria)
        {
            var table = _assetCategoryMetaData.DataMetadata.ToDataTable();
            // The flag goes on the table before it is filled, and calculations are then applied
            // explicitly once the search data is in.
            table.ExtendedProperties["SuspendCalculations"] = true;

            // Rows are selected by the field/value criteria, not by internal id.
            DataHelper.PopulateSearchData(table, databaseService, criteria);

            //calculate
            ApplyCalculations(ref table, databaseService);

            return table;
        }

        public DataTable GetData(IDatabaseService databaseService, WherePackage wherePackage)
        {
            var table = _assetCategoryMetaData.DataMetadata.ToDataTable();
            // Same pattern as the criteria overload, but rows are selected by the supplied where
            // package.
            table.ExtendedProperties["SuspendCalculations"] = true;

            DataHelper.PopulateData(table, databaseService, wherePackage);

            //calculate
            ApplyCalculations(ref table, databaseService);

            return table;
        }

        public DataTable GetData(IDatabaseService databaseService, IEnumerable<int> internalIds)
        {
            var myDataRepository = new MyData.Data.DatabaseRepository(_assetCategoryMetaData.DataMetadata, databaseService);

            // An empty id list gives "1=0 ", which matches no record, so none is returned.
            var whereClause = createWhereClause(internalIds);

            var queryPackage = new WherePackage(whereClause);
            // Passing IsPersistantColumn limits the read to persistent columns before the
            // calculations fill in the rest.
            var table = myDataRepository.GetRows(queryPackage, MyData.Metadata.DataMetadata.IsPersistantColumn);

            //calculate
            ApplyCalculations(ref table, databaseService);

            return table;

        }

        public DataTable GetGisData(IDatabaseService databaseService, int assetInternalId)
        {
            var dataTable = _assetCategoryMetaData.DataMetadata.ToGisDataTable();

            // The id is an int, so it is formatted straight into the clause; for example, 42 gives
            // "([AssetUniqueID] = 42)".
            var whereClause = string.Format("([{0}] = {1})", "AssetUniqueID", assetInternalId);

            DataHelper.PopulateData(dataTable, databaseService, new WherePackage(whereClause));

            return dataTable;
        }

        /// <summary>
        /// Same query as the id-list GetData, but the stored values are returned with no
        /// calculation.
        /// </summary>
        public DataTable GetDataWithoutCalculation(IDatabaseService databaseService, IEnumerable<int> internalIds)
        {
            var myDataRepository = new MyData.Data.DatabaseRepository(_assetCategoryMetaData.DataMetadata, databaseService);

            var whereClause = createWhereClause(internalIds);

            var queryPackage = new WherePackage(whereClause);
            var table = myDataRepository.GetRows(queryPackage, MyData.Metadata.DataMetadata.IsPersistantColumn);

            return table;
        }

        private void ApplyCalculations(ref DataTable dataTable, IDatabaseService databaseService)
        {
            // One connection is opened for the whole row loop, and the using block disposes it
            // when the loop ends or throws.
            using (var connection = databaseService.CreateConnection())
            {
                connection.Open();

                foreach (DataRow row in dataTable.Rows)
                {
                    // Each row is evaluated against this category's metadata, as at the end of the
                    // current day and the current financial-year start.
                    row.EvaluateTo(_assetCategoryMetaData, DateTimeHelper.ToEndOfDay(DateTime.Now), FinancialYearHelper.Instance.CurrentStartDate, connection);
                }
            }
        }

        private string createWhereClause(IEnumerable<int> internalIds)
        {
            // internalIds must not be null, because Any would throw; an empty list gives a clause
            // that matches nothing.
            if (!internalIds.Any())
            {
                log.Debug("There are no internal id.");
                return "1=0 ";
            }

            log.Debug("Building list records to fetch based on internal id.");
            // Builds an IN-style condition on uniqueID from the ids.
            var whereClause = QueryGenerateHelper.WhereIn("uniqueID", internalIds, false, false);
            log.DebugFormat("Records to fetch are '{0}'.", whereClause);

            return whereClause;
        } 

        private static bool ColumnChooser(DataColumn column, string[] fieldsToRetrieve)
        {
            // With a list, a column is kept only if its name matches an entry exactly and
            // case-sensitively: {"Name"} keeps "Name" but not "name".
            if (fieldsToRetrieve != null && fieldsToRetrieve.Length > 0)
            {
                return fieldsToRetrieve.Any(field => column.ColumnName.Equals(field));
            }

            // With no list, every persistent column is kept.
            return MyData.Metadata.DataMetadata.IsPersistantColumn(column); 
        }
    }
}

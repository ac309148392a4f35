/*
 * Gives the exchange engine a typed table to fill: the key columns plus every entry of
 * ValueColumns, wrapped in a data container. PostExchange then copies the mapped target rows into
 * dictionaries. DoObjectDataExchange uses those dictionaries to update existing inspection items
 * inside one unit of work. The calls must come in the order PreExchange, PostExchange,
 * DoObjectDataExchange, because _rows is filled only by PostExchange. The two counters describe
 * only the most recent DoObjectDataExchange.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.Data.Database;
using Cysalix.DataExchange.Core;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.Components.Services;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Modules.DataExchange.Inspection
{
    /// <summary>
    /// Updates the assets of inspections from a source: each row names an inspection
    /// (InspectionID) and one of its assets (AssetID, and AssetCategory by its label where two
    /// categories share an ID), and gives the values of that inspection item (invoice, date,
    /// quantities, costs, weather, comments, further work, quality check). Rows matching no
    /// inspection item are counted as skipped; nothing is created.
    /// </summary>
    public class InspectionsAssetsStrategy : IDataContainerExchangeStrategy
    {
        /// <summary>
        /// The same name builds the data set table and addresses it in the container and its
        /// required flags, so the two uses must stay equal.
        /// </summary>
        public const string TableName = "InspectionAssets";
        public const string InspectionIDColumn = "InspectionID";
        public const string AssetCategoryColumn = "AssetCategory";
        public const string AssetIDColumn = "AssetID";

        /// <summary>The inspection item values a row may set, with their types.</summary>
        internal static readonly KeyValuePair<string, Type>[] ValueColumns =
        {
            new KeyValuePair<string, Type>("InvoiceNumber", typeof(string)),
            new KeyValuePair<string, Type>("InspectionDate", typeof(DateTime)),
            new KeyValuePair<string, Type>("Quantity", typeof(double)),
            new KeyValuePair<string, Type>("EstimatedCost", typeof(double)),
            new KeyValuePair<string, Type>("ActualQuantity", typeof(double)),
            new KeyValuePair<string, Type>("ActualCost", typeof(double)),
            new KeyValuePair<string, Type>("WeatherCondition", typeof(string)),
            new KeyValuePair<string, Type>("Comments", typeof(string)),
            new KeyValuePair<string, Type>("IsFurtherWorkRequired", typeof(bool)),
            new KeyValuePair<string, Type>("QualityCheck", typeof(string))
        };

        private readonly IAssetRegisterService _assetRegisterService;
        private readonly IDatabaseService _databaseService;
        private readonly DataContainer _dataContainer;
        /// <summary>
        /// One dictionary per target row, keyed by mapped field name. PreExchange and PostExchange
        /// clear it, PostExchange fills it, and DoObjectDataExchange only reads it.
        /// </summary>
        private readonly List<Dictionary<string, object>> _rows = new List<Dictionary<string, object>>();

        public InspectionsAssetsStrategy(IAssetRegisterService assetRegisterService, IDatabaseService databaseService)
        {
            _assetRegisterService = assetRegisterService;
            _databaseService = databaseService;

            var dataSet = new DataSet("InspectionAssets");
            var table = dataSet.Tables.Add(TableName);
            // InspectionID is typed int, which suits the Convert.ToInt32 in FindInspectionItem.
            // AssetID and AssetCategory are strings, matched against asset text.
            table.Columns.Add(InspectionIDColumn, typeof(int));
            table.Columns.Add(AssetCategoryColumn, typeof(string));
            table.Columns.Add(AssetIDColumn, typeof(string));
            foreach (var column in ValueColumns)
            {
                table.Columns.Add(column.Key, column.Value);
            }
            _dataContainer = new DataContainer(dataSet, false, TableName);
            // Only the inspection and asset IDs are required. AssetCategory may be left out
            // because FindInspectionItem treats a missing or empty label as matching any category.
            _dataContainer[TableName][InspectionIDColumn].IsRequired = true;
            _dataContainer[TableName][AssetIDColumn].IsRequired = true;
        }

        /// <summary>Inspection items updated by the last DoObjectDataExchange.</summary>
        public int UpdateRecordsCount { get; private set; }

        /// <summary>Rows of the last DoObjectDataExchange that matched no inspection item.</summary>
        public int SkippedRecordsCount { get; private set; }

        /// <summary>The rows read by the last transformation, by column.</summary>
        public IList<Dictionary<string, object>> Rows
        {
            get { return _rows; }
        }

        public IDataContainer DataContainer
        {
            get { return _dataContainer; }
        }

        public void PreExchange(MappingDetails mappingDetails)
        {
            _rows.Clear();
        }

        /// <summary>Reads the mapped columns of the transformed rows.</summary>
        public void PostExchange(MappingDetails mappingDetails)
        {
            _rows.Clear();
            // Prefers the mapping that targets this strategy's own container and otherwise takes
            // the first one. With no mappings _rows stays empty, so DoObjectDataExchange commits
            // an empty unit of work with both counts at 0.
            var mapping = mappingDetails.Mappings.FirstOrDefault(m => ReferenceEquals(m.Target.DataContainer, _dataContainer))
                          ?? mappingDetails.Mappings.FirstOrDefault();
            if (mapping == null) return;
            // Only mapped columns become dictionary keys, so an unmapped value column is absent
            // from the row and the item's current value stays untouched.
            var mapped = mapping.Mappings.Select(m => m.TargetColumn.FieldName).ToList();
            foreach (IRow row in mapping.Target.Rows)
            {
                var values = new Dictionary<string, object>();
                foreach (string name in mapped)
                {
                    object value = row.GetValue(mapping.Target[name]);
                    // DBNull becomes null so that DoObjectDataExchange skips it. For example, an
                    // empty ActualCost cell keeps the item's existing cost instead of writing 0.
                    values[name] = value is DBNull ? null : value;
                }
                _rows.Add(values);
            }
        }

        /// <summary>
        /// Sets the values of each row on its inspection item and saves them together.
        /// </summary>
        public void DoObjectDataExchange()
        {
            UpdateRecordsCount = 0;
            SkippedRecordsCount = 0;
            // All rows share one unit of work. If a Convert call throws on a bad value, the
            // exception leaves the using block before CommitChanges, so no row of that run is
            // stored.
            using (var unitOfWork = new UnitOfWork())
            {
                foreach (var row in _rows)
                {
                    var item = FindInspectionItem(unitOfWork, row);
                    if (item == null)
                    {
                        SkippedRecordsCount++;
                        continue;
                    }
                    foreach (var column in ValueColumns)
                    {
                        object value;
                        // A value that is missing or null leaves the property as it was. Only
                        // present, non-null values overwrite.
                        if (!row.TryGetValue(column.Key, out value) || value == null) continue;
                        SetValue(item, column.Key, value);
                    }
                    item.Save();
                    // Counts every matched row, even one whose values were all null and so changed
                    // nothing.
                    UpdateRecordsCount++;
                }
                unitOfWork.CommitChanges();
            }
        }

        /// <summary>
        /// Returns null when the inspection ID or asset ID is missing, when no inspection has that
        /// ID, or when none of its assets match. Each of these cases makes the caller count the row
        /// as skipped.
        /// </summary>
        private static InspectionsAssets FindInspectionItem(UnitOfWork unitOfWork, Dictionary<string, object> row)
        {
            object inspectionId, assetId, category;
            if (!row.TryGetValue(InspectionIDColumn, out inspectionId) || inspectionId == null) return null;
            if (!row.TryGetValue(AssetIDColumn, out assetId) || assetId == null) return null;
            row.TryGetValue(AssetCategoryColumn, out category);

            var inspection = unitOfWork.FindObject<Entity.XPO.Inspection>(CriteriaOperator.Parse("ID = ?", Convert.ToInt32(inspectionId)));
            if (inspection == null) return null;
            string asset = Convert.ToString(assetId);
            string label = category == null ? null : Convert.ToString(category);
            // Asset IDs are compared ignoring case. When a label is given it may equal either the
            // asset's category label or its category, and the first match wins. Example: AssetID
            // "p-12" with no label matches the first asset "P-12" in any category, while label
            // "Pipes" limits the match to that category.
            return inspection.Assets.Cast<InspectionsAssets>().FirstOrDefault(a =>
                a.Assets != null
                && string.Equals(a.Assets.AssetID, asset, StringComparison.OrdinalIgnoreCase)
                && (string.IsNullOrEmpty(label)
                    || string.Equals(a.Assets.AssetCategoryLabel, label, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(a.Assets.AssetCategory, label, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>
        /// Each name converts the raw value to the property's type. Names not listed are ignored.
        /// An incompatible value such as "abc" for Quantity makes Convert throw.
        /// </summary>
        private static void SetValue(InspectionsAssets item, string name, object value)
        {
            switch (name)
            {
                case "InvoiceNumber": item.InvoiceNumber = Convert.ToString(value); break;
                case "InspectionDate": item.InspectionDate = Convert.ToDateTime(value); break;
                case "Quantity": item.Quantity = Convert.ToDouble(value); break;
                case "EstimatedCost": item.EstimatedCost = Convert.ToDouble(value); break;
                case "ActualQuantity": item.ActualQuantity = Convert.ToDouble(value); break;
                case "ActualCost": item.ActualCost = Convert.ToDouble(value); break;
                case "WeatherCondition": item.WeatherCondition = Convert.ToString(value); break;
                case "Comments": item.Comments = Convert.ToString(value); break;
                case "IsFurtherWorkRequired": item.IsFurtherWorkRequired = Convert.ToBoolean(value); break;
                case "QualityCheck": item.QualityCheck = Convert.ToString(value); break;
            }
        }
    }
}

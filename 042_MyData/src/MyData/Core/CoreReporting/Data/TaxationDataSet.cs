/*
 * Defines the typed DataSet behind the depreciation report: one table of thirty columns, and a row
 * class with typed accessors for some of those columns. A caller can pass every value to
 * AddTaxationRow in a single call. Or it can call CreateRow to get a detached row pre-filled from
 * a source taxation row, set the value and classification columns itself, and then add it with the
 * AddTaxationRow overload that takes a row. The DataSet constructor creates the table and
 * registers it, so Taxation is never null after construction.
 */
using System;
using System.Data;
using Cysalix.Common.Util;

namespace MyData.Core.CoreReporting.Data
{
    /// <summary>
    /// The depreciation (taxation) report: one row per value of one taxation component of an
    /// asset, by value type (replacement value, accumulated depreciation, written down value,
    /// profit/loss...) and movement (opening balance, addition, write-off, closing balance...).
    /// </summary>
    public class TaxationDataSet : DataSet
    {
        public TaxationDataSet()
        {
            DataSetName = "TaxationDataSet";
            // The table is held in the property and also added to Tables, so code reaching it by
            // the name "Taxation" and code using the property share one instance.
            Taxation = new TaxationDataTable();
            Tables.Add(Taxation);
        }

        public TaxationDataTable Taxation { get; private set; }

        public class TaxationDataTable : ReportTable<TaxationRow>
        {
            /// <summary>
            /// Columns are declared as alternating name and type pairs. The row factory is what the
            /// cast in CreateRow relies on to get TaxationRow instances. The column names are the
            /// keys used by the row accessors and by CreateRow, so renaming a column means renaming
            /// every string that refers to it.
            /// </summary>
            public TaxationDataTable()
                : base("Taxation", builder => new TaxationRow(builder),
                    "CategoryName", typeof(string), "ComponentName", typeof(string), "AssetID", typeof(string),
                    "DepreciationModel", typeof(string), "BaseValue", typeof(double), "ResidualPercentage", typeof(double),
                    "DepreciableValue", typeof(double), "EffectiveDate", typeof(DateTime), "EffectiveLife", typeof(int),
                    "SegmentName", typeof(string), "ComponentUniqueID", typeof(string), "AssetName", typeof(string),
                    "WriteoffDate", typeof(DateTime), "SaleProceeds", typeof(double), "ValueType", typeof(string),
                    "ValueSubType", typeof(string), "Value", typeof(double), "AssetZone", typeof(string),
                    "AssetClass", typeof(string), "AssetSubClass", typeof(string), "FinancialClass", typeof(string),
                    "FinancialSubClass", typeof(string), "AssetType", typeof(string), "AssetSubType", typeof(string),
                    "GLNumber", typeof(string), "ProjectCode", typeof(string), "CostCentre", typeof(string),
                    "DepreciationNumber", typeof(string), "JobNumber", typeof(string), "AcquisitionType", typeof(string))
            {
            }

            /// <summary>
            /// Builds and adds a row in one step. The thirty arguments are handed on in exactly the
            /// order the constructor declares the columns. Adding, removing or reordering a column
            /// therefore needs the same change both in this parameter list and in the call below.
            /// </summary>
            public TaxationRow AddTaxationRow(string categoryName, string componentName, string assetID, string depreciationModel,
                double baseValue, double residualPercentage, double depreciableValue, DateTime effectiveDate, int effectiveLife,
                string segmentName, string componentUniqueID, string assetName, DateTime writeoffDate, double saleProceeds,
                string valueType, string valueSubType, double value, string assetZone, string assetClass, string assetSubClass,
                string financialClass, string financialSubClass, string assetType, string assetSubType, string glNumber,
                string projectCode, string costCentre, string depreciationNumber, string jobNumber, string acquisitionType)
            {
                return AddValues(categoryName, componentName, assetID, depreciationModel, baseValue, residualPercentage,
                    depreciableValue, effectiveDate, effectiveLife, segmentName, componentUniqueID, assetName, writeoffDate,
                    saleProceeds, valueType, valueSubType, value, assetZone, assetClass, assetSubClass, financialClass,
                    financialSubClass, assetType, assetSubType, glNumber, projectCode, costCentre, depreciationNumber,
                    jobNumber, acquisitionType);
            }

            /// <summary>
            /// Meant for rows from CreateRow or NewRow of this table. DataRowCollection.Add throws
            /// an ArgumentException for a row that belongs to another table or is already in this
            /// one.
            /// </summary>
            public void AddTaxationRow(TaxationRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// A new row (not yet added) of the given asset, holding the taxation component's own
            /// fields (depreciation model, base value, residual percentage, depreciable value,
            /// effective date and life, write-off date, sale proceeds, acquisition type).
            /// </summary>
            public TaxationRow CreateRow(TaxationDataSet dataSet, DataRow taxationRow, string assetID, string categoryName,
                string assetName, string segmentName)
            {
                // NewRow returns a detached row, so nothing appears in the table until the caller
                // passes it to AddTaxationRow. Columns not set below (value type, sub-type, value
                // and the classification fields) are left for the caller to fill.
                var row = (TaxationRow)NewRow();
                row["CategoryName"] = categoryName;
                row["AssetID"] = assetID;
                row["AssetName"] = assetName;
                row["SegmentName"] = segmentName;
                // Source field names differ from the column names: uniqueID fills
                // ComponentUniqueID, writeOffDate fills WriteoffDate and taxationAcquisitionType
                // fills AcquisitionType. This mapping has to be kept by hand when either side
                // changes.
                row["ComponentName"] = taxationRow.GetPropertyValue<string>("componentName");
                row["ComponentUniqueID"] = taxationRow.GetPropertyValue<string>("uniqueID");
                row["DepreciationModel"] = taxationRow.GetPropertyValue<string>("depreciationModel");
                // Each numeric or date field is read with the type its column declares (double,
                // DateTime or int), so the stored values match the schema set up in the
                // constructor.
                row["BaseValue"] = taxationRow.GetPropertyValue<double>("baseValue");
                row["ResidualPercentage"] = taxationRow.GetPropertyValue<double>("residualPercentage");
                row["DepreciableValue"] = taxationRow.GetPropertyValue<double>("depreciableValue");
                row["EffectiveDate"] = taxationRow.GetPropertyValue<DateTime>("effectiveDate");
                row["EffectiveLife"] = taxationRow.GetPropertyValue<int>("effectiveLife");
                row["WriteoffDate"] = taxationRow.GetPropertyValue<DateTime>("writeOffDate");
                row["SaleProceeds"] = taxationRow.GetPropertyValue<double>("saleProceeds");
                row["AcquisitionType"] = taxationRow.GetPropertyValue<string>("taxationAcquisitionType");
                return row;
            }
        }

        public class TaxationRow : ReportTableRow
        {
            /// <summary>
            /// Internal, so code outside this assembly gets rows only through the table's factory,
            /// never by constructing them directly.
            /// </summary>
            internal TaxationRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Only the value and classification columns have typed properties; these are the ones
            /// a caller fills after CreateRow. The component fields that CreateRow sets are reached
            /// through the indexer by column name.
            /// </summary>
            public string ValueType { get { return Get<string>("ValueType"); } set { Set("ValueType", value); } }
            public double Value { get { return Get<double>("Value"); } set { Set("Value", value); } }
            public string AssetZone { get { return Get<string>("AssetZone"); } set { Set("AssetZone", value); } }
            public string AssetClass { get { return Get<string>("AssetClass"); } set { Set("AssetClass", value); } }
            public string AssetSubClass { get { return Get<string>("AssetSubClass"); } set { Set("AssetSubClass", value); } }
            public string AssetType { get { return Get<string>("AssetType"); } set { Set("AssetType", value); } }
            public string AssetSubType { get { return Get<string>("AssetSubType"); } set { Set("AssetSubType", value); } }
            public string FinancialClass { get { return Get<string>("FinancialClass"); } set { Set("FinancialClass", value); } }
            public string FinancialSubClass { get { return Get<string>("FinancialSubClass"); } set { Set("FinancialSubClass", value); } }
            public string GLNumber { get { return Get<string>("GLNumber"); } set { Set("GLNumber", value); } }
            public string CostCentre { get { return Get<string>("CostCentre"); } set { Set("CostCentre", value); } }
            public string ProjectCode { get { return Get<string>("ProjectCode"); } set { Set("ProjectCode", value); } }
            public string DepreciationNumber { get { return Get<string>("DepreciationNumber"); } set { Set("DepreciationNumber", value); } }
            public string JobNumber { get { return Get<string>("JobNumber"); } set { Set("JobNumber", value); } }
        }
    }
}

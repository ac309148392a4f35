/*
 * Defines the data set for the financial reconciliation details report: one table of forty-six
 * columns, one row per component, and a row class with no properties of its own. Rows are created
 * and filled in a single call through AddReconciledDetailsRow, which hands its forty-six arguments
 * on in the same order as the columns. ExternalValuationDetailsDataSet declares a table of the
 * same name whose first forty-six columns are these, so a change to this column list keeps the two
 * alike only if it is made there too.
 */
using System;
using System.Data;

namespace MyData.Core.CoreReporting.Data
{
    /// <summary>
    /// The financial reconciliation details report: per component of each asset, its closing values
    /// at close 1 and close 2, depreciation, the valuation inputs (consumption rate, lives,
    /// measure, unit rate, SPI, age, dates) and the asset's classification.
    /// </summary>
    public class ReconciledDetailsDataSet : DataSet
    {
        public ReconciledDetailsDataSet()
        {
            DataSetName = "ReconciledDetailsDataSet";
            // The property is set before Tables.Add so that it and the Tables entry named
            // ReconciledDetails are the same table.
            ReconciledDetails = new ReconciledDetailsDataTable();
            Tables.Add(ReconciledDetails);
        }

        public ReconciledDetailsDataTable ReconciledDetails { get; private set; }

        public class ReconciledDetailsDataTable : ReportTable<ReconciledDetailsRow>
        {
            /// <summary>
            /// Columns are name and type pairs. The closing figures, depreciation and most
            /// valuation inputs are doubles; DateOfRecognition and ValuationDate are DateTime;
            /// UnitType and ValuationMatrix are text among them.
            /// </summary>
            public ReconciledDetailsDataTable()
                : base("ReconciledDetails", builder => new ReconciledDetailsRow(builder),
                    "FarNumber", typeof(string), "AssetID", typeof(string), "AssetName", typeof(string), "FinancialClass", typeof(string),
                    "FinancialSubClass", typeof(string), "FAClass", typeof(string), "FASubClass", typeof(string), "Closing1RV", typeof(double),
                    "Closing1AccDep", typeof(double), "Closing1WDV", typeof(double), "Closing1ResidualValue", typeof(double), "DepreciationExpense", typeof(double),
                    "Closing2RV", typeof(double), "Closing2AccDep", typeof(double), "Closing2WDV", typeof(double), "Closing2ResidualValue", typeof(double),
                    "ConsumptionRate", typeof(double), "UsefulLife", typeof(double), "RUL", typeof(double), "Measure", typeof(double),
                    "UnitType", typeof(string), "URR", typeof(double), "SPI", typeof(double), "ValuationMatrix", typeof(string),
                    "Age", typeof(double), "DateOfRecognition", typeof(DateTime), "ValuationDate", typeof(DateTime), "RecognitionType", typeof(string),
                    "AssetDescription", typeof(string), "SegmentName", typeof(string), "Suburb", typeof(string), "Locality", typeof(string),
                    "AssetClass", typeof(string), "AssetSubClass", typeof(string), "AssetType", typeof(string), "AssetSubType", typeof(string),
                    "CostCentre", typeof(string), "CostCode", typeof(string), "JobNumber", typeof(string), "ProjectCode", typeof(string),
                    "DepreciationNumber", typeof(string), "FairValueClass", typeof(string), "FairValueHierarchy", typeof(string), "ValuationMethod", typeof(string),
                    "FairValue", typeof(double), "AuditComments", typeof(string))
            {
            }

            public ReconciledDetailsRow AddReconciledDetailsRow(string farNumber, string assetID, string assetName, string financialClass, string financialSubClass, string fAClass, string fASubClass, double closing1RV, double closing1AccDep, double closing1WDV, double closing1ResidualValue, double depreciationExpense, double closing2RV, double closing2AccDep, double closing2WDV, double closing2ResidualValue, double consumptionRate, double usefulLife, double rUL, double measure, string unitType, double uRR, double sPI, string valuationMatrix, double age, DateTime dateOfRecognition, DateTime valuationDate, string recognitionType, string assetDescription, string segmentName, string suburb, string locality, string assetClass, string assetSubClass, string assetType, string assetSubType, string costCentre, string costCode, string jobNumber, string projectCode, string depreciationNumber, string fairValueClass, string fairValueHierarchy, string valuationMethod, double fairValue, string auditComments)
            {
                // AddValues gets no column names, so the order here is the column order. The
                // thirteen doubles that run from closing1RV to measure, and the long run of
                // classification strings, can be swapped without a compile error, and such a swap
                // only shows in the report's figures.
                return AddValues(farNumber, assetID, assetName, financialClass, financialSubClass, fAClass, fASubClass, closing1RV, closing1AccDep, closing1WDV, closing1ResidualValue, depreciationExpense, closing2RV, closing2AccDep, closing2WDV, closing2ResidualValue, consumptionRate, usefulLife, rUL, measure, unitType, uRR, sPI, valuationMatrix, age, dateOfRecognition, valuationDate, recognitionType, assetDescription, segmentName, suburb, locality, assetClass, assetSubClass, assetType, assetSubType, costCentre, costCode, jobNumber, projectCode, depreciationNumber, fairValueClass, fairValueHierarchy, valuationMethod, fairValue, auditComments);
            }
        }

        public class ReconciledDetailsRow : ReportTableRow
        {
            /// <summary>
            /// No typed accessors: values are read back by the column names declared in the table
            /// constructor.
            /// </summary>
            internal ReconciledDetailsRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}

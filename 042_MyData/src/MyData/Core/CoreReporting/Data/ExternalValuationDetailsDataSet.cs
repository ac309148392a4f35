/*
 * Defines the data set for the external valuation details report: one table of fifty-nine columns
 * and a row class with no properties of its own, so rows are created and filled in one call
 * through AddReconciledDetailsRow. Its first forty-six columns repeat, with the same order, names
 * and types, those of the ReconciledDetails table in ReconciledDetailsDataSet, and thirteen FA
 * columns follow them. The table and its nested classes share their names with that set's, but
 * because they are nested in different outer classes they are separate types and cannot be passed
 * for one another.
 */
using System;
using System.Data;

namespace MyData.Core.CoreReporting.Data
{
    /// <summary>
    /// The external valuation details report: the financial reconciliation details of each
    /// component with the external valuer's figures for it beside them.
    /// </summary>
    public class ExternalValuationDetailsDataSet : DataSet
    {
        public ExternalValuationDetailsDataSet()
        {
            DataSetName = "ExternalValuationDetailsDataSet";
            // The table keeps the name ReconciledDetails, as in ReconciledDetailsDataSet, so a
            // lookup of Tables["ReconciledDetails"] finds a table in either set.
            ReconciledDetails = new ReconciledDetailsDataTable();
            Tables.Add(ReconciledDetails);
        }

        public ReconciledDetailsDataTable ReconciledDetails { get; private set; }

        public class ReconciledDetailsDataTable : ReportTable<ReconciledDetailsRow>
        {
            /// <summary>
            /// Columns are name and type pairs; DateOfRecognition and ValuationDate are the two
            /// DateTime columns. The last thirteen, from FACategory to FAExtWDV, hold the external
            /// valuer's figures, and of these only FAExtUL, FAExtURR, FAExtRV and FAExtWDV are
            /// doubles.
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
                    "FairValue", typeof(double), "AuditComments", typeof(string), "FACategory", typeof(string), "FAValRecordID", typeof(string),
                    "FAComponentID", typeof(string), "FAValComponentName", typeof(string), "FACompName", typeof(string), "FAValCompType", typeof(string),
                    "FAExtValPattern", typeof(string), "FAExtValPatternIndex", typeof(string), "FAExtOCI", typeof(string), "FAExtUL", typeof(double),
                    "FAExtURR", typeof(double), "FAExtRV", typeof(double), "FAExtWDV", typeof(double))
            {
            }

            public ReconciledDetailsRow AddReconciledDetailsRow(string farNumber, string assetID, string assetName, string financialClass, string financialSubClass, string fAClass, string fASubClass, double closing1RV, double closing1AccDep, double closing1WDV, double closing1ResidualValue, double depreciationExpense, double closing2RV, double closing2AccDep, double closing2WDV, double closing2ResidualValue, double consumptionRate, double usefulLife, double rUL, double measure, string unitType, double uRR, double sPI, string valuationMatrix, double age, DateTime dateOfRecognition, DateTime valuationDate, string recognitionType, string assetDescription, string segmentName, string suburb, string locality, string assetClass, string assetSubClass, string assetType, string assetSubType, string costCentre, string costCode, string jobNumber, string projectCode, string depreciationNumber, string fairValueClass, string fairValueHierarchy, string valuationMethod, double fairValue, string auditComments, string fACategory, string fAValRecordID, string fAComponentID, string fAValComponentName, string fACompName, string fAValCompType, string fAExtValPattern, string fAExtValPatternIndex, string fAExtOCI, double fAExtUL, double fAExtURR, double fAExtRV, double fAExtWDV)
            {
                // AddValues receives no column names, so each argument lands in the column at its
                // position. A column added to or moved in the constructor list needs the same
                // change in both the parameter list and this call; otherwise values shift into the
                // wrong columns or do not fit a column's type.
                return AddValues(farNumber, assetID, assetName, financialClass, financialSubClass, fAClass, fASubClass, closing1RV, closing1AccDep, closing1WDV, closing1ResidualValue, depreciationExpense, closing2RV, closing2AccDep, closing2WDV, closing2ResidualValue, consumptionRate, usefulLife, rUL, measure, unitType, uRR, sPI, valuationMatrix, age, dateOfRecognition, valuationDate, recognitionType, assetDescription, segmentName, suburb, locality, assetClass, assetSubClass, assetType, assetSubType, costCentre, costCode, jobNumber, projectCode, depreciationNumber, fairValueClass, fairValueHierarchy, valuationMethod, fairValue, auditComments, fACategory, fAValRecordID, fAComponentID, fAValComponentName, fACompName, fAValCompType, fAExtValPattern, fAExtValPatternIndex, fAExtOCI, fAExtUL, fAExtURR, fAExtRV, fAExtWDV);
            }
        }

        public class ReconciledDetailsRow : ReportTableRow
        {
            /// <summary>
            /// The row class adds no typed accessors, so values are read back by the column names
            /// declared in the table constructor.
            /// </summary>
            internal ReconciledDetailsRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}

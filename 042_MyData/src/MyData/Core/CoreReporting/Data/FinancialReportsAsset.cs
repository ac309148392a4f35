/*
 * Wraps one DataRow of asset data for the financial reports, copying the asset-level columns into
 * read-only properties at construction and keeping the row itself. Component-level values are not
 * read up front. Each Get method builds a new ComponentData, CalculatedComponentData,
 * ExtraDataForDetailsReport or ExternalValuationDetailsReport from the same stored row. All of
 * them except ExtraDataForDetailsReport also take a ValuationComponentDescriptor, whose properties
 * name the columns to read. So one asset row can supply data for any number of components, and
 * every property shown here is set only inside its constructor.
 */
using System.Data;
using System.Text.RegularExpressions;
using Cysalix.Common.Util;
using MyData.Components.AssetRegister;

namespace MyData.Core.CoreReporting.Data
{
    /*
     * Wrap the row of the financial asset data so we have an easy way to get component properties for the financial report
     */
    public class FinancialReportsAsset
    {
        // Property factory data

        public int UniqueID { get; private set; }
        public string AssetID { get; private set; }
        public string AssetName { get; private set; }
        public string Zone { get; private set; }
        public string AssetClass { get; private set; }
        public string AssetSubClass { get; private set; }
        public string AssetType { get; private set; }
        public string AssetSubType { get; private set; }
        public string FinancialClass { get; private set; }
        public string FinancialSubClass { get; private set; }
        public string GLNumber_CostCode_BudgetCode { get; private set; }
        public string CostCentre { get; private set; }
        public string ProjectCode { get; private set; }
        public string DepreciationNumber{ get; private set;}
        public string JobNumber { get; private set; }
        public string AssetStatus { get; private set; }
        public string Control { get; private set; }
        public string AuditChangeType { get; private set; }
        public string AuditChangeReason { get; private set; }
        public string AuditComments { get; private set; }

        /// <summary>
        /// The source row is kept so the Get methods below can read further columns from it after
        /// construction. It is held by reference, so later edits to the row show up in objects
        /// built afterwards.
        /// </summary>
        public DataRow AssetRow { get; private set; }

        /// <summary>
        /// Each property is filled from a fixed column name, which does not always match the
        /// property name, as with budgetCode and changeType below.
        /// </summary>
        public FinancialReportsAsset(DataRow assetRow)
        {
            AssetRow = assetRow;
            UniqueID = assetRow.GetPropertyValue<int>("uniqueID");
            AssetID = assetRow.GetPropertyValue<string>("assetID");
            AssetName = assetRow.GetPropertyValue<string>("assetName");
            Zone = assetRow.GetPropertyValue<string>("zone");
            AssetClass = assetRow.GetPropertyValue<string>("assetClass");
            AssetSubClass = assetRow.GetPropertyValue<string>("assetSubClass");
            AssetType = assetRow.GetPropertyValue<string>("assetType");
            AssetSubType = assetRow.GetPropertyValue<string>("assetSubType");
            FinancialClass = assetRow.GetPropertyValue<string>("financialClass");
            FinancialSubClass = assetRow.GetPropertyValue<string>("financialSubClass");
            // This property is read from the single budgetCode column.
            GLNumber_CostCode_BudgetCode = assetRow.GetPropertyValue<string>("budgetCode");
            CostCentre = assetRow.GetPropertyValue<string>("costCentre");
            ProjectCode = assetRow.GetPropertyValue<string>("projectCode");
            DepreciationNumber = assetRow.GetPropertyValue<string>("depreciationNumber");
            JobNumber = assetRow.GetPropertyValue<string>("jobNumber");
            AssetStatus = assetRow.GetPropertyValue<string>("assetStatus");
            Control = assetRow.GetPropertyValue<string>("control");
            // The three audit properties come from the changeType, changeReason and auditComment
            // columns.
            AuditChangeType = assetRow.GetPropertyValue<string>("changeType");
            AuditChangeReason = assetRow.GetPropertyValue<string>("changeReason");
            AuditComments = assetRow.GetPropertyValue<string>("auditComment");

            // Each tab, line feed and carriage return is replaced by one space so the audit
            // comment stays on a single line; "a\r\nb" becomes "a  b" with two spaces. A null or
            // empty comment skips the regex.
            if (!string.IsNullOrEmpty(AuditComments)) AuditComments = Regex.Replace(AuditComments, @"\t|\n|\r", " ");
        }

        /// <summary>
        /// Builds a fresh ComponentData on every call from the stored row, with the descriptor
        /// choosing which columns to read. Nothing is cached, so repeated calls read the row again.
        /// </summary>
        public Data.ComponentData GetComponentData(ValuationComponentDescriptor component)
        {
            return new ComponentData(AssetRow, component);
        }
        /// <summary>
        /// Same pattern as GetComponentData but for the calculated columns, again a new object per
        /// call.
        /// </summary>
        public Data.CalculatedComponentData GetCalculatedComponentData(ValuationComponentDescriptor component)
        {
            return new CalculatedComponentData(AssetRow, component);
        }
        /// <summary>
        /// Needs no descriptor because the details-report columns are fixed names on the asset row.
        /// </summary>
        public Data.ExtraDataForDetailsReport GetAssetExtraDataForDetailsReport()
        {
            return new ExtraDataForDetailsReport(AssetRow);
        }
        /// <summary>
        /// Passes the stored row and the component straight to the ExternalValuationDetailsReport
        /// constructor and returns the new instance.
        /// </summary>
        public Data.ExternalValuationDetailsReport ExternalValuationDetailsReport(ValuationComponentDescriptor component)
        {
            return new ExternalValuationDetailsReport(AssetRow, component);
        }
    }

    /// <summary>
    /// Holds one component's valuation values, read from columns whose names come from the
    /// descriptor rather than being fixed, so the same class serves each component a category
    /// defines.
    /// </summary>
    public class ComponentData
    {
        // Return all available columns in the database for the component

        public double FairValue { get; private set; }
        public string FarNumber { get; private set; }
        public string RecognitionType { get; private set; }
        public string FaClass { get; private set; }
        public string FaSubClass { get; private set; }
        public System.DateTime DateofRecognition { get; private set; }
        public string ValuationMatrix { get; private set; }
        public System.DateTime ValuationDate { get; private set; }
        public double URR { get; private set; }

        public ComponentData(System.Data.DataRow assetRow, ValuationComponentDescriptor component)
        {
            // Each descriptor property holds a column name; the value in that column is read from
            // the row as the property's type.
            this.FairValue = assetRow.GetPropertyValue<double>(component.FairValue);
            this.FarNumber = assetRow.GetPropertyValue<string>(component.FarNumber);
            // Property and descriptor names differ here: RecognitionType reads the column named by
            // AcqusitionType, DateofRecognition the one named by AcqusitionDate and
            // ValuationMatrix the one named by Pattern.
            this.RecognitionType = assetRow.GetPropertyValue<string>(component.AcqusitionType);
            this.FaClass = assetRow.GetPropertyValue<string>(component.FAClass);
            this.FaSubClass = assetRow.GetPropertyValue<string>(component.FASubClass);
            this.DateofRecognition = assetRow.GetPropertyValue<System.DateTime>(component.AcqusitionDate);
            this.ValuationMatrix = assetRow.GetPropertyValue<string>(component.Pattern);
            this.ValuationDate = assetRow.GetPropertyValue<System.DateTime>(component.ValuationDate);
            this.URR = assetRow.GetPropertyValue<double>(component.URR);
        }
    }

    /// <summary>
    /// Extra per-asset fields for the details report, all read as strings from fixed column names
    /// on the asset row.
    /// </summary>
    public class ExtraDataForDetailsReport
    {
        public string AssetFairValueHierarchy { get; private set; }
        public string AssetValuationMethod { get; private set; }
        public string FairValueClass { get; private set; }
        public string SegmentName { get; private set; }
        public string Suburb { get; private set; }
        public string Locality { get; private set; }
        public string Location { get; private set; }
        public string RoadName { get; private set; }
        public string RoadType { get; private set; }
        public string Comment { get; private set; }
        public string OCI { get; private set; }

        public ExtraDataForDetailsReport(System.Data.DataRow assetRow)
        {
            this.AssetFairValueHierarchy = assetRow.GetPropertyValue<string>("assetFairValueHierarchy");
            this.AssetValuationMethod = assetRow.GetPropertyValue<string>("assetValMethod");
            this.FairValueClass = assetRow.GetPropertyValue<string>("assetFairValueClass");
            // SegmentName takes the value of the segmentID column.
            this.SegmentName = assetRow.GetPropertyValue<string>("segmentID");
            this.Suburb = assetRow.GetPropertyValue<string>("suburb");            
            this.Locality = assetRow.GetPropertyValue<string>("locality");
            this.Location = assetRow.GetPropertyValue<string>("location");
            this.RoadName = assetRow.GetPropertyValue<string>("roadName");
            this.RoadType = assetRow.GetPropertyValue<string>("roadType");
            this.Comment = assetRow.GetPropertyValue<string>("comment");
            // Same flattening as the audit comment: each tab, line feed or carriage return becomes
            // one space.
            if (!string.IsNullOrEmpty(this.Comment)) this.Comment = Regex.Replace(this.Comment, @"\t|\n|\r", " ");
            // OCI is filled from the totalCondition column.
            this.OCI = assetRow.GetPropertyValue<string>("totalCondition");            
        }
    }

    /// <summary>
    /// Calculated values for one component, read like ComponentData through column names held by
    /// the descriptor.
    /// </summary>
    public class CalculatedComponentData
    {
        // Return all calculated columns

        public double ConsumptionRate { get; private set; }
        public double RUL { get; private set; }
        public string UnitType { get; private set; }
        public double Measure { get; private set; }
        public double UsefulLife { get; private set; }
        public double Age { get; private set; }
        public double ResidualValue { get; private set; }
        public double SPI { get; private set; }

        public CalculatedComponentData(System.Data.DataRow assetRow, ValuationComponentDescriptor component)
        {            
            this.ConsumptionRate = assetRow.GetPropertyValue<double>(component.ConsumptionRate);
            this.RUL = assetRow.GetPropertyValue<double>(component.RUL);
            this.UnitType = assetRow.GetPropertyValue<string>(component.UnitType);
            // Measure reads the column named by the descriptor's Unit and UsefulLife the one named
            // by UL, while UnitType is read as a string.
            this.Measure = assetRow.GetPropertyValue<double>(component.Unit);
            this.UsefulLife = assetRow.GetPropertyValue<double>(component.UL);
            this.Age = assetRow.GetPropertyValue<double>(component.Age);
            this.ResidualValue = assetRow.GetPropertyValue<double>(component.ResidualValue);
            this.SPI = assetRow.GetPropertyValue<double>(component.Spi);
        }
    }
}

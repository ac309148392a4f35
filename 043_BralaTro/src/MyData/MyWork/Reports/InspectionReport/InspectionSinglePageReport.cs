/*
 * Builds one-page inspection reports and a list of outstanding inspection assets. Each report
 * fills its header with ReportTableHelper.AddHeader and sets its table as the DataSource with
 * ReportTableHelper.ToTable. Fields are given as "path|caption" strings. The link variant reuses
 * the landscape constructor, then turns to portrait and replaces the table with one that has a
 * Link column.
 */
using System.Collections;
using DevExpress.XtraReports.UI;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.InspectionReport
{
    /// <summary>
    /// An inspection on one page, landscape: its details above its assets and their results.
    /// </summary>
    public class InspectionSinglePageReportLandscape : XtraReport
    {
        public InspectionSinglePageReportLandscape(string title, Inspection inspection)
        {
            Name = GetType().Name;
            Landscape = true;
            // For example, title "Inspection", ID 12 and name "Bridge" give "Inspection 12:
            // Bridge".
            DisplayName = string.Format("{0} {1}: {2}", title, inspection.InspectionID, inspection.InspectionName);
            ReportTableHelper.AddHeader(this,
                string.Format("Status: {0}   Type: {1}   Inspector: {2}", inspection.Status, inspection.InspectionType, inspection.InspectorName),
                string.Format("Scheduled: {0:d} to {1:d}   Checklist: {2}", inspection.ScheduledStartDate, inspection.ScheduledDueDate, inspection.Checklist),
                inspection.SpecificInstructions);
            DataSource = ReportTableHelper.ToTable("Assets", inspection.Assets, AssetFields);
        }

        /// <summary>
        /// The array is static and shared, so any change shows in every report that uses it.
        /// </summary>
        internal static readonly string[] AssetFields =
        {
            "Assets.AssetID|Asset ID", "Assets.AssetName|Asset Name", "InspectionDate|Inspection Date", "Quantity|Est. Qty", "EstimatedCost|Est. Cost",
            "ActualQuantity|Actual Qty", "ActualCost|Actual Cost", "IsFurtherWorkRequired|Further Work", "Comments"
        };
    }

    /// <summary>
    /// The single page inspection with each asset's link.
    /// </summary>
    public class InspectionSinglePageReportLink : InspectionSinglePageReportLandscape
    {
        /// <summary>
        /// The base constructor runs first and builds its header and landscape table. This class
        /// then overrides both settings.
        /// </summary>
        public InspectionSinglePageReportLink(string title, Inspection inspection) : base(title, inspection)
        {
            Landscape = false;
            // This replaces the base table, so AssetFields are not shown here. Only the fields
            // listed in this call are.
            DataSource = ReportTableHelper.ToTable("Assets", inspection.Assets, "Assets.AssetID|Asset ID", "Assets.AssetName|Asset Name", "Assets.Link|Link",
                "InspectionDate|Inspection Date", "IsFurtherWorkRequired|Further Work", "Comments");
        }
    }

    /// <summary>
    /// Inspection assets (the outstanding ones, as the manager lists them) with their inspections.
    /// </summary>
    public class InspectionAssetsXtraReport : XtraReport
    {
        /// <summary>
        /// The caller chooses which inspection assets to pass; the report shows whatever it is
        /// given, in that order.
        /// </summary>
        public InspectionAssetsXtraReport(IEnumerable inspectionAssets)
        {
            Name = GetType().Name;
            Landscape = true;
            DisplayName = "Outstanding Inspection Assets";
            DataSource = ReportTableHelper.ToTable("InspectionAssets", inspectionAssets, "Inspections.InspectionID|Inspection", "Inspections.InspectionName|Name",
                "Assets.AssetCategoryLabel|Asset Category", "Assets.AssetID|Asset ID", "Assets.AssetName|Asset Name",
                "Inspections.ScheduledStartDate|Scheduled", "Inspections.ScheduledDueDate|Due", "Inspections.InspectorName|Inspector");
        }
    }
}

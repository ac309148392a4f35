/*
 * Shows a stored closing-difference report in an OLAP pivot grid and keeps the report's stored
 * layout matched to the grid. The constructor adds two hidden fields, binds every field to a cube
 * member and hooks the drill-down and area-change events. ShowReport fetches the report by ID.
 * onReportChanged then points the grid at the SSAS connection, filters it to that report's ID and
 * restores any saved layout before the base dialog opens. Afterwards, every field move and the
 * first Shown event without a layout write the grid layout back into CurrentReport.Layout.
 */
using System;
using DevExpress.XtraPivotGrid;
using MyData.Components.Services.SSASReporting.Interfaces;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using MyData.Core.XtraReporting;

namespace MyData.Core.CoreReporting.SSAS_implementation.ClosingDifferenceReport
{
    public class ClosingDifference_SSASDialog : ClosingDifferencePivotBaseDialog, ISSASReportViewer
    {
        private readonly IReportingService reportingService;
        /// <summary>
        /// Hidden field bound to the report ID attribute and kept out of the customization form. It
        /// exists only to carry the per-report filter set in updateReportFilter.
        /// </summary>
        private PivotGridField reportIDField;
        private PivotGridField recognitionTypeField;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The report currently displayed, set by onReportChanged. Its Layout is overwritten each
        /// time the grid layout is saved, and ReportInitialiser reads it when the form closes.
        /// </summary>
        public IReport CurrentReport { get; private set; }

        public ClosingDifference_SSASDialog(IReportingService reportingService)
        {
            if (reportingService == null)
            {
                throw new ArgumentNullException("reportingService");
            }

            // addExtraColumns must run before setupFieldBindings, which assigns FieldName on the
            // two fields it creates; in the other order those fields would still be null.
            InitializeComponent();
            addExtraColumns();
            setupFieldBindings();
            this.reportingService = reportingService;

            pivotGridControl1.CellDoubleClick += pivotGridControl1_CellDoubleClick;
            pivotGridControl1.FieldAreaChanged += pivotGridControl1_FieldAreaChanged;
        }

        private void addExtraColumns()
        {
            addReportIDColumn();
            addRecognitionType();
        }

        private void addReportIDColumn()
        {
            reportIDField = new PivotGridField {Caption = "Report ID", Name = "reportIDField"};
            pivotGridControl1.Fields.Add(reportIDField);
            reportIDField.Visible = false;
            reportIDField.Options.ShowInCustomizationForm = false;
        }

        private void addRecognitionType()
        {
            recognitionTypeField = new PivotGridField { Caption = "Recognition Type", Name = "recognitionTypeField" };
            pivotGridControl1.Fields.Add(recognitionTypeField);
            recognitionTypeField.Visible = false;
            recognitionTypeField.Options.ShowInCustomizationForm = false;
        }

        private void setupFieldBindings()
        {
            // Each FieldName is an MDX unique name of the form [Dimension].[Hierarchy].[Level], or
            // [Measures].[Measure] for the value field. The report ID name here must stay
            // identical to the string createFieldCaptions excludes.
            reportIDField.FieldName = "[Report].[Report ID].[Report ID]";
            fieldValue.FieldName = "[Measures].[Value Column]";
            fieldCategoryName.FieldName = "[ComponentName].[Category - Component].[Category Name]";
            fieldComponentName.FieldName = "[ComponentName].[Category - Component].[Component Name]";
            fieldValueType.FieldName = "[ValueType].[Value Type].[Value Type]";
            // SortMode None leaves value type and sub type members in the order the cube returns
            // instead of sorting them.
            fieldValueType.SortMode = PivotSortMode.None;
            fieldValueSubType.SortMode = PivotSortMode.None;
            fieldValueSubType.FieldName = "[ValueSubType].[Value Sub Type].[Value Sub Type]";
            fieldAssetZone.FieldName = "[Asset].[Asset Zone].[Asset Zone]";
            fieldAssetClass.FieldName = "[Asset].[Asset Class].[Asset Class]";
            fieldFinancialClass.FieldName = "[FinancialClass].[Hierarchy].[Financial Class]";
            fieldFinancialSubClass.FieldName = "[FinancialClass].[Hierarchy].[Financial Sub Class]";
            fieldFarNumber.FieldName = "[FarNumber].[Far Number].[Far Number]";
            fieldCostCode.FieldName = "[CostCode].[Cost Code].[Cost Code]";
            fieldFAClass.FieldName = "[FAClass].[Hierarchy].[FA Class]";
            fieldFASubClass.FieldName = "[FAClass].[Hierarchy].[FA Sub Class]";
            fieldProjectCode.FieldName = "[ProjectCode].[Project Code].[Project Code]";
            fieldCostCentre.FieldName = "[CostCentre].[Cost Centre].[Cost Centre]";
            fieldDepreciationNo.FieldName = "[DepreciationNumber].[Depreciation Number].[Depreciation Number]";
            fieldAssetId.FieldName = "[Asset].[Asset Id].[Asset Id]";
            fieldAssetName.FieldName = "[Asset].[Asset Name].[Asset Name]";
            recognitionTypeField.FieldName = "[RecognitionType].[Recognition Type].[Recognition Type]";
        }

        public void ShowReport(Guid reportID, bool modal, System.Windows.Forms.Form parent)
        {
            // A null result means no report has this ID, and it is raised as an exception rather
            // than opening an unfiltered grid.
            var report = reportingService.GetReport(reportID);

            if (report == null)
            {
                throw new ArgumentNullException("reportID", string.Format("Report with ID {0} was not found.", reportID));
            }

            onReportChanged(report);
            base.ShowReport(report.StatementDate, modal, parent);
        }
        private void onReportChanged(IReport report)
        {
            pivotGridControl1.OLAPConnectionString = reportingService.SSASConnectionString;
            CurrentReport = report;
            updateReportFilter(report);
            updateLayout(report.Layout);
        }

        private void updateLayout(byte[] layout)
        {
            // With no stored layout the existing grid layout stays in place, and the Shown handler
            // then saves that layout into the report.
            if (layout == null)
            {
                return;
            }

            using (var memStream = new MemoryStream(layout))
            {
                pivotGridControl1.RestoreLayoutFromStream(memStream);
            }
        }

        private void updateReportFilter(IReport report)
        {
            reportIDField.FilterValues.Clear();
            // Format B puts the GUID in braces, so after ToUpper the filter value looks like
            // {0F8FAD5B-D9CB-469F-A165-70867728950E}, which is the member text it must match.
            reportIDField.FilterValues.Add(report.ID.ToString("B").ToUpper());
            reportIDField.FilterValues.FilterType = PivotFilterType.Included;
        }

        private void pivotGridControl1_CellDoubleClick(object sender, PivotCellEventArgs e)
        {
            // The captions cover every field except Report ID. Their keys become the requested
            // drill-down columns and their values the column headings.
            var captions = createFieldCaptions(pivotGridControl1);

            using (var pivotDrillDownDataSource = e.CreateOLAPDrillDownDataSource(captions.Keys.ToList()))
            using (var form = new StandardDataGridDialog())
            {
                form.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                form.SetDataSource(pivotDrillDownDataSource, captions);
                form.ShowDialog(this);
            }
        }

        private void SavePivotGridLayoutToReportObj()
        {
            using (var memStream = new MemoryStream())
            {
                pivotGridControl1.SaveLayoutToStream(memStream);
                CurrentReport.Layout = memStream.ToArray();
            }
        }
        
        private void AFR_SSASDialog_Shown(object sender, EventArgs e)
        {
            // Only a report without a stored layout is written here, so a layout restored in
            // updateLayout is not overwritten on first display.
            if (CurrentReport != null
                && CurrentReport.Layout == null)
            {
                SavePivotGridLayoutToReportObj();
            }
        }

        private void pivotGridControl1_FieldAreaChanged(object sender, PivotFieldEventArgs e)
        {
            // Every move of a field between areas writes the whole current layout into
            // CurrentReport, so it is up to date when it is saved on close.
            SavePivotGridLayoutToReportObj();
        }

        private static Dictionary<string, string> createFieldCaptions(PivotGridControl pivotGridControl)
        {
            var fieldCaptions = new Dictionary<string, string>();

            foreach (PivotGridField field in pivotGridControl.Fields)
            {
                // Report ID is left out of the drill-down columns; this string must stay equal to
                // its binding in setupFieldBindings.
                if (field.FieldName != "[Report].[Report ID].[Report ID]")
                {
                    // Dictionary.Add throws ArgumentException if two fields share a drill-down
                    // column name.
                    fieldCaptions.Add(field.OLAPDrillDownColumnName, field.Caption);
                }
            }
            
            return fieldCaptions;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            this.SuspendLayout();
            // 
            // fieldValueType
            // 
            this.fieldValueType.Options.AllowExpand = DevExpress.Utils.DefaultBoolean.False;
            // 
            // fieldValue
            // 
            this.fieldValue.CellFormat.FormatString = "c2";
            this.fieldValue.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldValue.GrandTotalCellFormat.FormatString = "c2";
            this.fieldValue.GrandTotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldValue.TotalCellFormat.FormatString = "c2";
            this.fieldValue.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // ClosingDifference_SSASDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(956, 516);
            this.Name = "AFR_SSASDialog";
            this.Shown += new System.EventHandler(this.AFR_SSASDialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

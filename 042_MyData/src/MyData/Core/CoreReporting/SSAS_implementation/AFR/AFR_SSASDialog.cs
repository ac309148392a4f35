using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using MyData.Components.Reporting.SSAS.AFR;
using MyData.Components.Services.SSASReporting.Interfaces;
using MyData.Core.XtraReporting;

namespace MyData.Core.CoreReporting.SSAS_implementation.AFR
{
    /// <summary>
    /// Represents a form to view AFR reports in SSAS.
    /// </summary>
    public partial class AFR_SSASDialog : AFRPivotBaseDialog, ISSASReportViewer
    {
        /// <summary>
        /// The service used to retrieve SSAS report information.
        /// </summary>
        private readonly IReportingService _reportingService;

        /// <summary>
        /// The pivot field used to filter the reports.
        /// </summary>
        private PivotGridField _reportIDField;

        /// <summary>
        /// Gets the report being shown by the dialog.
        /// </summary>
        public IReport CurrentReport { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AFR_SSASDialog"/> class.
        /// </summary>
        /// <param name="reportingService">The service used to retrieve SSAS report information.</param>
        /// <exception cref="ArgumentNullException">Thrown if <paramref name="reportingService"/> is null.</exception>
        public AFR_SSASDialog(IReportingService reportingService)
        {
            // The guard runs before InitializeComponent so a missing service fails fast, before
            // any controls are built.
            if (reportingService == null)
                throw new ArgumentNullException("reportingService");

            InitializeComponent();

            // The hidden Report ID field must exist before setupFieldBindings assigns its
            // FieldName, or that assignment would hit a null field.
            addReportIDColumn();
            setupFieldBindings();

            _reportingService = reportingService;

            // Each double-click creates an OLAP drill-down data source, so this handler needs the
            // connection string that OnReportChanged sets.
            pivotGridControl1.CellDoubleClick += pivotGridControl1_CellDoubleClick;
        }

        /// <summary>
        /// Saves the layout to the report object when the form closes.
        /// </summary>
        /// <param name="e">A <see cref="CancelEventArgs" /> that contains the event data.</param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Any failure while saving is reported to the user and never stops the form from
            // closing, because base.OnClosing still runs afterwards.
            try
            {
                //Only save if the CurrentReport is not null.
                if (CurrentReport != null)
                {
                    // Only the Report ID filter is kept in the saved layout, so the report stays
                    // scoped to its own ID when it is reopened.
                    foreach (PivotGridField field in pivotGridControl1.Fields)
                    {
                        //Clear filters that are not on the ReportID field.
                        if (field.FilterValues.HasFilter && field != _reportIDField)
                        field.FilterValues.Clear();
                    }

                    // Filters are cleared first so the serialized layout does not store the user's
                    // temporary filtering.
                    SavePivotGridLayoutToReportObj();

                    // UpdateReport runs after Layout is set so the new layout bytes are the ones
                    // sent with the update.
                    CurrentReport.UpdateReport();
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(this, String.Format("Error Occurred while Updating the Report. {0}", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            base.OnClosing(e);
        }

        /// <summary>
        /// Adds an update column that is hidden to allow filtering upon the reports' id.
        /// </summary>
        private void addReportIDColumn()
        {
            _reportIDField = new PivotGridField();
            _reportIDField.Caption = "Report ID";
            _reportIDField.Name = "reportIDField";

            // The field is added to the grid first and hidden afterwards, so it can filter data
            // without ever appearing to the user.
            pivotGridControl1.Fields.Add(_reportIDField);

            _reportIDField.Visible = false;
            _reportIDField.Options.ShowInCustomizationForm = false;
        }

        /// <summary>
        /// Sets up the bindings between the report object and the pivot grid.
        /// </summary>
        private void setupFieldBindings()
        {
            #region Simplify field names

            // These names are cube-qualified MDX unique names in the form
            // [Dimension].[Hierarchy].[Level]. They must match the cube exactly, or the field
            // binds to nothing.
            _reportIDField.FieldName = "[Report].[Report ID].[Report ID]";
            fieldValue.FieldName = "[Measures].[Value Column]";
            fieldCategoryName.FieldName = "[ComponentName].[Category - Component].[Category Name]";
            fieldComponentName.FieldName = "[ComponentName].[Category - Component].[Component Name]";
            fieldValueType.FieldName = "[ValueType].[Value Type].[Value Type]";
            // With SortMode None the members keep the order the cube returns them in, rather than
            // being sorted alphabetically.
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
            fieldValueSubSubType.FieldName = "[ValueSubSubType].[Value Sub Sub Type].[Value Sub Sub Type]";
            fieldRecognitionType.FieldName = "[RecognitionType].[Recognition Type].[Recognition Type]";
            fieldJobNumber.FieldName = "[JobNumber].[Job Number].[Job Number]";
            fieldAssetType.FieldName = "[Asset].[Asset Type].[Asset Type]";
            fieldAssetSubType.FieldName = "[Asset].[Asset Sub Type].[Asset Sub Type]";
            fieldAssetSubClass.FieldName = "[Asset].[Asset Sub Class].[Asset Sub Class]";

            #endregion
        }

        /// <summary>
        /// Shows the report with the specified <paramref name="reportID"/> to the user.
        /// </summary>
        /// <param name="reportID">The guid of the report to show.</param>
        /// <param name="modal">Specifies whether the report should be modal.</param>
        /// <param name="parent">The parent window of the report.</param>
        /// <exception cref="ArgumentNullException">Thrown if no report with <paramref name="reportID"/> was found.</exception>
        public void ShowReport(Guid reportID, bool modal, Form parent)
        {
            // A missing report is raised as ArgumentNullException on reportID, which matches the
            // documented exception contract.
            var report = _reportingService.GetReport(reportID);

            if (report == null)
                throw new ArgumentNullException("reportID", String.Format("Report with ID {0} was not found.", reportID));

            OnReportChanged(report);

            base.ShowReport(report.StatementDate, modal, parent);
        }

        /// <summary>
        /// Handles the changing a report.
        /// </summary>
        /// <param name="report">The new report.</param>
        private void OnReportChanged(IReport report)
        {
            // The connection string is set before the filter and layout are applied, so both act
            // on the OLAP source.
            pivotGridControl1.OLAPConnectionString = _reportingService.SSASConnectionString;

            CurrentReport = report;

            // The filter is applied before the stored layout is restored, so a restored layout
            // that saved the Report ID filter replaces this one.
            UpdateReportFilter(report);
            UpdateLayout(report.Layout);
        }

        /// <summary>
        /// Updates the layout of the pivot grid.
        /// </summary>
        /// <param name="layout">The layout to use. If this is null, the current layout is used.</param>
        private void UpdateLayout(byte[] layout)
        {
            // A null layout keeps the designer default. AFR_SSASDialog_Shown then captures that
            // default into the report.
            if (layout == null)
                return;

            using (MemoryStream stream = new MemoryStream(layout))
            {
                pivotGridControl1.RestoreLayoutFromStream(stream);
            }
        }

        /// <summary>
        /// Updates the report filter to only show data for the
        /// report specified.
        /// </summary>
        /// <param name="report"></param>
        private void UpdateReportFilter(IReport report)
        {
            _reportIDField.FilterValues.Clear();
            // The Guid format "B" with ToUpper gives braced upper-case text such as {1A2B...},
            // which must match the cube's member text exactly or every row is filtered out.
            _reportIDField.FilterValues.Add(report.ID.ToString("B").ToUpper());
            _reportIDField.FilterValues.FilterType = PivotFilterType.Included;

        }

        /// <summary>
        /// Handles a pivot grid cell being double clicked.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event data.</param>
        private void pivotGridControl1_CellDoubleClick(object sender, PivotCellEventArgs e)
        {
            // Create a dictionary of field names and captions and
            // use them to create an OLAP data source.

            var fieldCaptions = CreateFieldCaptions(pivotGridControl1);


            // Only the caption keys are requested, so the drill-down columns are the visible
            // fields without Report ID.
            using (var ds = e.CreateOLAPDrillDownDataSource(fieldCaptions.Keys.ToList()))
            {
                using (StandardDataGridDialog dialog = new StandardDataGridDialog())
                {
                    object dataView = ds;
                    // For the balance columns named below, the drill-down source is swapped for a
                    // new FinancialReconciliationDataTable, so the dialog shows no drill-down rows
                    // for those cells.
                    switch ((string)e.Item.ColumnFieldValueItem.Value)
                    {
                        case "Opening Balance 0":
                        case "Closing Balance 0":
                        case "Post Closing Balance 0":
                            dataView =
                                new FinancialReconciliationDataSet.FinancialReconciliationDataTable();
                            break;
                    }
                    dialog.StartPosition = FormStartPosition.CenterParent;
                    dialog.SetDataSource(dataView, fieldCaptions);
                    dialog.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Saves all the new layout of the pivot grid.
        /// </summary>
        private void SavePivotGridLayoutToReportObj()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // The whole current layout is saved, including field positions and the Report ID
                // filter.
                pivotGridControl1.SaveLayoutToStream(ms);
                CurrentReport.Layout = ms.ToArray();
            }
        }

        /// <summary>
        /// Saves the layout when the form is shown.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event data.</param>
        private void AFR_SSASDialog_Shown(object sender, EventArgs e)
        {
            // If current report is null, we shouldn't be saving the layout.
            if (CurrentReport != null && CurrentReport.Layout == null)
            {
                // The layout is saved only the first time, when none has been stored yet, so the
                // default arrangement is persisted on close.
                SavePivotGridLayoutToReportObj();
            }
        }

        /// <summary>
        /// Creates a dictionary of field names and captions used when using OLAP 
        /// CreateOLAPDrillDownDataSource.
        /// </summary>
        /// <param name="pivotGridControl">The pivot grid containing the fields.</param>
        /// <returns>A dictionary of field names and captions used when using OLAP CreateOLAPDrillDownDataSource.</returns>
        private static Dictionary<string, string> CreateFieldCaptions(PivotGridControl pivotGridControl)
        {
            // ToDictionary throws if two fields share an OLAPDrillDownColumnName.
            return pivotGridControl.Fields
                .Cast<PivotGridField>()
                .Where(field => field.FieldName != "[Report].[Report ID].[Report ID]")
                .ToDictionary(field => field.OLAPDrillDownColumnName, field => field.Caption);
        }
    }
}

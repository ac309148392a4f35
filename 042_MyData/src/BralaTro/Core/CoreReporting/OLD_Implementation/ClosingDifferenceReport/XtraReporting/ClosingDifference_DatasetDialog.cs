/*
 * Shows closing-difference rows in a pivot grid dialog that has a status strip. The constructor
 * builds the layout and binds each pivot field to a column name of the typed
 * ClosingDifferenceDataSet table. It also hooks the grid events and fills the title and timestamp
 * labels from the report metadata. ShowReport must be called afterwards to attach the data and
 * open the window through the base dialog. Double-clicking a cell opens a drill-down grid of the
 * rows behind it, refreshes show and close a progress indicator, and type and subtype values sort
 * by rank from the typesOrder and subTypesOrder lookups.
 */
namespace MyData.Core.CoreReporting.OLD_Implementation.ClosingDifferenceReport.XtraReporting
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.XtraPivotGrid;
    using DevExpress.Utils;
    using DevExpress.XtraLayout;
    using Cysalix.Controls.ProgressControl;
    using MyData.Components.Reporting.SSAS.AFR;
    using MyData.Core.CoreReporting.SSAS_implementation.ClosingDifferenceReport;
    using MyData.Core.XtraReporting;
    using System.Linq;
    using System.Collections.Generic;

    public class ClosingDifference_DatasetDialog : ClosingDifferencePivotBaseDialog
    {
        /// <summary>
        /// Kept from construction so ShowReport can pass its statement date to the base dialog.
        /// </summary>
        private readonly IReportMetaData _reportMetaData;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.StatusStrip stsStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel tslblReportRequestedTimeStamp;
        private System.Windows.Forms.ToolStripStatusLabel tsslblReportgenerationTime;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

        public ClosingDifference_DatasetDialog(IReportMetaData reportMetaData)
        {

            // Runs first because it creates the status strip labels that the constructor writes to
            // below.
            InitializeComponent();

            _reportMetaData = reportMetaData;
            
            setupFieldBindings();

            pivotGridControl1.CellDoubleClick += pivotGridControl1_CellDoubleClick;
            pivotGridControl1.BeginRefresh += pivotGridControl1_BeginRefresh;
            pivotGridControl1.EndRefresh += pivotGridControl1_EndRefresh;
            pivotGridControl1.CustomFieldSort += pivotGridControl1_CustomFieldSort;
            // set some values

            Text = reportMetaData.ReportTitle;

            tslblReportRequestedTimeStamp.Text = string.Format("Report Generation requested on: {0}",
                                                                     reportMetaData.
                                                                     ReportGenerationRequestedTimeStamp.
                                                                     ToString());



            // Uses the local time at construction, not the moment ShowReport later binds and shows
            // the data.
            tsslblReportgenerationTime.Text = string.Format("Generated on: {0}",
                                                                  DateTime.Now.
                                                                  ToString());
        }

        private void setupFieldBindings()
        {
            // An empty typed table is created only to read its column names, so pivot field names
            // follow the dataset schema; the using block disposes it once the names are copied.
            using (var opexTable = new MyData.Components.Reporting.SSAS.AFR.ClosingDifferenceDataSet.ClosingDifferenceDataSetDataTable())
            {
                fieldCategoryName.FieldName = opexTable.CategoryNameColumn.ColumnName;
                fieldComponentName.FieldName = opexTable.ComponentNameColumn.ColumnName;
                fieldValueType.FieldName = opexTable.ValueTypeColumn.ColumnName;
                fieldValueSubType.FieldName = opexTable.ValueSubTypeColumn.ColumnName;
                fieldAssetName.FieldName = opexTable.AssetNameColumn.ColumnName;
                fieldAssetId.FieldName = opexTable.AssetIdColumn.ColumnName;
                fieldAssetZone.FieldName = opexTable.AssetZoneColumn.ColumnName;
                fieldAssetClass.FieldName = opexTable.AssetClassColumn.ColumnName;
                fieldAssetSubClass.FieldName = opexTable.AssetSubClassColumn.ColumnName;
                fieldAssetType.FieldName = opexTable.AssetTypeColumn.ColumnName;
                fieldAssetSubType.FieldName = opexTable.AssetSubTypeColumn.ColumnName;
                fieldFinancialClass.FieldName = opexTable.FinancialClassColumn.ColumnName;
                fieldFinancialSubClass.FieldName = opexTable.FinancialSubClassColumn.ColumnName;
                fieldFarNumber.FieldName = opexTable.FarNumberColumn.ColumnName;
                fieldCostCode.FieldName = opexTable.CostCodeColumn.ColumnName;
                fieldValue.FieldName = opexTable.ValueColumn.ColumnName;
                fieldFAClass.FieldName = opexTable.FAClassColumn.ColumnName;
                fieldFASubClass.FieldName = opexTable.FASubClassColumn.ColumnName;
                fieldProjectCode.FieldName = opexTable.ProjectCodeColumn.ColumnName;
                fieldCostCentre.FieldName = opexTable.CostCentreColumn.ColumnName;
                fieldJobNumber.FieldName = opexTable.JobNumberColumn.ColumnName;
                fieldDepreciationNo.FieldName = opexTable.DepreciationNumberColumn.ColumnName;
            }
        }

        /// <summary>
        /// BeginUpdate and EndUpdate batch the source change. The data is bound before the base
        /// call so the window opens with rows already in place.
        /// </summary>
        public void ShowReport(ClosingDifferenceDataSet dataSet, bool modal, Form parent)
        {
            pivotGridControl1.BeginUpdate();

            pivotGridControl1.DataSource = dataSet._ClosingDifferenceDataSet;

            pivotGridControl1.EndUpdate();

            // show dialog
            base.ShowReport(_reportMetaData.ReportStatementDate, modal, parent);
        }

        private void pivotGridControl1_CellDoubleClick(object sender, PivotCellEventArgs e)
        {
            using (var drillDownDialog = new StandardDataGridDialog())
            {
                drillDownDialog.StartPosition = FormStartPosition.CenterParent;

                var captions = createFieldCaptions(pivotGridControl1);
                // The drill-down source holds the data rows behind the clicked cell; the captions
                // let the child grid show the pivot's field titles instead of raw column names.
                drillDownDialog.SetDataSource(e.CreateDrillDownDataSource(), captions);

                drillDownDialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// Maps each field's FieldName to its Caption; ToDictionary throws if two fields share a
        /// FieldName.
        /// </summary>
        private static Dictionary<string, string> createFieldCaptions(PivotGridControl pivotGridControl)
        {
            return pivotGridControl.Fields.Cast<PivotGridField>().ToDictionary(field => field.FieldName, field => field.Caption);
        }

        private void pivotGridControl1_BeginRefresh(object sender, EventArgs e)
        {
            // The progress display appears only once the form is visible, so a refresh triggered
            // by binding in ShowReport, before the base call shows the window, runs without it.
            if (Visible)
            {
                UILoadProgressHelper.Show(this, "Refreshing report data...");
            }
        }

        private void pivotGridControl1_EndRefresh(object sender, EventArgs e)
        {
            // Closes even when BeginRefresh skipped Show because the form was hidden.
            UILoadProgressHelper.Close(this);
        }

        private void pivotGridControl1_CustomFieldSort(object sender, PivotGridCustomFieldSortEventArgs e)
        {
            // When either value is null, value1 is in neither order table, or value2 is not in the
            // table chosen for value1, the event is left unhandled and the grid falls back to its
            // default sort.
            if (e.Value1 == null || e.Value2 == null)
            {
                return;
            }
            var value1 = e.Value1.ToString();
            var value2 = e.Value2.ToString();

            Dictionary<string, int> lookup;

            // value1 alone decides which table applies; types are checked before subtypes, so a
            // string found in both is ranked as a type.
            if (typesOrder.ContainsKey(value1))
            {
                lookup = typesOrder;
            }
            else if (subTypesOrder.ContainsKey(value1))
            {
                lookup = subTypesOrder;
            }
            else
            {
                return;
            }

            // Only value1 picks the lookup, so value2 must be a key of the same dictionary; a type
            // mixed with a subtype, or an unlisted value, does not sort here.
            if (!lookup.ContainsKey(value2))
            {
                return;
            }

            if (lookup[value1] == lookup[value2])
            {
                e.Result = 0;
                e.Handled = true;
                return;
            }
            
            // Example: if value1 ranks 2 and value2 ranks 0, Result is 1 and value1 sorts after
            // value2; ranks 0 and 2 give -1.
            if (lookup[value1] > lookup[value2])
            {
                e.Result = 1;
                e.Handled = true;
                return;
            }
            
            e.Result = -1;
            e.Handled = true;
        }

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose, not from a finalizer, then
        /// lets the base release its own parts.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the status strip with two labels: the requested-on label, set to Spring so it
        /// takes the spare width, and a generated-on label with an etched left border. The strip
        /// sits in a layout item fixed at 24 pixels high. Value cells, totals and grand totals are
        /// formatted as currency with two decimals, and ValueType cannot expand. The placeholder
        /// texts set here are overwritten by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.stsStatusStrip = new System.Windows.Forms.StatusStrip();
            this.tslblReportRequestedTimeStamp = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslblReportgenerationTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            this.stsStatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.stsStatusStrip);
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(724, 153, 250, 350);
            this.layoutControl1.Size = new System.Drawing.Size(956, 534);
            this.layoutControl1.Controls.SetChildIndex(this.stsStatusStrip, 0);
            // 
            // fieldValueType
            // 
            this.fieldValueType.Options.AllowExpand = DefaultBoolean.False;
            // 
            // fieldValueSubType
            // 
            this.fieldValueSubType.ValueFormat.FormatString = "{0}";
            this.fieldValueSubType.ValueFormat.FormatType = DevExpress.Utils.FormatType.Custom;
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
            // layoutControlItem1
            // 
            this.layoutControlItem1.Size = new System.Drawing.Size(954, 482);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup1.Size = new System.Drawing.Size(956, 534);
            // 
            // stsStatusStrip
            // 
            this.stsStatusStrip.AutoSize = false;
            this.stsStatusStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.stsStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblReportRequestedTimeStamp,
            this.tsslblReportgenerationTime});
            this.stsStatusStrip.Location = new System.Drawing.Point(3, 511);
            this.stsStatusStrip.MaximumSize = new System.Drawing.Size(0, 20);
            this.stsStatusStrip.MinimumSize = new System.Drawing.Size(0, 20);
            this.stsStatusStrip.Name = "stsStatusStrip";
            this.stsStatusStrip.ShowItemToolTips = true;
            this.stsStatusStrip.Size = new System.Drawing.Size(950, 20);
            this.stsStatusStrip.SizingGrip = false;
            this.stsStatusStrip.TabIndex = 9;
            // 
            // tslblReportRequestedTimeStamp
            // 
            this.tslblReportRequestedTimeStamp.Name = "tslblReportRequestedTimeStamp";
            this.tslblReportRequestedTimeStamp.Size = new System.Drawing.Size(833, 15);
            this.tslblReportRequestedTimeStamp.Spring = true;
            this.tslblReportRequestedTimeStamp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsslblReportgenerationTime
            // 
            this.tsslblReportgenerationTime.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.tsslblReportgenerationTime.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.tsslblReportgenerationTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsslblReportgenerationTime.Name = "tsslblReportgenerationTime";
            this.tsslblReportgenerationTime.Size = new System.Drawing.Size(71, 15);
            this.tsslblReportgenerationTime.Text = "Generated: ";
            this.tsslblReportgenerationTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.stsStatusStrip;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 508);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(104, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(954, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // ClosingDifference_DatasetDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(956, 534);
            this.Name = "ClosingDifference_DatasetDialog";
            this.Text = "ClosingDifference_DatasetDialog";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            this.stsStatusStrip.ResumeLayout(false);
            this.stsStatusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

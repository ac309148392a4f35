/*
 * Shows a read-only grid of the fleet replacement approved records passed in by the caller,
 * surrounded by controls for report profiles, filtering, column choice, export, going to an asset
 * and closing. The constructor binds the data and points the profile control at a shared folder.
 * The Load handler adds metadata-driven columns and then restores the saved grid layout, which the
 * Close button saves again before the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Cysalix.Controls.FilterPanel;
using Cysalix.Controls.GridControlControls;
using Cysalix.Controls.GridControlExport;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using MyData.Components.Component;
using MyData.Components.Control;
using MyData.Components.Layout;
using MyData.Components.Services;
using MyData.FleetAndPlantManagement.Controls;
using MyData.Util;

namespace MyData.FleetAndPlantManagement.Reports
{
    public class FleetReplacementApprovedReportForm : MyDataBaseForm
    {
        /// <summary>
        /// Created per form instance. It saves the grid layout on close and loads it on Load, both
        /// times keyed on reportGridView, a null argument and this form.
        /// </summary>
        private readonly ViewLayoutManager _viewLayoutManager;
        private readonly IMetadata _metadata;

        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private GridControl reportGridControl;
        private GridView reportGridView;
        private LayoutControlItem layoutControlItem1;
        private SimpleButton closeButton;
        private LayoutControlItem layoutControlItem3;
        private GridColumn colAssetID;
        private GridColumn colAssetName;
        private GridColumn colAssetType;
        private GridColumn colReplacementBud;
        private GridColumn colEstTradeIn;
        private GridColumn colProposedDateSold;
        private EmptySpaceItem emptySpaceItem1;
        private GridControlFilterPanel gridControlFilterPanel1;
        private LayoutControlItem layoutControlItem2;
        private ExportToDropDownButton exportToDropDownButton1;
        private LayoutControlItem layoutControlItem4;
        private GridControlColumnChooserButton gridControlColumnChooserButton1;
        private LayoutControlItem layoutControlItem5;
        private GoToAssetButton goToAssetButton1;
        private LayoutControlItem layoutControlItem6;
        private SaveProfileLoadPivotReportUserControl saveProfileLoadPivotReportUserControl1;
        private LayoutControlItem layoutControlItem7;
        private EmptySpaceItem emptySpaceItem3;

        public FleetReplacementApprovedReportForm(IAssetNavigationService assetNavigationService, IMetadata metadata, IEnumerable<FleetReplacementApprovedReportWrapper> dataSource)
        {
            InitializeComponent();
            _viewLayoutManager = new ViewLayoutManager();
            _metadata = metadata;
            goToAssetButton1.AssetNavigationService = assetNavigationService;
            // Wrapping the DataSource assignment in BeginUpdate/EndUpdate lets the grid refresh
            // once after binding rather than during it.
            reportGridControl.BeginUpdate();
            reportGridControl.DataSource = dataSource;
            reportGridControl.EndUpdate();

            // The path is the shared directory, then the platform separator, then
            // "ReportingProfiles".
            var reportFolderPath = MDUtilities.MDPSharedDirPath + Path.DirectorySeparatorChar + "ReportingProfiles";
            // Must run after InitializeComponent, because Text is only set there, to "Fleet
            // Replacement Approved Report Form".
            saveProfileLoadPivotReportUserControl1.FormName = Text;
            saveProfileLoadPivotReportUserControl1.ReportFolderPath = reportFolderPath;

            exportToDropDownButton1.ReportExportHeader = "Fleet Replacement Approved";
            // InitializeComponent already sets this grid, so assigning it here repeats that
            // setting.
            exportToDropDownButton1.GridControl = reportGridControl;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            // The layout is saved before Close, so that the next Load of this form can restore it.
            _viewLayoutManager.SaveLayout(reportGridView, null, this);
            Close();
        }

        private void FleetReplacementApprovedReportForm_Load(object sender, EventArgs e)
        {
            // Common fleet columns are loaded first and report-specific columns second, both from
            // the same data metadata.
            FleetReportColumnHelper.LoadGridColumns(reportGridView, _metadata.DataMetadata, FleetRecordConstants.FLEET_COMMON_COLUMN_LIST, null);
            FleetReportColumnHelper.LoadGridColumns(reportGridView, _metadata.DataMetadata, FleetReplacementApprovedReportWrapper.REPORT_COLUMN_LIST, null);
            // Runs after both column loads, so the restored layout applies to a view that already
            // holds those columns.
            _viewLayoutManager.LoadLayout(reportGridView, null, this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 926x610 layout. The grid sits at the left with the filter panel beneath it. A
        /// fixed 150-wide column on the right holds the go-to-asset, column chooser, export and
        /// close buttons, separated by empty space items.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.saveProfileLoadPivotReportUserControl1 = new SaveProfileLoadPivotReportUserControl();
            this.reportGridControl = new GridControl();
            this.reportGridView = new GridView();
            this.colAssetID = new GridColumn();
            this.colAssetName = new GridColumn();
            this.colAssetType = new GridColumn();
            this.colReplacementBud = new GridColumn();
            this.colEstTradeIn = new GridColumn();
            this.colProposedDateSold = new GridColumn();
            this.goToAssetButton1 = new GoToAssetButton();
            this.gridControlColumnChooserButton1 = new GridControlColumnChooserButton();
            this.exportToDropDownButton1 = new ExportToDropDownButton();
            this.gridControlFilterPanel1 = new GridControlFilterPanel();
            this.closeButton = new SimpleButton();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.emptySpaceItem3 = new EmptySpaceItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.layoutControlItem5 = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.reportGridControl)).BeginInit();
            ((ISupportInitialize)(this.reportGridView)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Controls.Add(this.saveProfileLoadPivotReportUserControl1);
            this.layoutControl1.Controls.Add(this.goToAssetButton1);
            this.layoutControl1.Controls.Add(this.gridControlColumnChooserButton1);
            this.layoutControl1.Controls.Add(this.exportToDropDownButton1);
            this.layoutControl1.Controls.Add(this.gridControlFilterPanel1);
            this.layoutControl1.Controls.Add(this.closeButton);
            this.layoutControl1.Controls.Add(this.reportGridControl);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(498, 290, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(926, 610);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // saveProfileLoadPivotReportUserControl1
            // 
            this.saveProfileLoadPivotReportUserControl1.FormName = null;
            this.saveProfileLoadPivotReportUserControl1.GridControl = this.reportGridControl;
            this.saveProfileLoadPivotReportUserControl1.Location = new Point(7, 7);
            this.saveProfileLoadPivotReportUserControl1.Name = "saveProfileLoadPivotReportUserControl1";
            this.saveProfileLoadPivotReportUserControl1.ReportFolderPath = null;
            this.saveProfileLoadPivotReportUserControl1.ReportListName = "FleetReplApprovalReport";
            this.saveProfileLoadPivotReportUserControl1.ReportType = "FleetReplApprovalReport";
            this.saveProfileLoadPivotReportUserControl1.Size = new Size(912, 32);
            this.saveProfileLoadPivotReportUserControl1.TabIndex = 11;
            // 
            // reportGridControl
            // 
            this.reportGridControl.Location = new Point(7, 43);
            this.reportGridControl.MainView = this.reportGridView;
            this.reportGridControl.Name = "reportGridControl";
            this.reportGridControl.Size = new Size(762, 522);
            this.reportGridControl.TabIndex = 4;
            this.reportGridControl.ViewCollection.AddRange(new BaseView[] {
            this.reportGridView});
            // 
            // reportGridView
            // 
            this.reportGridView.Columns.AddRange(new GridColumn[] {
            this.colAssetID,
            this.colAssetName,
            this.colAssetType,
            this.colReplacementBud,
            this.colEstTradeIn,
            this.colProposedDateSold});
            this.reportGridView.GridControl = this.reportGridControl;
            this.reportGridView.Name = "reportGridView";
            this.reportGridView.OptionsBehavior.Editable = false;
            this.reportGridView.OptionsCustomization.AllowFilter = false;
            this.reportGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.reportGridView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            this.reportGridView.ViewCaption = "FleetReplacementApprovedReport";
            // 
            // colAssetID
            // 
            this.colAssetID.Caption = "Asset ID";
            this.colAssetID.FieldName = "assetID";
            this.colAssetID.Name = "colAssetID";
            this.colAssetID.Visible = true;
            this.colAssetID.VisibleIndex = 0;
            // 
            // colAssetName
            // 
            this.colAssetName.Caption = "Asset Name";
            this.colAssetName.FieldName = "assetName";
            this.colAssetName.Name = "colAssetName";
            this.colAssetName.Visible = true;
            this.colAssetName.VisibleIndex = 1;
            // 
            // colAssetType
            // 
            this.colAssetType.Caption = "Asset Type";
            this.colAssetType.FieldName = "assetType";
            this.colAssetType.Name = "colAssetType";
            this.colAssetType.Visible = true;
            this.colAssetType.VisibleIndex = 2;
            // 
            // colReplacementBud
            // 
            this.colReplacementBud.Caption = "Replacement Budget";
            this.colReplacementBud.FieldName = "replacementBud";
            this.colReplacementBud.Name = "colReplacementBud";
            this.colReplacementBud.Visible = true;
            this.colReplacementBud.VisibleIndex = 3;
            // 
            // colEstTradeIn
            // 
            this.colEstTradeIn.Caption = "Estimate Trade In";
            this.colEstTradeIn.FieldName = "estTradein";
            this.colEstTradeIn.Name = "colEstTradeIn";
            this.colEstTradeIn.Visible = true;
            this.colEstTradeIn.VisibleIndex = 4;
            // 
            // colProposedDateSold
            // 
            this.colProposedDateSold.Caption = "Proposed Date Sold";
            this.colProposedDateSold.FieldName = "proposeddateSold";
            this.colProposedDateSold.Name = "colProposedDateSold";
            this.colProposedDateSold.Visible = true;
            this.colProposedDateSold.VisibleIndex = 5;
            // 
            // goToAssetButton1
            // 
            this.goToAssetButton1.AssetCategory = "Fleet";
            this.goToAssetButton1.AssetIDColumn = this.colAssetID;
            this.goToAssetButton1.GridControl = this.reportGridControl;
            this.goToAssetButton1.Location = new Point(773, 43);
            this.goToAssetButton1.MinimizeParentForm = true;
            this.goToAssetButton1.Name = "goToAssetButton1";
            this.goToAssetButton1.Size = new Size(146, 22);
            this.goToAssetButton1.StyleController = this.layoutControl1;
            this.goToAssetButton1.TabIndex = 10;
            this.goToAssetButton1.TabName = "Attributes";
            this.goToAssetButton1.Text = "Go To Asset";
            // 
            // gridControlColumnChooserButton1
            // 
            this.gridControlColumnChooserButton1.GridControl = this.reportGridControl;
            this.gridControlColumnChooserButton1.Location = new Point(773, 269);
            this.gridControlColumnChooserButton1.Name = "gridControlColumnChooserButton1";
            this.gridControlColumnChooserButton1.Size = new Size(146, 22);
            this.gridControlColumnChooserButton1.StyleController = this.layoutControl1;
            this.gridControlColumnChooserButton1.TabIndex = 9;
            this.gridControlColumnChooserButton1.Text = "Show Column Customisation";
            // 
            // exportToDropDownButton1
            // 
            this.exportToDropDownButton1.GridControl = this.reportGridControl;
            this.exportToDropDownButton1.Location = new Point(773, 555);
            this.exportToDropDownButton1.Name = "exportToDropDownButton1";
            this.exportToDropDownButton1.Orientation = false;
            this.exportToDropDownButton1.Size = new Size(146, 22);
            this.exportToDropDownButton1.StyleController = this.layoutControl1;
            this.exportToDropDownButton1.TabIndex = 8;
            this.exportToDropDownButton1.Text = "Preview and Export To...";
            this.exportToDropDownButton1.UseNativeFormat = false;
            // 
            // gridControlFilterPanel1
            // 
            this.gridControlFilterPanel1.Appearance.Font = new Font("Tahoma", 7F);
            this.gridControlFilterPanel1.Appearance.Options.UseFont = true;
            this.gridControlFilterPanel1.GridControl = this.reportGridControl;
            this.gridControlFilterPanel1.Location = new Point(7, 569);
            this.gridControlFilterPanel1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.gridControlFilterPanel1.Name = "gridControlFilterPanel1";
            this.gridControlFilterPanel1.Size = new Size(762, 34);
            this.gridControlFilterPanel1.TabIndex = 7;
            // 
            // closeButton
            // 
            this.closeButton.Location = new Point(773, 581);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(146, 22);
            this.closeButton.StyleController = this.layoutControl1;
            this.closeButton.TabIndex = 6;
            this.closeButton.Text = "Close";
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem7,
            this.emptySpaceItem3,
            this.layoutControlItem6,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.emptySpaceItem1,
            this.layoutControlItem5});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup1.Size = new Size(926, 610);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.reportGridControl;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new Point(0, 36);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(766, 526);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.saveProfileLoadPivotReportUserControl1;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new Point(0, 0);
            this.layoutControlItem7.MaxSize = new Size(916, 36);
            this.layoutControlItem7.MinSize = new Size(916, 36);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new Size(916, 36);
            this.layoutControlItem7.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextSize = new Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new Point(766, 62);
            this.emptySpaceItem3.MaxSize = new Size(150, 0);
            this.emptySpaceItem3.MinSize = new Size(150, 10);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new Size(150, 200);
            this.emptySpaceItem3.SizeConstraintsType = SizeConstraintsType.Custom;
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new Size(0, 0);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.goToAssetButton1;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new Point(766, 36);
            this.layoutControlItem6.MaxSize = new Size(150, 26);
            this.layoutControlItem6.MinSize = new Size(150, 26);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new Size(150, 26);
            this.layoutControlItem6.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gridControlFilterPanel1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new Point(0, 562);
            this.layoutControlItem2.MaxSize = new Size(0, 38);
            this.layoutControlItem2.MinSize = new Size(104, 38);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(766, 38);
            this.layoutControlItem2.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.closeButton;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new Point(766, 574);
            this.layoutControlItem3.MaxSize = new Size(150, 26);
            this.layoutControlItem3.MinSize = new Size(150, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(150, 26);
            this.layoutControlItem3.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.exportToDropDownButton1;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new Point(766, 548);
            this.layoutControlItem4.MaxSize = new Size(150, 26);
            this.layoutControlItem4.MinSize = new Size(150, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(150, 26);
            this.layoutControlItem4.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new Point(766, 288);
            this.emptySpaceItem1.MaxSize = new Size(150, 0);
            this.emptySpaceItem1.MinSize = new Size(150, 10);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(150, 260);
            this.emptySpaceItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.gridControlColumnChooserButton1;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new Point(766, 262);
            this.layoutControlItem5.MaxSize = new Size(150, 26);
            this.layoutControlItem5.MinSize = new Size(150, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(150, 26);
            this.layoutControlItem5.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // FleetReplacementApprovedReportForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(926, 610);
            this.Controls.Add(this.layoutControl1);
            this.Name = "FleetReplacementApprovedReportForm";
            this.Text = "Fleet Replacement Approved Report Form";
            this.Load += new EventHandler(this.FleetReplacementApprovedReportForm_Load);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.reportGridControl)).EndInit();
            ((ISupportInitialize)(this.reportGridView)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

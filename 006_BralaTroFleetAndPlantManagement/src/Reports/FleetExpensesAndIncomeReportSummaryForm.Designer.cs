using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraPivotGrid;

namespace MyData.FleetAndPlantManagement.Reports
{
    partial class FleetExpensesAndIncomeReportSummaryForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.pivotGridControlFilterPanel1 = new Cysalix.Controls.FilterPanel.PivotGridControlFilterPanel();
            this.pivotGridControl1 = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.colFleetClass = new DevExpress.XtraPivotGrid.PivotGridField();
            this.colFleetMake = new DevExpress.XtraPivotGrid.PivotGridField();
            this.colFleetModel = new DevExpress.XtraPivotGrid.PivotGridField();
            this.colManufactureYear = new DevExpress.XtraPivotGrid.PivotGridField();
            this.colFleetHierarchy = new DevExpress.XtraPivotGrid.PivotGridField();
            this.colMeterPerHour = new DevExpress.XtraPivotGrid.PivotGridField();
            this.colServiceTotal = new DevExpress.XtraPivotGrid.PivotGridField();
            this.colMaintenanceCost = new DevExpress.XtraPivotGrid.PivotGridField();
            this.colUtilizationTotal = new DevExpress.XtraPivotGrid.PivotGridField();
            this.colTotalIncome = new DevExpress.XtraPivotGrid.PivotGridField();
            this.colChargedHours = new DevExpress.XtraPivotGrid.PivotGridField();
            this.colCurrentChargeoutRate = new DevExpress.XtraPivotGrid.PivotGridField();
            this.colOperatingResult = new DevExpress.XtraPivotGrid.PivotGridField();
            this.colCostPerMeterWithoutFuel = new DevExpress.XtraPivotGrid.PivotGridField();
            this.colCostMeterIncFuel = new DevExpress.XtraPivotGrid.PivotGridField();
            this.colAnnualDep = new DevExpress.XtraPivotGrid.PivotGridField();
            this.colDebtRedemption = new DevExpress.XtraPivotGrid.PivotGridField();
            this.colAdminOverhead = new DevExpress.XtraPivotGrid.PivotGridField();
            this.colCorporateOverhead = new DevExpress.XtraPivotGrid.PivotGridField();
            this.colAnnualReturnOfInvestment = new DevExpress.XtraPivotGrid.PivotGridField();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.exportToDropDownButton1 = new Cysalix.Controls.GridControlExport.ExportToDropDownButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Controls.Add(this.pivotGridControlFilterPanel1);
            this.layoutControl1.Controls.Add(this.pivotGridControl1);
            this.layoutControl1.Controls.Add(this.closeButton);
            this.layoutControl1.Controls.Add(this.exportToDropDownButton1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(616, 177, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1064, 547);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // pivotGridControlFilterPanel1
            // 
            this.pivotGridControlFilterPanel1.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.pivotGridControlFilterPanel1.Appearance.Options.UseFont = true;
            this.pivotGridControlFilterPanel1.Location = new System.Drawing.Point(12, 474);
            this.pivotGridControlFilterPanel1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pivotGridControlFilterPanel1.Name = "pivotGridControlFilterPanel1";
            this.pivotGridControlFilterPanel1.PivotGridControl = this.pivotGridControl1;
            this.pivotGridControlFilterPanel1.Size = new System.Drawing.Size(1040, 35);
            this.pivotGridControlFilterPanel1.TabIndex = 12;
            // 
            // pivotGridControl1
            // 
            this.pivotGridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pivotGridControl1.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.colFleetClass,
            this.colFleetMake,
            this.colFleetModel,
            this.colManufactureYear,
            this.colFleetHierarchy,
            this.colMeterPerHour,
            this.colServiceTotal,
            this.colMaintenanceCost,
            this.colUtilizationTotal,
            this.colTotalIncome,
            this.colChargedHours,
            this.colCurrentChargeoutRate,
            this.colOperatingResult,
            this.colCostPerMeterWithoutFuel,
            this.colCostMeterIncFuel,
            this.colAnnualDep,
            this.colDebtRedemption,
            this.colAdminOverhead,
            this.colCorporateOverhead,
            this.colAnnualReturnOfInvestment});
            this.pivotGridControl1.Location = new System.Drawing.Point(12, 12);
            this.pivotGridControl1.Name = "pivotGridControl1";
            this.pivotGridControl1.OptionsView.ShowFilterHeaders = false;
            this.pivotGridControl1.Size = new System.Drawing.Size(1040, 458);
            this.pivotGridControl1.TabIndex = 11;
            // 
            // colFleetClass
            // 
            this.colFleetClass.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.colFleetClass.AreaIndex = 0;
            this.colFleetClass.Caption = "Fleet Class";
            this.colFleetClass.FieldName = "Fleet.assetClass";
            this.colFleetClass.Name = "colFleetClass";
            this.colFleetClass.Width = 130;
            // 
            // colFleetMake
            // 
            this.colFleetMake.AreaIndex = 1;
            this.colFleetMake.Caption = "Make";
            this.colFleetMake.FieldName = "Fleet.make";
            this.colFleetMake.Name = "colFleetMake";
            // 
            // colFleetModel
            // 
            this.colFleetModel.AreaIndex = 2;
            this.colFleetModel.Caption = "Model";
            this.colFleetModel.FieldName = "Fleet.model";
            this.colFleetModel.Name = "colFleetModel";
            // 
            // colManufactureYear
            // 
            this.colManufactureYear.AreaIndex = 3;
            this.colManufactureYear.Caption = "Manufacture Year";
            this.colManufactureYear.FieldName = "Fleet.yearPurchased";
            this.colManufactureYear.Name = "colManufactureYear";
            // 
            // colFleetHierarchy
            // 
            this.colFleetHierarchy.AreaIndex = 0;
            this.colFleetHierarchy.Caption = "Fleet Hierarchy";
            this.colFleetHierarchy.FieldName = "Fleet.hierarchy";
            this.colFleetHierarchy.Name = "colFleetHierarchy";
            // 
            // colMeterPerHour
            // 
            this.colMeterPerHour.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.colMeterPerHour.AreaIndex = 0;
            this.colMeterPerHour.Caption = "Meter (km/hr)";
            this.colMeterPerHour.FieldName = "MeterPerHour";
            this.colMeterPerHour.Name = "colMeterPerHour";
            this.colMeterPerHour.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Average;
            this.colMeterPerHour.TotalCellFormat.FormatString = "n2";
            this.colMeterPerHour.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMeterPerHour.TotalValueFormat.FormatString = "n2";
            this.colMeterPerHour.TotalValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // colServiceTotal
            // 
            this.colServiceTotal.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.colServiceTotal.AreaIndex = 1;
            this.colServiceTotal.Caption = "Service Total ($)";
            this.colServiceTotal.FieldName = "ServiceTotal";
            this.colServiceTotal.Name = "colServiceTotal";
            this.colServiceTotal.TotalCellFormat.FormatString = "c2";
            this.colServiceTotal.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colServiceTotal.TotalValueFormat.FormatString = "c2";
            this.colServiceTotal.TotalValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // colMaintenanceCost
            // 
            this.colMaintenanceCost.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.colMaintenanceCost.AreaIndex = 2;
            this.colMaintenanceCost.Caption = " Maintenance Total ($)";
            this.colMaintenanceCost.FieldName = "MaintenanceTotal";
            this.colMaintenanceCost.Name = "colMaintenanceCost";
            this.colMaintenanceCost.TotalCellFormat.FormatString = "c2";
            this.colMaintenanceCost.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // colUtilizationTotal
            // 
            this.colUtilizationTotal.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.colUtilizationTotal.AreaIndex = 7;
            this.colUtilizationTotal.Caption = "Utilization Total ($)";
            this.colUtilizationTotal.FieldName = "ExpenseTotal";
            this.colUtilizationTotal.Name = "colUtilizationTotal";
            this.colUtilizationTotal.TotalCellFormat.FormatString = "c2";
            this.colUtilizationTotal.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // colTotalIncome
            // 
            this.colTotalIncome.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.colTotalIncome.AreaIndex = 10;
            this.colTotalIncome.Caption = "Total ($)";
            this.colTotalIncome.FieldName = "TotalIncome";
            this.colTotalIncome.Name = "colTotalIncome";
            this.colTotalIncome.TotalCellFormat.FormatString = "c2";
            this.colTotalIncome.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // colChargedHours
            // 
            this.colChargedHours.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.colChargedHours.AreaIndex = 5;
            this.colChargedHours.Caption = "Charged Hours";
            this.colChargedHours.FieldName = "ChargedHours";
            this.colChargedHours.Name = "colChargedHours";
            this.colChargedHours.TotalCellFormat.FormatString = "n2";
            this.colChargedHours.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // colCurrentChargeoutRate
            // 
            this.colCurrentChargeoutRate.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.colCurrentChargeoutRate.AreaIndex = 11;
            this.colCurrentChargeoutRate.Caption = "Current Charge out Rate";
            this.colCurrentChargeoutRate.FieldName = "CurrentChargeOutRate";
            this.colCurrentChargeoutRate.Name = "colCurrentChargeoutRate";
            this.colCurrentChargeoutRate.TotalCellFormat.FormatString = "c2";
            this.colCurrentChargeoutRate.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // colOperatingResult
            // 
            this.colOperatingResult.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.colOperatingResult.AreaIndex = 12;
            this.colOperatingResult.Caption = "Operating Result";
            this.colOperatingResult.FieldName = "OperationResult";
            this.colOperatingResult.Name = "colOperatingResult";
            this.colOperatingResult.TotalCellFormat.FormatString = "c2";
            this.colOperatingResult.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // colCostPerMeterWithoutFuel
            // 
            this.colCostPerMeterWithoutFuel.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.colCostPerMeterWithoutFuel.AreaIndex = 13;
            this.colCostPerMeterWithoutFuel.Caption = "Cost / Meter";
            this.colCostPerMeterWithoutFuel.FieldName = "CostPerMeterWithoutFuel";
            this.colCostPerMeterWithoutFuel.Name = "colCostPerMeterWithoutFuel";
            this.colCostPerMeterWithoutFuel.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Average;
            this.colCostPerMeterWithoutFuel.TotalCellFormat.FormatString = "c2";
            this.colCostPerMeterWithoutFuel.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // colCostMeterIncFuel
            // 
            this.colCostMeterIncFuel.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.colCostMeterIncFuel.AreaIndex = 14;
            this.colCostMeterIncFuel.Caption = "Cost / Meter (inc Fuel)";
            this.colCostMeterIncFuel.FieldName = "CostPerMeterWithFuel";
            this.colCostMeterIncFuel.Name = "colCostMeterIncFuel";
            this.colCostMeterIncFuel.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Average;
            this.colCostMeterIncFuel.TotalCellFormat.FormatString = "c2";
            this.colCostMeterIncFuel.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // colAnnualDep
            // 
            this.colAnnualDep.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.colAnnualDep.AreaIndex = 9;
            this.colAnnualDep.Caption = "Annual Dep ($)";
            this.colAnnualDep.CellFormat.FormatString = "c2";
            this.colAnnualDep.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAnnualDep.FieldName = "AnnualDep";
            this.colAnnualDep.Name = "colAnnualDep";
            // 
            // colDebtRedemption
            // 
            this.colDebtRedemption.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.colDebtRedemption.AreaIndex = 3;
            this.colDebtRedemption.Caption = "Debt Redemption ($)";
            this.colDebtRedemption.CellFormat.FormatString = "c2";
            this.colDebtRedemption.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDebtRedemption.FieldName = "DebtRedemption";
            this.colDebtRedemption.Name = "colDebtRedemption";
            // 
            // colAdminOverhead
            // 
            this.colAdminOverhead.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.colAdminOverhead.AreaIndex = 8;
            this.colAdminOverhead.Caption = "Admin Overhead ($)";
            this.colAdminOverhead.CellFormat.FormatString = "c2";
            this.colAdminOverhead.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAdminOverhead.FieldName = "AdminOverhead";
            this.colAdminOverhead.Name = "colAdminOverhead";
            // 
            // colCorporateOverhead
            // 
            this.colCorporateOverhead.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.colCorporateOverhead.AreaIndex = 6;
            this.colCorporateOverhead.Caption = "Corporate Overhead ($)";
            this.colCorporateOverhead.CellFormat.FormatString = "c2";
            this.colCorporateOverhead.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCorporateOverhead.FieldName = "CorporateOverhead";
            this.colCorporateOverhead.Name = "colCorporateOverhead";
            // 
            // colAnnualReturnOfInvestment
            // 
            this.colAnnualReturnOfInvestment.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.colAnnualReturnOfInvestment.AreaIndex = 4;
            this.colAnnualReturnOfInvestment.Caption = "Annua ROI ($)";
            this.colAnnualReturnOfInvestment.CellFormat.FormatString = "c2";
            this.colAnnualReturnOfInvestment.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAnnualReturnOfInvestment.FieldName = "AnnualReturnOfInvestment";
            this.colAnnualReturnOfInvestment.Name = "colAnnualReturnOfInvestment";
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(941, 513);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(111, 22);
            this.closeButton.StyleController = this.layoutControl1;
            this.closeButton.TabIndex = 6;
            this.closeButton.Text = "Close";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // exportToDropDownButton1
            // 
            this.exportToDropDownButton1.Location = new System.Drawing.Point(826, 513);
            this.exportToDropDownButton1.Name = "exportToDropDownButton1";
            this.exportToDropDownButton1.Orientation = true;
            this.exportToDropDownButton1.PivotGridControl = this.pivotGridControl1;
            this.exportToDropDownButton1.Size = new System.Drawing.Size(111, 22);
            this.exportToDropDownButton1.StyleController = this.layoutControl1;
            this.exportToDropDownButton1.TabIndex = 7;
            this.exportToDropDownButton1.Text = "Print/Export to...";
            this.exportToDropDownButton1.UseNativeFormat = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlItem4,
            this.layoutControlItem3,
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1064, 547);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 501);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(814, 26);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.exportToDropDownButton1;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(814, 501);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(115, 26);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(115, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(115, 26);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.closeButton;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(929, 501);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(115, 26);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(115, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(115, 26);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.pivotGridControl1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1044, 462);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.pivotGridControlFilterPanel1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 462);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 39);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(104, 39);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1044, 39);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // FleetExpensesAndIncomeReportSummaryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1064, 547);
            this.Controls.Add(this.layoutControl1);
            this.Name = "FleetExpensesAndIncomeReportSummaryForm";
            this.Text = "PivotTableDrillDownDetailForm";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private Cysalix.Controls.GridControlExport.ExportToDropDownButton exportToDropDownButton1;
        private SimpleButton closeButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private PivotGridControl pivotGridControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private PivotGridField colFleetClass;
        private PivotGridField colFleetHierarchy;
        private PivotGridField colMeterPerHour;
        private PivotGridField colServiceTotal;
        private PivotGridField colMaintenanceCost;
        private PivotGridField colUtilizationTotal;
        private PivotGridField colTotalIncome;
        private PivotGridField colChargedHours;
        private PivotGridField colCurrentChargeoutRate;
        private PivotGridField colOperatingResult;
        private PivotGridField colCostPerMeterWithoutFuel;
        private PivotGridField colCostMeterIncFuel;
        private Cysalix.Controls.FilterPanel.PivotGridControlFilterPanel pivotGridControlFilterPanel1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private PivotGridField colFleetMake;
        private PivotGridField colFleetModel;
        private PivotGridField colManufactureYear;
        private PivotGridField colAnnualDep;
        private PivotGridField colDebtRedemption;
        private PivotGridField colAdminOverhead;
        private PivotGridField colCorporateOverhead;
        private PivotGridField colAnnualReturnOfInvestment;
    }
}

namespace MyData.Core.XtraReporting
{
    partial class CapitalWorksRegisterReportDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraPivotGrid.PivotGridGroup pivotGridGroup1 = new DevExpress.XtraPivotGrid.PivotGridGroup();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.stsStatusStrip = new System.Windows.Forms.StatusStrip();
            this.tslblReportRequestedTimeStamp = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslblReportgenerationTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.pivotGridControlFilterPanel1 = new Cysalix.Controls.FilterPanel.PivotGridControlFilterPanel();
            this.pivotGridControl1 = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.treatmentsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.treatmentReportDataSet = new MyData.Core.CoreReporting.Data.TreatmentReportDataSet();
            this.fieldAssetCategory = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAssetID = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldProgramName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldProgramCode = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldTreatmentID = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldTreatmentName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldTreatmentType = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldTreatmentJobNo = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldTreatmentDate1 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldTreatmentCost = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldActualQuantity = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldStandardRate = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldCostAdjustment = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldRenewalCost = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldUpgradeCost = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldLOSCost = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldExpansionCost = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAssetClass = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAssetName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAssetSegment = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAssetSubClass = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAssetSubType = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAssetType = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAssetZone = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldCostCentre = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldDepreciationNmber = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldFinancialClass = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldFinancialSubClass = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldJobNumber = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldProjectCode = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldFAClass = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldFARNumber = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldFASubClass = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldGLNumber = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldRecognitionType = new DevExpress.XtraPivotGrid.PivotGridField();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.exportToDropDownButton1 = new Cysalix.Controls.GridControlExport.ExportToDropDownButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.stsStatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treatmentsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treatmentReportDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Controls.Add(this.stsStatusStrip);
            this.layoutControl1.Controls.Add(this.pivotGridControlFilterPanel1);
            this.layoutControl1.Controls.Add(this.simpleButton1);
            this.layoutControl1.Controls.Add(this.exportToDropDownButton1);
            this.layoutControl1.Controls.Add(this.pivotGridControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1023, 566);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // stsStatusStrip
            // 
            this.stsStatusStrip.AutoSize = false;
            this.stsStatusStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.stsStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblReportRequestedTimeStamp,
            this.tsslblReportgenerationTime});
            this.stsStatusStrip.Location = new System.Drawing.Point(2, 544);
            this.stsStatusStrip.Name = "stsStatusStrip";
            this.stsStatusStrip.ShowItemToolTips = true;
            this.stsStatusStrip.Size = new System.Drawing.Size(1019, 20);
            this.stsStatusStrip.SizingGrip = false;
            this.stsStatusStrip.TabIndex = 12;
            // 
            // tslblReportRequestedTimeStamp
            // 
            this.tslblReportRequestedTimeStamp.Name = "tslblReportRequestedTimeStamp";
            this.tslblReportRequestedTimeStamp.Size = new System.Drawing.Size(933, 15);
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
            // pivotGridControlFilterPanel1
            // 
            this.pivotGridControlFilterPanel1.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.pivotGridControlFilterPanel1.Appearance.Options.UseFont = true;
            this.pivotGridControlFilterPanel1.Location = new System.Drawing.Point(2, 472);
            this.pivotGridControlFilterPanel1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pivotGridControlFilterPanel1.Name = "pivotGridControlFilterPanel1";
            this.pivotGridControlFilterPanel1.PivotGridControl = this.pivotGridControl1;
            this.pivotGridControlFilterPanel1.Size = new System.Drawing.Size(1019, 42);
            this.pivotGridControlFilterPanel1.TabIndex = 6;
            // 
            // pivotGridControl1
            // 
            this.pivotGridControl1.DataSource = this.treatmentsBindingSource;
            this.pivotGridControl1.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.fieldAssetCategory,
            this.fieldAssetID,
            this.fieldProgramName,
            this.fieldProgramCode,
            this.fieldTreatmentID,
            this.fieldTreatmentName,
            this.fieldTreatmentType,
            this.fieldTreatmentJobNo,
            this.fieldTreatmentDate1,
            this.fieldTreatmentCost,
            this.fieldActualQuantity,
            this.fieldStandardRate,
            this.fieldCostAdjustment,
            this.fieldRenewalCost,
            this.fieldUpgradeCost,
            this.fieldLOSCost,
            this.fieldExpansionCost,
            this.fieldAssetClass,
            this.fieldAssetName,
            this.fieldAssetSegment,
            this.fieldAssetSubClass,
            this.fieldAssetSubType,
            this.fieldAssetType,
            this.fieldAssetZone,
            this.fieldCostCentre,
            this.fieldDepreciationNmber,
            this.fieldFinancialClass,
            this.fieldFinancialSubClass,
            this.fieldJobNumber,
            this.fieldProjectCode,
            this.fieldFAClass,
            this.fieldFARNumber,
            this.fieldFASubClass,
            this.fieldGLNumber,
            this.fieldRecognitionType});
            pivotGridGroup1.Hierarchy = null;
            pivotGridGroup1.ShowNewValues = true;
            this.pivotGridControl1.Groups.AddRange(new DevExpress.XtraPivotGrid.PivotGridGroup[] {
            pivotGridGroup1});
            this.pivotGridControl1.Location = new System.Drawing.Point(2, 2);
            this.pivotGridControl1.Name = "pivotGridControl1";
            this.pivotGridControl1.OptionsPrint.PrintColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.pivotGridControl1.OptionsPrint.PrintDataHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.pivotGridControl1.OptionsPrint.PrintFilterHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.pivotGridControl1.OptionsView.ShowFilterHeaders = false;
            this.pivotGridControl1.Size = new System.Drawing.Size(1019, 466);
            this.pivotGridControl1.TabIndex = 8;
            this.pivotGridControl1.CellDoubleClick += new DevExpress.XtraPivotGrid.PivotCellEventHandler(this.pivotGridControl1_CellDoubleClick);
            // 
            // treatmentsBindingSource
            // 
            this.treatmentsBindingSource.DataMember = "Treatments";
            this.treatmentsBindingSource.DataSource = this.treatmentReportDataSet;
            // 
            // treatmentReportDataSet
            // 
            this.treatmentReportDataSet.DataSetName = "TreatmentReportDataSet";
            this.treatmentReportDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // fieldAssetCategory
            // 
            this.fieldAssetCategory.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldAssetCategory.AreaIndex = 0;
            this.fieldAssetCategory.Caption = "Category";
            this.fieldAssetCategory.FieldName = "AssetCategory";
            this.fieldAssetCategory.Name = "fieldAssetCategory";
            // 
            // fieldAssetID
            // 
            this.fieldAssetID.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldAssetID.AreaIndex = 1;
            this.fieldAssetID.Caption = "Asset ID";
            this.fieldAssetID.FieldName = "AssetID";
            this.fieldAssetID.Name = "fieldAssetID";
            // 
            // fieldProgramName
            // 
            this.fieldProgramName.AreaIndex = 1;
            this.fieldProgramName.Caption = "Program Name";
            this.fieldProgramName.FieldName = "ProgramName";
            this.fieldProgramName.Name = "fieldProgramName";
            this.fieldProgramName.Visible = false;
            // 
            // fieldProgramCode
            // 
            this.fieldProgramCode.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldProgramCode.AreaIndex = 3;
            this.fieldProgramCode.Caption = "Program Code";
            this.fieldProgramCode.FieldName = "ProgramCode";
            this.fieldProgramCode.Name = "fieldProgramCode";
            this.fieldProgramCode.Visible = false;
            // 
            // fieldTreatmentID
            // 
            this.fieldTreatmentID.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldTreatmentID.AreaIndex = 1;
            this.fieldTreatmentID.Caption = "Treatment ID";
            this.fieldTreatmentID.FieldName = "TreatmentID";
            this.fieldTreatmentID.Name = "fieldTreatmentID";
            this.fieldTreatmentID.Visible = false;
            // 
            // fieldTreatmentName
            // 
            this.fieldTreatmentName.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldTreatmentName.AreaIndex = 2;
            this.fieldTreatmentName.Caption = "Name";
            this.fieldTreatmentName.FieldName = "TreatmentName";
            this.fieldTreatmentName.Name = "fieldTreatmentName";
            // 
            // fieldTreatmentType
            // 
            this.fieldTreatmentType.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldTreatmentType.AreaIndex = 2;
            this.fieldTreatmentType.Caption = "Type";
            this.fieldTreatmentType.FieldName = "TreatmentType";
            this.fieldTreatmentType.Name = "fieldTreatmentType";
            this.fieldTreatmentType.Visible = false;
            // 
            // fieldTreatmentJobNo
            // 
            this.fieldTreatmentJobNo.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldTreatmentJobNo.AreaIndex = 3;
            this.fieldTreatmentJobNo.Caption = "Treatment Job Number";
            this.fieldTreatmentJobNo.FieldName = "TreatmentJobNo";
            this.fieldTreatmentJobNo.Name = "fieldTreatmentJobNo";
            this.fieldTreatmentJobNo.Visible = false;
            // 
            // fieldTreatmentDate1
            // 
            this.fieldTreatmentDate1.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldTreatmentDate1.AreaIndex = 2;
            this.fieldTreatmentDate1.Caption = "Date";
            this.fieldTreatmentDate1.FieldName = "TreatmentDate";
            this.fieldTreatmentDate1.Name = "fieldTreatmentDate1";
            this.fieldTreatmentDate1.Visible = false;
            // 
            // fieldTreatmentCost
            // 
            this.fieldTreatmentCost.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldTreatmentCost.AreaIndex = 0;
            this.fieldTreatmentCost.Caption = "Actual Cost";
            this.fieldTreatmentCost.FieldName = "TreatmentCost";
            this.fieldTreatmentCost.Name = "fieldTreatmentCost";
            // 
            // fieldActualQuantity
            // 
            this.fieldActualQuantity.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldActualQuantity.AreaIndex = 1;
            this.fieldActualQuantity.Caption = "Actual Quantity";
            this.fieldActualQuantity.FieldName = "ActualQuantity";
            this.fieldActualQuantity.Name = "fieldActualQuantity";
            // 
            // fieldStandardRate
            // 
            this.fieldStandardRate.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldStandardRate.AreaIndex = 2;
            this.fieldStandardRate.Caption = "Standard Rate";
            this.fieldStandardRate.FieldName = "StandardRate";
            this.fieldStandardRate.Name = "fieldStandardRate";
            this.fieldStandardRate.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Average;
            // 
            // fieldCostAdjustment
            // 
            this.fieldCostAdjustment.AreaIndex = 0;
            this.fieldCostAdjustment.Caption = "Cost Adjustment";
            this.fieldCostAdjustment.FieldName = "CostAdjustment";
            this.fieldCostAdjustment.Name = "fieldCostAdjustment";
            this.fieldCostAdjustment.Visible = false;
            // 
            // fieldRenewalCost
            // 
            this.fieldRenewalCost.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldRenewalCost.AreaIndex = 3;
            this.fieldRenewalCost.Caption = "Renewal Cost";
            this.fieldRenewalCost.FieldName = "ActualRenewalCost";
            this.fieldRenewalCost.Name = "fieldRenewalCost";
            // 
            // fieldUpgradeCost
            // 
            this.fieldUpgradeCost.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldUpgradeCost.AreaIndex = 4;
            this.fieldUpgradeCost.Caption = "Upgrade Cost";
            this.fieldUpgradeCost.FieldName = "ActualUpgradeCost";
            this.fieldUpgradeCost.Name = "fieldUpgradeCost";
            // 
            // fieldLOSCost
            // 
            this.fieldLOSCost.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldLOSCost.AreaIndex = 5;
            this.fieldLOSCost.Caption = "LOS Cost";
            this.fieldLOSCost.FieldName = "LOSCost";
            this.fieldLOSCost.Name = "fieldLOSCost";
            // 
            // fieldExpansionCost
            // 
            this.fieldExpansionCost.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldExpansionCost.AreaIndex = 6;
            this.fieldExpansionCost.Caption = "Expansion Cost";
            this.fieldExpansionCost.FieldName = "ExpansionCost";
            this.fieldExpansionCost.Name = "fieldExpansionCost";
            // 
            // fieldAssetClass
            // 
            this.fieldAssetClass.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldAssetClass.AreaIndex = 7;
            this.fieldAssetClass.Caption = "Asset Class";
            this.fieldAssetClass.FieldName = "AssetClass";
            this.fieldAssetClass.Name = "fieldAssetClass";
            this.fieldAssetClass.Visible = false;
            // 
            // fieldAssetName
            // 
            this.fieldAssetName.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldAssetName.AreaIndex = 8;
            this.fieldAssetName.Caption = "Asset Name";
            this.fieldAssetName.FieldName = "AssetName";
            this.fieldAssetName.Name = "fieldAssetName";
            this.fieldAssetName.Visible = false;
            // 
            // fieldAssetSegment
            // 
            this.fieldAssetSegment.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldAssetSegment.Caption = "Segment";
            this.fieldAssetSegment.FieldName = "AssetSegment";
            this.fieldAssetSegment.Name = "fieldAssetSegment";
            this.fieldAssetSegment.Visible = false;
            // 
            // fieldAssetSubClass
            // 
            this.fieldAssetSubClass.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldAssetSubClass.AreaIndex = 9;
            this.fieldAssetSubClass.Caption = "Asset Sub Class";
            this.fieldAssetSubClass.FieldName = "AssetSubClass";
            this.fieldAssetSubClass.Name = "fieldAssetSubClass";
            this.fieldAssetSubClass.Visible = false;
            // 
            // fieldAssetSubType
            // 
            this.fieldAssetSubType.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldAssetSubType.AreaIndex = 10;
            this.fieldAssetSubType.Caption = "Asset Sub Type";
            this.fieldAssetSubType.FieldName = "AssetSubType";
            this.fieldAssetSubType.Name = "fieldAssetSubType";
            this.fieldAssetSubType.Visible = false;
            // 
            // fieldAssetType
            // 
            this.fieldAssetType.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldAssetType.AreaIndex = 6;
            this.fieldAssetType.Caption = "Asset Type";
            this.fieldAssetType.FieldName = "AssetType";
            this.fieldAssetType.Name = "fieldAssetType";
            this.fieldAssetType.Visible = false;
            // 
            // fieldAssetZone
            // 
            this.fieldAssetZone.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldAssetZone.AreaIndex = 6;
            this.fieldAssetZone.Caption = "Asset Zone";
            this.fieldAssetZone.FieldName = "AssetZone";
            this.fieldAssetZone.Name = "fieldAssetZone";
            this.fieldAssetZone.Visible = false;
            // 
            // fieldCostCentre
            // 
            this.fieldCostCentre.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldCostCentre.AreaIndex = 6;
            this.fieldCostCentre.Caption = "Cost Centre";
            this.fieldCostCentre.FieldName = "CostCentre";
            this.fieldCostCentre.Name = "fieldCostCentre";
            this.fieldCostCentre.Visible = false;
            // 
            // fieldDepreciationNmber
            // 
            this.fieldDepreciationNmber.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldDepreciationNmber.AreaIndex = 6;
            this.fieldDepreciationNmber.Caption = "Depreciation Number";
            this.fieldDepreciationNmber.FieldName = "DepreciationNmber";
            this.fieldDepreciationNmber.Name = "fieldDepreciationNmber";
            this.fieldDepreciationNmber.Visible = false;
            // 
            // fieldFinancialClass
            // 
            this.fieldFinancialClass.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldFinancialClass.AreaIndex = 6;
            this.fieldFinancialClass.Caption = "Financial Class";
            this.fieldFinancialClass.FieldName = "FinancialClass";
            this.fieldFinancialClass.Name = "fieldFinancialClass";
            this.fieldFinancialClass.Visible = false;
            // 
            // fieldFinancialSubClass
            // 
            this.fieldFinancialSubClass.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldFinancialSubClass.AreaIndex = 6;
            this.fieldFinancialSubClass.Caption = "Financial Sub Class";
            this.fieldFinancialSubClass.FieldName = "FinancialSubClass";
            this.fieldFinancialSubClass.Name = "fieldFinancialSubClass";
            this.fieldFinancialSubClass.Visible = false;
            // 
            // fieldJobNumber
            // 
            this.fieldJobNumber.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldJobNumber.AreaIndex = 6;
            this.fieldJobNumber.Caption = "Job Number";
            this.fieldJobNumber.FieldName = "JobNumber";
            this.fieldJobNumber.Name = "fieldJobNumber";
            this.fieldJobNumber.Visible = false;
            // 
            // fieldProjectCode
            // 
            this.fieldProjectCode.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldProjectCode.AreaIndex = 6;
            this.fieldProjectCode.Caption = "Project Code";
            this.fieldProjectCode.FieldName = "ProjectCode";
            this.fieldProjectCode.Name = "fieldProjectCode";
            this.fieldProjectCode.Visible = false;
            // 
            // fieldFAClass
            // 
            this.fieldFAClass.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldFAClass.AreaIndex = 6;
            this.fieldFAClass.Caption = "FA Class";
            this.fieldFAClass.FieldName = "FAClass";
            this.fieldFAClass.Name = "fieldFAClass";
            this.fieldFAClass.Visible = false;
            // 
            // fieldFARNumber
            // 
            this.fieldFARNumber.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldFARNumber.AreaIndex = 6;
            this.fieldFARNumber.Caption = "FAR Number";
            this.fieldFARNumber.FieldName = "FARNumber";
            this.fieldFARNumber.Name = "fieldFARNumber";
            this.fieldFARNumber.Visible = false;
            // 
            // fieldFASubClass
            // 
            this.fieldFASubClass.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldFASubClass.AreaIndex = 6;
            this.fieldFASubClass.Caption = "FA Sub Class";
            this.fieldFASubClass.FieldName = "FASubClass";
            this.fieldFASubClass.Name = "fieldFASubClass";
            this.fieldFASubClass.Visible = false;
            // 
            // fieldGLNumber
            // 
            this.fieldGLNumber.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldGLNumber.AreaIndex = 6;
            this.fieldGLNumber.Caption = "GL Number";
            this.fieldGLNumber.FieldName = "GLNumber";
            this.fieldGLNumber.Name = "fieldGLNumber";
            this.fieldGLNumber.Visible = false;
            // 
            // fieldRecognitionType
            // 
            this.fieldRecognitionType.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldRecognitionType.AreaIndex = 6;
            this.fieldRecognitionType.Caption = "Recognition Type";
            this.fieldRecognitionType.FieldName = "RecognitionType";
            this.fieldRecognitionType.Name = "fieldRecognitionType";
            this.fieldRecognitionType.Visible = false;
            // 
            // simpleButton1
            // 
            this.simpleButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton1.Location = new System.Drawing.Point(923, 518);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(98, 22);
            this.simpleButton1.StyleController = this.layoutControl1;
            this.simpleButton1.TabIndex = 4;
            this.simpleButton1.Text = "Close";
            // 
            // exportToDropDownButton1
            // 
            this.exportToDropDownButton1.Location = new System.Drawing.Point(825, 518);
            this.exportToDropDownButton1.Name = "exportToDropDownButton1";
            this.exportToDropDownButton1.Orientation = true;
            this.exportToDropDownButton1.PivotGridControl = this.pivotGridControl1;
            this.exportToDropDownButton1.Size = new System.Drawing.Size(94, 22);
            this.exportToDropDownButton1.StyleController = this.layoutControl1;
            this.exportToDropDownButton1.TabIndex = 5;
            this.exportToDropDownButton1.Text = "Export";
            this.exportToDropDownButton1.UseNativeFormat = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.emptySpaceItem1,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1023, 566);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButton1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(921, 516);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(102, 26);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(102, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(102, 26);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.exportToDropDownButton1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(823, 516);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(98, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(98, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(98, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 516);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(823, 26);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.pivotGridControl1;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(1023, 470);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.pivotGridControlFilterPanel1;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 470);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(1023, 46);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.stsStatusStrip;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 542);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(1023, 24);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // CapitalWorksRegisterReportDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton1;
            this.ClientSize = new System.Drawing.Size(1023, 566);
            this.Controls.Add(this.layoutControl1);
            this.Name = "CapitalWorksRegisterReportDialog";
            this.Text = "Capital WorksRegister Report";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.stsStatusStrip.ResumeLayout(false);
            this.stsStatusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treatmentsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treatmentReportDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private Cysalix.Controls.GridControlExport.ExportToDropDownButton exportToDropDownButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.BindingSource treatmentsBindingSource;
        private MyData.Core.CoreReporting.Data.TreatmentReportDataSet treatmentReportDataSet;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAssetID;
        private DevExpress.XtraPivotGrid.PivotGridField fieldProgramName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTreatmentID;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTreatmentName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTreatmentType;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTreatmentDate1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTreatmentCost;
        private DevExpress.XtraPivotGrid.PivotGridField fieldActualQuantity;
        private DevExpress.XtraPivotGrid.PivotGridField fieldStandardRate;
        private DevExpress.XtraPivotGrid.PivotGridField fieldRenewalCost;
        private DevExpress.XtraPivotGrid.PivotGridField fieldUpgradeCost;
        private DevExpress.XtraPivotGrid.PivotGridField fieldLOSCost;
        private DevExpress.XtraPivotGrid.PivotGridField fieldExpansionCost;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAssetCategory;
        private Cysalix.Controls.FilterPanel.PivotGridControlFilterPanel pivotGridControlFilterPanel1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCostAdjustment;
        private System.Windows.Forms.StatusStrip stsStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel tslblReportRequestedTimeStamp;
        private System.Windows.Forms.ToolStripStatusLabel tsslblReportgenerationTime;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAssetClass;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAssetName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAssetSubClass;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAssetSubType;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAssetType;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAssetZone;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCostCentre;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDepreciationNmber;
        private DevExpress.XtraPivotGrid.PivotGridField fieldFinancialClass;
        private DevExpress.XtraPivotGrid.PivotGridField fieldFinancialSubClass;
        private DevExpress.XtraPivotGrid.PivotGridField fieldJobNumber;
        private DevExpress.XtraPivotGrid.PivotGridField fieldProjectCode;
        private DevExpress.XtraPivotGrid.PivotGridField fieldFAClass;
        private DevExpress.XtraPivotGrid.PivotGridField fieldFARNumber;
        private DevExpress.XtraPivotGrid.PivotGridField fieldFASubClass;
        private DevExpress.XtraPivotGrid.PivotGridField fieldGLNumber;
        private DevExpress.XtraPivotGrid.PivotGridField fieldRecognitionType;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTreatmentJobNo;
        private DevExpress.XtraPivotGrid.PivotGridField fieldProgramCode;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAssetSegment;
    }
}

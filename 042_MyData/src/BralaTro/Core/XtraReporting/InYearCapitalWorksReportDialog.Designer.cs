namespace MyData.Core.XtraReporting
{
    partial class InYearCapitalWorksReportDialog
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraPivotGrid.PivotGridGroup pivotGridGroup1 = new DevExpress.XtraPivotGrid.PivotGridGroup();
            DevExpress.XtraPivotGrid.PivotGridGroup pivotGridGroup2 = new DevExpress.XtraPivotGrid.PivotGridGroup();
            this.fieldTreatmentName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldTreatmentType = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldValueType = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldValueSubType = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAssetCategory = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAssetID = new DevExpress.XtraPivotGrid.PivotGridField();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.stsStatusStrip = new System.Windows.Forms.StatusStrip();
            this.tslblReportRequestedTimeStamp = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslblReportgenerationTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.pivotGridControlFilterPanel1 = new Cysalix.Controls.FilterPanel.PivotGridControlFilterPanel();
            this.pivotGridControl1 = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.capitalWorksReportDataSetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.capitalWorksReportDataSet = new MyData.Core.CoreReporting.Data.CapitalWorksReportDataSet();
            this.fieldProgramName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldProgramCode = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldComments = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldTreatmentID = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldTreatmentDate = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldTreatmentJobNo = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldValue = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldComponentName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAssetClass = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAssetName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAssetSegment = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAssetSubClass = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAssetSubType = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAssetType = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAssetZone = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldCostCentre = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldDepreciationNmber = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldFAClass = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldFARNumber = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldFASubClass = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldFinancialClass = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldFinancialSubClass = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldGLNumber = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldJobNumber = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldOperationType = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldProjectCode = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldRecognitionType = new DevExpress.XtraPivotGrid.PivotGridField();
            this.butCancel = new DevExpress.XtraEditors.SimpleButton();
            this.drpButExportTo = new Cysalix.Controls.GridControlExport.ExportToDropDownButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.fieldCapitalWorksCapitalDisposal1 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldCapitalWorksCapitalAddition1 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldCapitalWorksCost1 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldCapitalWorksTreatmentDate1 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldCapitalWorksTreatmentType1 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldCapitalWorksTreatmentName1 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldCapitalWorksComments1 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldCapitalWorksAssetID1 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldCapitalWorksAssetCategory1 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldTreatmentComponentName = new DevExpress.XtraPivotGrid.PivotGridField();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.stsStatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.capitalWorksReportDataSetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.capitalWorksReportDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // fieldTreatmentName
            // 
            this.fieldTreatmentName.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldTreatmentName.AreaIndex = 1;
            this.fieldTreatmentName.Caption = "Treatment Name";
            this.fieldTreatmentName.FieldName = "TreatmentName";
            this.fieldTreatmentName.Name = "fieldTreatmentName";
            // 
            // fieldTreatmentType
            // 
            this.fieldTreatmentType.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldTreatmentType.AreaIndex = 2;
            this.fieldTreatmentType.Caption = "Treatment Type";
            this.fieldTreatmentType.FieldName = "TreatmentType";
            this.fieldTreatmentType.Name = "fieldTreatmentType";
            // 
            // fieldValueType
            // 
            this.fieldValueType.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldValueType.AreaIndex = 0;
            this.fieldValueType.Caption = "Value Type";
            this.fieldValueType.FieldName = "ValueType";
            this.fieldValueType.Name = "fieldValueType";
            this.fieldValueType.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
            // 
            // fieldValueSubType
            // 
            this.fieldValueSubType.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldValueSubType.AreaIndex = 1;
            this.fieldValueSubType.Caption = "Value Sub Type";
            this.fieldValueSubType.FieldName = "ValueSubType";
            this.fieldValueSubType.Name = "fieldValueSubType";
            this.fieldValueSubType.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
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
            this.fieldAssetID.AreaIndex = 3;
            this.fieldAssetID.Caption = "Asset ID";
            this.fieldAssetID.FieldName = "AssetID";
            this.fieldAssetID.Name = "fieldAssetID";
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Controls.Add(this.stsStatusStrip);
            this.layoutControl1.Controls.Add(this.pivotGridControlFilterPanel1);
            this.layoutControl1.Controls.Add(this.butCancel);
            this.layoutControl1.Controls.Add(this.drpButExportTo);
            this.layoutControl1.Controls.Add(this.pivotGridControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(740, 411, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(940, 566);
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
            this.stsStatusStrip.Location = new System.Drawing.Point(12, 534);
            this.stsStatusStrip.Name = "stsStatusStrip";
            this.stsStatusStrip.ShowItemToolTips = true;
            this.stsStatusStrip.Size = new System.Drawing.Size(916, 20);
            this.stsStatusStrip.SizingGrip = false;
            this.stsStatusStrip.TabIndex = 13;
            // 
            // tslblReportRequestedTimeStamp
            // 
            this.tslblReportRequestedTimeStamp.Name = "tslblReportRequestedTimeStamp";
            this.tslblReportRequestedTimeStamp.Size = new System.Drawing.Size(830, 15);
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
            this.pivotGridControlFilterPanel1.Location = new System.Drawing.Point(12, 465);
            this.pivotGridControlFilterPanel1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pivotGridControlFilterPanel1.Name = "pivotGridControlFilterPanel1";
            this.pivotGridControlFilterPanel1.PivotGridControl = this.pivotGridControl1;
            this.pivotGridControlFilterPanel1.Size = new System.Drawing.Size(916, 39);
            this.pivotGridControlFilterPanel1.TabIndex = 6;
            // 
            // pivotGridControl1
            // 
            this.pivotGridControl1.DataSource = this.capitalWorksReportDataSetBindingSource;
            this.pivotGridControl1.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.fieldAssetCategory,
            this.fieldAssetID,
            this.fieldProgramName,
            this.fieldProgramCode,
            this.fieldComments,
            this.fieldTreatmentID,
            this.fieldTreatmentDate,
            this.fieldTreatmentName,
            this.fieldTreatmentType,
            this.fieldTreatmentJobNo,
            this.fieldValueType,
            this.fieldValueSubType,
            this.fieldValue,
            this.fieldComponentName,
            this.fieldAssetClass,
            this.fieldAssetName,
            this.fieldAssetSegment,
            this.fieldAssetSubClass,
            this.fieldAssetSubType,
            this.fieldAssetType,
            this.fieldAssetZone,
            this.fieldCostCentre,
            this.fieldDepreciationNmber,
            this.fieldFAClass,
            this.fieldFARNumber,
            this.fieldFASubClass,
            this.fieldFinancialClass,
            this.fieldFinancialSubClass,
            this.fieldGLNumber,
            this.fieldJobNumber,
            this.fieldOperationType,
            this.fieldProjectCode,
            this.fieldRecognitionType,
            this.fieldTreatmentComponentName});
            pivotGridGroup1.Fields.Add(this.fieldTreatmentName);
            pivotGridGroup1.Fields.Add(this.fieldTreatmentType);
            pivotGridGroup1.Hierarchy = null;
            pivotGridGroup1.ShowNewValues = true;
            pivotGridGroup2.Fields.Add(this.fieldValueType);
            pivotGridGroup2.Fields.Add(this.fieldValueSubType);
            pivotGridGroup2.Hierarchy = null;
            pivotGridGroup2.ShowNewValues = true;
            this.pivotGridControl1.Groups.AddRange(new DevExpress.XtraPivotGrid.PivotGridGroup[] {
            pivotGridGroup1,
            pivotGridGroup2});
            this.pivotGridControl1.Location = new System.Drawing.Point(12, 12);
            this.pivotGridControl1.Name = "pivotGridControl1";
            this.pivotGridControl1.OptionsView.ShowColumnGrandTotals = false;
            this.pivotGridControl1.OptionsView.ShowColumnTotals = false;
            this.pivotGridControl1.OptionsView.ShowFilterHeaders = false;
            this.pivotGridControl1.Size = new System.Drawing.Size(916, 449);
            this.pivotGridControl1.TabIndex = 8;
            this.pivotGridControl1.CustomSummary += new DevExpress.XtraPivotGrid.PivotGridCustomSummaryEventHandler(this.pivotGridControl1_CustomSummary);
            this.pivotGridControl1.CustomFieldSort += new DevExpress.XtraPivotGrid.PivotGridCustomFieldSortEventHandler(this.pivotGridControl1_CustomFieldSort);
            this.pivotGridControl1.CellDoubleClick += new DevExpress.XtraPivotGrid.PivotCellEventHandler(this.pivotGridControl1_CellDoubleClick);
            // 
            // capitalWorksReportDataSetBindingSource
            // 
            this.capitalWorksReportDataSetBindingSource.DataMember = "CapitalWorks";
            this.capitalWorksReportDataSetBindingSource.DataSource = this.capitalWorksReportDataSet;
            // 
            // capitalWorksReportDataSet
            // 
            this.capitalWorksReportDataSet.DataSetName = "CapitalWorksReportDataSet";
            this.capitalWorksReportDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // fieldProgramName
            // 
            this.fieldProgramName.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldProgramName.AreaIndex = 4;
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
            // fieldComments
            // 
            this.fieldComments.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldComments.AreaIndex = 0;
            this.fieldComments.Caption = "Comments";
            this.fieldComments.FieldName = "Comments";
            this.fieldComments.Name = "fieldComments";
            this.fieldComments.Visible = false;
            // 
            // fieldTreatmentID
            // 
            this.fieldTreatmentID.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldTreatmentID.AreaIndex = 4;
            this.fieldTreatmentID.Caption = "Treatment ID";
            this.fieldTreatmentID.FieldName = "TreatmentID";
            this.fieldTreatmentID.Name = "fieldTreatmentID";
            this.fieldTreatmentID.Visible = false;
            // 
            // fieldTreatmentDate
            // 
            this.fieldTreatmentDate.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldTreatmentDate.AreaIndex = 4;
            this.fieldTreatmentDate.Caption = "Treatment Date";
            this.fieldTreatmentDate.FieldName = "TreatmentDate";
            this.fieldTreatmentDate.Name = "fieldTreatmentDate";
            this.fieldTreatmentDate.Visible = false;
            // 
            // fieldTreatmentJobNo
            // 
            this.fieldTreatmentJobNo.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldTreatmentJobNo.AreaIndex = 4;
            this.fieldTreatmentJobNo.Caption = "Treatment Job No";
            this.fieldTreatmentJobNo.FieldName = "TreatmentJobNo";
            this.fieldTreatmentJobNo.Name = "fieldTreatmentJobNo";
            this.fieldTreatmentJobNo.Visible = false;
            // 
            // fieldValue
            // 
            this.fieldValue.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldValue.AreaIndex = 0;
            this.fieldValue.Caption = "Value";
            this.fieldValue.CellFormat.FormatString = "c0";
            this.fieldValue.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldValue.FieldName = "Value";
            this.fieldValue.GrandTotalCellFormat.FormatString = "c0";
            this.fieldValue.GrandTotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldValue.Name = "fieldValue";
            this.fieldValue.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
            this.fieldValue.TotalCellFormat.FormatString = "c0";
            this.fieldValue.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // fieldComponentName
            // 
            this.fieldComponentName.AreaIndex = 0;
            this.fieldComponentName.FieldName = "ComponentName";
            this.fieldComponentName.Name = "fieldComponentName";
            // 
            // fieldAssetClass
            // 
            this.fieldAssetClass.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldAssetClass.AreaIndex = 1;
            this.fieldAssetClass.Caption = "Asset Class";
            this.fieldAssetClass.FieldName = "AssetClass";
            this.fieldAssetClass.Name = "fieldAssetClass";
            this.fieldAssetClass.Visible = false;
            // 
            // fieldAssetName
            // 
            this.fieldAssetName.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldAssetName.AreaIndex = 1;
            this.fieldAssetName.Caption = "Asset Name";
            this.fieldAssetName.FieldName = "AssetName";
            this.fieldAssetName.Name = "fieldAssetName";
            this.fieldAssetName.Visible = false;
            // 
            // fieldAssetSegment
            // 
            this.fieldAssetSegment.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldAssetSegment.AreaIndex = 1;
            this.fieldAssetSegment.Caption = "Segment";
            this.fieldAssetSegment.FieldName = "AssetSegment";
            this.fieldAssetSegment.Name = "fieldAssetSegment";
            this.fieldAssetSegment.Visible = false;
            // 
            // fieldAssetSubClass
            // 
            this.fieldAssetSubClass.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldAssetSubClass.AreaIndex = 1;
            this.fieldAssetSubClass.Caption = "Asset Sub Class";
            this.fieldAssetSubClass.FieldName = "AssetSubClass";
            this.fieldAssetSubClass.Name = "fieldAssetSubClass";
            this.fieldAssetSubClass.Visible = false;
            // 
            // fieldAssetSubType
            // 
            this.fieldAssetSubType.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldAssetSubType.AreaIndex = 1;
            this.fieldAssetSubType.Caption = "Asset Sub Type";
            this.fieldAssetSubType.FieldName = "AssetSubType";
            this.fieldAssetSubType.Name = "fieldAssetSubType";
            this.fieldAssetSubType.Visible = false;
            // 
            // fieldAssetType
            // 
            this.fieldAssetType.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldAssetType.AreaIndex = 1;
            this.fieldAssetType.Caption = "Asset Type";
            this.fieldAssetType.FieldName = "AssetType";
            this.fieldAssetType.Name = "fieldAssetType";
            this.fieldAssetType.Visible = false;
            // 
            // fieldAssetZone
            // 
            this.fieldAssetZone.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldAssetZone.AreaIndex = 1;
            this.fieldAssetZone.Caption = "Asset Zone";
            this.fieldAssetZone.FieldName = "AssetZone";
            this.fieldAssetZone.Name = "fieldAssetZone";
            this.fieldAssetZone.Visible = false;
            // 
            // fieldCostCentre
            // 
            this.fieldCostCentre.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldCostCentre.AreaIndex = 1;
            this.fieldCostCentre.Caption = "Cost Centre";
            this.fieldCostCentre.FieldName = "CostCentre";
            this.fieldCostCentre.Name = "fieldCostCentre";
            this.fieldCostCentre.Visible = false;
            // 
            // fieldDepreciationNmber
            // 
            this.fieldDepreciationNmber.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldDepreciationNmber.AreaIndex = 1;
            this.fieldDepreciationNmber.Caption = "Depreciation Number";
            this.fieldDepreciationNmber.FieldName = "DepreciationNmber";
            this.fieldDepreciationNmber.Name = "fieldDepreciationNmber";
            this.fieldDepreciationNmber.Visible = false;
            // 
            // fieldFAClass
            // 
            this.fieldFAClass.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldFAClass.AreaIndex = 1;
            this.fieldFAClass.Caption = "FA Class";
            this.fieldFAClass.FieldName = "FAClass";
            this.fieldFAClass.Name = "fieldFAClass";
            this.fieldFAClass.Visible = false;
            // 
            // fieldFARNumber
            // 
            this.fieldFARNumber.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldFARNumber.AreaIndex = 1;
            this.fieldFARNumber.Caption = "FAR Number";
            this.fieldFARNumber.FieldName = "FARNumber";
            this.fieldFARNumber.Name = "fieldFARNumber";
            this.fieldFARNumber.Visible = false;
            // 
            // fieldFASubClass
            // 
            this.fieldFASubClass.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldFASubClass.AreaIndex = 1;
            this.fieldFASubClass.Caption = "FA Sub Class";
            this.fieldFASubClass.FieldName = "FASubClass";
            this.fieldFASubClass.Name = "fieldFASubClass";
            this.fieldFASubClass.Visible = false;
            // 
            // fieldFinancialClass
            // 
            this.fieldFinancialClass.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldFinancialClass.AreaIndex = 1;
            this.fieldFinancialClass.Caption = "Financial Class";
            this.fieldFinancialClass.FieldName = "FinancialClass";
            this.fieldFinancialClass.Name = "fieldFinancialClass";
            this.fieldFinancialClass.Visible = false;
            // 
            // fieldFinancialSubClass
            // 
            this.fieldFinancialSubClass.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldFinancialSubClass.AreaIndex = 1;
            this.fieldFinancialSubClass.Caption = "Financial Sub Class";
            this.fieldFinancialSubClass.FieldName = "FinancialSubClass";
            this.fieldFinancialSubClass.Name = "fieldFinancialSubClass";
            this.fieldFinancialSubClass.Visible = false;
            // 
            // fieldGLNumber
            // 
            this.fieldGLNumber.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldGLNumber.AreaIndex = 1;
            this.fieldGLNumber.Caption = "GL Number";
            this.fieldGLNumber.FieldName = "GLNumber";
            this.fieldGLNumber.Name = "fieldGLNumber";
            this.fieldGLNumber.Visible = false;
            // 
            // fieldJobNumber
            // 
            this.fieldJobNumber.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldJobNumber.AreaIndex = 1;
            this.fieldJobNumber.Caption = "Job Number";
            this.fieldJobNumber.FieldName = "JobNumber";
            this.fieldJobNumber.Name = "fieldJobNumber";
            this.fieldJobNumber.Visible = false;
            // 
            // fieldOperationType
            // 
            this.fieldOperationType.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldOperationType.AreaIndex = 1;
            this.fieldOperationType.Caption = "Operation Type";
            this.fieldOperationType.FieldName = "OperationType";
            this.fieldOperationType.Name = "fieldOperationType";
            this.fieldOperationType.Visible = false;
            // 
            // fieldProjectCode
            // 
            this.fieldProjectCode.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldProjectCode.AreaIndex = 1;
            this.fieldProjectCode.Caption = "Project Code";
            this.fieldProjectCode.FieldName = "ProjectCode";
            this.fieldProjectCode.Name = "fieldProjectCode";
            this.fieldProjectCode.Visible = false;
            // 
            // fieldRecognitionType
            // 
            this.fieldRecognitionType.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldRecognitionType.AreaIndex = 1;
            this.fieldRecognitionType.Caption = "Recognition Type";
            this.fieldRecognitionType.FieldName = "RecognitionType";
            this.fieldRecognitionType.Name = "fieldRecognitionType";
            this.fieldRecognitionType.Visible = false;
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(830, 508);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(98, 22);
            this.butCancel.StyleController = this.layoutControl1;
            this.butCancel.TabIndex = 4;
            this.butCancel.Text = "&Close";
            // 
            // drpButExportTo
            // 
            this.drpButExportTo.Location = new System.Drawing.Point(732, 508);
            this.drpButExportTo.Name = "drpButExportTo";
            this.drpButExportTo.Orientation = true;
            this.drpButExportTo.PivotGridControl = this.pivotGridControl1;
            this.drpButExportTo.Size = new System.Drawing.Size(94, 22);
            this.drpButExportTo.StyleController = this.layoutControl1;
            this.drpButExportTo.TabIndex = 5;
            this.drpButExportTo.Text = "&Export";
            this.drpButExportTo.UseNativeFormat = false;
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
            this.layoutControlGroup1.Size = new System.Drawing.Size(940, 566);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.butCancel;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(818, 496);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(102, 26);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(102, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.ShowInCustomizationForm = false;
            this.layoutControlItem1.Size = new System.Drawing.Size(102, 26);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.drpButExportTo;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(720, 496);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(98, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(98, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.ShowInCustomizationForm = false;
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
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 496);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.ShowInCustomizationForm = false;
            this.emptySpaceItem1.Size = new System.Drawing.Size(720, 26);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.pivotGridControl1;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.ShowInCustomizationForm = false;
            this.layoutControlItem3.Size = new System.Drawing.Size(920, 453);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.pivotGridControlFilterPanel1;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 453);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.ShowInCustomizationForm = false;
            this.layoutControlItem4.Size = new System.Drawing.Size(920, 43);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.stsStatusStrip;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 522);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.ShowInCustomizationForm = false;
            this.layoutControlItem5.Size = new System.Drawing.Size(920, 24);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // fieldCapitalWorksCapitalDisposal1
            // 
            this.fieldCapitalWorksCapitalDisposal1.AreaIndex = 8;
            this.fieldCapitalWorksCapitalDisposal1.Caption = "Capital Works.Capital Disposal";
            this.fieldCapitalWorksCapitalDisposal1.FieldName = "CapitalWorks.CapitalDisposal";
            this.fieldCapitalWorksCapitalDisposal1.Name = "fieldCapitalWorksCapitalDisposal1";
            // 
            // fieldCapitalWorksCapitalAddition1
            // 
            this.fieldCapitalWorksCapitalAddition1.AreaIndex = 7;
            this.fieldCapitalWorksCapitalAddition1.Caption = "Capital Works.Capital Addition";
            this.fieldCapitalWorksCapitalAddition1.FieldName = "CapitalWorks.CapitalAddition";
            this.fieldCapitalWorksCapitalAddition1.Name = "fieldCapitalWorksCapitalAddition1";
            // 
            // fieldCapitalWorksCost1
            // 
            this.fieldCapitalWorksCost1.AreaIndex = 6;
            this.fieldCapitalWorksCost1.Caption = "Capital Works.Cost";
            this.fieldCapitalWorksCost1.FieldName = "CapitalWorks.Cost";
            this.fieldCapitalWorksCost1.Name = "fieldCapitalWorksCost1";
            // 
            // fieldCapitalWorksTreatmentDate1
            // 
            this.fieldCapitalWorksTreatmentDate1.AreaIndex = 5;
            this.fieldCapitalWorksTreatmentDate1.Caption = "Capital Works.Treatment Date";
            this.fieldCapitalWorksTreatmentDate1.FieldName = "CapitalWorks.TreatmentDate";
            this.fieldCapitalWorksTreatmentDate1.Name = "fieldCapitalWorksTreatmentDate1";
            // 
            // fieldCapitalWorksTreatmentType1
            // 
            this.fieldCapitalWorksTreatmentType1.AreaIndex = 4;
            this.fieldCapitalWorksTreatmentType1.Caption = "Capital Works.Treatment Type";
            this.fieldCapitalWorksTreatmentType1.FieldName = "CapitalWorks.TreatmentType";
            this.fieldCapitalWorksTreatmentType1.Name = "fieldCapitalWorksTreatmentType1";
            // 
            // fieldCapitalWorksTreatmentName1
            // 
            this.fieldCapitalWorksTreatmentName1.AreaIndex = 3;
            this.fieldCapitalWorksTreatmentName1.Caption = "Capital Works.Treatment Name";
            this.fieldCapitalWorksTreatmentName1.FieldName = "CapitalWorks.TreatmentName";
            this.fieldCapitalWorksTreatmentName1.Name = "fieldCapitalWorksTreatmentName1";
            // 
            // fieldCapitalWorksComments1
            // 
            this.fieldCapitalWorksComments1.AreaIndex = 2;
            this.fieldCapitalWorksComments1.Caption = "Capital Works.Comments";
            this.fieldCapitalWorksComments1.FieldName = "CapitalWorks.Comments";
            this.fieldCapitalWorksComments1.Name = "fieldCapitalWorksComments1";
            // 
            // fieldCapitalWorksAssetID1
            // 
            this.fieldCapitalWorksAssetID1.AreaIndex = 1;
            this.fieldCapitalWorksAssetID1.Caption = "Capital Works.Asset ID";
            this.fieldCapitalWorksAssetID1.FieldName = "CapitalWorks.AssetID";
            this.fieldCapitalWorksAssetID1.Name = "fieldCapitalWorksAssetID1";
            // 
            // fieldCapitalWorksAssetCategory1
            // 
            this.fieldCapitalWorksAssetCategory1.AreaIndex = 0;
            this.fieldCapitalWorksAssetCategory1.Caption = "Capital Works.Asset Category";
            this.fieldCapitalWorksAssetCategory1.FieldName = "CapitalWorks.AssetCategory";
            this.fieldCapitalWorksAssetCategory1.Name = "fieldCapitalWorksAssetCategory1";
            // 
            // fieldTreatmentComponentName
            // 
            this.fieldTreatmentComponentName.AreaIndex = 0;
            this.fieldTreatmentComponentName.Caption = "Component Name";
            this.fieldTreatmentComponentName.FieldName = "ComponentName";
            this.fieldTreatmentComponentName.Name = "fieldTreatmentComponentName";
            this.fieldTreatmentComponentName.Visible = false;
            // 
            // InYearCapitalWorksReportDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(940, 566);
            this.Controls.Add(this.layoutControl1);
            this.Name = "InYearCapitalWorksReportDialog";
            this.Text = "At Cost Transaction Report";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.stsStatusStrip.ResumeLayout(false);
            this.stsStatusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.capitalWorksReportDataSetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.capitalWorksReportDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton butCancel;
        private Cysalix.Controls.GridControlExport.ExportToDropDownButton drpButExportTo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private Cysalix.Controls.FilterPanel.PivotGridControlFilterPanel pivotGridControlFilterPanel1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private System.Windows.Forms.BindingSource capitalWorksReportDataSetBindingSource;
        private CoreReporting.Data.CapitalWorksReportDataSet capitalWorksReportDataSet;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCapitalWorksCapitalDisposal1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCapitalWorksCapitalAddition1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCapitalWorksCost1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCapitalWorksTreatmentDate1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCapitalWorksTreatmentType1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCapitalWorksTreatmentName1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCapitalWorksComments1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCapitalWorksAssetID1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCapitalWorksAssetCategory1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAssetCategory;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAssetID;
        private DevExpress.XtraPivotGrid.PivotGridField fieldComments;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTreatmentDate;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTreatmentName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTreatmentType;
        private DevExpress.XtraPivotGrid.PivotGridField fieldValueType;
        private DevExpress.XtraPivotGrid.PivotGridField fieldValueSubType;
        private DevExpress.XtraPivotGrid.PivotGridField fieldValue;
        private System.Windows.Forms.StatusStrip stsStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel tslblReportRequestedTimeStamp;
        private System.Windows.Forms.ToolStripStatusLabel tsslblReportgenerationTime;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraPivotGrid.PivotGridField fieldComponentName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAssetClass;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAssetName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAssetSubClass;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAssetSubType;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAssetType;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAssetZone;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCostCentre;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDepreciationNmber;
        private DevExpress.XtraPivotGrid.PivotGridField fieldFAClass;
        private DevExpress.XtraPivotGrid.PivotGridField fieldFARNumber;
        private DevExpress.XtraPivotGrid.PivotGridField fieldFASubClass;
        private DevExpress.XtraPivotGrid.PivotGridField fieldFinancialClass;
        private DevExpress.XtraPivotGrid.PivotGridField fieldFinancialSubClass;
        private DevExpress.XtraPivotGrid.PivotGridField fieldGLNumber;
        private DevExpress.XtraPivotGrid.PivotGridField fieldJobNumber;
        private DevExpress.XtraPivotGrid.PivotGridField fieldOperationType;
        private DevExpress.XtraPivotGrid.PivotGridField fieldProjectCode;
        private DevExpress.XtraPivotGrid.PivotGridField fieldRecognitionType;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTreatmentJobNo;
        private DevExpress.XtraPivotGrid.PivotGridField fieldProgramName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldProgramCode;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAssetSegment;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTreatmentComponentName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTreatmentID;
    }
}

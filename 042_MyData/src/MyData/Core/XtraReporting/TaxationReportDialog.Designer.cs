namespace MyData.Core.XtraReporting
{
    partial class TaxationReportDialog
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
            DevExpress.XtraPivotGrid.PivotGridField fieldAssetName;
            DevExpress.XtraPivotGrid.PivotGridGroup pivotGridGroup1 = new DevExpress.XtraPivotGrid.PivotGridGroup();
            DevExpress.XtraPivotGrid.PivotGridGroup pivotGridGroup2 = new DevExpress.XtraPivotGrid.PivotGridGroup();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.stsStatusStrip = new System.Windows.Forms.StatusStrip();
            this.tslblReportRequestedTimeStamp = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslblReportgenerationTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.decimalPlacesTB = new Cysalix.Controls.NumericTextBox.NumericTextBox();
            this.exportToDropDownButton1 = new Cysalix.Controls.GridControlExport.ExportToDropDownButton();
            this.pivotGridControl1 = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.taxationDataSet = new MyData.Core.CoreReporting.Data.TaxationDataSet();
            this.fieldCategoryName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldComponentName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAssetID = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAssetZone = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAssetClass = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAssetSubClass = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAssetType = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAssetSubType = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldFinancialClass = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldFinancialSubClass = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldGLNumber = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldProjectCode = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldCostCentre = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldDepreciationNumber = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldDepreciationModel = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldBaseValue = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldResidualPercentage = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldDeprecialbleValue = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldEffectiveDate = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldEffectiveLife = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldWriteoffDate = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldSaleProceeds = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldValue = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldValueType = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldSubType = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldJobNumber = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldSegmentName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.taxationDataSetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            fieldAssetName = new DevExpress.XtraPivotGrid.PivotGridField();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.stsStatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.decimalPlacesTB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.taxationDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.taxationDataSetBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // fieldAssetName
            // 
            fieldAssetName.AreaIndex = 1;
            fieldAssetName.Caption = "Asset Name";
            fieldAssetName.FieldName = "AssetName";
            fieldAssetName.Name = "fieldAssetName";
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Controls.Add(this.stsStatusStrip);
            this.layoutControl1.Controls.Add(this.decimalPlacesTB);
            this.layoutControl1.Controls.Add(this.exportToDropDownButton1);
            this.layoutControl1.Controls.Add(this.simpleButton1);
            this.layoutControl1.Controls.Add(this.pivotGridControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1016, 164, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(956, 516);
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
            this.stsStatusStrip.Location = new System.Drawing.Point(3, 493);
            this.stsStatusStrip.Name = "stsStatusStrip";
            this.stsStatusStrip.ShowItemToolTips = true;
            this.stsStatusStrip.Size = new System.Drawing.Size(950, 20);
            this.stsStatusStrip.SizingGrip = false;
            this.stsStatusStrip.TabIndex = 15;
            // 
            // tslblReportRequestedTimeStamp
            // 
            this.tslblReportRequestedTimeStamp.Name = "tslblReportRequestedTimeStamp";
            this.tslblReportRequestedTimeStamp.Size = new System.Drawing.Size(864, 15);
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
            // decimalPlacesTB
            // 
            this.decimalPlacesTB.EditValue = 0;
            this.decimalPlacesTB.Location = new System.Drawing.Point(131, 467);
            this.decimalPlacesTB.Name = "decimalPlacesTB";
            this.decimalPlacesTB.Properties.DisplayFormat.FormatString = "t:0";
            this.decimalPlacesTB.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.decimalPlacesTB.Properties.EditFormat.FormatString = "n0";
            this.decimalPlacesTB.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.decimalPlacesTB.Properties.Mask.EditMask = ",########################0";
            this.decimalPlacesTB.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.decimalPlacesTB.Size = new System.Drawing.Size(72, 20);
            this.decimalPlacesTB.StyleController = this.layoutControl1;
            this.decimalPlacesTB.TabIndex = 7;
            // 
            // exportToDropDownButton1
            // 
            this.exportToDropDownButton1.Location = new System.Drawing.Point(761, 467);
            this.exportToDropDownButton1.Name = "exportToDropDownButton1";
            this.exportToDropDownButton1.Orientation = true;
            this.exportToDropDownButton1.PivotGridControl = this.pivotGridControl1;
            this.exportToDropDownButton1.Size = new System.Drawing.Size(94, 22);
            this.exportToDropDownButton1.StyleController = this.layoutControl1;
            this.exportToDropDownButton1.TabIndex = 6;
            this.exportToDropDownButton1.Text = "&Export";
            this.exportToDropDownButton1.UseNativeFormat = false;
            // 
            // pivotGridControl1
            // 
            this.pivotGridControl1.DataMember = "Taxation";
            this.pivotGridControl1.DataSource = this.taxationDataSet;
            this.pivotGridControl1.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.fieldCategoryName,
            this.fieldComponentName,
            this.fieldAssetID,
            fieldAssetName,
            this.fieldAssetZone,
            this.fieldAssetClass,
            this.fieldAssetSubClass,
            this.fieldAssetType,
            this.fieldAssetSubType,
            this.fieldFinancialClass,
            this.fieldFinancialSubClass,
            this.fieldGLNumber,
            this.fieldProjectCode,
            this.fieldCostCentre,
            this.fieldDepreciationNumber,
            this.fieldDepreciationModel,
            this.fieldBaseValue,
            this.fieldResidualPercentage,
            this.fieldDeprecialbleValue,
            this.fieldEffectiveDate,
            this.fieldEffectiveLife,
            this.fieldWriteoffDate,
            this.fieldSaleProceeds,
            this.fieldValue,
            this.fieldValueType,
            this.fieldSubType,
            this.fieldJobNumber,
            this.fieldSegmentName});
            pivotGridGroup1.Caption = "Asset Category";
            pivotGridGroup1.Hierarchy = null;
            pivotGridGroup1.ShowNewValues = true;
            pivotGridGroup2.Hierarchy = null;
            pivotGridGroup2.ShowNewValues = true;
            this.pivotGridControl1.Groups.AddRange(new DevExpress.XtraPivotGrid.PivotGridGroup[] {
            pivotGridGroup1,
            pivotGridGroup2});
            this.pivotGridControl1.Location = new System.Drawing.Point(3, 3);
            this.pivotGridControl1.Name = "pivotGridControl1";
            this.pivotGridControl1.OptionsPrint.PrintColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.pivotGridControl1.OptionsPrint.PrintDataHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.pivotGridControl1.OptionsPrint.PrintFilterHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.pivotGridControl1.OptionsView.ShowColumnGrandTotals = false;
            this.pivotGridControl1.OptionsView.ShowColumnTotals = false;
            this.pivotGridControl1.Size = new System.Drawing.Size(950, 460);
            this.pivotGridControl1.TabIndex = 4;
            this.pivotGridControl1.CustomFieldSort += new DevExpress.XtraPivotGrid.PivotGridCustomFieldSortEventHandler(this.pivotGridControl1_CustomFieldSort);
            this.pivotGridControl1.CellDoubleClick += new DevExpress.XtraPivotGrid.PivotCellEventHandler(this.pivotGridControl1_CellDoubleClick);
            // 
            // taxationDataSet
            // 
            this.taxationDataSet.DataSetName = "TaxationDataSet";
            this.taxationDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // fieldCategoryName
            // 
            this.fieldCategoryName.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldCategoryName.AreaIndex = 0;
            this.fieldCategoryName.Caption = "Category Name";
            this.fieldCategoryName.FieldName = "CategoryName";
            this.fieldCategoryName.Name = "fieldCategoryName";
            // 
            // fieldComponentName
            // 
            this.fieldComponentName.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldComponentName.AreaIndex = 1;
            this.fieldComponentName.Caption = "Component Name";
            this.fieldComponentName.FieldName = "ComponentName";
            this.fieldComponentName.Name = "fieldComponentName";
            // 
            // fieldAssetID
            // 
            this.fieldAssetID.AreaIndex = 0;
            this.fieldAssetID.Caption = "Asset ID";
            this.fieldAssetID.FieldName = "AssetID";
            this.fieldAssetID.Name = "fieldAssetID";
            // 
            // fieldAssetZone
            // 
            this.fieldAssetZone.AreaIndex = 6;
            this.fieldAssetZone.Caption = "Asset Zone";
            this.fieldAssetZone.FieldName = "AssetZone";
            this.fieldAssetZone.Name = "fieldAssetZone";
            // 
            // fieldAssetClass
            // 
            this.fieldAssetClass.AreaIndex = 2;
            this.fieldAssetClass.Caption = "Asset Class";
            this.fieldAssetClass.FieldName = "AssetClass";
            this.fieldAssetClass.Name = "fieldAssetClass";
            // 
            // fieldAssetSubClass
            // 
            this.fieldAssetSubClass.AreaIndex = 3;
            this.fieldAssetSubClass.Caption = "Asset Sub Class";
            this.fieldAssetSubClass.FieldName = "AssetSubClass";
            this.fieldAssetSubClass.Name = "fieldAssetSubClass";
            // 
            // fieldAssetType
            // 
            this.fieldAssetType.AreaIndex = 4;
            this.fieldAssetType.Caption = "Asset Type";
            this.fieldAssetType.FieldName = "AssetType";
            this.fieldAssetType.Name = "fieldAssetType";
            // 
            // fieldAssetSubType
            // 
            this.fieldAssetSubType.AreaIndex = 5;
            this.fieldAssetSubType.Caption = "Asset Sub Type";
            this.fieldAssetSubType.FieldName = "AssetSubType";
            this.fieldAssetSubType.Name = "fieldAssetSubType";
            // 
            // fieldFinancialClass
            // 
            this.fieldFinancialClass.AreaIndex = 11;
            this.fieldFinancialClass.Caption = "Financial Class";
            this.fieldFinancialClass.FieldName = "FinancialClass";
            this.fieldFinancialClass.Name = "fieldFinancialClass";
            // 
            // fieldFinancialSubClass
            // 
            this.fieldFinancialSubClass.AreaIndex = 12;
            this.fieldFinancialSubClass.Caption = "Financial Sub Class";
            this.fieldFinancialSubClass.FieldName = "FinancialSubClass";
            this.fieldFinancialSubClass.Name = "fieldFinancialSubClass";
            // 
            // fieldGLNumber
            // 
            this.fieldGLNumber.AreaIndex = 13;
            this.fieldGLNumber.Caption = "GL Number";
            this.fieldGLNumber.FieldName = "GLNumber";
            this.fieldGLNumber.Name = "fieldGLNumber";
            // 
            // fieldProjectCode
            // 
            this.fieldProjectCode.AreaIndex = 15;
            this.fieldProjectCode.Caption = "Project Code";
            this.fieldProjectCode.FieldName = "ProjectCode";
            this.fieldProjectCode.Name = "fieldProjectCode";
            // 
            // fieldCostCentre
            // 
            this.fieldCostCentre.AreaIndex = 7;
            this.fieldCostCentre.Caption = "Cost Centre";
            this.fieldCostCentre.FieldName = "CostCentre";
            this.fieldCostCentre.Name = "fieldCostCentre";
            // 
            // fieldDepreciationNumber
            // 
            this.fieldDepreciationNumber.AreaIndex = 9;
            this.fieldDepreciationNumber.Caption = "Depreciation Number";
            this.fieldDepreciationNumber.FieldName = "DepreciationNumber";
            this.fieldDepreciationNumber.Name = "fieldDepreciationNumber";
            // 
            // fieldDepreciationModel
            // 
            this.fieldDepreciationModel.AreaIndex = 8;
            this.fieldDepreciationModel.Caption = "Depreciation Model";
            this.fieldDepreciationModel.FieldName = "DepreciationModel";
            this.fieldDepreciationModel.Name = "fieldDepreciationModel";
            // 
            // fieldBaseValue
            // 
            this.fieldBaseValue.AreaIndex = 0;
            this.fieldBaseValue.Caption = "Base Value";
            this.fieldBaseValue.FieldName = "BaseValue";
            this.fieldBaseValue.Name = "fieldBaseValue";
            this.fieldBaseValue.Visible = false;
            // 
            // fieldResidualPercentage
            // 
            this.fieldResidualPercentage.AreaIndex = 14;
            this.fieldResidualPercentage.Caption = "Residual Percentage";
            this.fieldResidualPercentage.FieldName = "ResidualPercentage";
            this.fieldResidualPercentage.Name = "fieldResidualPercentage";
            // 
            // fieldDeprecialbleValue
            // 
            this.fieldDeprecialbleValue.AreaIndex = 10;
            this.fieldDeprecialbleValue.Caption = "Depreciable Value";
            this.fieldDeprecialbleValue.FieldName = "DepreciableValue";
            this.fieldDeprecialbleValue.Name = "fieldDeprecialbleValue";
            // 
            // fieldEffectiveDate
            // 
            this.fieldEffectiveDate.AreaIndex = 0;
            this.fieldEffectiveDate.Caption = "Effective Date";
            this.fieldEffectiveDate.FieldName = "EffectiveDate";
            this.fieldEffectiveDate.Name = "fieldEffectiveDate";
            this.fieldEffectiveDate.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
            this.fieldEffectiveDate.Visible = false;
            // 
            // fieldEffectiveLife
            // 
            this.fieldEffectiveLife.AreaIndex = 0;
            this.fieldEffectiveLife.Caption = "Effective Life";
            this.fieldEffectiveLife.FieldName = "EffectiveLife";
            this.fieldEffectiveLife.Name = "fieldEffectiveLife";
            this.fieldEffectiveLife.Visible = false;
            // 
            // fieldWriteoffDate
            // 
            this.fieldWriteoffDate.AreaIndex = 0;
            this.fieldWriteoffDate.Caption = "Writeoff Date";
            this.fieldWriteoffDate.FieldName = "WriteoffDate";
            this.fieldWriteoffDate.Name = "fieldWriteoffDate";
            this.fieldWriteoffDate.Visible = false;
            // 
            // fieldSaleProceeds
            // 
            this.fieldSaleProceeds.AreaIndex = 0;
            this.fieldSaleProceeds.Caption = "Sale Proceeds";
            this.fieldSaleProceeds.FieldName = "SaleProceeds";
            this.fieldSaleProceeds.Name = "fieldSaleProceeds";
            this.fieldSaleProceeds.Visible = false;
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
            this.fieldValue.TotalCellFormat.FormatString = "c0";
            this.fieldValue.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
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
            // fieldSubType
            // 
            this.fieldSubType.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldSubType.AreaIndex = 1;
            this.fieldSubType.Caption = "Value Subtype";
            this.fieldSubType.FieldName = "ValueSubType";
            this.fieldSubType.Name = "fieldSubType";
            this.fieldSubType.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
            // 
            // fieldJobNumber
            // 
            this.fieldJobNumber.AreaIndex = 16;
            this.fieldJobNumber.Caption = "Job Number";
            this.fieldJobNumber.FieldName = "JobNumber";
            this.fieldJobNumber.Name = "fieldJobNumber";
            // 
            // fieldSegmentName
            // 
            this.fieldSegmentName.AreaIndex = 17;
            this.fieldSegmentName.Caption = "Segment Name";
            this.fieldSegmentName.FieldName = "SegmentName";
            this.fieldSegmentName.Name = "fieldSegmentName";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(859, 467);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(94, 22);
            this.simpleButton1.StyleController = this.layoutControl1;
            this.simpleButton1.TabIndex = 5;
            this.simpleButton1.Text = "&Close";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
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
            this.layoutControlGroup1.Size = new System.Drawing.Size(956, 516);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.pivotGridControl1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(954, 464);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.simpleButton1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(856, 464);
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
            this.emptySpaceItem1.Location = new System.Drawing.Point(204, 464);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 26);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(104, 26);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(554, 26);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.exportToDropDownButton1;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(758, 464);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(98, 26);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(98, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(98, 26);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.decimalPlacesTB;
            this.layoutControlItem4.CustomizationFormText = "Number of decimal places:";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 464);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(204, 26);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(204, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(204, 26);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Number of decimal places:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(125, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.stsStatusStrip;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 490);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(954, 24);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // taxationDataSetBindingSource
            // 
            this.taxationDataSetBindingSource.DataMember = "Taxation";
            this.taxationDataSetBindingSource.DataSource = this.taxationDataSet;
            // 
            // TaxationReportDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(956, 516);
            this.Controls.Add(this.layoutControl1);
            this.Name = "TaxationReportDialog";
            this.Text = "Depreciation Report";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.stsStatusStrip.ResumeLayout(false);
            this.stsStatusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.decimalPlacesTB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.taxationDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.taxationDataSetBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private Cysalix.Controls.GridControlExport.ExportToDropDownButton exportToDropDownButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private Cysalix.Controls.NumericTextBox.NumericTextBox decimalPlacesTB;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private System.Windows.Forms.BindingSource taxationDataSetBindingSource;
        private MyData.Core.CoreReporting.Data.TaxationDataSet taxationDataSet;
        private DevExpress.XtraPivotGrid.PivotGridField fieldEffectiveDate;
        private DevExpress.XtraPivotGrid.PivotGridField fieldBaseValue;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDepreciationModel;
        private DevExpress.XtraPivotGrid.PivotGridField fieldEffectiveLife;
        private DevExpress.XtraPivotGrid.PivotGridField fieldWriteoffDate;
        private DevExpress.XtraPivotGrid.PivotGridField fieldSaleProceeds;
        private DevExpress.XtraPivotGrid.PivotGridField fieldComponentName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCategoryName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAssetID;
        private DevExpress.XtraPivotGrid.PivotGridField fieldValueType;
        private DevExpress.XtraPivotGrid.PivotGridField fieldValue;
        private DevExpress.XtraPivotGrid.PivotGridField fieldResidualPercentage;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDeprecialbleValue;
        private DevExpress.XtraPivotGrid.PivotGridField fieldSubType;
        private System.Windows.Forms.StatusStrip stsStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel tslblReportRequestedTimeStamp;
        private System.Windows.Forms.ToolStripStatusLabel tsslblReportgenerationTime;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAssetZone;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAssetClass;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAssetSubClass;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAssetType;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAssetSubType;
        private DevExpress.XtraPivotGrid.PivotGridField fieldFinancialClass;
        private DevExpress.XtraPivotGrid.PivotGridField fieldFinancialSubClass;
        private DevExpress.XtraPivotGrid.PivotGridField fieldGLNumber;
        private DevExpress.XtraPivotGrid.PivotGridField fieldProjectCode;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCostCentre;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDepreciationNumber;
        private DevExpress.XtraPivotGrid.PivotGridField fieldJobNumber;
        private DevExpress.XtraPivotGrid.PivotGridField fieldSegmentName;
    }
}

/*
 * Builds a pivot-grid dialog for a closing difference report. Category and component names form
 * the rows, value type and sub type form the columns, and Value fills the cells. Other fields have
 * no area set here. The constructor must run InitializeComponent before anything else, then sets
 * the decimal places, binds them two-way to the editor and installs a custom sub-type formatter.
 * ShowReport is protected like the constructor. It sets the title from the financial year, expands
 * the grid and shows the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Cysalix.Controls.GridControlExport;
using Cysalix.Controls.NumericTextBox;
using Cysalix.Controls.Utilities;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraPivotGrid;
using MyData.Components.ValuationPeriod;

namespace MyData.Core.CoreReporting.SSAS_implementation.ClosingDifferenceReport
{
    public class ClosingDifferencePivotBaseDialog : global::MyData.Components.Control.MyDataBaseForm
    {
        private const int DEFAULT_NUM_DECIMAL_PLACES = 2;
        /// <summary>
        /// Ranks for sub-type labels, exposed to derived classes. Both column fields use
        /// PivotSortMode.Custom, so their order does not come from the grid's own value sort.
        /// </summary>
        protected readonly Dictionary<string, int> subTypesOrder;
        protected readonly Dictionary<string, int> typesOrder;
        /// <summary>
        /// Starts at 0, so the constructor's assignment of 2 differs from it and rewrites
        /// fieldValue's formats.
        /// </summary>
        private int numDecimalPlaces;

        private IContainer components;
        protected LayoutControl layoutControl1;
        private ExportToDropDownButton exportToDropDownButton1;
        private SimpleButton simpleButton1;
        private LayoutControlItem layoutControlItem2;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem3;
        protected PivotGridField fieldCategoryName;
        protected PivotGridField fieldComponentName;
        protected PivotGridField fieldAssetName;
        protected PivotGridField fieldAssetId;
        protected PivotGridField fieldAssetZone;
        protected PivotGridField fieldAssetClass;
        protected PivotGridField fieldFinancialClass;
        protected PivotGridField fieldFinancialSubClass;
        protected PivotGridField fieldCostCode;
        protected PivotGridField fieldValueType;
        protected PivotGridField fieldValueSubType;
        protected PivotGridField fieldValue;
        private Cysalix.Controls.NumericTextBox.NumericTextBox decimalPlacesTB;
        private LayoutControlItem layoutControlItem4;
        protected PivotGridField fieldFarNumber;
        protected PivotGridField fieldFAClass;
        protected PivotGridField fieldFASubClass;
        protected PivotGridField fieldProjectCode;
        protected PivotGridField fieldCostCentre;
        protected DisableGroupCollaspsePivotGrid pivotGridControl1;
        protected LayoutControlItem layoutControlItem1;
        protected LayoutControlGroup layoutControlGroup1;
        protected PivotGridField fieldDepreciationNo;
        protected PivotGridField fieldJobNumber;
        protected PivotGridField fieldAssetSubClass;
        protected PivotGridField fieldAssetType;
        protected PivotGridField fieldAssetSubType;

        protected ClosingDifferencePivotBaseDialog()
        {
            // Must come first, because setting NumDecimalPlaces writes to fieldValue and the
            // binding needs decimalPlacesTB to exist.
            InitializeComponent();

            //init decimal places value
            NumDecimalPlaces = DEFAULT_NUM_DECIMAL_PLACES;

            //init bindings
            decimalPlacesTB.DataBindings.Add(
                new Binding("EditValue", this, "NumDecimalPlaces",
                            true, DataSourceUpdateMode.OnPropertyChanged));
            // The binding pushes each accepted edit into the property. The property's
            // PropertyChanged event pushes changes back to the editor. This handler rejects
            // out-of-range input before the binding sees it.
            decimalPlacesTB.EditValueChanging += decimalPlacesTB_EditValueChanging;

            typesOrder = new Dictionary<string, int>() {
                { "Replacement Value", 1 }, { "Accumulated Depreciation", 2 }, { "Written Down Value", 3 } };
            subTypesOrder = new Dictionary<string, int>() {
                { "CDR Closing Balance", 10 }, 
                { "Addition", 20 }, 
                { "Disposal", 30 }, 
                { "Revaluation", 40 }, 
                { "Indexation", 50 }, 
                { "Post Closing Balance", 60 } };

            fieldValueSubType.ValueFormat.Format = new ValueSubTypeFormater();
            // Custom format type is what makes the grid pass sub-type values through the formatter
            // object set above.
            fieldValueSubType.ValueFormat.FormatType = FormatType.Custom;
            fieldValueSubType.ValueFormat.FormatString = "{0}";
        }

        protected void ShowReport(DateTime statementDate, bool modal, Form parent)
        {
            //turn text to fy range
            var fyStartDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(statementDate);
            var rangeEnd = FinancialYearHelper.Instance.ValuationRange.EndPeriod;

            // Only month and day are compared, so the year of statementDate does not matter. On a
            // year-end day the title runs to the financial year's end date. On any other day it
            // runs to the statement date itself.
            DateTime fyEndDate = statementDate.Month == rangeEnd.Month && statementDate.Day == rangeEnd.Day

                        //if statementDate is last day of current FY fyStartDate ... fyEndDate Format
                        ? FinancialYearHelper.Instance.GetFinancialYearEndDate(statementDate)
                        //else fyStartDate ... statementDate format
                        : statementDate;
            Text = string.Format("{0}: ({1}-{2})", "Closing Difference Report",
                                 fyStartDate.ToShortDateString(), fyEndDate.ToShortDateString());

            // Expands every group before the form is shown, so the user first sees the fully
            // expanded grid.
            pivotGridControl1.ExpandAll();
            this.ShowForm(parent, modal, FormStartPosition.CenterParent);
        }

        public int NumDecimalPlaces
        {
            get { return numDecimalPlaces; }
            set
            {
                // Returning on an unchanged value stops the binding's round trip from raising
                // PropertyChanged again.
                if (value == numDecimalPlaces)
                {
                    return;
                }
                // Out-of-range values are dropped silently and the old value stays.
                if (value < 0 || value > 99)
                {
                    return;
                }
                numDecimalPlaces = value;
                OnNumDecimalPlacesChanged();
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        void decimalPlacesTB_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // A null edit value converts to 0, which is in range and is accepted.
            var newValue = Convert.ToDouble(e.NewValue);
            if (!(0 <= newValue && newValue <= 99))
            {
                e.Cancel = true;
            }
        }
        protected void OnNumDecimalPlacesChanged()
        {
            setDecimalPlaces();
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("NumDecimalPlaces"));
        }
        private void setDecimalPlaces()
        {
            // Uses the currency format with N digits. For example, 2 gives "c2", so 1234.5 shows
            // as 1,234.50 with the culture's currency symbol. Cell, total and grand total formats
            // are set together so that all three always match.
            fieldValue.CellFormat.FormatString = string.Format("c{0}", NumDecimalPlaces);
            fieldValue.GrandTotalCellFormat.FormatString = string.Format("c{0}", NumDecimalPlaces);
            fieldValue.TotalCellFormat.FormatString = string.Format("c{0}", NumDecimalPlaces);
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it was shown modally.
            DialogResult = DialogResult.OK;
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
        /// Builds the grid and layout. The decimal editor, export button and Close button sit in a
        /// bottom strip below the grid. The export button is tied to pivotGridControl1. Column
        /// totals and column grand totals are turned off, and printing leaves out the column, data
        /// and filter headers.
        /// </summary>
        private void InitializeComponent()
        {
            PivotGridGroup pivotGridGroup1 = new PivotGridGroup();
            PivotGridGroup pivotGridGroup2 = new PivotGridGroup();
            this.fieldCategoryName = new PivotGridField();
            this.fieldComponentName = new PivotGridField();
            this.fieldValueType = new PivotGridField();
            this.fieldValueSubType = new PivotGridField();
            this.layoutControl1 = new LayoutControl();
            this.decimalPlacesTB = new Cysalix.Controls.NumericTextBox.NumericTextBox();
            this.exportToDropDownButton1 = new ExportToDropDownButton();
            this.pivotGridControl1 = new DisableGroupCollaspsePivotGrid();
            this.fieldAssetName = new PivotGridField();
            this.fieldAssetId = new PivotGridField();
            this.fieldAssetZone = new PivotGridField();
            this.fieldAssetClass = new PivotGridField();
            this.fieldFinancialClass = new PivotGridField();
            this.fieldFinancialSubClass = new PivotGridField();
            this.fieldFarNumber = new PivotGridField();
            this.fieldCostCode = new PivotGridField();
            this.fieldValue = new PivotGridField();
            this.fieldFAClass = new PivotGridField();
            this.fieldFASubClass = new PivotGridField();
            this.fieldProjectCode = new PivotGridField();
            this.fieldCostCentre = new PivotGridField();
            this.fieldDepreciationNo = new PivotGridField();
            this.fieldJobNumber = new PivotGridField();
            this.simpleButton1 = new SimpleButton();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.fieldAssetSubClass = new PivotGridField();
            this.fieldAssetType = new PivotGridField();
            this.fieldAssetSubType = new PivotGridField();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.decimalPlacesTB.Properties)).BeginInit();
            ((ISupportInitialize)(this.pivotGridControl1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // fieldCategoryName
            // 
            this.fieldCategoryName.Area = PivotArea.RowArea;
            this.fieldCategoryName.AreaIndex = 0;
            this.fieldCategoryName.Caption = "Category Name";
            this.fieldCategoryName.Name = "fieldCategoryName";
            // 
            // fieldComponentName
            // 
            this.fieldComponentName.Area = PivotArea.RowArea;
            this.fieldComponentName.AreaIndex = 1;
            this.fieldComponentName.Caption = "Component Name";
            this.fieldComponentName.Name = "fieldComponentName";
            // 
            // fieldValueType
            // 
            this.fieldValueType.Area = PivotArea.ColumnArea;
            this.fieldValueType.AreaIndex = 0;
            this.fieldValueType.Caption = "Value Type";
            this.fieldValueType.Name = "fieldValueType";
            this.fieldValueType.Options.AllowExpand = DefaultBoolean.False;
            this.fieldValueType.SortMode = PivotSortMode.Custom;
            // 
            // fieldValueSubType
            // 
            this.fieldValueSubType.Area = PivotArea.ColumnArea;
            this.fieldValueSubType.AreaIndex = 1;
            this.fieldValueSubType.Caption = "Value Sub Type";
            this.fieldValueSubType.Name = "fieldValueSubType";
            this.fieldValueSubType.SortMode = PivotSortMode.Custom;
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Controls.Add(this.decimalPlacesTB);
            this.layoutControl1.Controls.Add(this.exportToDropDownButton1);
            this.layoutControl1.Controls.Add(this.simpleButton1);
            this.layoutControl1.Controls.Add(this.pivotGridControl1);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(548, 203, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(956, 516);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // decimalPlacesTB
            // 
            this.decimalPlacesTB.EditValue = 0;
            this.decimalPlacesTB.Location = new System.Drawing.Point(131, 491);
            this.decimalPlacesTB.Name = "decimalPlacesTB";
            this.decimalPlacesTB.Properties.DisplayFormat.FormatString = "t:0";
            this.decimalPlacesTB.Properties.DisplayFormat.FormatType = FormatType.Custom;
            this.decimalPlacesTB.Properties.EditFormat.FormatString = "n0";
            this.decimalPlacesTB.Properties.EditFormat.FormatType = FormatType.Numeric;
            this.decimalPlacesTB.Properties.Mask.EditMask = ",########################0";
            this.decimalPlacesTB.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.decimalPlacesTB.Size = new System.Drawing.Size(51, 20);
            this.decimalPlacesTB.StyleController = this.layoutControl1;
            this.decimalPlacesTB.TabIndex = 7;
            // 
            // exportToDropDownButton1
            // 
            this.exportToDropDownButton1.Location = new System.Drawing.Point(761, 491);
            this.exportToDropDownButton1.Name = "exportToDropDownButton1";
            this.exportToDropDownButton1.Orientation = true;
            this.exportToDropDownButton1.PivotGridControl = this.pivotGridControl1;
            this.exportToDropDownButton1.Size = new System.Drawing.Size(94, 22);
            this.exportToDropDownButton1.StyleController = this.layoutControl1;
            this.exportToDropDownButton1.TabIndex = 6;
            this.exportToDropDownButton1.Text = "Export";
            this.exportToDropDownButton1.UseNativeFormat = false;
            // 
            // pivotGridControl1
            // 
            this.pivotGridControl1.Cursor = Cursors.Default;
            this.pivotGridControl1.Fields.AddRange(new PivotGridField[] {
            this.fieldCategoryName,
            this.fieldComponentName,
            this.fieldAssetName,
            this.fieldAssetId,
            this.fieldAssetZone,
            this.fieldAssetClass,
            this.fieldAssetSubClass,
            this.fieldFinancialClass,
            this.fieldFinancialSubClass,
            this.fieldAssetType,
            this.fieldAssetSubType,
            this.fieldFarNumber,
            this.fieldCostCode,
            this.fieldValueType,
            this.fieldValueSubType,
            this.fieldValue,
            this.fieldFAClass,
            this.fieldFASubClass,
            this.fieldProjectCode,
            this.fieldCostCentre,
            this.fieldDepreciationNo,
            this.fieldJobNumber});
            pivotGridGroup1.Caption = "Asset Category";
            pivotGridGroup1.Fields.Add(this.fieldCategoryName);
            pivotGridGroup1.Fields.Add(this.fieldComponentName);
            pivotGridGroup1.Hierarchy = null;
            pivotGridGroup2.Fields.Add(this.fieldValueType);
            pivotGridGroup2.Fields.Add(this.fieldValueSubType);
            pivotGridGroup2.Hierarchy = null;
            this.pivotGridControl1.Groups.AddRange(new PivotGridGroup[] {
            pivotGridGroup1,
            pivotGridGroup2});
            this.pivotGridControl1.Location = new System.Drawing.Point(3, 3);
            this.pivotGridControl1.Name = "pivotGridControl1";
            this.pivotGridControl1.OptionsPrint.PrintColumnHeaders = DefaultBoolean.False;
            this.pivotGridControl1.OptionsPrint.PrintDataHeaders = DefaultBoolean.False;
            this.pivotGridControl1.OptionsPrint.PrintFilterHeaders = DefaultBoolean.False;
            this.pivotGridControl1.OptionsView.ShowColumnGrandTotals = false;
            this.pivotGridControl1.OptionsView.ShowColumnTotals = false;
            this.pivotGridControl1.Size = new System.Drawing.Size(950, 484);
            this.pivotGridControl1.TabIndex = 4;
            // 
            // fieldAssetName
            // 
            this.fieldAssetName.AreaIndex = 1;
            this.fieldAssetName.Caption = "Asset Name";
            this.fieldAssetName.Name = "fieldAssetName";
            // 
            // fieldAssetId
            // 
            this.fieldAssetId.AreaIndex = 0;
            this.fieldAssetId.Caption = "Asset Id";
            this.fieldAssetId.Name = "fieldAssetId";
            // 
            // fieldAssetZone
            // 
            this.fieldAssetZone.AreaIndex = 2;
            this.fieldAssetZone.Caption = "Asset Zone";
            this.fieldAssetZone.Name = "fieldAssetZone";
            // 
            // fieldAssetClass
            // 
            this.fieldAssetClass.AreaIndex = 3;
            this.fieldAssetClass.Caption = "Asset Class";
            this.fieldAssetClass.Name = "fieldAssetClass";
            // 
            // fieldFinancialClass
            // 
            this.fieldFinancialClass.AreaIndex = 4;
            this.fieldFinancialClass.Caption = "Financial Class";
            this.fieldFinancialClass.Name = "fieldFinancialClass";
            // 
            // fieldFinancialSubClass
            // 
            this.fieldFinancialSubClass.AreaIndex = 5;
            this.fieldFinancialSubClass.Caption = "Financial Sub Class";
            this.fieldFinancialSubClass.Name = "fieldFinancialSubClass";
            // 
            // fieldFarNumber
            // 
            this.fieldFarNumber.AreaIndex = 7;
            this.fieldFarNumber.Caption = "FAR Number";
            this.fieldFarNumber.Name = "fieldFarNumber";
            // 
            // fieldCostCode
            // 
            this.fieldCostCode.AreaIndex = 6;
            this.fieldCostCode.Caption = "GL Number";
            this.fieldCostCode.Name = "fieldCostCode";
            // 
            // fieldValue
            // 
            this.fieldValue.Area = PivotArea.DataArea;
            this.fieldValue.AreaIndex = 0;
            this.fieldValue.Caption = "Value";
            this.fieldValue.CellFormat.FormatString = "c0";
            this.fieldValue.CellFormat.FormatType = FormatType.Numeric;
            this.fieldValue.GrandTotalCellFormat.FormatString = "c0";
            this.fieldValue.GrandTotalCellFormat.FormatType = FormatType.Numeric;
            this.fieldValue.Name = "fieldValue";
            this.fieldValue.TotalCellFormat.FormatString = "c0";
            this.fieldValue.TotalCellFormat.FormatType = FormatType.Numeric;
            // 
            // fieldFAClass
            // 
            this.fieldFAClass.AreaIndex = 8;
            this.fieldFAClass.Caption = "FA Class";
            this.fieldFAClass.Name = "fieldFAClass";
            // 
            // fieldFASubClass
            // 
            this.fieldFASubClass.AreaIndex = 9;
            this.fieldFASubClass.Caption = "FA Sub Class";
            this.fieldFASubClass.Name = "fieldFASubClass";
            // 
            // fieldProjectCode
            // 
            this.fieldProjectCode.AreaIndex = 10;
            this.fieldProjectCode.Caption = "Project Code";
            this.fieldProjectCode.Name = "fieldProjectCode";
            // 
            // fieldCostCentre
            // 
            this.fieldCostCentre.AreaIndex = 11;
            this.fieldCostCentre.Caption = "Cost Centre";
            this.fieldCostCentre.Name = "fieldCostCentre";
            // 
            // fieldDepreciationNo
            // 
            this.fieldDepreciationNo.AreaIndex = 12;
            this.fieldDepreciationNo.Caption = "Depreciation Number";
            this.fieldDepreciationNo.Name = "fieldDepreciationNo";
            // 
            // fieldJobNumber
            // 
            this.fieldJobNumber.AreaIndex = 16;
            this.fieldJobNumber.Caption = "Job Number";
            this.fieldJobNumber.Name = "fieldJobNumber";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(859, 491);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(94, 22);
            this.simpleButton1.StyleController = this.layoutControl1;
            this.simpleButton1.TabIndex = 5;
            this.simpleButton1.Text = "Close";
            this.simpleButton1.Click += new EventHandler(this.simpleButton1_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.emptySpaceItem1,
            this.layoutControlItem3,
            this.layoutControlItem4});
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
            this.layoutControlItem1.Size = new System.Drawing.Size(954, 488);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.simpleButton1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(856, 488);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(98, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(98, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(98, 26);
            this.layoutControlItem2.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(183, 488);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 26);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 26);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(575, 26);
            this.emptySpaceItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.exportToDropDownButton1;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(758, 488);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(98, 26);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(98, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(98, 26);
            this.layoutControlItem3.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.decimalPlacesTB;
            this.layoutControlItem4.CustomizationFormText = "Number of decimal places:";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 488);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(183, 26);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(183, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(183, 26);
            this.layoutControlItem4.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Number of decimal places:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(125, 13);
            // 
            // fieldAssetSubClass
            // 
            this.fieldAssetSubClass.AreaIndex = 13;
            this.fieldAssetSubClass.Caption = "Asset Sub Class";
            this.fieldAssetSubClass.Name = "fieldAssetSubClass";
            // 
            // fieldAssetType
            // 
            this.fieldAssetType.AreaIndex = 14;
            this.fieldAssetType.Caption = "Asset Type";
            this.fieldAssetType.Name = "fieldAssetType";
            // 
            // fieldAssetSubType
            // 
            this.fieldAssetSubType.AreaIndex = 15;
            this.fieldAssetSubType.Caption = "Asset Sub Type";
            this.fieldAssetSubType.Name = "fieldAssetSubType";
            // 
            // ClosingDifferencePivotBaseDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(956, 516);
            this.Controls.Add(this.layoutControl1);
            this.Name = "ClosingDifferencePivotBaseDialog";
            this.Text = "Financial Reconciliation";
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.decimalPlacesTB.Properties)).EndInit();
            ((ISupportInitialize)(this.pivotGridControl1)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

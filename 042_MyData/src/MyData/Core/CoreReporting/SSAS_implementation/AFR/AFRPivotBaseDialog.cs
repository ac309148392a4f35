/*
 * Builds a pivot grid window that sums the Value field by asset category and component rows
 * against value type and sub type columns. All other asset fields wait in the filter area. The
 * constructor creates the fields through the Field helper, places them, lays out the grid with a
 * decimal-places box, an export button and a close button, and binds the box to NumDecimalPlaces.
 * That property rewrites the currency format of every value cell. A derived dialog supplies the
 * data and then calls ShowReport, which titles the window with the financial-year range, expands
 * the grid and shows it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Cysalix.Controls.GridControlExport;
using Cysalix.Controls.Utilities;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraPivotGrid;
using MyData.Components.ValuationPeriod;

namespace MyData.Core.CoreReporting.SSAS_implementation.AFR
{
    /// <summary>
    /// Base dialog of the financial reconciliation pivot (from the report data set or from the
    /// cube): the category and component rows, the value type and sub type columns and the
    /// summed values, with the other asset fields at hand in the filter area. The fields are
    /// protected so that the derived dialogs bind them to their data; the type and sub type ranks
    /// order the columns.
    /// </summary>
    public class AFRPivotBaseDialog : global::MyData.Components.Control.MyDataBaseForm
    {
        /// <summary>
        /// Applied in the constructor through the property setter. It must differ from the field's
        /// initial 0, or the setter would return early.
        /// </summary>
        private const int DEFAULT_NUM_DECIMAL_PLACES = 2;
        /// <summary>
        /// Ranks by value type caption, from 1 to 4. A caption that is not listed has no rank here.
        /// </summary>
        protected readonly Dictionary<string, int> typesOrder = new Dictionary<string, int>
        {
            { "Replacement Value", 1 }, { "Accumulated Depreciation", 2 }, { "Written Down Value", 3 }, { "Other", 4 }
        };
        // the reports' own order of the movements (WIP, CapEx and Reference Value among them)
        protected readonly Dictionary<string, int> subTypesOrder = global::MyData.Core.CoreReporting.Calculator_Helpers.FinancialReportHelper.SubTypesOrder;
        /// <summary>
        /// Stays 0 until the constructor assigns the default through NumDecimalPlaces.
        /// </summary>
        private int numDecimalPlaces;

        protected LayoutControl layoutControl1 = new LayoutControl { Dock = DockStyle.Fill, Name = "layoutControl1" };
        protected LayoutControlGroup layoutControlGroup1 = new LayoutControlGroup { Name = "layoutControlGroup1", TextVisible = false };
        protected LayoutControlItem layoutControlItem1 = new LayoutControlItem { Name = "layoutControlItem1", TextVisible = false };
        protected DisableGroupCollaspsePivotGrid pivotGridControl1 = new DisableGroupCollaspsePivotGrid { Name = "pivotGridControl1" };
        protected ExportToDropDownButton exportToDropDownButton1 = new ExportToDropDownButton { Name = "exportToDropDownButton1", Text = "Export" };
        private readonly SimpleButton closeButton = new SimpleButton { Name = "closeButton", Text = "Close" };
        private readonly TextEdit decimalPlacesTB = new TextEdit { Name = "decimalPlacesTB" };

        /// <summary>
        /// The area index orders fields within an area: category is the outer row and component the
        /// inner one. Likewise value type is the outer column and sub type the inner one.
        /// </summary>
        protected PivotGridField fieldCategoryName = Field("CategoryName", "Category Name", PivotArea.RowArea, 0);
        protected PivotGridField fieldComponentName = Field("ComponentName", "Component Name", PivotArea.RowArea, 1);
        protected PivotGridField fieldValueType = Field("ValueType", "Value Type", PivotArea.ColumnArea, 0);
        protected PivotGridField fieldValueSubType = Field("ValueSubType", "Value Sub Type", PivotArea.ColumnArea, 1);
        protected PivotGridField fieldValue = Field("Value", "Value", PivotArea.DataArea, 0);
        protected PivotGridField fieldAssetId = Field("AssetId", "Asset Id", PivotArea.FilterArea, 0);
        protected PivotGridField fieldAssetName = Field("AssetName", "Asset Name", PivotArea.FilterArea, 1);
        protected PivotGridField fieldAssetZone = Field("AssetZone", "Asset Zone", PivotArea.FilterArea, 2);
        protected PivotGridField fieldAssetClass = Field("AssetClass", "Asset Class", PivotArea.FilterArea, 3);
        protected PivotGridField fieldFinancialClass = Field("FinancialClass", "Financial Class", PivotArea.FilterArea, 4);
        protected PivotGridField fieldFinancialSubClass = Field("FinancialSubClass", "Financial Sub Class", PivotArea.FilterArea, 5);
        protected PivotGridField fieldCostCode = Field("CostCode", "GL Number", PivotArea.FilterArea, 6);
        protected PivotGridField fieldFarNumber = Field("FarNumber", "FAR Number", PivotArea.FilterArea, 7);
        protected PivotGridField fieldFAClass = Field("FAClass", "FA Class", PivotArea.FilterArea, 8);
        protected PivotGridField fieldFASubClass = Field("FASubClass", "FA Sub Class", PivotArea.FilterArea, 9);
        protected PivotGridField fieldProjectCode = Field("ProjectCode", "Project Code", PivotArea.FilterArea, 10);
        protected PivotGridField fieldCostCentre = Field("CostCentre", "Cost Centre", PivotArea.FilterArea, 11);
        protected PivotGridField fieldDepreciationNo = Field("DepreciationNumber", "Depreciation Number", PivotArea.FilterArea, 12);
        protected PivotGridField fieldAssetSubClass = Field("AssetSubClass", "Asset Sub Class", PivotArea.FilterArea, 13);
        protected PivotGridField fieldAssetType = Field("AssetType", "Asset Type", PivotArea.FilterArea, 14);
        protected PivotGridField fieldAssetSubType = Field("AssetSubType", "Asset Sub Type", PivotArea.FilterArea, 15);
        protected PivotGridField fieldJobNumber = Field("JobNumber", "Job Number", PivotArea.FilterArea, 16);
        protected PivotGridField fieldValueSubSubType = Field("ValueSubSubType", "Value Sub Sub Type", PivotArea.FilterArea, 17);
        protected PivotGridField fieldRecognitionType = Field("RecognitionType", "Recognition Type", PivotArea.FilterArea, 18);

        protected AFRPivotBaseDialog()
        {
            Width = 960;
            Height = 560;
            // Custom sort mode takes these two column fields out of plain value ordering. Their
            // order then comes from a handler of the grid's custom sort event.
            fieldValueType.SortMode = PivotSortMode.Custom;
            fieldValueSubType.SortMode = PivotSortMode.Custom;
            // The order here only sets the collection order. Where each field appears comes from
            // the Area and AreaIndex that Field assigned.
            pivotGridControl1.Fields.AddRange(new[]
            {
                fieldCategoryName, fieldComponentName, fieldAssetName, fieldAssetId, fieldAssetZone, fieldAssetClass, fieldAssetSubClass,
                fieldFinancialClass, fieldFinancialSubClass, fieldAssetType, fieldAssetSubType, fieldFarNumber, fieldCostCode, fieldValueType,
                fieldValueSubType, fieldValueSubSubType, fieldValue, fieldFAClass, fieldFASubClass, fieldProjectCode, fieldCostCentre,
                fieldDepreciationNo, fieldJobNumber, fieldRecognitionType
            });
            // Column totals and column grand totals are hidden, so only row totals and row grand
            // totals are summed on screen.
            pivotGridControl1.OptionsView.ShowColumnGrandTotals = false;
            pivotGridControl1.OptionsView.ShowColumnTotals = false;
            exportToDropDownButton1.PivotGridControl = pivotGridControl1;
            // When the form is shown modally, setting DialogResult closes it with OK.
            closeButton.Click += (sender, e) => DialogResult = DialogResult.OK;

            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Controls.Add(pivotGridControl1);
            layoutControl1.Controls.Add(decimalPlacesTB);
            layoutControl1.Controls.Add(exportToDropDownButton1);
            layoutControl1.Controls.Add(closeButton);
            layoutControlItem1.Control = pivotGridControl1;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[]
            {
                layoutControlItem1,
                new LayoutControlItem { Control = decimalPlacesTB, Text = "Number of decimal places:", Name = "layoutControlItemDecimals" },
                new LayoutControlItem { Control = exportToDropDownButton1, TextVisible = false, Name = "layoutControlItemExport" },
                new LayoutControlItem { Control = closeButton, TextVisible = false, Name = "layoutControlItemClose" }
            });
            Controls.Add(layoutControl1);

            // The field starts at 0 and the default is 2, so the setter runs and sets format "c2"
            // on all three value formats. PropertyChanged has no subscribers yet at this point.
            NumDecimalPlaces = DEFAULT_NUM_DECIMAL_PLACES;
            // The editor gets its value before the binding exists, so it shows 2 straight away.
            decimalPlacesTB.EditValue = NumDecimalPlaces;
            // OnPropertyChanged pushes every edit into NumDecimalPlaces, and formatting converts
            // the text to an int. A value outside 0 to 99 is dropped by the setter's range check,
            // so the current format stays.
            decimalPlacesTB.DataBindings.Add(new Binding("EditValue", this, "NumDecimalPlaces", true, DataSourceUpdateMode.OnPropertyChanged));
        }

        /// <summary>
        /// Shows the pivot titled with the financial year up to the statement date (the whole year
        /// when the statement date is the year's last day), fully expanded.
        /// </summary>
        protected void ShowReport(DateTime statementDate, bool modal, Form parent)
        {
            var helper = FinancialYearHelper.Instance;
            DateTime startDate = helper.GetFinancialYearStartDate(statementDate);
            // The end of the range is the financial year's end only when the statement date falls
            // on that end's calendar day, because the comparison ignores the time part. Any
            // earlier statement date becomes the end itself, so a mid-year statement date shows
            // the year start to that day.
            DateTime endDate = helper.GetFinancialYearEndDate(statementDate).Date == statementDate.Date
                ? helper.GetFinancialYearEndDate(statementDate)
                : statementDate;
            // Gives a title such as "Financial Reconciliation Report: (start-end)", with both
            // dates in the current culture's short date form.
            Text = string.Format("{0}: ({1}-{2})", "Financial Reconciliation Report", startDate.ToShortDateString(), endDate.ToShortDateString());
            // Expanding before the form shows opens every category and component level at once.
            pivotGridControl1.ExpandAll();
            this.ShowForm(parent, modal, FormStartPosition.CenterParent);
        }

        /// <summary>
        /// The decimal places of the values (0 to 99); other values are ignored.
        /// </summary>
        public int NumDecimalPlaces
        {
            get { return numDecimalPlaces; }
            set
            {
                // An equal value returns early and raises no event, which also stops a repeat when
                // the binding writes the same value back. Only 0 to 99 is accepted.
                if (value == numDecimalPlaces || value < 0 || value > 99)
                {
                    return;
                }
                numDecimalPlaces = value;
                // "c" is the standard currency format, so 3 gives "c3" and values show the
                // currency symbol with three decimals. Cells, totals and grand totals all get the
                // same string.
                string format = string.Format("c{0}", value);
                fieldValue.CellFormat.FormatString = format;
                fieldValue.TotalCellFormat.FormatString = format;
                fieldValue.GrandTotalCellFormat.FormatString = format;
                // Raised only after the value and the formats have changed.
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("NumDecimalPlaces"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Names each field "field" plus its field name, so "Value" becomes "fieldValue".
        /// </summary>
        private static PivotGridField Field(string fieldName, string caption, PivotArea area, int areaIndex)
        {
            var field = new PivotGridField { FieldName = fieldName, Caption = caption, Area = area, AreaIndex = areaIndex, Name = "field" + fieldName };
            // Only the data-area field gets the numeric format type, which is what lets the "c"
            // format strings set later take effect on its cells.
            if (area == PivotArea.DataArea)
            {
                field.CellFormat.FormatType = FormatType.Numeric;
                field.TotalCellFormat.FormatType = FormatType.Numeric;
                field.GrandTotalCellFormat.FormatType = FormatType.Numeric;
            }
            return field;
        }
    }
}

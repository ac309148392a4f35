/*
 * Shows the "Taxation" table of a taxation dataset in a pivot grid. The data constructor chains to
 * the parameterless one, which binds the decimal-places editor, and then calls SetColumns to build
 * the two rank maps that pivotGridControl1_CustomFieldSort uses to order the Value Type and Value
 * Subtype columns. NumDecimalPlaces rewrites the currency format of the Value cells. A
 * double-click on a cell opens the rows behind it in a separate grid dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPivotGrid;
using MyData.Components.Services;
using MyData.Core.CoreReporting;
using MyData.Components.Control;
using MyData.Core.CoreReporting.Data;
using MyData.Core.Terminology;

namespace MyData.Core.XtraReporting
{
    public partial class TaxationReportDialog : MyDataBaseForm
    {
        /// <summary>
        /// _numDecimalPlaces starts at 0, so assigning this value counts as a change and replaces
        /// the designer's "c0" formats with "c2".
        /// </summary>
        private const Int32 DEFAULT_NUM_DECIMAL_PLACES = 2;

        /// <summary>
        /// These map a displayed label to its column rank. SetColumns fills them, and the custom
        /// sort reads them.
        /// </summary>
        private Dictionary<string, int> _typesOrder;
        private Dictionary<string, int> _subTypesOrder;

        public event PropertyChangedEventHandler PropertyChanged;
        private readonly IVariableManagerService _variableManagerService = null;

        /// <summary>
        /// NumDecimalPlaces is set before the binding is added, so the editor shows the value 2 as
        /// soon as it is bound.
        /// </summary>
        public TaxationReportDialog()
        {
            InitializeComponent();

            NumDecimalPlaces = DEFAULT_NUM_DECIMAL_PLACES;
            decimalPlacesTB.DataBindings.Add(new Binding("EditValue", this, "NumDecimalPlaces", true, DataSourceUpdateMode.OnPropertyChanged));
            decimalPlacesTB.EditValueChanging += decimalPlacesTB_EditValueChanging;
        }

        /// <summary>
        /// reportMetaData is dereferenced without a check and must not be null. dataSet may be
        /// null, in which case the grid is bound to null.
        /// </summary>
        public TaxationReportDialog(TaxationDataSet dataSet, IReportMetaData reportMetaData, IVariableManagerService variableManagerService)
            : this()
        {
            _variableManagerService = variableManagerService;
            // This must run after _variableManagerService is assigned, because SetColumns reads it
            // to choose the labels.
            SetColumns();
            pivotGridControl1.BeginUpdate();

            if (dataSet != null && dataSet.Taxation != null && dataSet.Taxation.Count > 0)
            {
                // ToArray takes a snapshot, so the loop does not enumerate Rows while removing
                // from it. The rows are removed from the caller's own table, not from a copy.
                var badRows = dataSet.Taxation.Rows.Cast<DataRow>().ToArray().Where(r => r["ValueType"].ToString() == "Profit/Loss").ToArray();
                foreach (var badRow in badRows)
                {
                    dataSet.Taxation.Rows.Remove(badRow);
                }
            }

            // The passed dataset replaces the one the designer created. The rebinding happens
            // between BeginUpdate and EndUpdate, so the grid refreshes once.
            taxationDataSet = dataSet;
            pivotGridControl1.DataSource = taxationDataSet;
            pivotGridControl1.DataMember = "Taxation"; 

            pivotGridControl1.EndUpdate();

            Text = reportMetaData.ReportTitle;
            tslblReportRequestedTimeStamp.Text = string.Format("Report Generation requested on: {0}", reportMetaData.ReportGenerationRequestedTimeStamp.ToString());
            tsslblReportgenerationTime.Text = string.Format("Generated on: {0}", DateTime.Now.ToString());

            exportToDropDownButton1.ReportExportHeader = reportMetaData.ReportTitle;
            // The footer copies the label text, so this line must come after the label is set.
            exportToDropDownButton1.ReportExportFooter = tsslblReportgenerationTime.Text;
            exportToDropDownButton1.PivotGridControl = pivotGridControl1;
        }

        /// <summary>
        /// English labels are the defaults. They are replaced only when the report culture is "ca"
        /// and a culture entry with a non-empty title is found. The collection initializers call
        /// Add, so two labels that resolve to the same text throw an ArgumentException.
        /// </summary>
        private void SetColumns()
        {
            var rvType = "Replacement Value";
            var writeOffType = "Write-Off";
            var closingBalanceType = "Closing Balance";
            var accumulatedDepreciationType = "Accumulated Depreciation";
            var writtenDownValueType = "Written Down Value";
            var depreciationType = "Depreciation";
            var depreciationExpenseType = "Depreciation Expense";

            if (_variableManagerService != null)
            {
                var reportCulture = new VariableManagerReportCulture(_variableManagerService);
                if (!string.IsNullOrEmpty(reportCulture.ReportCulture) && reportCulture.ReportCulture == "ca")
                {
                    var cultureReport = ReportCultureHelper.GetReportCultures("Depreciation Report", reportCulture.ReportCulture);
                    if (cultureReport != null && !string.IsNullOrEmpty(cultureReport.Title))
                    {
                        rvType = cultureReport.RV_TYPE;
                        accumulatedDepreciationType = cultureReport.ACC_DEP_TYPE;
                        writtenDownValueType = cultureReport.WDV_TYPE;
                        writeOffType = cultureReport.WriteOffType;
                        closingBalanceType = cultureReport.ClosingBalanceType;
                        depreciationType = cultureReport.DepreciationType;
                        depreciationExpenseType = cultureReport.DepreciationWriteOffType;
                    }
                }
            }

            _typesOrder = new Dictionary<string, int> { { rvType, 1 }, { accumulatedDepreciationType, 2 }, { writtenDownValueType, 3 } };
            _subTypesOrder = new Dictionary<string, int>
            {
                {"Opening Balance",1},
                {"Addition",2},
                {writeOffType,3 },
                {depreciationType, 4},
                {depreciationExpenseType, 5},
                {"Profit/Loss",6},
                {closingBalanceType,7}
            };

        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private int _numDecimalPlaces;
        public int NumDecimalPlaces
        {
            get
            {
                return _numDecimalPlaces;
            }

            set
            {
                if (value != _numDecimalPlaces)
                {
                    // A value outside 0 to 99 is ignored, and the previous value is kept without
                    // any message.
                    if (value >= 0 && value <= 99) //Only allow numbers between 0-99
                    {
                        this._numDecimalPlaces = value;
                        OnNumDecimalPlacesChanged();
                    }
                }
            }
        }

        protected void OnNumDecimalPlacesChanged()
        {
            SetDecimalPlaces();

            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("NumDecimalPlaces"));
            }
        }

        private void SetDecimalPlaces()
        {
            // For example, NumDecimalPlaces 3 gives "c3", which shows currency with three decimals
            // in the cells, the totals and the grand totals.
            fieldValue.CellFormat.FormatString = string.Format("c{0}", NumDecimalPlaces);
            fieldValue.GrandTotalCellFormat.FormatString = string.Format("c{0}", NumDecimalPlaces);
            fieldValue.TotalCellFormat.FormatString = string.Format("c{0}", NumDecimalPlaces);
        }

        private void decimalPlacesTB_EditValueChanging(object sender, ChangingEventArgs e)
        {
            double intVal = Convert.ToDouble(e.NewValue);
            if (!(intVal >= 0 && intVal <= 99))
            {
                e.Cancel = true;
            }
        }


        private void pivotGridControl1_CellDoubleClick(object sender, PivotCellEventArgs e)
        {
            // The using block disposes the drill-down dialog after the modal ShowDialog call
            // returns.
            using (var dlg = new StandardDataGridDialog())
            {
                dlg.StartPosition = FormStartPosition.CenterParent;
                var fieldCaptions = CreateFieldCaptions(pivotGridControl1);

                dlg.SetDataSource(e.CreateDrillDownDataSource(), fieldCaptions);
                dlg.ShowDialog(this);
            }
        }

        private static Dictionary<string, string> CreateFieldCaptions(PivotGridControl pivotGridControl)
        {
            // This maps each field's column name to its caption. ToDictionary throws if two fields
            // share a FieldName.
            return (pivotGridControl.Fields.Cast<PivotGridField>().ToDictionary(field => field.FieldName, field => field.Caption));
        }

        private void pivotGridControl1_CustomFieldSort(object sender, PivotGridCustomFieldSortEventArgs e)
        {
            // When either value is null, e.Handled stays false and the grid applies its own order.
            if (e.Value1 == null || e.Value2 == null)
                return;

            var value1 = e.Value1.ToString();
            var value2 = e.Value2.ToString();

            //Actual sorting..
            var orderDictionary = new Dictionary<string, int>();
            // The map is chosen from value1 alone; if value2 is not in the same map, the pair is
            // left to the grid's default order. Values in neither map are
            // left to the grid's default order.
            if (_typesOrder.ContainsKey(value1))
                orderDictionary = _typesOrder;
            else if (_subTypesOrder.ContainsKey(value1))
                orderDictionary = _subTypesOrder;
            else
                return;
            if (!orderDictionary.ContainsKey(value2))
                return;
            // Example: value1 "Written Down Value" has rank 3 and value2 "Replacement Value" has
            // rank 1, so Result is 1 and the Written Down Value column comes after the Replacement
            // Value column.
            if (orderDictionary[value1] == orderDictionary[value2])
            {
                e.Result = 0;
                e.Handled = true;
            }
            else if (orderDictionary[value1] > orderDictionary[value2])
            {
                e.Result = 1;
                e.Handled = true;
            }
            else
            {
                e.Result = -1;
                e.Handled = true;
            }
        }
    }
}

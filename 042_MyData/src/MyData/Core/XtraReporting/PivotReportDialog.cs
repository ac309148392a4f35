/*
 * Builds a window around a DevExpress pivot grid bound to one table of a DataSet. The constructor
 * walks that table's columns once and turns each column into a pivot field. The field's area and
 * position come from the caller's row and column name arrays. It then binds the grid and hands it
 * to the export button along with a header and a footer. Subclasses call the protected
 * constructor, while the parameterless one leaves an empty form.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.GridControlExport;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using MyData.Core.CoreReporting;

namespace MyData.Core.XtraReporting
{
    /// <summary>
    /// A report shown as a pivot grid over one table of its data set: the given row and column
    /// fields group the rows, every other numeric column is summed in the data area and the
    /// remaining columns wait in the filter area. The pivot can be exported with the report's
    /// title and generation time.
    /// </summary>
    public class PivotReportDialog : XtraForm
    {
        protected readonly PivotGridControl pivotGridControl = new PivotGridControl { Dock = DockStyle.Fill, Name = "pivotGridControl" };
        protected readonly ExportToDropDownButton exportButton = new ExportToDropDownButton { Text = "Export To", Name = "exportButton" };

        /// <summary>
        /// For the designer only.
        /// </summary>
        public PivotReportDialog()
        {
        }

        /// <summary>
        /// dataMember must name a table in dataSet; otherwise table below is null and the column
        /// loop throws. rowFields and columnFields must not be null.
        /// </summary>
        protected PivotReportDialog(DataSet dataSet, string dataMember, IReportMetaData reportMetaData, string[] rowFields, string[] columnFields)
        {
            Width = 1000;
            Height = 640;
            StartPosition = FormStartPosition.CenterParent;
            Text = reportMetaData.ReportTitle;

            DataTable table = dataSet.Tables[dataMember];
            // Batching the field additions and the data binding lets the grid rebuild once, at
            // EndUpdate.
            pivotGridControl.BeginUpdate();
            foreach (DataColumn column in table.Columns)
            {
                var field = new PivotGridField { FieldName = column.ColumnName, Caption = column.ColumnName, Name = "field" + column.ColumnName };
                // Row names are tested first, so a column listed in both arrays goes to the row
                // area. AreaIndex is the name's position in its array: with rowFields {"Region",
                // "Year"}, Region gets 0 and Year gets 1.
                if (rowFields.Contains(column.ColumnName))
                {
                    field.Area = PivotArea.RowArea;
                    field.AreaIndex = Array.IndexOf(rowFields, column.ColumnName);
                }
                else if (columnFields.Contains(column.ColumnName))
                {
                    field.Area = PivotArea.ColumnArea;
                    field.AreaIndex = Array.IndexOf(columnFields, column.ColumnName);
                }
                else if (column.DataType == typeof(double) || column.DataType == typeof(decimal))
                {
                    field.Area = PivotArea.DataArea;
                    field.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    field.CellFormat.FormatString = "n2";
                }
                pivotGridControl.Fields.Add(field);
            }
            pivotGridControl.DataSource = dataSet;
            pivotGridControl.DataMember = dataMember;
            pivotGridControl.EndUpdate();

            // One timestamp feeds both the export footer and the status bar, so the two show the
            // same time.
            string generated = string.Format("Generated on: {0}", DateTime.Now);
            exportButton.ReportExportHeader = reportMetaData.ReportTitle;
            exportButton.ReportExportFooter = generated;
            exportButton.PivotGridControl = pivotGridControl;

            var status = new StatusStrip { Name = "statusStrip" };
            status.Items.Add(string.Format("Report Generation requested on: {0}", reportMetaData.ReportGenerationRequestedTimeStamp));
            status.Items.Add(generated);
            var close = new SimpleButton { Text = "Close", Name = "closeButton", DialogResult = DialogResult.OK };
            // The right-to-left flow puts the first-added close button at the right edge, with
            // export to its left.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { close, exportButton });

            // WinForms docks the last-added control first, so the status strip and the button
            // panel claim the bottom before the Fill grid takes what remains.
            Controls.Add(pivotGridControl);
            Controls.Add(buttons);
            Controls.Add(status);
            // Escape clicks close, whose DialogResult ends the modal dialog with OK.
            CancelButton = close;
        }

        public PivotGridControl PivotGridControl
        {
            get { return pivotGridControl; }
        }
    }
}

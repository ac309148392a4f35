using System;
using System.Data;
using System.Windows.Forms;
using Cysalix.Controls.GridControlExport;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using MyData.Core.CoreReporting;

namespace MyData.Core.XtraReporting
{
    /// <summary>
    /// A report shown as a grid of the rows of one table of its data set (with their child rows
    /// where the data set relates the table to another); the grid can be exported with the
    /// report's title and generation time.
    /// </summary>
    public class GridReportDialog : XtraForm
    {
        protected readonly GridControl gridControl = new GridControl { Dock = DockStyle.Fill, Name = "gridControl" };
        protected readonly ExportToDropDownButton exportButton = new ExportToDropDownButton { Text = "Export To", Name = "exportButton" };

        /// <summary>
        /// For the designer only.
        /// </summary>
        public GridReportDialog()
        {
        }

        protected GridReportDialog(DataSet dataSet, string dataMember, IReportMetaData reportMetaData)
        {
            Width = 1000;
            Height = 640;
            StartPosition = FormStartPosition.CenterParent;
            Text = reportMetaData.ReportTitle;

            gridControl.DataSource = dataSet;
            gridControl.DataMember = dataMember;

            string generated = string.Format("Generated on: {0}", DateTime.Now);
            exportButton.ReportExportHeader = reportMetaData.ReportTitle;
            exportButton.ReportExportFooter = generated;
            exportButton.GridControl = gridControl;

            var status = new StatusStrip { Name = "statusStrip" };
            status.Items.Add(string.Format("Report Generation requested on: {0}", reportMetaData.ReportGenerationRequestedTimeStamp));
            status.Items.Add(generated);
            var close = new SimpleButton { Text = "Close", Name = "closeButton", DialogResult = DialogResult.OK };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { close, exportButton });

            Controls.Add(gridControl);
            Controls.Add(buttons);
            Controls.Add(status);
            CancelButton = close;
        }

        public GridControl GridControl
        {
            get { return gridControl; }
        }
    }
}

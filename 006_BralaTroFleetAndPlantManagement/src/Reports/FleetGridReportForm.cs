using System.Windows.Forms;
using Cysalix.Controls.GridControlExport;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MyData.Components.Control;

namespace MyData.FleetAndPlantManagement.Reports
{
    /// <summary>
    /// The window of a fleet report: the report's own choices, then Load, Export To and Close, above
    /// a read-only grid of its rows; Load runs the report's LoadReportData.
    /// </summary>
    public abstract class FleetGridReportForm : MyDataBaseForm
    {
        protected GridControl reportGridControl;
        protected GridView reportGridView;

        /// <summary>The report's rows as last loaded.</summary>
        public object DataSource
        {
            get { return reportGridControl.DataSource; }
        }

        protected abstract void LoadReportData();

        /// <summary>
        /// Lays the window out around the report's choices (made by the report beforehand).
        /// </summary>
        protected void LayOut(string text, params Control[] choices)
        {
            Text = text;
            Size = new System.Drawing.Size(900, 600);

            var loadButton = new SimpleButton { Text = "Load", Name = "loadButton" };
            loadButton.Click += (sender, e) => LoadReportData();
            var exportButton = new ExportToDropDownButton { Text = "Export To", Name = "exportToDropDownButton" };
            var closeButton = new SimpleButton { Text = "Close", Name = "closeButton" };
            closeButton.Click += (sender, e) => Close();
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            top.Controls.AddRange(choices);
            top.Controls.AddRange(new Control[] { loadButton, exportButton, closeButton });

            reportGridView = new GridView { Name = "reportGridView" };
            reportGridControl = new GridControl { Dock = DockStyle.Fill, Name = "reportGridControl", MainView = reportGridView };
            reportGridView.OptionsBehavior.Editable = false;
            Controls.Add(reportGridControl);
            Controls.Add(top);

            exportButton.ReportExportHeader = Text;
            exportButton.GridControl = reportGridControl;
        }
    }
}

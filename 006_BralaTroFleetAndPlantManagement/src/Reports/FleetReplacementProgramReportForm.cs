using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.GridControlExport;
using Cysalix.Data.Database;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Control;
using MyData.Util;

namespace MyData.FleetAndPlantManagement.Reports
{
    /// <summary>
    /// The replacement program: the fleet units due for replacement (by age or by use) on or before a
    /// date, from FleetReplacementProgramReportHelper's rows and each unit's register row.
    /// </summary>
    public class FleetReplacementProgramReportForm : MyDataBaseForm
    {
        private readonly IAssetCategoryMetadata _metadata;
        private readonly IDatabaseService _databaseService;
        private readonly DateEdit dueByDateEdit;
        private readonly GridControl reportGridControl;
        private readonly GridView reportGridView;

        public FleetReplacementProgramReportForm(IAssetCategoryMetadata metadata, IDatabaseService databaseService, DateTime dueBy)
        {
            _metadata = metadata;
            _databaseService = databaseService;
            Text = "Fleet Replacement Program";
            Size = new System.Drawing.Size(900, 600);

            dueByDateEdit = new DateEdit { DateTime = dueBy, Name = "dueByDateEdit" };
            var loadButton = new SimpleButton { Text = "Load", Name = "loadButton" };
            loadButton.Click += (sender, e) => LoadReportData();
            var exportButton = new ExportToDropDownButton { Text = "Export To", Name = "exportToDropDownButton" };
            var closeButton = new SimpleButton { Text = "Close", Name = "closeButton" };
            closeButton.Click += (sender, e) => Close();
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            top.Controls.AddRange(new Control[] { new Label { Text = "Due by", AutoSize = true }, dueByDateEdit, loadButton, exportButton, closeButton });

            reportGridView = new GridView { Name = "reportGridView" };
            reportGridControl = new GridControl { Dock = DockStyle.Fill, Name = "reportGridControl", MainView = reportGridView };
            reportGridView.OptionsBehavior.Editable = false;
            Controls.Add(reportGridControl);
            Controls.Add(top);

            exportButton.ReportExportHeader = Text;
            exportButton.GridControl = reportGridControl;
            LoadReportData();
        }

        /// <summary>The report's rows as last loaded.</summary>
        public object DataSource
        {
            get { return reportGridControl.DataSource; }
        }

        private void LoadReportData()
        {
            var register = FleetReportHelper.GenerateFleetDataRowLookup(_metadata.DataMetadata, _databaseService).Values
                .ToDictionary(row => MDUtilities.ConvertToInt32(row["uniqueID"]));
            reportGridControl.DataSource = FleetReplacementProgramReportHelper.GetReportData(_databaseService).Rows.Cast<DataRow>()
                .Where(row => register.ContainsKey(MDUtilities.ConvertToInt32(row["uniqueID"])))
                .Select(row => new FleetReplacementProgramReportItemWrapper(register[MDUtilities.ConvertToInt32(row["uniqueID"])], row, true))
                .Where(item => item.IsDueBy(dueByDateEdit.DateTime))
                .OrderBy(item => item.replacementDate)
                .ToList();
            FleetReportColumnHelper.LoadGridColumns(reportGridView, _metadata.DataMetadata, FleetRecordConstants.FLEET_COMMON_COLUMN_LIST, null);
        }
    }
}

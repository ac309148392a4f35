/*
 * Joins two sources on uniqueID: the Fleet register rows and the helper's replacement rows. It
 * then keeps only the units due by the date in the editor, earliest replacement date first. Both
 * sources are read again on every LoadReportData call.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.XtraEditors;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Util;

namespace MyData.FleetAndPlantManagement.Reports
{
    /// <summary>
    /// The replacement program: the fleet units due for replacement (by age or by use) on or before a
    /// date, from FleetReplacementProgramReportHelper's rows and each unit's register row.
    /// </summary>
    public class FleetReplacementProgramReportForm : FleetGridReportForm
    {
        private readonly IAssetCategoryMetadata _metadata;
        private readonly IDatabaseService _databaseService;
        private readonly DateEdit dueByDateEdit;

        public FleetReplacementProgramReportForm(IAssetCategoryMetadata metadata, IDatabaseService databaseService, DateTime dueBy)
        {
            _metadata = metadata;
            _databaseService = databaseService;
            dueByDateEdit = new DateEdit { DateTime = dueBy, Name = "dueByDateEdit" };
            LayOut("Fleet Replacement Program", new Label { Text = "Due by", AutoSize = true }, dueByDateEdit);
            LoadReportData();
        }

        protected override void LoadReportData()
        {
            // Re-keys the register rows by their integer uniqueID; ToDictionary throws if two rows
            // share one.
            var register = FleetReportHelper.GenerateFleetDataRowLookup(_metadata.DataMetadata, _databaseService).Values
                .ToDictionary(row => MDUtilities.ConvertToInt32(row["uniqueID"]));
            // Replacement rows with no matching register row are dropped first, so the register
            // lookup in Select always finds its key. The due-by filter and the sort then use the
            // wrapper's own IsDueBy and replacementDate.
            reportGridControl.DataSource = FleetReplacementProgramReportHelper.GetReportData(_databaseService).Rows.Cast<DataRow>()
                .Where(row => register.ContainsKey(MDUtilities.ConvertToInt32(row["uniqueID"])))
                .Select(row => new FleetReplacementProgramReportItemWrapper(register[MDUtilities.ConvertToInt32(row["uniqueID"])], row, true))
                .Where(item => item.IsDueBy(dueByDateEdit.DateTime))
                .OrderBy(item => item.replacementDate)
                .ToList();
            // Columns are set up after each binding, from the category's common fleet column list.
            FleetReportColumnHelper.LoadGridColumns(reportGridView, _metadata.DataMetadata, FleetRecordConstants.FLEET_COMMON_COLUMN_LIST, null);
        }
    }
}

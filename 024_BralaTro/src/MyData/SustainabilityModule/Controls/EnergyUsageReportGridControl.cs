/*
 * Lists the energy usage reports in a read-only master grid, where each row expands into a
 * read-only detail grid of its raw energy records. The grid reads through one long-lived unit of
 * work. Add, edit and remove each work in a fresh unit of work of their own and commit it, and a
 * cancelled dialog simply drops that unit of work. After each commit, LoadData reloads the
 * collection so the grid shows what was stored.
 */
using System;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MyData.SustainabilityModule.Entity.XPO;

namespace MyData.SustainabilityModule.Controls
{
    /// <summary>
    /// The NGER energy usage reports, each with the raw records it holds under it: a new report
    /// takes in the records of a period; edit renames, remove deletes the report.
    /// </summary>
    internal sealed class EnergyUsageReportGridControl : BaseListViewGridControl
    {
        /// <summary>
        /// Used only as the session of the displayed collection; edits happen in separate units of
        /// work, so this one holds no pending changes.
        /// </summary>
        private readonly UnitOfWork unitOfWork = new UnitOfWork();
        private XPCollection<EnergyUsageReportXPO> reports;

        public EnergyUsageReportGridControl()
        {
            AddColumn(gridView, "ReportName", "Report Name");
            AddColumn(gridView, "ReportDate", "Report Date");
            AddColumn(gridView, "Description", "Description");

            // Detail view template, copied by the grid for each expanded report, so its columns
            // bind to the fields of a raw record rather than of a report.
            var rawDataView = new GridView(gridControl) { Name = "rawDataGridView" };
            rawDataView.OptionsBehavior.Editable = false;
            AddColumn(rawDataView, "ActivityDate", "Activity Date");
            AddColumn(rawDataView, "AssetCategoryLabel", "Asset Category");
            AddColumn(rawDataView, "AssetID", "Asset ID");
            AddColumn(rawDataView, "Facility", "Facility (Zone)");
            AddColumn(rawDataView, "EnergyActivity", "Energy Activity");
            AddColumn(rawDataView, "Amount", "Quantity");
            AddColumn(rawDataView, "Unit", "Unit");
            AddColumn(rawDataView, "ScopeType", "Scope Type");
            // RelationName must match the report's collection property of raw records; this node
            // ties the detail template to that relation.
            gridControl.LevelTree.Nodes.Add(new GridLevelNode { RelationName = "RawDataCollection", LevelTemplate = rawDataView });
            gridView.OptionsBehavior.Editable = false;
        }

        private static void AddColumn(GridView view, string fieldName, string caption)
        {
            // Taking VisibleIndex from the current count places each column after those added
            // before it: the first gets 0, the third gets 2.
            view.Columns.Add(new GridColumn { FieldName = fieldName, Caption = caption, Visible = true, VisibleIndex = view.Columns.Count });
        }

        /// <summary>
        /// Binds the reports on the first call and reads them again on each.
        /// </summary>
        internal void LoadData()
        {
            // The first call creates and binds the collection; later calls reuse it, so the grid
            // keeps its binding.
            if (reports == null)
            {
                reports = new XPCollection<EnergyUsageReportXPO>(unitOfWork);
                gridControl.DataSource = reports;
            }
            // Reload rereads from the database and picks up commits made in other units of work;
            // BeginUpdate/EndUpdate keep the grid from redrawing partway through.
            gridControl.BeginUpdate();
            reports.Reload();
            gridControl.RefreshDataSource();
            gridControl.EndUpdate();
        }

        /// <summary>
        /// Takes into the report the stored raw records whose activity date is in the period (both
        /// days included).
        /// </summary>
        internal static void AddRawDataOfPeriod(EnergyUsageReportXPO report, DateTime from, DateTime to)
        {
            // Time parts of both arguments are dropped and the upper bound is midnight after the
            // last day, exclusive: a record at 23:59 on the last day is taken, one at 00:00 the
            // next day is not.
            var period = CriteriaOperator.Parse("ActivityDate >= ? AND ActivityDate < ?", from.Date, to.Date.AddDays(1));
            // Records are loaded in the report's own unit of work, because XPO can link only
            // objects of the same session.
            foreach (var rawData in new XPCollection<EnergyActivityDataRawXPO>(report.UnitOfWork, period))
            {
                report.AddRawData(rawData);
            }
        }

        protected override void OnAddButtonClick()
        {
            // The new report lives only in this unit of work; on cancel nothing is committed and
            // the grid's session never sees it.
            var uow = new UnitOfWork();
            var report = new EnergyUsageReportXPO(uow);
            using (var form = new EnergyUsageReportForm(report, true))
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                    return;
                // Raw records are attached only after OK, for the period the dialog collected, and
                // are saved in the same commit as the report.
                AddRawDataOfPeriod(report, form.From, form.To);
                uow.CommitChanges();
            }
            LoadData();
        }

        protected override void OnEditButtonClick()
        {
            var focused = gridView.GetRow(gridView.FocusedRowHandle) as EnergyUsageReportXPO;
            if (focused == null)
                return;

            var uow = new UnitOfWork();
            // The form edits a copy of the report fetched by key in a new unit of work, not the
            // grid's row object.
            using (var form = new EnergyUsageReportForm(uow.GetObjectByKey<EnergyUsageReportXPO>(focused.Oid), false))
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                    return;
                uow.CommitChanges();
            }
            // The grid's session holds its own instance of the report, which the commit made
            // elsewhere does not update; rereading it makes the edited fields show.
            focused.Reload();
            LoadData();
        }

        protected override void OnRemoveButtonClick()
        {
            var focused = gridView.GetRow(gridView.FocusedRowHandle) as EnergyUsageReportXPO;
            if (focused == null)
                return;

            if (XtraMessageBox.Show(this, Constants.REMOVE_WARNING_MESSAGE, Constants.REMOVE_DIALOG_CAPTION_MESSAGE, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
                return;

            var uow = new UnitOfWork();
            // The report is deleted by key in a fresh unit of work, so the grid's session is
            // untouched until LoadData rereads.
            uow.GetObjectByKey<EnergyUsageReportXPO>(focused.Oid).Delete();
            uow.CommitChanges();
            LoadData();
        }

        protected override void OnRefreshButtonClick()
        {
            LoadData();
        }
    }
}

/*
 * Shows the outcome of a work item import as a one-line summary over a grid of the imported work
 * items. SetSummary fills both from the import strategy and must be called before the page shows
 * anything. Double-clicking a grid row opens the work ticket of that row's work order through the
 * shared work manager.
 */
using System;
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using MyData.Components.GIS;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.MyWork.Controls;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Terminology;

namespace MyData.MyWork.Modules.DataExchange
{
    /// <summary>
    /// The last page of the work item import: how many items were created and updated, and the
    /// imported items; a double-click opens an item's work ticket.
    /// </summary>
    public class StandardSummaryWizardUserControl : XtraUserControl
    {
        private readonly LabelControl _summaryLabelControl = new LabelControl { Name = "summaryLabelControl", Dock = DockStyle.Top, AutoSizeMode = LabelAutoSizeMode.Vertical };
        private readonly GridView _importedGridView;

        public StandardSummaryWizardUserControl()
        {
            // The listed names are WorkItem properties, shown as grid columns in this order.
            _importedGridView = ListGridHelper.AddGrid(this, "importedWorkItems", false, 0,
                "WorkItemID", "WorkOrderID", "AssetCategoryLabel", "AssetID", "PlannedWorkActivityName",
                "PlannedQuantity", "ScheduledDate", "CompleteDate", "Status");
            Controls.Add(_summaryLabelControl);
            _importedGridView.DoubleClick += delegate { OpenFocusedWorkTicket(); };
        }

        public IAssetRegisterService AssetRegisterService { get; set; }
        public IAssetSearchService AssetSearchService { get; set; }
        public IGisProductLocator GisProductLocator { get; set; }
        public IDatabaseService DatabaseService { get; set; }
        public IVariableManagerService VariableManagerService { get; set; }

        public string SummaryText
        {
            get { return _summaryLabelControl.Text; }
        }

        internal void SetSummary(WorkItemImportStrategy importStrategy)
        {
            if (importStrategy == null) throw new ArgumentNullException("importStrategy");
            string term = SMPTerminologyProvider.TerminologySource.WorkItem;
            // The total is the size of the imported list and is taken separately from the created
            // and updated counts, so it reads 0 when the list is null. Example: five items of
            // which three are new give "5 Work Item(s) imported: 3 created, 2 updated.", with the
            // word taken from the terminology provider.
            int total = importStrategy.ImportedWorkItems == null ? 0 : importStrategy.ImportedWorkItems.Count;
            _summaryLabelControl.Text = string.Format(
                "{0} {1}(s) imported: {2} created, {3} updated.",
                total, term, importStrategy.NewRecordsCount, importStrategy.UpdateRecordsCount);
            // The grid is bound to the strategy's own list, so a null list leaves it empty.
            _importedGridView.GridControl.DataSource = importStrategy.ImportedWorkItems;
        }

        private void OpenFocusedWorkTicket()
        {
            var item = _importedGridView.GetFocusedRow() as WorkItem;
            // Does nothing when the focused row is not a work item, when it has no work order, or
            // when no work manager instance exists.
            if (item == null || item.WorkOrder == null || MyWorkManager.Instance == null) return;
            MyWorkManager.Instance.OpenCreateNewWorkTicketFormByWorkOrder(item.WorkOrder.ID);
        }
    }
}

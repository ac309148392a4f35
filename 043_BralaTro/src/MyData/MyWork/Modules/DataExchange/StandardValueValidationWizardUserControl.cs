/*
 * Shows the imported work items in a grid so they can be checked before import.
 * SetTransformedValue binds the strategy's collection to the grid and then asks the error manager
 * to process errors, and HasValidationErrors later reads that manager's state. The Prev and Next
 * buttons move the focus to the nearest row whose work item has error messages, wrapping around
 * the ends. Remove detaches the selected items, their new work orders and their defect items from
 * the unit of work and from the bound collection. A background worker is wired up in the
 * constructor and started by DoValidation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.Utilities;
using Cysalix.Controls.Validation;
using Cysalix.Controls.Validation.ErrorManager;
using Cysalix.Data.Database.XPO.Entity;
using Cysalix.Common.Util;
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;
using System.ComponentModel;
using MyData.MyWork.Terminology;

namespace MyData.MyWork.Modules.DataExchange
{
    public partial class StandardValueValidationWizardUserControl : DevExpress.XtraEditors.XtraUserControl, IDataControlContainer
    {
        BackgroundWorker backgroundWorker;
        /// <summary>
        /// Set by SetTransformedValue and bound to the grid; removeRowButton_Click removes items
        /// from it so the grid drops those rows.
        /// </summary>
        XPCollection<WorkItem> dataSource;

        public StandardValueValidationWizardUserControl()
        {
            InitializeComponent();

            // Runs after InitializeComponent so the terminology-based captions replace the fixed
            // captions the designer sets.
            colWorkOrderID.Caption = string.Format("{0} ID", SMPTerminologyProvider.TerminologySource.WorkTicket);
            colInspectionID.Caption = string.Format("{0} ID", SMPTerminologyProvider.TerminologySource.Inspection);
            colInspectionDate.Caption = string.Format("{0} Date", SMPTerminologyProvider.TerminologySource.Inspection);

            backgroundWorker = new BackgroundWorker();
            backgroundWorker.WorkerReportsProgress = true;
            backgroundWorker.WorkerSupportsCancellation = true;
            backgroundWorker.DoWork += backgroundWorker_DoWork;
            backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
            backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
        }

        private void dataPreviewGridView_DataSourceChanged(object sender, EventArgs e)
        {
            if (this.dataPreviewGridView.DataSource != null)
            {
                // Sizes the columns to fit the newly bound data; this is skipped when the source
                // is cleared to null.
                dataPreviewGridView.BestFitColumns();
            }
        }
        internal void DoValidation(WorkItemImportStrategy importStrategy)
        {
            // A BackgroundWorker throws InvalidOperationException if this is called while the
            // worker is still busy.
            backgroundWorker.RunWorkerAsync();

        }

        void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var dtImportData = e.Argument as DataTable;
            var worker = sender as BackgroundWorker;

            var totalCount = dtImportData.Rows.Count;
            int reportProgressModcount;
            // Sets how many rows pass between progress reports. For 200 rows the step is 20; for
            // more than 500 rows it is 50; for 10 or fewer rows it is 1.
            if (totalCount <= 500 && totalCount > 10)
            {
                reportProgressModcount = totalCount / 10;
            }
            else
            {
                reportProgressModcount = (totalCount > 500) ? 50 : 1;
            }
            

            foreach (DataRow dr in dtImportData.Rows)
            {
                var index = dtImportData.Rows.IndexOf(dr);
                // Row 0 is skipped. For example, with 200 rows and a step of 20, index 40 reports
                // 40*100/200 = 20 percent.
                if (index != 0 && index % reportProgressModcount == 0)
                {
                    var percentage = index * 100/totalCount;
                    worker.ReportProgress(percentage);
                }
                worker.CancelAsync();
            }
        }

        void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }
        internal void SetTransformedValue(WorkItemImportStrategy workItemImportStratgey)
        {
            dataSource = workItemImportStratgey.ImportedWorkItems;
            this.dataPreviewGridControl.DataSource = dataSource;
            // Called only after the grid has its new data source.
            errorManager1.ManagerAllErrors();
        }

        private void idRepositoryItemTextEdit_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            // The value is unboxed as int, so this handler suits only integer id columns; in the
            // designer it is the editor for WorkItemID and WorkOrderID. Negative ids are shown as
            // "New", and any other value keeps its default text.
            if (e.Value != null && (int)e.Value < 0)
            {
                e.DisplayText = "New";
            }
        }

        public string GetControlLabel(Control control)
        {
            // Part of IDataControlContainer; the control's Name serves as its label.
            return control.Name;
        }

        private void nextErrorButton_Click(object sender, EventArgs e)
        {
            FocuseNextErrorRow();
        }

        private void FocuseNextErrorRow()
        {
            if (this.dataPreviewGridView.RowCount == 0)
                return;
            // Searches forward from the row after the focused one to the end, then wraps to search
            // from row 0 up to the focused row. The focused row itself is never chosen. With 5
            // rows, focus on row 3 and an error only on row 1, the first loop checks row 4 and the
            // second checks rows 0 to 2, so row 1 is selected.
            for (int index = this.dataPreviewGridView.FocusedRowHandle + 1; index < this.dataPreviewGridView.RowCount; index++)
            {
                WorkItem item = this.dataPreviewGridView.GetRow(index) as WorkItem;
                if (item != null && EnumerableHelper.Count(item.ErrorMessages) > 0)
                {
                    // Multi-select is on, so the selection is cleared first; afterwards only the
                    // found row is selected and it also takes the focus.
                    this.dataPreviewGridView.ClearSelection();
                    this.dataPreviewGridView.SelectRow(index);
                    this.dataPreviewGridView.FocusedRowHandle = index;
                    return;
                }
            }

            for (int index = 0; index < this.dataPreviewGridView.FocusedRowHandle; index++)
            {
                WorkItem item = this.dataPreviewGridView.GetRow(index) as WorkItem;
                if (item != null && EnumerableHelper.Count(item.ErrorMessages) > 0)
                {
                    this.dataPreviewGridView.ClearSelection();
                    this.dataPreviewGridView.SelectRow(index);
                    this.dataPreviewGridView.FocusedRowHandle = index;
                    return;
                }
            }
        }

        private void FocusePrevErrorRow()
        {
            if (this.dataPreviewGridView.RowCount == 0)
                return;
            // Mirrors FocuseNextErrorRow: it searches backward to row 0, then wraps from the last
            // row down to just past the focused row.
            for (int index = this.dataPreviewGridView.FocusedRowHandle - 1; index >= 0; index--)
            {
                WorkItem item = this.dataPreviewGridView.GetRow(index) as WorkItem;
                if (item != null && EnumerableHelper.Count(item.ErrorMessages) > 0)
                {
                    this.dataPreviewGridView.ClearSelection();
                    this.dataPreviewGridView.SelectRow(index);
                    this.dataPreviewGridView.FocusedRowHandle = index;
                    return;
                }
            }

            for (int index = this.dataPreviewGridView.RowCount - 1; index > this.dataPreviewGridView.FocusedRowHandle; index--)
            {
                WorkItem item = this.dataPreviewGridView.GetRow(index) as WorkItem;
                if (item != null && EnumerableHelper.Count(item.ErrorMessages) > 0)
                {
                    this.dataPreviewGridView.ClearSelection();
                    this.dataPreviewGridView.SelectRow(index);
                    this.dataPreviewGridView.FocusedRowHandle = index;
                    return;
                }
            }
        }

        private void prevErrorButton1_Click(object sender, EventArgs e)
        {
            FocusePrevErrorRow();
        }

        private void dataPreviewGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // The button starts disabled in the designer and is enabled only while at least one
            // row is selected.
            this.removeRowButton.Enabled = this.dataPreviewGridView.SelectedRowsCount > 0;
        }

        private void removeRowButton_Click(object sender, EventArgs e)
        {
            // Suspends grid updates while several rows are removed; EndUpdate at the end applies
            // them in one pass.
            dataPreviewGridControl.BeginUpdate();

            // The selected rows are copied into a list before any removal, because removing items
            // from the bound collection changes the grid's row handles.
            var rows = new List<WorkItem>();
            foreach (var rowIndex in this.dataPreviewGridView.GetSelectedRows())
            {
                var tempItem = this.dataPreviewGridView.GetRow(rowIndex) as WorkItem;
                if (tempItem != null)
                {
                    rows.Add(tempItem);
                }
            }
            foreach (var workItem in rows)
            {
                //Work order
                if (workItem.WorkOrder != null)
                {
                    // The work order is taken out of the unit of work's lists only if it is a new
                    // object; an existing work order stays, and the work item is only removed from
                    // its WorkItems.
                    if (workItem.UnitOfWork.IsNewObject(workItem.WorkOrder))
                    {
                        workItem.UnitOfWork.RemoveFromLists(workItem.WorkOrder);
                    }
                }
                if (workItem.WorkOrder != null)
                {
                    workItem.WorkOrder.WorkItems.Remove(workItem);
                }

                //Defect Item
                if (workItem.DefectItem != null)
                {
                    // A defect item is removed from the lists whenever one is present, new or not.
                    workItem.UnitOfWork.RemoveFromLists(workItem.DefectItem);
                }

                //Work Item
                workItem.UnitOfWork.RemoveFromLists(workItem);

                // Removing the item from the bound collection is what takes its row out of the
                // grid.
                this.dataSource.Remove(workItem);
            }

            dataPreviewGridControl.EndUpdate();
        }

        internal bool HasValidationErrors()
        {
            // Reports the error manager's state, which SetTransformedValue fills when data is
            // bound.
            return errorManager1.HasErrors;
        }
    }
}

/*
 * Edits the work item's planned or actual bill of quantity in place, inside the work item's own
 * unit of work. If that bill does not exist yet, the constructor creates it and attaches it. The
 * grid is bound straight to the bill's entries collection. Add Entry builds an entry from the
 * chosen financial item, and Remove deletes the focused entry. The form never commits, so every
 * change waits in that unit of work for whoever commits it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using MyData.MyWork.Controls;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Modules.FinancialIntegration
{
    /// <summary>
    /// The planned or actual bill of quantity of a work item: its reference and description, and
    /// its entries (a bill of quantity item, taking its type, description, rate and unit, and a
    /// quantity); the entries are saved with the work item.
    /// </summary>
    public class BillOfQuantityForm : XtraForm
    {
        private readonly BillOfQuantity _billOfQuantity;
        private readonly LookUpEdit boqItemLookUpEdit = new LookUpEdit { Name = "boqItemLookUpEdit", Width = 260 };
        private readonly GridView entryGridView;

        public BillOfQuantityForm(WorkItem workItem, BillOfQuantityType type)
        {
            // Every new object uses the work item's unit of work so it is committed together with
            // the work item.
            var unitOfWork = workItem.UnitOfWork;
            _billOfQuantity = type == BillOfQuantityType.Planned ? workItem.PlannedBOQ : workItem.ActualBOQ;
            if (_billOfQuantity == null)
            {
                // A new bill is stamped with its type and creation time. It is stored on the
                // matching property so reopening the form finds it again instead of making
                // another.
                _billOfQuantity = new BillOfQuantity(unitOfWork) { BoqType = type, GenerateDateTime = DateTime.Now };
                if (type == BillOfQuantityType.Planned) workItem.PlannedBOQ = _billOfQuantity;
                else workItem.ActualBOQ = _billOfQuantity;
            }
            Text = string.Format("{0} Bill of Quantity - Work Item {1}", type, workItem.WorkItemID);
            ClientSize = new System.Drawing.Size(720, 420);
            StartPosition = FormStartPosition.CenterParent;

            entryGridView = ListGridHelper.AddGrid(this, "entry", true, 2, "Type", "Description", "Quantity", "UnitRate", "MeasurementUnit", "TotalCost");
            entryGridView.GridControl.DataSource = _billOfQuantity.BillOfQuantityItemEntries;
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30 };
            var referenceTextEdit = new TextEdit { Name = "referenceTextEdit", Width = 150 };
            // OnPropertyChanged writes the reference number into the bill on each edit, not only
            // when the editor loses focus.
            referenceTextEdit.DataBindings.Add("EditValue", _billOfQuantity, "ReferenceNumber", true, DataSourceUpdateMode.OnPropertyChanged);
            top.Controls.Add(new LabelControl { Text = "Reference:", AutoSize = true });
            top.Controls.Add(referenceTextEdit);
            top.Controls.Add(boqItemLookUpEdit);
            top.Controls.Add(ListGridHelper.Button("Add Entry", (sender, e) => AddEntry()));
            Controls.Add(top);
            // Moving the panel to the back of the z-order makes it dock first, so it takes the top
            // edge and the grid fills the space left below it.
            top.SendToBack();
            // Only financial items not marked invisible are offered. The list is read once, when
            // the form opens.
            boqItemLookUpEdit.Properties.DataSource = new XPCollection<BOQFinancialItem>(unitOfWork, CriteriaOperator.Parse("Invisible = false")).ToList();
            boqItemLookUpEdit.Properties.DisplayMember = "DescriptionAndCode";
            // A value member of "This" makes EditValue the financial item object itself, which is
            // what AddEntry casts.
            boqItemLookUpEdit.Properties.ValueMember = "This";
            // PostEditor writes any cell still being edited into its entry before the dialog
            // closes. Remove deletes the focused entry object from the unit of work.
            ListGridHelper.AddButtons(this, ListGridHelper.Button("OK", (sender, e) => { entryGridView.PostEditor(); DialogResult = DialogResult.OK; }),
                ListGridHelper.Button("Remove Entry", (sender, e) => { var entry = entryGridView.GetFocusedRow() as BillOfQuantityItemEntry; if (entry != null) entry.Delete(); }));
        }

        private void AddEntry()
        {
            var item = boqItemLookUpEdit.EditValue as BOQFinancialItem;
            if (item == null) return;
            // The item's type, description, rate and unit are copied at this moment, so later
            // changes to the financial item do not alter the entry. Quantity starts at 1.
            _billOfQuantity.BillOfQuantityItemEntries.Add(new BillOfQuantityItemEntry(_billOfQuantity.UnitOfWork)
            {
                BOQFinancialItem = item, Type = item.Type, Description = item.Description, UnitRate = item.UnitRate,
                MeasurementUnit = item.MeasurementUnit, EntryDate = DateTime.Now, Quantity = 1
            });
        }
    }
}

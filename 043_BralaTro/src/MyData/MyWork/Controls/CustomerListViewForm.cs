/*
 * Keeps the whole customer list in one unit of work, so every add, grid edit and delete stays
 * pending until Save checks each customer and commits them all at once. Select and a double-click
 * on a row both run Save first. They close the dialog with OK and set SelectedCustomer only when
 * that save succeeds. Closing by any other way commits nothing.
 */
using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Controls
{
    /// <summary>
    /// The customers: added, edited in the list and deleted, saved together; Select closes the
    /// dialog with the focused customer as SelectedCustomer.
    /// </summary>
    public class CustomerListViewForm : XtraForm
    {
        /// <summary>
        /// Owns every customer shown here. Adds, edits and deletes all collect in it, and only
        /// CommitChanges in Save writes them.
        /// </summary>
        private readonly UnitOfWork _unitOfWork = new UnitOfWork();
        private readonly XPCollection<Customer> _customers;
        private readonly GridView customerGridView;

        public CustomerListViewForm()
        {
            Text = "Customers";
            ClientSize = new System.Drawing.Size(760, 480);
            StartPosition = FormStartPosition.CenterParent;

            // Has no criteria, so the grid loads every customer the unit of work can read.
            _customers = new XPCollection<Customer>(_unitOfWork);
            customerGridView = ListGridHelper.AddGrid(this, "customer", true, 1, "CustomerID", "GivenName", "Surname", "HomeNumber", "MobileNumber",
                "BusinessNumber", "EmailAddress1", "HomeStreetNumber", "HomeStreetName", "HomeSuburb", "BusinessStreetNumber", "BusinessStreetName", "BusinessSuburb");
            customerGridView.GridControl.DataSource = _customers;
            customerGridView.DoubleClick += (sender, e) => SelectFocusedCustomer();
            ListGridHelper.AddButtons(this,
                ListGridHelper.Button("Close", (sender, e) => Close()),
                ListGridHelper.Button("Select", (sender, e) => SelectFocusedCustomer()),
                ListGridHelper.Button("Save", (sender, e) => Save()),
                ListGridHelper.Button("Delete", (sender, e) => DeleteFocusedCustomer()),
                ListGridHelper.Button("Add", (sender, e) => AddCustomer()));
        }

        /// <summary>
        /// The chosen customer (saved first), or null when the dialog closed without a choice.
        /// </summary>
        public Customer SelectedCustomer { get; private set; }

        private void AddCustomer()
        {
            var customer = new Customer(_unitOfWork);
            _customers.Add(customer);
            // The collection index of the new customer is turned into a grid row handle. Focus
            // then lands on the new row even when the grid's sorting or grouping puts it
            // elsewhere.
            customerGridView.FocusedRowHandle = customerGridView.GetRowHandle(_customers.IndexOf(customer));
        }

        private void DeleteFocusedCustomer()
        {
            var customer = customerGridView.GetFocusedRow() as Customer;
            if (customer == null) return;
            if (XtraMessageBox.Show(this, "Delete the selected customer?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // The customer is only marked deleted in the unit of work. The row is removed from the
            // database at the next Save, and not at all if the dialog closes first.
            customer.Delete();
        }

        private bool Save()
        {
            // Pushes the value still in the active cell editor into its customer. Without this,
            // the cell being typed in would miss validation and the commit.
            customerGridView.PostEditor();
            // Stops at the first invalid customer and shows only that customer's messages. One
            // invalid row therefore blocks saving every other change.
            foreach (Customer customer in _customers)
            {
                if (!customer.IsValid)
                {
                    XtraMessageBox.Show(this, string.Join(Environment.NewLine, customer.ErrorMessages), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            _unitOfWork.CommitChanges();
            // Redraws the grid from the collection so it shows the customers as they stand after
            // the commit.
            customerGridView.GridControl.RefreshDataSource();
            return true;
        }

        private void SelectFocusedCustomer()
        {
            var customer = customerGridView.GetFocusedRow() as Customer;
            // Nothing is saved when no row is focused. A failed save keeps the dialog open with no
            // selection.
            if (customer == null || !Save()) return;
            SelectedCustomer = customer;
            // Setting DialogResult on the modal dialog closes it, and the caller then reads
            // SelectedCustomer.
            DialogResult = DialogResult.OK;
        }
    }
}

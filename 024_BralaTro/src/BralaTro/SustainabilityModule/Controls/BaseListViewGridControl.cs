/*
 * Provides a reusable grid panel whose Add, Edit, Remove and Refresh buttons pass their clicks to
 * empty virtual hooks that derived controls override. The grid view's events set which buttons are
 * enabled: Add and Refresh depend on whether a data source is bound, and Edit and Remove depend on
 * whether a data row is focused. Double-clicking a row cell calls the Edit hook. The designer
 * starts all four buttons disabled, so none can be clicked until a data source is set.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace MyData.SustainabilityModule.Controls
{
    public partial class BaseListViewGridControl : XtraUserControl
    {
        public BaseListViewGridControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            OnAddButtonClick();
        }

        protected virtual void OnAddButtonClick()
        {
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            OnEditButtonClick();
        }

        protected virtual void OnEditButtonClick()
        {
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            OnRemoveButtonClick();
        }

        protected virtual void OnRemoveButtonClick()
        {
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            OnRefreshButtonClick();
        }

        protected virtual void OnRefreshButtonClick()
        {
        }

        private void gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            OnFocusedRowChanged();
        }

        protected virtual void OnFocusedRowChanged()
        {
            // Negative row handles mean there is no focused row or that the focused row is a
            // special one, such as a group row. Edit and remove therefore apply only to a real
            // data row.
            if (gridView.FocusedRowHandle >= 0)
            {
                editButton.Enabled = true;
                removeButton.Enabled = true;
            }
            else
            {
                editButton.Enabled = false;
                removeButton.Enabled = false;
            }
        }

        private void gridView_DataSourceChanged(object sender, EventArgs e)
        {
            if (gridView.DataSource != null)
            {
                addButton.Enabled = true;
                refreshButton.Enabled = true;
            }
            else
            {
                addButton.Enabled = false;
                refreshButton.Enabled = false;
            }
        }

        private void gridView_DoubleClick(object sender, EventArgs e)
        {
            //Get the position of the double click
            //Convert the mouse position
            GridHitInfo hi;
            // MousePosition is in screen coordinates. Converting it to grid client coordinates
            // lets CalcHitInfo tell whether the click landed in a row cell rather than a header or
            // empty area.
            hi = gridView.CalcHitInfo(gridControl.PointToClient(System.Windows.Forms.Control.MousePosition));

            //If we're in a cell, edit! 
            if (!hi.InRowCell) return;
            else OnEditButtonClick();
        }
    }
}

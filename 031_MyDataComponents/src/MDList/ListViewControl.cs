/*
 * A list screen that shows a presenter's BindingSource in a DevExpress grid and forwards the Add,
 * Edit, Delete and Refresh buttons and grid double-clicks to that presenter. Columns are never
 * generated from the data; callers add each one through AddColumn, choosing caption, width,
 * display format and an optional footer summary. Columns added without a caption are remembered
 * and named from the presenter's repository metadata whenever SetPresenter runs, so they should be
 * added before the presenter is assigned. The Edit and Delete buttons are re-enabled from the
 * presenter's permissions each time the grid's row count changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MyData.Metadata;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using System.ComponentModel;
using Cysalix.Controls.Utilities;
using Cysalix.Controls.GridControlExport;

namespace  MyData.Components.MDList
{
    public partial class ListViewControl : XtraUserControl
    {
        /// <summary>
        /// Owned by this control: it is disposed when replaced in SetPresenter and when the control
        /// is disposed.
        /// </summary>
        private ListViewPresenter presenter;
        /// <summary>
        /// Grows with every caption-less column and is never cleared, so each SetPresenter call
        /// re-resolves all of them.
        /// </summary>
        private readonly List<GridColumn> columnsWithNoCaption = new List<GridColumn>();

        /// <summary>
        /// Leaves presenter null; the button, double-click and row-count handlers all dereference
        /// it, so SetPresenter must run before the grid gets rows or the user clicks.
        /// </summary>
        public ListViewControl()
        {
            InitializeComponent();
        }

        public ListViewControl(ListViewPresenter presenter): this()
        {
            SetPresenter(presenter);
        }

        /// <summary>
        /// Releases the designer's components and then the owned presenter before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing && presenter != null)
            {
                presenter.Dispose();
            }

            base.Dispose(disposing);
        }

        public ListViewPresenter Presenter
        {
            get { return presenter; }
        }

        /// <summary>
        /// Assign Grid Data Source
        /// </summary>
        /// <param name="listViewPresenter"></param>
        public void SetPresenter(ListViewPresenter listViewPresenter)
        {
            // The new presenter is bound and the captions are refreshed before the old presenter
            // is disposed, so the grid is not left bound to a disposed presenter's BindingSource;
            // a null argument throws at the binding step.
            ListViewPresenter oldPresenter = presenter;
            presenter = listViewPresenter;

            gridControl.DataSource = presenter.BindingSource;
            // Captions come from the new presenter's metadata, so the same column can get a
            // different caption after a presenter swap.
            updateColumnWithNoCaptions();

            if (oldPresenter != null)
            {
                oldPresenter.Dispose();
            }

        }

        private void updateColumnWithNoCaptions()
        {
            foreach(GridColumn column in columnsWithNoCaption)
            {
                IFieldItem fieldMap = presenter.DataManager.Repository.Metadata.GetFieldItem(column.FieldName);
                // For example, a column on field "Amount" with no metadata entry shows the caption
                // "Field not found" rather than staying blank.
                column.Caption = fieldMap != null ? fieldMap.Description : "Field not found";
            }
        }


        /// <summary>
        /// Shared by the Edit button and grid double-click; both zero and several selected rows
        /// produce the same message, and only exactly one row reaches the presenter.
        /// </summary>
        private void edit()
        {
            var selectedRows = GridControlHelper.GetSelectedItems<DataRowView>(gridView).ToArray();
            if (selectedRows.Length != 1)
            {
                XtraMessageBox.Show("Can only edit 1 record at a time.");
                return;
            }

            presenter.Edit(selectedRows[0]);
        }

        /// <summary>
        /// True to display the Add button on the layout, false to hide it.
        /// </summary>
        [DefaultValue(true)]
        public Boolean AddButtonVisible
        {
            // Visibility lives on the layout item that hosts the button, not on the button itself.
            get
            {
                return addLayoutControlItem.Visible;
            }
            set
            {
                LayoutControlHelper.SetVisibility(addLayoutControlItem, value);
            }
        }

        /// <summary>
        /// True to display the Edit button on the layout, false to hide it.
        /// </summary>
        [DefaultValue(true)]
        public Boolean EditButtonVisible
        {
            get
            {
                return editLayoutControlItem.Visible;
            }
            set
            {
                LayoutControlHelper.SetVisibility(editLayoutControlItem, value);
            }
        }

        /// <summary>
        /// True to display the Delete button on the layout, false to hide it.
        /// </summary>
        [DefaultValue(true)]
        public Boolean DeleteButtonVisible
        {
            get
            {
                return deleteLayoutControlItem.Visible;
            }
            set
            {
                LayoutControlHelper.SetVisibility(deleteLayoutControlItem, value);
            }
        }

        /// <summary>
        /// True to display the filter panel on the layout, false to hide it.
        /// </summary>
        [DefaultValue(true)]
        public Boolean FilterPanelVisible
        {
            get
            {
                return filtersLayoutControlItem.Visible;
            }
            set
            {
                LayoutControlHelper.SetVisibility(filtersLayoutControlItem, value);
            }
        }

        /// <summary>
        /// Gets or sets the column auto width.
        /// </summary>
        [DefaultValue(true)]
        public bool GridViewColumnAutoWidth
        {
            // Reads the view option directly; the setter goes through SetColumnAutoWidth.
            get
            {
                return gridView.OptionsView.ColumnAutoWidth;
            }
            set
            {
                SetColumnAutoWidth(value);
            }
        }

        /// <summary>
        /// The shorter overloads chain to the full one, defaulting to no summary and no display
        /// format.
        /// </summary>
        public GridColumn AddColumn(string columnName, string displayName, int columnWidth)
        {
            return AddColumn(columnName, displayName, columnWidth, SummaryItemType.None, string.Empty);
        }

        public GridColumn AddColumn(string columnName, string displayName, int columnWidth, SummaryItemType summaryType, string summaryDisplayName)
        {
            return AddColumn(columnName, displayName, columnWidth, summaryType, summaryDisplayName, FormatType.None, string.Empty);
        }

        public GridColumn AddColumn(string columnName, string displayName, int columnWidth, SummaryItemType summaryType,
            string summaryDisplayName, FormatType formatType, string formatString)
        {
            // Order matters: setSummary reads column.DisplayFormat.FormatString, so the format has
            // to be applied first.
            GridColumn column = createColumn(columnName, displayName, columnWidth);
            setCaption(column, displayName);
            setFormatString(column, formatType, formatString);
            setSummary(column, summaryType, summaryDisplayName);

            gridView.Columns.Add(column);

            return column;
        }

        private void setFormatString(GridColumn column, FormatType formatType, string formatString)
        {
            // An empty format string resets the type to None and leaves any FormatString
            // untouched.
            if(string.IsNullOrEmpty(formatString))
            {
                column.DisplayFormat.FormatType = FormatType.None;
                return;
            }

            column.DisplayFormat.FormatType = formatType;
            column.DisplayFormat.FormatString = formatString;
        }

        private void setCaption(GridColumn column, string displayName)
        {
            if(string.IsNullOrEmpty(displayName))
            {
                columnsWithNoCaption.Add(column);
            }
        }

        private void setSummary(GridColumn column, SummaryItemType summaryType, string summaryDisplayName)
        {
            if (summaryType == SummaryItemType.None)
                return;

            // The footer is turned on by the first summary column and never turned back off here.
            if (!gridView.OptionsView.ShowFooter)
                gridView.OptionsView.ShowFooter = true;

            // For example, summaryDisplayName "Total  " with format "n2" becomes "Total {0:n2}";
            // with no format string it becomes "Total {0:}".
            var summaryDisplayNameFormatted = summaryDisplayName.TrimEnd() + " {0:" + column.DisplayFormat.FormatString + "}";

            column.SummaryItem.SetSummary(summaryType, summaryDisplayNameFormatted);
        }

        /// <summary>
        /// Every column is created with VisibleIndex 1, and an empty displayName leaves the caption
        /// blank until metadata fills it.
        /// </summary>
        private static GridColumn createColumn(string columnName, string displayName, int columnWidth)
        {
            var column = new GridColumn
                             {
                                 UnboundType = UnboundColumnType.Bound, FieldName = columnName, Visible = true, Caption = displayName, 
                                 VisibleIndex = 1, Width = columnWidth
                             };
            return column;
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            presenter.AddNew();
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            edit();
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            // Only OK continues; Cancel or closing the dialog deletes nothing.
            DialogResult response = XtraMessageBox.Show("Are you sure you want to delete selected record? ", "Confirm Delete", MessageBoxButtons.OKCancel,
                                     MessageBoxIcon.Question);
            if (response != DialogResult.OK)
                return;

            // Every selected row is passed in one call, so a multi-row selection is deleted
            // together.
            var selectedRows = GridControlHelper.GetSelectedItems<DataRowView>(gridView).ToArray();
            presenter.Delete(selectedRows);
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            presenter.Refresh();
        }

        private void gridControl_DoubleClick(object sender, EventArgs e)
        {
             edit();
        }

        private void gridView_RowCountChanged(object sender, EventArgs e)
        {
           // With rows, enablement follows the presenter's CanDelete and CanEdit; with an empty
           // grid both buttons are disabled whatever the presenter allows. Permission changes only
           // show up when the row count next changes.
           if(gridView.RowCount > 0)
           {
               deleteButton.Enabled = presenter.CanDelete;
               editButton.Enabled = presenter.CanEdit;
           }
           else
           {
               deleteButton.Enabled = false;
               editButton.Enabled = false;
           }
        }

        /// <summary>
        /// Flag to Set Column Width automatically  depending on Control size
        /// </summary>
        /// <param name="autoColumnWidth"></param>
        public void SetColumnAutoWidth(bool autoColumnWidth)
        {
            // Sets the view option that GridViewColumnAutoWidth reads back; when true the view
            // sizes columns to the control's width.
            if (autoColumnWidth)
            {
                gridView.OptionsView.ColumnAutoWidth = true;
            }
            else
            {
                gridView.OptionsView.ColumnAutoWidth = false;
            }
        }
    }
}

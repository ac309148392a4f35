/*
 * Shows an IDataContainer as a tab control with one page per table, each page holding an
 * ITableViewerUserControl. Setting DataContainer makes the presenter clear all pages and call
 * AddTablePage for each table. _tableViewers maps each table to its viewer and is the lookup for
 * the visibility and focus calls. An error manager tracks validation errors across the pages;
 * IsValid, FocusFirstError and the manage methods read it or drive it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Cysalix.Controls.DataExchange.ITableViewer;
using Cysalix.Controls.Validation.ErrorManager;
using Cysalix.DataExchange.Core;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace Cysalix.Controls.DataExchange.IDataContainerViewer
{
    /// <summary>
    /// IDataContainerViewer that show the content of an IdataContainer
    /// </summary>
    public partial class DataContainerViewerUserControl : XtraUserControl, IDataContainerViewer
    {
        private readonly IDataContianerViewerPresenter _presenter;
        private IDataContainer _dataContainer;

        /// <summary>
        /// Kept in step with the tab pages: AddTablePage, RemoveTablePage and ClearPages change
        /// both.
        /// </summary>
        private readonly Dictionary<ITable, ITableViewer.ITableViewer> _tableViewers = new Dictionary<ITable, ITableViewer.ITableViewer>();

        public DataContainerViewerUserControl()
        {
            InitializeComponent();
            _presenter = new IDataContianerViewerPresenter(this);
        }

        /// <summary>
        /// Hidden from designer serialization, so the designer never writes this property into
        /// InitializeComponent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDataContainer DataContainer
        {
            get { return this._dataContainer; }
            set
            {
                // Assigning the same container again does not rebuild the pages.
                if (value == DataContainer) return;
                _dataContainer = value;
                _presenter.SetTables(_dataContainer);
            }
        }

        public bool IsValid { get { return !this.errorManager.HasErrors; } }

        public void MakeAllColumnsInErrorVisible()
        {
            //Event when no error is occuring. take all tabs and make all columns in error visible
            foreach (var item in this._tableViewers)
            {
                item.Value.MakeAllColumnsInErrorVisible();
            }
        }

        public void FocusFirstError()
        {
            this.errorManager.FocusFirstError();
        }


        #region Public and Internal Methods




        public void ManageErrors()
        {
            errorManager.ManagerAllErrors();
        }

        public void UnmanageErrors()
        {
            errorManager.UnManageAllErrors();
        }

        #region implement IDataContainerViewer

        public void AddTablePage(ITable table)
        {
            XtraTabPage tabPage = new XtraTabPage();
            tabPage.Text = table.TableName;

            ITableViewerUserControl viewer = new ITableViewerUserControl { Table = table };

            tabPage.Controls.Add(viewer);
            viewer.Dock = DockStyle.Fill;

            // Dictionary.Add throws for a table that already has a page, and it does so before the
            // page is added to the tab control.
            _tableViewers.Add(table, viewer);
            xtraTabControl1.TabPages.Add(tabPage);
            // Called after the page is in place, so ManagerAllErrors runs with the new viewer
            // present.
            this.errorManager.ManagerAllErrors();
        }


        public void RemoveTablePage(ITable table)
        {
            // The indexer throws KeyNotFoundException for a table that has no page.
            Control viewer = (Control)_tableViewers[table];

            XtraTabPage page = (XtraTabPage)viewer.Parent;

            xtraTabControl1.TabPages.Remove(page);
            _tableViewers.Remove(table);

            viewer.Dispose();
            page.Dispose();
        }


        public void ClearPages()
        {
            this.xtraTabControl1.TabPages.Clear();
            _tableViewers.Clear();
        }


        /// <summary>
        /// Get the viewer of given table.
        /// </summary>
        public ITableViewer.ITableViewer GetTableViewer(ITable table)
        {
            // Returns null for tables with no page; SetVisible and Focus treat that as nothing to
            // do.
            if (!_tableViewers.ContainsKey(table))
            {
                return null;
            }

            return _tableViewers[table];
        }

        public void SetVisible(ITable table, bool visible)
        {
            ITableViewer.ITableViewer viewer = GetTableViewer(table);
            if (viewer == null) return;

            XtraTabPage tabPage = GetTabPage(viewer);
            // This only hides the page; the viewer stays registered and can be shown again.
            tabPage.PageVisible = visible;
        }


        public void SetVisible(IColumn column, bool visible)
        {
            // A column's viewer is found through the table that owns the column.
            ITableViewer.ITableViewer viewer = GetTableViewer(column.Owner);
            if (viewer == null) return;

            viewer.SetVisible(column, visible);
        }


        public void Focus(IRow row, IColumn column)
        {
            // validate parameters 
            if (column == null)
            {
                // With no column, the call falls back to focusing the whole row, which still
                // rejects a null row.
                Focus(row);
                return;
            }

            if (row == null)
            {
                throw new ArgumentNullException("row");
            }

            // The row and the column must belong to the same table, compared with Equals.
            if (!row.Owner.Equals(column.Owner))
            {
                string errorMessage = string.Format("The row and column does not belong to the same table.");
                throw new ArgumentException(errorMessage);
            }

            // Now get and check for a table viewer.
            ITableViewer.ITableViewer viewer = this.GetTableViewer(row.Owner);
            if (viewer == null) return;

            // The tab is selected before focusing, so the cell is on the visible page.
            ShowTabPage(viewer);
            viewer.FocusCell(row, column);
        }

        public void Focus(IRow row)
        {
            if (row == null)
            {
                throw new ArgumentNullException("row");
            }

            ITableViewer.ITableViewer viewer = GetTableViewer(row.Owner);
            if (viewer == null) return;

            ShowTabPage(viewer);
            viewer.FocusRow(row);
        }

        #endregion


        #endregion


        private static XtraTabPage GetTabPage(ITableViewer.ITableViewer viewer)
        {
            // AddTablePage puts each viewer directly on its page, so Parent is that page; the
            // result is null if the viewer sits anywhere else.
            return ((Control)(object)viewer).Parent as XtraTabPage;
        }


        private void ShowTabPage(ITableViewer.ITableViewer viewer)
        {
            this.xtraTabControl1.SelectedTabPage = GetTabPage(viewer);
        }
        
    }
}

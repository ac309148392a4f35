/*
 * Hosts a DataContainerViewerUserControl in a small tool window and implements
 * IDataContainerViewer by forwarding every member to that control. The container given to the
 * constructor reaches the control only in OnLoad, so its tables become pages when the form loads.
 * Until then, DataContainer reads the control's value, which starts as null.
 */
using System;
using Cysalix.Controls.DataExchange.ITableViewer;
using Cysalix.DataExchange.Core;

namespace Cysalix.Controls.DataExchange.IDataContainerViewer
{
    public partial class DataContainerViewerForm : DevExpress.XtraEditors.XtraForm, IDataContainerViewer
    {
        private readonly IDataContainer dataContainer;

        public DataContainerViewerForm(IDataContainer dataContainer)
        {
            this.dataContainer = dataContainer;
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Setting this makes the control's presenter clear its pages and add one page per
            // table.
            iDataContainerViewerUserControl1.DataContainer = dataContainer;
        }

        #region IDataContainerViewer Members

        /// <summary>
        /// Exposes the control through the interface that the forwarding methods call.
        /// </summary>
        private IDataContainerViewer dataContainerViewer
        {
            get { return this.iDataContainerViewerUserControl1; }
        }

        public IDataContainer DataContainer
        {
            get { return this.iDataContainerViewerUserControl1.DataContainer; }
        }

        public void AddTablePage(ITable table)
        {
            dataContainerViewer.AddTablePage(table);
        }

        public void RemoveTablePage(ITable table)
        {
            dataContainerViewer.RemoveTablePage(table);
        }

        public void ClearPages()
        {
            dataContainerViewer.ClearPages();
        }

        public ITableViewer.ITableViewer GetTableViewer(ITable table)
        {
            return dataContainerViewer.GetTableViewer(table);
        }

        public void SetVisible(ITable table, bool visible)
        {
            dataContainerViewer.SetVisible(table, visible);
        }

        public void SetVisible(IColumn column, bool visible)
        {
            dataContainerViewer.SetVisible(column, visible);
        }

        public void Focus(IRow row, IColumn column)
        {
            dataContainerViewer.Focus(row, column);
        }

        public void Focus(IRow row)
        {
            dataContainerViewer.Focus(row);
        }

        #endregion
    }
}

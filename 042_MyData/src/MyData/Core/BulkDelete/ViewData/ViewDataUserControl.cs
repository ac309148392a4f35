/*
 * Shows a table in a docked viewer and uses an error manager to judge whether the control's data
 * is valid: callers pass a table through UpdateData, check ValidateData, and can call FocusError
 * to move to the first error.
 */
using System;

using DevExpress.XtraEditors;
using Cysalix.Controls.DataExchange.ITableViewer;
using Cysalix.Controls.Validation.ErrorManager;
using Cysalix.DataExchange.Core;

namespace MyData.Core.BulkDelete.ViewData
{
    internal partial class ViewDataUserControl : XtraUserControl
    {
        private readonly ViewDataDataContext dataContext;

        public ViewDataUserControl()
        {
            InitializeComponent();
            // The data context is handed this control only after InitializeComponent, so the
            // viewer and error manager fields already exist when the context is built.
            dataContext = new ViewDataDataContext(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            errorManager.ManagerAllErrors();
        }

        public ViewDataDataContext DataContext
        {
            get { return dataContext; }
        }

        internal bool ValidateData()
        {
            return !errorManager.HasErrors;
        }
        
        internal void UpdateData(ITable table)
        {
            iTableViewerUserControl1.Table = table;
        }

        public void FocusError()
        {
            errorManager.FocusFirstError();
        }
    }
}

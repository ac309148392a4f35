using System;
using System.Data;
using System.Windows.Forms;
using Cysalix.Common.Util;

namespace MyData.Components
{
    /// <summary>
    /// Keeps a form's binding source on the data manager's current record. With no record the
    /// source holds an empty table of the same columns, so the bindings made when the form is
    /// built stay valid.
    /// </summary>
    public class BindingService : IDisposable
    {
        private readonly DataManager dataManager;
        private readonly BindingSource bindingSource = new BindingSource();
        private DataTable emptyTable;

        public BindingService(DataManager dataManager)
        {
            this.dataManager = dataManager;
            dataManager.CurrentRecordChanged += dataManager_CurrentRecordChanged;
            bind(dataManager.CurrentRecord);
        }

        public BindingSource BindingSource
        {
            get { return bindingSource; }
        }

        private void dataManager_CurrentRecordChanged(object sender, SimplePropertyChangedEventArgs<DataRowView> e)
        {
            bind(e.NewValue);
        }

        private void bind(DataRowView record)
        {
            if (record != null)
            {
                bindingSource.DataSource = record.DataView;
                bindingSource.Position = bindingSource.IndexOf(record);
                return;
            }

            if (emptyTable == null)
                emptyTable = dataManager.Repository.Metadata.ToDataTable();
            bindingSource.DataSource = emptyTable;
        }

        public void Dispose()
        {
            dataManager.CurrentRecordChanged -= dataManager_CurrentRecordChanged;
            bindingSource.Dispose();
            if (emptyTable != null)
                emptyTable.Dispose();
        }
    }
}

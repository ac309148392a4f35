/*
 * Connects the view-data screen to the table it shows: assigning a new table pushes it to the
 * view, and IsValid asks the view to validate on every read.
 */
using Cysalix.DataExchange.Core;
using Cysalix.Data.Entity.Validation.VABValidators;
using Cysalix.Data.Entity.Validation;

namespace MyData.Core.BulkDelete.ViewData
{
    internal class ViewDataDataContext
    {
        private readonly ViewDataUserControl view;
        
        private ITable table;

        public ViewDataDataContext(ViewDataUserControl view)
        {
            this.view = view;
        }

        #region Properties

        public bool IsValid
        {
            get { return this.view.ValidateData(); }
        }

        public ITable Table
        {
            get { return this.table; }
            set
            {
                // Null and the same instance are both ignored, so this setter cannot clear the
                // table, and reassigning the current table does not refresh the view.
                if (this.table == value || value == null) return;

                this.table = value;
                this.onTableChanged();
            }
        }

        #endregion

        private void onTableChanged()
        {
            this.view.UpdateData(this.Table);            
        }        
    } //ViewDataDataContext
}

/*
 * Links a view to its table: reading IsValid asks the view to validate each time, and setting a
 * new table refreshes the view.
 */
using Cysalix.DataExchange.Core;

namespace MyData.Core.BulkAssetIDChange.ViewData
{
    internal class ViewDataDataContext
    {
        private readonly ViewDataUserControl _view;

        public ViewDataDataContext(ViewDataUserControl view)
        {
            _view = view;
        }

        public bool IsValid
        {
            get { return _view.ValidateData(); }
        }

        private ITable _table;
        public ITable Table
        {
            get { return _table; }
            set
            {
                // Null or the current table is ignored, so the view never gets a null table and
                // the table cannot be cleared.
                if (_table == value || value == null) return;
                _table = value;
                OnTableChanged();
            }
        }

        private void OnTableChanged()
        {
            _view.UpdateData(Table);
        }
    }
}

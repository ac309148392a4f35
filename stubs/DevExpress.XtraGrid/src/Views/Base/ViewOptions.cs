// Stand-in for the options of DevExpress.XtraGrid's column views (DevExpress.XtraGrid.Views.Base):
// behaviour, selection, view, customization and filter switches. A change of any of them is shown
// by the view at once.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraGrid.Views.Base
{
    public class ViewBaseOptions
    {
        internal event EventHandler Changed;

        /// <summary>
        /// Raises Changed with EventArgs.Empty, and only when the new value differs from the old.
        /// DevExpress options instead pass BaseOptionChangedEventArgs, which carry the option's
        /// name and its old and new values.
        /// </summary>
        protected void Set<T>(ref T field, T value)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return;
            field = value;
            var handler = Changed;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }

    public class ColumnViewOptionsBehavior : ViewBaseOptions
    {
        private bool editable = true, autoPopulateColumns = true, allowIncrementalSearch;

        public bool Editable { get { return editable; } set { Set(ref editable, value); } }
        public bool AutoPopulateColumns { get { return autoPopulateColumns; } set { Set(ref autoPopulateColumns, value); } }
        public bool AllowIncrementalSearch { get { return allowIncrementalSearch; } set { Set(ref allowIncrementalSearch, value); } }
    }

    public class ColumnViewOptionsSelection : ViewBaseOptions
    {
        private bool multiSelect, enableAppearanceFocusedCell = true;

        public bool MultiSelect { get { return multiSelect; } set { Set(ref multiSelect, value); } }
        public bool EnableAppearanceFocusedCell { get { return enableAppearanceFocusedCell; } set { Set(ref enableAppearanceFocusedCell, value); } }
    }

    public class ColumnViewOptionsView : ViewBaseOptions
    {
        private ShowFilterPanelMode showFilterPanelMode;
        private ShowButtonModeEnum showButtonMode;

        public ShowFilterPanelMode ShowFilterPanelMode { get { return showFilterPanelMode; } set { Set(ref showFilterPanelMode, value); } }
        public ShowButtonModeEnum ShowButtonMode { get { return showButtonMode; } set { Set(ref showButtonMode, value); } }
    }

    public class ColumnViewOptionsCustomization : ViewBaseOptions
    {
        private bool allowFilter = true, allowSort = true;

        public bool AllowFilter { get { return allowFilter; } set { Set(ref allowFilter, value); } }
        public bool AllowSort { get { return allowSort; } set { Set(ref allowSort, value); } }
    }

    public class ColumnViewOptionsFilter : ViewBaseOptions
    {
        private bool allowColumnMRUFilterList = true, allowMRUFilterList = true;

        public bool AllowColumnMRUFilterList { get { return allowColumnMRUFilterList; } set { Set(ref allowColumnMRUFilterList, value); } }
        public bool AllowMRUFilterList { get { return allowMRUFilterList; } set { Set(ref allowMRUFilterList, value); } }
    }
}

/*
 * A keyword search bar bound to one DevExpress GridControl, which turns user input into criteria
 * strings and writes them to the ActiveFilterString of the grid's main view. In simple mode the
 * typed keywords are turned into LIKE and IN criteria, either over a configurable set of columns
 * or over fixed columns chosen by SmpType. In advanced mode the view's own filter editor is opened
 * instead. Button states are recomputed from the mode, the keyword text and the view's current
 * filter, and each action raises its own event plus FilterChanged. A grid must be assigned before
 * the mode or filter members are used, because MainView dereferences GridControl.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System.Text;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using System.Collections.Generic;
using Cysalix.Controls.GridControlFilterPanel;

namespace Cysalix.Controls.FilterPanel
{
    public partial class GridControlFilterPanel : XtraUserControl
    {
        /// <summary>
        /// Constants
        /// </summary> 
        private const string ADVANCE_FILTER_IN_USE = "Using advanced filter";

        /// <summary>
        /// member
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl;
        /// <summary>
        /// Written only through the FilterMode property's private setter, so every change also runs
        /// OnFilterModeChanged.
        /// </summary>
        private FilterMode filterMode;
        /// <summary>
        /// Cached field names searched when SmpType is All; null or empty makes the getter rebuild
        /// it from the visible columns.
        /// </summary>
        private string[] simpleFilterColumnName;

        /// <summary>
        /// Chains with null, which the GridControl setter ignores, so the grid stays unset until
        /// assigned later.
        /// </summary>
        public GridControlFilterPanel()
            : this(null)
        {
        }

        public GridControlFilterPanel(GridControl gridControl)
        {
            InitializeComponent();

            // No exception is possible here, because the backing field is still null when the
            // setter runs.
            this.GridControl = gridControl;
        }

        /// <summary>
        /// Properties
        /// </summary>        
        [DefaultValue(null)]
        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                // Outside design time, the control can only ever be bound once: any later
                // assignment throws, even null or the same grid, because this check runs before
                // the null and same-value check.
                if (!Utilities.UIHelper.IsDesignTime(this) && this.GridControl != null)
                {
                    throw new ArgumentException("GridControl can not be changed!");
                }

                // Null or the current grid is ignored, so OnGridControlChanged runs only for a
                // real new grid.
                if (value == null || value == this.GridControl)
                {
                    return;
                }

                this.gridControl = value;
                this.OnGridControlChanged();
            }
        }

        protected void OnGridControlChanged()
        {
            // MainView casts the grid's MainView to ColumnView; a grid without a main view leaves
            // its filter options untouched.
            if (this.MainView == null)
            {
                return;
            }

            // The FilterPanel only works with Simple Filter Type.
            // otherwise it should be hidden from end users.
            this.MainView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            // Column header filtering is switched off as well, so filters are set only through
            // this panel or the filter editor.
            disableHeaderFilter(this.MainView);
        }

        /// <summary>
        /// All searches SimpleFilterColumnName, WorkTicket and WorkItem search fixed columns, and
        /// any other value builds an empty filter.
        /// </summary>
        public SmpType SmpType {
            get;
            set;
        }

        /// <summary>
        /// When true, simple mode also sets columns to ColumnFilterMode.Value instead of
        /// DisplayText.
        /// </summary>
        public bool LockColumnFilterModeToValue { get; set; }

        [Browsable(false)]
        public FilterMode FilterMode
        {
            get
            {
                return this.filterMode;
            }
            // Only the Clear and Advanced actions call this setter.
            private set
            {
                this.filterMode = value;
                this.OnFilterModeChanged();
            }
        }

        public bool ShowEnableSearch
        {
            // Reports the layout item's visibility, which the setter changes together with the
            // checkbox's Enabled state.
            get { return layoutControlItem5.Visible; }
            set
            {
                enableFilterChB.Enabled = value;
                Utilities.LayoutControlHelper.SetVisibility(this.layoutControlItem5, value);
            }
        }

        protected void OnFilterModeChanged()
        {
            // Entering advanced mode disables the keyword box, and the placeholder text written
            // below then raises TextChanged, which keeps the search button disabled because the
            // mode is no longer simple.
            this.keywordsMRUEdit.Enabled = this.isSimple;
            simpleFilterButton.Enabled = this.allowSimpleSearch();
            ColumnFilterMode filterMode;
            if (!this.isSimple)
            {
                filterMode = ColumnFilterMode.Value;
                this.keywordsMRUEdit.Text = ADVANCE_FILTER_IN_USE;

                // The placeholder is centered only while the box is disabled; simple mode restores
                // default alignment.
                this.keywordsMRUEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            }
            else
            {
                if (this.LockColumnFilterModeToValue)
                {
                    filterMode = ColumnFilterMode.Value;
                }
                else{
                    filterMode = ColumnFilterMode.DisplayText;
                }

                this.keywordsMRUEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Default;
            }

            // Applied to every column of MainView.Columns, hidden ones included, so MainView must
            // not be null here.
            foreach (GridColumn c in this.MainView.Columns)
            {
                c.FilterMode = filterMode;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public string[] SimpleFilterColumnName
        {
            get {
                // Filled lazily and then cached, so later column visibility changes do not alter a
                // non-empty list.
                if (simpleFilterColumnName == null || simpleFilterColumnName.Length == 0)
                {
                    this.simpleFilterColumnName = this.getAllVisibleColumns();
                }

                return this.simpleFilterColumnName;
            }
            set
            {
                // Passing null throws from the List constructor, and names that do not match a
                // visible column are dropped.
                List<string> fieldNames = new List<string>(value);
                this.removeNonExistFields(fieldNames);
                this.simpleFilterColumnName = fieldNames.ToArray();
            }
        }

        private string[] getAllVisibleColumns()
        {
            List<string> fieldNames = new List<string>();
                       
            foreach(GridColumn column in this.MainView.VisibleColumns){
                fieldNames.Add(column.FieldName);
            }

            return fieldNames.ToArray();
        }

        private void removeNonExistFields(ICollection<string> fieldNames)
        {
            GridColumn column;

            // Iterates over a copy because removing items from the collection being enumerated
            // would throw.
            foreach (string fieldName in new List<string>(fieldNames))
            {
                // ColumnByFieldName returns null for an unknown field name, and such names are
                // removed like hidden columns.
                column = this.MainView.Columns.ColumnByFieldName(fieldName);
                if(column == null || !column.Visible){
                    fieldNames.Remove(fieldName);
                }
            }
        }

        public event EventHandler SimpleFilterClicked;
        public event EventHandler AdvancedFilterClicked;
        public event EventHandler ClearFilterClicked;
        public event EventHandler FilterChanged;
        public event EventHandler EnableFilterCheckedChanged;

        /// <summary>
        /// private properties
        /// </summary>
        [Browsable(false)]
        private ColumnView MainView
        {
            get { return (ColumnView)this.GridControl.MainView; }
        }

        [Browsable(false)]
        private bool isSimple
        {
            get { return this.FilterMode == FilterMode.Simple; }
        }

        /// <summary>
        /// private methods
        /// </summary>
        private bool allowSimpleSearch()
        {
            // The search button is enabled only in simple mode, with non-empty text, when the
            // filter it would build differs from the filter already applied.
            return this.isNewFilter() && !string.IsNullOrEmpty(keywordsMRUEdit.Text) && this.isSimple;
        }

        private bool isNewFilter()
        {
            string newTestFilter = this.getKeywordFilterBuilder();
            // Both sides are lowercased, so a change of case alone keeps the button disabled;
            // after searching "Pump", typing "PUMP" builds the same lowered string.
            return !newTestFilter.Equals(this.MainView.ActiveFilterString.ToLower());
        }

        private string getKeywordFilterBuilder()
        {
            if (SmpType == SmpType.All)
            {
                // The whole criteria string is lowercased, field names and operators included, and
                // that lowered form is what OnSimpleFilterClicked applies to the view.
                return this.keywordFilterBuilder(this.SimpleFilterColumnName, keywordsMRUEdit.Text).ToLower();
            }
            else
            {
                string filter = this.workTicketAndWorkItemFilterBuilder(keywordsMRUEdit.Text).ToLower();
                return filter;
            }
        }

        /// <summary>
        /// WorkTicket combines an ID IN list with keyword LIKE terms over five fixed columns;
        /// WorkItem combines the ID IN list with PurchaseOrderID LIKE terms.
        /// </summary>
        private string workTicketAndWorkItemFilterBuilder(string keyword)
        {
            if (string.IsNullOrEmpty(keyword))
            {
                return string.Empty;
            }

            if (SmpType == SmpType.WorkTicket)
            {
                string idColumnFilter = this.getIDColumnFilterBuilder("ID", keyword);
                string[] otherColumnNames = { "Asset.AssetID", "Asset.AssetName", "Asset.SegmentID", "AuthorizedOfficerName", "WorkDetails" };
                string otherColumnFilter = this.keywordFilterBuilder(otherColumnNames, keyword).ToLower();

                // For "12 pump" this gives "[id] in (12) OR (...'%12%'...) AND (...'%pump%'...)",
                // lowercased, with no parentheses around the two halves.
                return this.combineFilter(idColumnFilter, otherColumnFilter);
            }

            if (SmpType == SmpType.WorkItem)
            {
                string idColumnFilter = this.getIDColumnFilterBuilder("ID", keyword);
                string purchaseOrderIdColumnFilter = this.getFilterBuilderForSingleColumn("PurchaseOrderID", keyword);

                return this.combineFilter(idColumnFilter, purchaseOrderIdColumnFilter);
            }

            return string.Empty;
        }

        /// <summary>
        /// When no ID criterion exists, the other criterion is returned alone, so the result never
        /// starts with " OR ".
        /// </summary>
        private string combineFilter(string idFilter, string otherFieldsFilter){
            if (string.IsNullOrEmpty(idFilter))
            {
                return otherFieldsFilter;
            }

            StringBuilder filterBuilder = new StringBuilder();
            filterBuilder.Append(idFilter);
            filterBuilder.Append(" OR ");
            filterBuilder.Append(otherFieldsFilter);

            return filterBuilder.ToString();
        }

        private static void disableHeaderFilter(ColumnView view)
        {
            if (view is GridView)
            {
                ((GridView)view).OptionsCustomization.AllowFilter = false;
            }
            else if (view is LayoutView)
            {
                ((LayoutView)view).OptionsCustomization.AllowFilter = false;
            }
        }

        /// <summary>
        /// Returns empty for a null or empty keyword and for a null or empty column list.
        /// </summary>
        private string keywordFilterBuilder(string[] keywordColumns, string keyword)
        {
            if (keywordColumns == null || keyword == null)
            {
                return string.Empty;
            }

            if (keyword.Length == 0)
            {
                return string.Empty;
            }

            if (keywordColumns.Length == 0)
            {
                return string.Empty;
            }

            StringBuilder keywordFilter = new StringBuilder();
            // Splits on single spaces only, so two spaces in a row yield an empty keyword and a
            // LIKE '%%' term.
            string[] keywords = keyword.Split(new char[] { ' ' });

            for (int k = 0; k < keywords.Length; k++)
            {
                if (k != 0)
                {
                    keywordFilter.Append(" AND ");
                }

                // Each keyword's column group gets parentheses only when there are several
                // keywords; with columns A and B, "x y" becomes "([A] LIKE '%x%' OR [B] LIKE
                // '%x%') AND ([A] LIKE '%y%' OR [B] LIKE '%y%')".
                if (keywords.Length > 1)
                {
                    keywordFilter.Append("(");
                }

                for (int i = 0; i < keywordColumns.Length; i++)
                {
                    if (i != 0)
                    {
                        keywordFilter.Append(" OR ");
                    }
                    keywordFilter.Append("[");
                    keywordFilter.Append(keywordColumns[i]);
                    keywordFilter.Append("]");
                    keywordFilter.Append(" LIKE '%");
                    // Single quotes are doubled so that a keyword like O'Brien stays inside its
                    // quoted literal.
                    keywordFilter.Append(keywords[k].Replace("'", "''"));
                    keywordFilter.Append("%'");
                }

                if (keywords.Length > 1)
                {
                    keywordFilter.Append(")");
                }
            }

            return keywordFilter.ToString();
        }

        private string getIDColumnFilterBuilder(string idColumnName, string keyword)
        {
            if(string.IsNullOrEmpty(keyword) || string.IsNullOrEmpty(idColumnName)){
                return string.Empty;
            }
            string[] keywords = keyword.Split(new char[] { ' ' });
            List<int> largeThanZeroIntegers = new List<int>();
            int tempInt;

            foreach(string key in keywords){
                // A failed parse sets tempInt to 0, so words, zero and negative numbers are
                // skipped; "12 pump 0 7" keeps 12 and 7.
                int.TryParse(key, out tempInt);
                if(tempInt > 0){
                    largeThanZeroIntegers.Add(tempInt);
                }
            }

            // Without any positive integer there is no ID criterion, and combineFilter falls back
            // to the other criterion alone.
            if(largeThanZeroIntegers.Count == 0){
                return string.Empty;
            }

            StringBuilder filter = new StringBuilder();
            filter.Append("[");
            filter.Append(idColumnName);
            filter.Append("]");
            filter.Append(" in (");

            // The list is comma-joined and closed after its last item, giving "[ID] in (12,7)".
            for(int i = 0; i < largeThanZeroIntegers.Count; i++){
                filter.Append(largeThanZeroIntegers[i]);
                if(i < largeThanZeroIntegers.Count -1){
                    filter.Append(',');
                }
                if(i == largeThanZeroIntegers.Count -1){
                    filter.Append(")");
                }
            }

            return filter.ToString();
        }

        /// <summary>
        /// Every keyword is ORed against the one column, without parentheses; "a b" becomes
        /// "[PurchaseOrderID] LIKE '%a%' OR [PurchaseOrderID] LIKE '%b%'".
        /// </summary>
        private string getFilterBuilderForSingleColumn(string columnName, string keyword)
        {
            if (string.IsNullOrEmpty(keyword) || string.IsNullOrEmpty(columnName))
            {
                return string.Empty;
            }

            string[] keywords = keyword.Split(new char[] { ' ' });
            StringBuilder idFilter = new StringBuilder();

            for (int i = 0; i < keywords.Length; i++)
            {
                if (i != 0)
                {
                    idFilter.Append(" OR ");
                }

                idFilter.Append("[");
                idFilter.Append(columnName);
                idFilter.Append("]");
                idFilter.Append(" LIKE '%");
                idFilter.Append(keywords[i].Replace("'", "''"));
                idFilter.Append("%'");
            }

            return idFilter.ToString();
        }

        /// <summary>
        /// Event calls
        /// </summary>
        protected void OnSimpleFilterClicked()
        {
            // Applies the same lowered string that allowSimpleSearch compared, so the button stays
            // disabled until the text changes again.
            this.MainView.ActiveFilterString = this.getKeywordFilterBuilder();
            this.simpleFilterButton.Enabled = false;

            // FilterChanged is raised before SimpleFilterClicked, and Clear is enabled only after
            // both handlers have run.
            this.OnFilterChanged();

            if (this.SimpleFilterClicked != null) {
                this.SimpleFilterClicked(this, new EventArgs());
            }

            this.clearFilterButton.Enabled = true;
        }

        protected void OnClearFilterClicked()
        {
            // The mode is reset first so that the keyword box is re-enabled and the columns'
            // filter mode is restored; the following line then overwrites the advanced placeholder
            // text.
            this.FilterMode = FilterMode.Simple;

            this.keywordsMRUEdit.Text = string.Empty;
            this.MainView.ActiveFilterString = string.Empty;
            this.simpleFilterButton.Enabled = false;

            this.OnFilterChanged();

            if (this.ClearFilterClicked != null)
            {
                this.ClearFilterClicked(this, new EventArgs());
            }

            // Clear is disabled last, after both FilterChanged and ClearFilterClicked have been
            // raised.
            this.clearFilterButton.Enabled = false;
        }

        protected void OnAdvancedFilterClicked()
        {
            // Switching the mode first shows the placeholder and sets the columns to Value before
            // the editor opens; the mode stays Advanced until Clear is used, even if the editor
            // leaves the filter unchanged.
            this.FilterMode = FilterMode.Advanced;
            string oldFilter = this.MainView.ActiveFilterString;
            this.MainView.ShowFilterEditor(null);
    
            if (this.AdvancedFilterClicked != null)
            {
                this.AdvancedFilterClicked(this, new EventArgs());
            }

            this.clearFilterButton.Enabled = true;

            // FilterChanged is raised only when the view's filter string after the editor call
            // differs from the one captured before it.
            if (oldFilter.Equals(this.MainView.ActiveFilterString))
            {
                return;
            }

            this.OnFilterChanged();
        }

        protected void OnFilterChanged()
        {
            if (this.FilterChanged != null)
            {
                this.FilterChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// UI Event eventhandlers
        /// </summary>
        private void simpleFilterButton_Click(object sender, EventArgs e)
        {
            this.OnSimpleFilterClicked();
        }

        private void clearFilterButton_Click(object sender, EventArgs e)
        {
            this.OnClearFilterClicked();
        }

        private void advancedFilterButton_Click(object sender, EventArgs e)
        {
            this.OnAdvancedFilterClicked();
        }

        private void enableFilterChB_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling ActiveFilterEnabled suspends or restores the current filter without
            // discarding its string.
            this.MainView.ActiveFilterEnabled = this.enableFilterChB.Checked;

            this.keywordsMRUEdit.Enabled = this.enableFilterChB.Checked && this.isSimple;
            simpleFilterButton.Enabled = this.enableFilterChB.Checked && this.allowSimpleSearch();
            // On re-check, Advanced and Clear are enabled unconditionally, while the keyword box
            // and the search button also depend on the mode and the current filter.
            advancedFilterButton.Enabled = this.enableFilterChB.Checked;
            clearFilterButton.Enabled = this.enableFilterChB.Checked;

            if (this.EnableFilterCheckedChanged != null)
            {
                // Subscribers receive the checkbox as sender, not the panel.
                this.EnableFilterCheckedChanged(sender, e);
            }
        }

        private void keywordsMRUEdit_TextChanged(object sender, EventArgs e)
        {
            // Each edit recomputes the button, which rebuilds the filter string and compares it
            // with the active filter.
            this.simpleFilterButton.Enabled = this.allowSimpleSearch();
        }

        private void keywordsMRUEdit_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter starts a search only when the button is enabled; setting Handled stops further
            // handling of the key.
            if (e.KeyChar == (char)Keys.Enter && this.simpleFilterButton.Enabled)
            {
                this.OnSimpleFilterClicked();
                e.Handled = true;
            }
        }
    }
}

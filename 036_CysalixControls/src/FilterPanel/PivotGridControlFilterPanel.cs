using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;

namespace Cysalix.Controls.FilterPanel
{
    /// <summary>
    /// The pivot twin of GridControlFilterPanel: a keyword box under a pivot grid. Search keeps the
    /// source rows where any field of the row, column or filter area contains the keyword (case
    /// ignored); Clear shows every row again. The pivot's data source (a DataTable, a DataView, or
    /// a DataSet with its DataMember) is filtered through a DataView.
    /// </summary>
    public class PivotGridControlFilterPanel : XtraUserControl
    {
        private readonly TextBox keywordTextBox;
        private readonly Button searchButton;
        private readonly Button clearButton;
        private PivotGridControl pivotGridControl;

        public PivotGridControlFilterPanel()
        {
            keywordTextBox = new TextBox { Dock = DockStyle.Fill };
            searchButton = new Button { Text = "Search", Dock = DockStyle.Right, Width = 75 };
            clearButton = new Button { Text = "Clear", Dock = DockStyle.Right, Width = 75 };
            searchButton.Click += delegate { ApplyFilter(keywordTextBox.Text); };
            clearButton.Click += delegate { keywordTextBox.Text = string.Empty; ApplyFilter(string.Empty); };
            keywordTextBox.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                    ApplyFilter(keywordTextBox.Text);
            };
            Controls.Add(keywordTextBox);
            Controls.Add(searchButton);
            Controls.Add(clearButton);
        }

        /// <summary>
        /// The pivot grid filtered; outside design time it can be set only once.
        /// </summary>
        [DefaultValue(null)]
        public PivotGridControl PivotGridControl
        {
            get { return pivotGridControl; }
            set
            {
                if (value == null || value == pivotGridControl)
                    return;
                if (pivotGridControl != null && !Utilities.UIHelper.IsDesignTime(this))
                    throw new ArgumentException("PivotGridControl can not be changed!");
                pivotGridControl = value;
            }
        }

        /// <summary>The keyword of the active filter (empty when none).</summary>
        [Browsable(false)]
        public string Keyword { get; private set; }

        public event EventHandler FilterChanged;

        /// <summary>
        /// Keeps the source rows where a field of the row, column or filter area contains the
        /// keyword; an empty keyword shows every row.
        /// </summary>
        public void ApplyFilter(string keyword)
        {
            if (pivotGridControl == null)
                return;
            DataView view = GetSourceView();
            if (view == null)
                return;
            keyword = (keyword ?? string.Empty).Trim();
            view.RowFilter = BuildRowFilter(view.Table, keyword);
            Keyword = keyword;
            if (FilterChanged != null)
                FilterChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// The DataView the pivot reads; a DataTable (or a DataSet's member table) is replaced by
        /// a view over it so that the rows can be filtered.
        /// </summary>
        private DataView GetSourceView()
        {
            object source = pivotGridControl.DataSource;
            var view = source as DataView;
            if (view != null)
                return view;
            var table = source as DataTable;
            var dataSet = source as DataSet;
            if (table == null && dataSet != null)
            {
                string member = pivotGridControl.DataMember;
                table = string.IsNullOrEmpty(member)
                    ? (dataSet.Tables.Count > 0 ? dataSet.Tables[0] : null)
                    : dataSet.Tables[member];
            }
            if (table == null)
                return null;
            view = new DataView(table);
            pivotGridControl.DataSource = view;
            return view;
        }

        private string BuildRowFilter(DataTable table, string keyword)
        {
            if (keyword.Length == 0)
                return string.Empty;
            List<string> columns = pivotGridControl.Fields.Cast<PivotGridField>()
                .Where(field => field.Visible && field.Area != PivotArea.DataArea && table.Columns.Contains(field.FieldName ?? string.Empty))
                .Select(field => field.FieldName)
                .Distinct()
                .ToList();
            if (columns.Count == 0)
                return "1 = 0";
            string pattern = "'%" + EscapeLikeValue(keyword) + "%'";
            return string.Join(" OR ", columns.Select(column =>
                "CONVERT([" + column.Replace("]", "\\]") + "], 'System.String') LIKE " + pattern));
        }

        /// <summary>Quotes doubled, LIKE's wildcards and brackets taken literally.</summary>
        private static string EscapeLikeValue(string value)
        {
            var text = new System.Text.StringBuilder();
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    text.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    text.Append("''");
                else
                    text.Append(c);
            }
            return text.ToString();
        }
    }
}

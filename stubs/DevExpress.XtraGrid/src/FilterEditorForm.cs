// Stand-in for DevExpress.XtraGrid.FilterEditor's filter editor dialog: the view's filter as
// criteria text, with the columns' field names to insert; OK is refused while the text does not
// parse.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.FilterEditor
{
    public class FilterEditorForm : Form
    {
        private readonly TextBox filterText;

        public FilterEditorForm(ColumnView view, GridColumn defaultColumn)
        {
            Text = "Filter Editor";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(460, 260);
            var fields = new ListBox { Dock = DockStyle.Left, Width = 150, IntegralHeight = false };
            foreach (GridColumn column in view.Columns.Cast<GridColumn>().Where(c => !string.IsNullOrEmpty(c.FieldName)))
                fields.Items.Add(column.FieldName);
            // In this stub the filter is edited as plain criteria text in a text box, while the
            // DevExpress filter editor builds the filter as a tree of conditions in its filter
            // control.
            filterText = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical, Text = view.ActiveFilterString };
            if (defaultColumn != null && string.IsNullOrEmpty(filterText.Text)) filterText.Text = "[" + defaultColumn.FieldName + "] = ";
            fields.DoubleClick += delegate
            {
                if (fields.SelectedItem != null) filterText.SelectedText = "[" + fields.SelectedItem + "]";
            };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "OK" };
            ok.Click += delegate
            {
                try
                {
                    CriteriaOperator.Parse(filterText.Text);
                    DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(filterText);
            Controls.Add(fields);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The edited filter.</summary>
        public string FilterString
        {
            get { return filterText.Text.Trim(); }
        }
    }
}

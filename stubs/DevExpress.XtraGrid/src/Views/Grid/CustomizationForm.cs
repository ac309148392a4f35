// Stand-in for DevExpress.XtraGrid.Views.Grid.Customization.CustomizationForm: the column chooser
// of a grid view, a tool window listing the columns (by their customization captions) with a
// check for each shown one; checking or unchecking shows or hides the column.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.Customization
{
    public class CustomizationForm : Form
    {
        private readonly GridView view;
        private readonly CheckedListBox list;

        public CustomizationForm(GridView view)
        {
            this.view = view;
            Text = "Customization";
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(220, 260);
            list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
            // The list is filled once, here, and does not follow columns shown or hidden later,
            // unlike the DevExpress form, which keeps its list in step with the view.
            foreach (GridColumn column in view.Columns.Cast<GridColumn>().Where(c => c.OptionsColumn.ShowInCustomizationForm))
                list.Items.Add(new Entry(column), column.Visible);
            list.ItemCheck += OnItemCheck;
            Controls.Add(list);
        }

        public GridView View
        {
            get { return view; }
        }

        private void OnItemCheck(object sender, ItemCheckEventArgs e)
        {
            ((Entry)list.Items[e.Index]).Column.Visible = e.NewValue == CheckState.Checked;
        }

        private class Entry
        {
            public Entry(GridColumn column)
            {
                Column = column;
            }

            public GridColumn Column { get; private set; }

            public override string ToString()
            {
                return string.IsNullOrEmpty(Column.CustomizationCaption) ? Column.HeaderText : Column.CustomizationCaption;
            }
        }
    }
}

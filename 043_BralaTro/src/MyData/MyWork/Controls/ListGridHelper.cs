using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace MyData.MyWork.Controls
{
    /// <summary>
    /// The grids and buttons of the plain list and configuration screens of work management.
    /// </summary>
    internal static class ListGridHelper
    {
        /// <summary>
        /// A grid filling its parent that shows the given fields (the first ones read-only when
        /// readOnlyFields says so), or every field of its rows when none are given.
        /// </summary>
        internal static GridView AddGrid(Control parent, string name, bool editable, int readOnlyFields, params string[] fields)
        {
            var gridControl = new GridControl { Dock = DockStyle.Fill, Name = name + "GridControl" };
            var gridView = new GridView(gridControl) { Name = name + "GridView" };
            gridView.OptionsBehavior.Editable = editable;
            gridControl.MainView = gridView;
            for (int i = 0; i < fields.Length; i++)
            {
                var column = new GridColumn { FieldName = fields[i], Name = "col" + fields[i], Visible = true, VisibleIndex = i };
                column.OptionsColumn.AllowEdit = i >= readOnlyFields;
                gridView.Columns.Add(column);
            }
            parent.Controls.Add(gridControl);
            gridControl.BringToFront();
            return gridView;
        }

        /// <summary>
        /// A row of buttons along the bottom of the parent, right to left in the given order.
        /// </summary>
        internal static FlowLayoutPanel AddButtons(Control parent, params SimpleButton[] buttons)
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            panel.Controls.AddRange(buttons);
            parent.Controls.Add(panel);
            return panel;
        }

        internal static SimpleButton Button(string text, System.EventHandler click)
        {
            var button = new SimpleButton { Text = text, Width = 110, Name = text.Replace(" ", string.Empty).Replace(".", string.Empty) + "Button" };
            if (click != null) button.Click += click;
            return button;
        }
    }
}

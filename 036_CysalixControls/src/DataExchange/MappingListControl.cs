/*
 * Builds one row of two combo boxes and a Remove button for each bound object, laid out in a
 * three-column table. The owner supplies every read and write as delegates and must set them
 * before filling the control. The option setters and SetRows then fill the rows. A pick in a combo
 * is written back through SetSource or SetTarget, and then every row's error text is read again
 * through GetError. A shared Filling flag per row keeps programmatic refills from being reported
 * back as user choices.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Cysalix.Controls.DataExchange
{
    /// <summary>
    /// The rows of a mapping screen: each row pairs a source (a table or a column) with a target
    /// picked from drop-down lists, and may be removed. Where new targets may be created, a
    /// target can also be typed. A choice is handed to the row's object at once, and each row
    /// shows the error its object reports for its target.
    /// </summary>
    internal class MappingListControl : XtraScrollableControl
    {
        private readonly TableLayoutPanel rowsPanel;
        /// <summary>
        /// Keyed by reference through ReferenceComparer, so a row is found again only by the very
        /// object that was passed to AddRow.
        /// </summary>
        private readonly Dictionary<object, Row> rows = new Dictionary<object, Row>(new ReferenceComparer());
        /// <summary>
        /// Each option is wrapped with its Display text. The lists are kept so that rows added
        /// later get the same choices.
        /// </summary>
        private List<Item> sourceOptions = new List<Item>();
        private List<Item> targetOptions = new List<Item>();
        /// <summary>
        /// Both flags are remembered so that rows added after the setters run are built the same
        /// way.
        /// </summary>
        private bool allowTypedTarget;
        private bool removeVisible;

        public MappingListControl()
        {
            AutoScroll = true;
            rowsPanel = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 3, Name = "rowsPanel" };
            rowsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            rowsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            rowsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            Controls.Add(rowsPanel);
        }

        /// <summary>
        /// Display, GetSource and GetTarget are called with no null check by the option setters and
        /// by AddRow, so they must be set first. GetError may be left null, and CreateTarget is
        /// used only when it is set.
        /// </summary>
        public Func<object, string> Display { get; set; }
        public Func<object, object> GetSource { get; set; }
        public Action<object, object> SetSource { get; set; }
        public Func<object, object> GetTarget { get; set; }
        public Action<object, object> SetTarget { get; set; }
        /// <summary>The target for a typed name.</summary>
        public Func<string, object> CreateTarget { get; set; }
        public Func<object, string> GetError { get; set; }
        public Action<object> Remove { get; set; }

        public void SetSourceOptions(IEnumerable options)
        {
            sourceOptions = options.Cast<object>().Select(option => new Item(option, Display(option))).ToList();
            // Existing rows are refilled with the new list while keeping the value their object
            // currently reports.
            foreach (var row in rows.Values) fill(row.Source, sourceOptions, GetSource(row.Data), false);
        }

        public void SetTargetOptions(IEnumerable options, bool allowTyped)
        {
            targetOptions = options.Cast<object>().Select(option => new Item(option, Display(option))).ToList();
            allowTypedTarget = allowTyped;
            foreach (var row in rows.Values) fill(row.Target, targetOptions, GetTarget(row.Data), allowTypedTarget);
        }

        public void SetRemoveVisible(bool visible)
        {
            removeVisible = visible;
            foreach (var row in rows.Values) row.RemoveButton.Visible = visible;
        }

        public void SetRows(IEnumerable data)
        {
            SuspendLayout();
            // Iterates a copy, because removeRow takes entries out of the dictionary being walked.
            foreach (var row in rows.Values.ToList()) removeRow(row);
            // Resetting the count and styles makes the first added row land in table row 0 again.
            rowsPanel.RowCount = 0;
            rowsPanel.RowStyles.Clear();
            foreach (var item in data) AddRow(item);
            ResumeLayout();
        }

        public void AddRow(object data)
        {
            var row = new Row { Data = data };
            // rows.Count is read before the row is stored, so the first row's editors are named
            // source0 and target0.
            row.Source = new ComboBoxEdit { Dock = DockStyle.Fill, Name = "source" + rows.Count };
            row.Target = new ComboBoxEdit { Dock = DockStyle.Fill, Name = "target" + rows.Count };
            row.RemoveButton = new SimpleButton { Text = "Remove", Visible = removeVisible, AutoSize = true };
            // Filled before the change handlers are attached, so the initial value is never pushed
            // back through SetSource or SetTarget. The row is not in the dictionary yet, so fill
            // sets no Filling flag here.
            fill(row.Source, sourceOptions, GetSource(data), false);
            fill(row.Target, targetOptions, GetTarget(data), allowTypedTarget);
            // Filling is true while SetSourceOptions or SetTargetOptions refills this editor, and
            // those refills are ignored. After a real pick, RefreshErrors redraws the errors of
            // every row, not only this one.
            row.Source.EditValueChanged += delegate { if (!row.Filling) { SetSource(row.Data, valueOf(row.Source, false)); RefreshErrors(); } };
            row.Target.EditValueChanged += delegate { if (!row.Filling) { SetTarget(row.Data, valueOf(row.Target, allowTypedTarget)); RefreshErrors(); } };
            // Only hands the object to the owner's Remove delegate. The row stays on screen until
            // the owner calls RemoveRow.
            row.RemoveButton.Click += delegate { Remove(row.Data); };

            // The count grows by one and the new controls go into the last index. For example,
            // with two rows present, RowCount becomes 3 and the controls go into row 2.
            rowsPanel.RowCount++;
            rowsPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            rowsPanel.Controls.Add(row.Source, 0, rowsPanel.RowCount - 1);
            rowsPanel.Controls.Add(row.Target, 1, rowsPanel.RowCount - 1);
            rowsPanel.Controls.Add(row.RemoveButton, 2, rowsPanel.RowCount - 1);
            rows[data] = row;
            showError(row);
        }

        public void RemoveRow(object data)
        {
            Row row;
            // An object with no row is ignored, but errors are refreshed either way.
            if (rows.TryGetValue(data, out row)) removeRow(row);
            RefreshErrors();
        }

        /// <summary>
        /// Shows again, beside each target, the error of its row.
        /// </summary>
        public void RefreshErrors()
        {
            foreach (var row in rows.Values) showError(row);
        }

        /// <summary>
        /// The source and target editors of the row of the object, for focusing and choosing.
        /// </summary>
        public ComboBoxEdit GetTargetEditor(object data)
        {
            Row row;
            // Null when the object has no row.
            return rows.TryGetValue(data, out row) ? row.Target : null;
        }

        private void showError(Row row)
        {
            // With no GetError delegate, the text is set to empty, which clears any shown error.
            row.Target.ErrorText = GetError == null ? string.Empty : GetError(row.Data);
        }

        private void removeRow(Row row)
        {
            // Drops the row from the map and the panel, then disposes its three controls.
            rows.Remove(row.Data);
            rowsPanel.Controls.Remove(row.Source);
            rowsPanel.Controls.Remove(row.Target);
            rowsPanel.Controls.Remove(row.RemoveButton);
            row.Source.Dispose();
            row.Target.Dispose();
            row.RemoveButton.Dispose();
        }

        private void fill(ComboBoxEdit edit, List<Item> options, object value, bool allowTyped)
        {
            // Finds the row that owns this editor. During AddRow there is none yet, so no flag is
            // set.
            var row = rows.Values.FirstOrDefault(r => r.Source == edit || r.Target == edit);
            if (row != null) row.Filling = true;
            // DisableTextEditor lets the user only pick from the list. Standard also lets a name
            // be typed.
            edit.Properties.TextEditStyle = allowTyped ? TextEditStyles.Standard : TextEditStyles.DisableTextEditor;
            edit.Properties.Items.Clear();
            foreach (var option in options) edit.Properties.Items.Add(option);
            // For example, a value equal to one option's Value selects that Item. A value that is
            // in no option is shown as its Display text, and null leaves the editor empty.
            var selected = options.FirstOrDefault(option => Equals(option.Value, value));
            edit.EditValue = selected != null ? (object)selected : (value == null ? null : Display(value));
            if (row != null) row.Filling = false;
        }

        private object valueOf(ComboBoxEdit edit, bool allowTyped)
        {
            // A picked Item yields its Value. Typed text such as "Region" yields
            // CreateTarget("Region") only when typing is allowed and CreateTarget is set. Any
            // other case yields null.
            var item = edit.EditValue as Item;
            if (item != null) return item.Value;
            var text = edit.EditValue as string;
            if (allowTyped && !string.IsNullOrEmpty(text) && CreateTarget != null) return CreateTarget(text);
            return null;
        }

        private class Row
        {
            /// <summary>
            /// Data is the bound object. Filling is true only while fill runs on one of this row's
            /// editors.
            /// </summary>
            public object Data;
            public ComboBoxEdit Source;
            public ComboBoxEdit Target;
            public SimpleButton RemoveButton;
            public bool Filling;
        }

        /// <summary>
        /// Rows are kept per object, so objects that are equal by value each keep their own row.
        /// </summary>
        private class ReferenceComparer : IEqualityComparer<object>
        {
            public new bool Equals(object x, object y)
            {
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(object obj)
            {
                // Uses the identity hash, ignoring any overridden GetHashCode, which keeps it
                // consistent with ReferenceEquals.
                return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
            }
        }

        private class Item
        {
            private readonly string text;

            public Item(object value, string text)
            {
                Value = value;
                this.text = text;
            }

            public object Value { get; private set; }

            /// <summary>
            /// The combo box shows this text for the option.
            /// </summary>
            public override string ToString()
            {
                return text;
            }
        }
    }
}

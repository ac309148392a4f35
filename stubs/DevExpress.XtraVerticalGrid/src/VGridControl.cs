// Stand-in for DevExpress.XtraVerticalGrid's grids: a grid of rows, one per line, with the row
// caption on the left and its value on the right. PropertyGridControl shows the values of the
// fields (FieldName) of its SelectedObject and writes edited values back to it. Category rows are
// shown as headings over their child rows. Row errors show in the value cell; the layout saved to
// XML is the rows (categories, captions and field names), restored as such.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    /// <summary>How a property grid orders its rows. The stand-in keeps rows in the order they were added, which is NoSort.</summary>
    public enum PropertySort { NoSort, Alphabetical, Categorized, CategorizedAlphabetical }

    public class VGridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public PropertySort PropertySort { get; set; } = PropertySort.NoSort;
        /// <summary>
        /// ResizeRowHeaders is only stored here, and the caption column never changes width. In
        /// DevExpress it decides whether users can drag to resize the row headers.
        /// </summary>
        public bool ResizeRowHeaders { get; set; } = true;
    }

    public class VGridOptionsView
    {
        /// <summary>
        /// ShowButtons is only stored here. Category rows have no expand buttons and always show
        /// their child rows, whereas in DevExpress this setting shows or hides the expand buttons.
        /// </summary>
        public bool ShowButtons { get; set; } = true;
    }

    public class VGridOptionsMenu
    {
        /// <summary>
        /// EnableContextMenu is only stored here, so no context menu ever opens. In DevExpress,
        /// true lets the grid show its built-in context menu.
        /// </summary>
        public bool EnableContextMenu { get; set; }
    }

    public class VGridAppearanceCollection
    {
        public AppearanceObject ReadOnlyRow { get; } = new AppearanceObject();
        public AppearanceObject ReadOnlyRecordValue { get; } = new AppearanceObject();
    }

    public class VGridHitInfo
    {
        internal VGridHitInfo(BaseRow row) { Row = row; }
        public BaseRow Row { get; private set; }
    }

    public abstract class VGridControlBase : DataGridView, ISupportInitialize
    {
        private int updateCount;
        private bool filling, loaded;
        private readonly Dictionary<RowProperties, string> errors = new Dictionary<RowProperties, string>();

        protected VGridControlBase()
        {
            Rows = new VGridRows(this, null);
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            RowHeadersVisible = false;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Columns.Add("Caption", "");
            Columns.Add("Value", "");
            Columns[0].ReadOnly = true;
            ColumnHeadersVisible = false;
            BackgroundColor = SystemColors.Window;
        }

        public new VGridRows Rows { get; private set; }
        public VGridOptionsBehavior OptionsBehavior { get; } = new VGridOptionsBehavior();
        public VGridOptionsView OptionsView { get; } = new VGridOptionsView();
        public VGridOptionsMenu OptionsMenu { get; } = new VGridOptionsMenu();
        public VGridAppearanceCollection Appearance { get; } = new VGridAppearanceCollection();

        public BaseRow FocusedRow
        {
            get { return CurrentRow == null ? null : CurrentRow.Tag as BaseRow; }
            set
            {
                var shown = Find(value);
                if (shown != null) CurrentCell = shown.Cells[1];
            }
        }

        /// <summary>The value the row shows; null when there is none.</summary>
        protected abstract object GetValue(BaseRow row);

        /// <summary>Stores an edited value.</summary>
        protected abstract void SetValue(BaseRow row, object value);

        /// <summary>Runs once, when the grid is first created on screen.</summary>
        protected virtual void OnLoaded() { }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (loaded) return;
            loaded = true;
            OnLoaded();
        }

        public void BeginUpdate() { updateCount++; }

        public void EndUpdate()
        {
            if (updateCount > 0) updateCount--;
            RowsChanged();
        }

        void ISupportInitialize.BeginInit() { BeginUpdate(); }
        void ISupportInitialize.EndInit() { EndUpdate(); }

        public override void Refresh()
        {
            RowsChanged();
            base.Refresh();
        }

        /// <summary>Whether the row is a category row (a heading over its child rows).</summary>
        public bool IsCategoryRow(BaseRow row)
        {
            return row is CategoryRow;
        }

        public BaseRow GetRowByFieldName(string fieldName)
        {
            return FindByField(Rows, fieldName);
        }

        private static BaseRow FindByField(VGridRows rows, string fieldName)
        {
            foreach (var row in rows)
            {
                if (row is EditorRow && row.Properties.FieldName == fieldName) return row;
                var child = FindByField(row.ChildRows, fieldName);
                if (child != null) return child;
            }
            return null;
        }

        public string GetRowError(RowProperties properties)
        {
            string error;
            return errors.TryGetValue(properties, out error) ? error : null;
        }

        /// <summary>
        /// errorType is ignored: every error shows as the same DataGridView error icon in the value
        /// cell, while DevExpress picks the icon according to the ErrorType.
        /// </summary>
        public void SetRowError(RowProperties properties, string errorText, ErrorType errorType)
        {
            if (string.IsNullOrEmpty(errorText)) errors.Remove(properties);
            else errors[properties] = errorText;
            var shown = Find(properties.Row);
            if (shown != null) shown.Cells[1].ErrorText = errorText ?? "";
        }

        public void MakeRowVisible(BaseRow row)
        {
            var shown = Find(row);
            if (shown != null && shown.Visible) FirstDisplayedScrollingRowIndex = shown.Index;
        }

        public VGridHitInfo CalcHitInfo(Point point)
        {
            var hit = HitTest(point.X, point.Y);
            return new VGridHitInfo(hit.RowIndex >= 0 ? base.Rows[hit.RowIndex].Tag as BaseRow : null);
        }

        private DataGridViewRow Find(BaseRow row)
        {
            foreach (DataGridViewRow shown in base.Rows)
                if (shown.Tag == row) return shown;
            return null;
        }

        /// <summary>Shows the rows again, with their current values.</summary>
        internal void RowsChanged()
        {
            if (updateCount > 0 || filling) return;
            filling = true;
            try
            {
                base.Rows.Clear();
                AddRows(Rows, 0);
            }
            finally { filling = false; }
        }

        private void AddRows(VGridRows rows, int level)
        {
            foreach (var row in rows)
            {
                if (!row.Visible) continue;
                int index = base.Rows.Add(new string(' ', level * 4) + row.Properties.Caption, null);
                var shown = base.Rows[index];
                shown.Tag = row;
                var editor = row as EditorRow;
                if (editor == null)
                {
                    shown.ReadOnly = true;
                    shown.DefaultCellStyle.Font = new Font(Font, FontStyle.Bold);
                    shown.DefaultCellStyle.BackColor = SystemColors.Control;
                }
                else
                {
                    shown.Cells[0].ToolTipText = row.Properties.ToolTip;
                    var value = GetValue(row);
                    shown.Cells[1].Value = value == DBNull.Value ? null : value;
                    bool readOnly = !OptionsBehavior.Editable || row.Properties.ReadOnly == true || !editor.Enabled;
                    shown.Cells[1].ReadOnly = readOnly;
                    if (readOnly && Appearance.ReadOnlyRow.Options.UseForeColor) shown.Cells[0].Style.ForeColor = Appearance.ReadOnlyRow.ForeColor;
                    if (readOnly && Appearance.ReadOnlyRecordValue.Options.UseForeColor) shown.Cells[1].Style.ForeColor = Appearance.ReadOnlyRecordValue.ForeColor;
                    shown.Cells[1].ErrorText = GetRowError(row.Properties) ?? "";
                }
                AddRows(row.ChildRows, level + 1);
            }
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            if (filling || e.RowIndex < 0 || e.ColumnIndex != 1) return;
            var cell = base.Rows[e.RowIndex].Cells[1];
            try
            {
                SetValue((BaseRow)base.Rows[e.RowIndex].Tag, cell.Value);
                cell.ErrorText = "";
            }
            catch (Exception ex)
            {
                cell.ErrorText = ex.Message;
            }
        }

        /// <summary>
        /// The XML written here is this stub's own format: a VGrid element holding nested Category
        /// and Row elements. It is not the serializer format DevExpress uses, so layouts saved by
        /// one cannot be restored by the other.
        /// </summary>
        public void SaveLayoutToXml(string xmlFile)
        {
            var doc = new XmlDocument();
            var root = doc.AppendChild(doc.CreateElement("VGrid"));
            SaveRows(doc, root, Rows);
            doc.Save(xmlFile);
        }

        private static void SaveRows(XmlDocument doc, XmlNode parent, VGridRows rows)
        {
            foreach (var row in rows)
            {
                var e = (XmlElement)parent.AppendChild(doc.CreateElement(row is CategoryRow ? "Category" : "Row"));
                e.SetAttribute("Caption", row.Properties.Caption ?? "");
                if (row.Properties.FieldName != null) e.SetAttribute("FieldName", row.Properties.FieldName);
                if (!row.Visible) e.SetAttribute("Visible", "false");
                SaveRows(doc, e, row.ChildRows);
            }
        }

        /// <summary>Replaces the rows with those of the saved layout.</summary>
        public void RestoreLayoutFromXml(string xmlFile)
        {
            var doc = new XmlDocument();
            doc.Load(xmlFile);
            BeginUpdate();
            try
            {
                Rows.Clear();
                RestoreRows(doc.DocumentElement, Rows);
            }
            finally { EndUpdate(); }
        }

        private static void RestoreRows(XmlElement parent, VGridRows rows)
        {
            foreach (XmlNode node in parent.ChildNodes)
            {
                var e = node as XmlElement;
                if (e == null) continue;
                BaseRow row = e.Name == "Category" ? (BaseRow)new CategoryRow() : new EditorRow();
                row.Properties.Caption = e.GetAttribute("Caption");
                if (e.HasAttribute("FieldName")) row.Properties.FieldName = e.GetAttribute("FieldName");
                rows.Add(row);
                row.Visible = e.GetAttribute("Visible") != "false";
                RestoreRows(e, row.ChildRows);
            }
        }
    }

    /// <summary>A vertical grid over the properties (or data row fields) of one object.</summary>
    public class PropertyGridControl : VGridControlBase
    {
        private object selectedObject;

        public bool AutoGenerateRows { get; set; } = true;

        public object SelectedObject
        {
            get { return selectedObject; }
            set
            {
                selectedObject = value;
                if (AutoGenerateRows && value != null && Rows.Count == 0)
                    foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(value))
                        Rows.Add(new EditorRow(property.Name));
                RowsChanged();
            }
        }

        private PropertyDescriptor Property(BaseRow row)
        {
            if (selectedObject == null || string.IsNullOrEmpty(row.Properties.FieldName)) return null;
            return TypeDescriptor.GetProperties(selectedObject)[row.Properties.FieldName];
        }

        protected override object GetValue(BaseRow row)
        {
            var property = Property(row);
            return property == null ? null : property.GetValue(selectedObject);
        }

        protected override void SetValue(BaseRow row, object value)
        {
            var property = Property(row);
            if (property == null || property.IsReadOnly) return;
            var text = value as string;
            if (value == null || (text != null && text.Length == 0 && property.PropertyType != typeof(string)))
                value = selectedObject is System.Data.DataRowView ? (object)DBNull.Value : null;
            else if (text != null && property.PropertyType != typeof(string) && property.PropertyType != typeof(object))
                value = property.Converter.ConvertFromString(text);
            property.SetValue(selectedObject, value);
        }
    }
}

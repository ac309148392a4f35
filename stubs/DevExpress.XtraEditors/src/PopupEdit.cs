// Stand-in for DevExpress.XtraEditors' popup editors: PopupBaseEdit (a button that opens a popup
// under the editor, in a WinForms ToolStripDropDown), DateEdit (a month calendar), CalcEdit,
// ComboBoxEdit, ImageComboBoxEdit and MRUEdit (a list of items), LookUpEdit (the rows of a data
// source), PopupContainerEdit (a panel of the caller's) and ImageEdit. Picking in the popup closes
// it, sets EditValue and raises Closed.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PopupBaseEdit : ButtonEdit
    {
        private ToolStripDropDown dropDown;
        private Control popupContent;
        private bool closing;

        public override string EditorTypeName
        {
            get { return "PopupBaseEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemPopupBase Properties
        {
            get { return (RepositoryItemPopupBase)base.Properties; }
        }

        public event CancelEventHandler QueryPopUp;
        public event EventHandler Popup;
        public event ClosedEventHandler Closed;

        [Browsable(false)]
        public bool IsPopupOpen
        {
            get { return dropDown != null && dropDown.Visible; }
        }

        protected override bool IsActionButton(EditorButton button)
        {
            return button.Index == Properties.ActionButtonIndex;
        }

        protected override void OnClickButton(EditorButton button)
        {
            if (!IsActionButton(button))
            {
                base.OnClickButton(button);
                return;
            }
            if (Properties.ReadOnly) return;
            if (IsPopupOpen) ClosePopup();
            else ShowPopup();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || Properties.ReadOnly) return;
            if ((e.KeyCode == Keys.Down && e.Alt) || e.KeyCode == Keys.F4)
            {
                e.Handled = true;
                if (IsPopupOpen) ClosePopup();
                else ShowPopup();
            }
            else if (e.KeyCode == Keys.Escape && IsPopupOpen)
            {
                e.Handled = true;
                CancelPopup();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && !Properties.ReadOnly && !IsTextEditable && !IsPopupOpen && Properties.ShowDropDown == ShowDropDown.SingleClick)
                ShowPopup();
        }

        /// <summary>Opens the popup: QueryPopUp may cancel; then Popup is raised.</summary>
        public virtual void ShowPopup()
        {
            if (IsPopupOpen) return;
            var query = new CancelEventArgs();
            Properties.OnQueryPopUp(query);
            var handler = QueryPopUp;
            if (handler != null) handler(this, query);
            if (query.Cancel) return;
            popupContent = CreatePopupContent();
            if (popupContent == null) return;
            var size = popupContent.Size;
            var min = Properties.PopupFormMinSize;
            size = new Size(Math.Max(Math.Max(size.Width, min.Width), Width), Math.Max(size.Height, min.Height));
            if (!Properties.PopupFormSize.IsEmpty) size = Properties.PopupFormSize;
            popupContent.Size = size;
            popupContent.Margin = Padding.Empty;
            dropDown = new ToolStripDropDown { AutoSize = true, Padding = Padding.Empty, DropShadowEnabled = false };
            var host = new ToolStripControlHost(popupContent) { AutoSize = false, Size = size, Margin = Padding.Empty, Padding = Padding.Empty };
            dropDown.Items.Add(host);
            dropDown.Closed += DropDown_Closed;
            OnPopupShowing(popupContent);
            if (IsHandleCreated) dropDown.Show(this, new Point(0, Height));
            var popup = Popup;
            Properties.RaisePopup(EventArgs.Empty);
            if (popup != null) popup(this, EventArgs.Empty);
        }

        /// <summary>Closes the popup keeping the value picked in it.</summary>
        public void ClosePopup()
        {
            ClosePopup(PopupCloseMode.Normal);
        }

        /// <summary>Closes the popup dropping what was picked in it.</summary>
        public void CancelPopup()
        {
            ClosePopup(PopupCloseMode.Cancel);
        }

        protected virtual void ClosePopup(PopupCloseMode mode)
        {
            if (dropDown == null || closing) return;
            closing = true;
            try
            {
                var content = popupContent;
                var drop = dropDown;
                dropDown = null;
                popupContent = null;
                drop.Closed -= DropDown_Closed;
                if (drop.Visible) drop.Close();
                FinishPopup(content, mode);
                ReleasePopupContent(drop, content);
            }
            finally { closing = false; }
        }

        private void DropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // closed from outside (a click elsewhere, Escape): the value picked so far stays out
            if (dropDown == sender) ClosePopup(PopupCloseMode.Immediate);
        }

        private void FinishPopup(Control content, PopupCloseMode mode)
        {
            bool accept = mode == PopupCloseMode.Normal || mode == PopupCloseMode.ButtonClick;
            if (accept && HasPopupValue(content) && !Properties.ReadOnly) SetEditValue(GetPopupValue(content), true);
            var closedArgs = new ClosedEventArgs(mode);
            Properties.RaiseClosed(closedArgs);
            var closed = Closed;
            if (closed != null) closed(this, closedArgs);
            if (CanFocus) Focus();
        }

        /// <summary>Disposes of the drop-down and the content made for it.</summary>
        protected virtual void ReleasePopupContent(ToolStripDropDown drop, Control content)
        {
            drop.Items.Clear();
            drop.Dispose();
            if (content != null) content.Dispose();
        }

        /// <summary>The control shown in the popup; null shows none.</summary>
        protected virtual Control CreatePopupContent()
        {
            return null;
        }

        protected virtual void OnPopupShowing(Control content) { }

        /// <summary>The value picked in the popup.</summary>
        protected virtual object GetPopupValue(Control content)
        {
            return EditValue;
        }

        /// <summary>Whether something was picked in the popup.</summary>
        protected virtual bool HasPopupValue(Control content)
        {
            return true;
        }

        /// <summary>Closes the popup after a pick (a click or Enter in the popup's list).</summary>
        protected void ClosePopupOnPick()
        {
            BeginInvokeIfPossible(() => ClosePopup(PopupCloseMode.Normal));
        }

        private void BeginInvokeIfPossible(Action action)
        {
            if (IsHandleCreated) BeginInvoke(action);
            else action();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && dropDown != null)
            {
                dropDown.Closed -= DropDown_Closed;
                dropDown.Dispose();
                dropDown = null;
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>A date editor: the value is a DateTime (or null), typed or picked from a calendar.</summary>
    public class DateEdit : PopupBaseEdit
    {
        public override string EditorTypeName
        {
            get { return "DateEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemDateEdit Properties
        {
            get { return (RepositoryItemDateEdit)base.Properties; }
        }

        /// <summary>The value as a date; no value reads as DateTime.MinValue.</summary>
        [Browsable(false)]
        public DateTime DateTime
        {
            get
            {
                var value = EditValue;
                if (value is DateTime) return (DateTime)value;
                DateTime parsed;
                return value != null && !(value is DBNull) && DateTime.TryParse(Convert.ToString(value), out parsed) ? parsed : DateTime.MinValue;
            }
            set { EditValue = value; }
        }

        public event EventHandler DateTimeChanged;

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            var handler = DateTimeChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        protected override object NormalizeEditValue(object value)
        {
            var text = value as string;
            if (text != null) return Properties.ParseText(text);
            if (value is DateTime)
            {
                var date = (DateTime)value;
                if (date < Properties.MinValue) return Properties.MinValue;
                if (date > Properties.MaxValue) return Properties.MaxValue;
            }
            return value;
        }

        protected override bool DoSpin(bool isUp)
        {
            if (!(EditValue is DateTime)) return false;
            SetEditValue(DateTime.AddDays(isUp ? 1 : -1), true);
            return true;
        }

        protected override Control CreatePopupContent()
        {
            var calendar = new MonthCalendar { MaxSelectionCount = 1, ShowToday = Properties.ShowToday, ShowWeekNumbers = Properties.ShowWeekNumbers };
            if (Properties.MinValue > calendar.MinDate) calendar.MinDate = Properties.MinValue;
            if (Properties.MaxValue < calendar.MaxDate) calendar.MaxDate = Properties.MaxValue;
            var current = EditValue is DateTime ? (DateTime)EditValue : DateTime.Today;
            if (current >= calendar.MinDate && current <= calendar.MaxDate) calendar.SetDate(current);
            calendar.Tag = null;
            calendar.DateSelected += (s, e) => { calendar.Tag = e.Start; ClosePopupOnPick(); };
            calendar.Size = calendar.PreferredSize.IsEmpty ? new Size(230, 165) : calendar.PreferredSize;
            return calendar;
        }

        protected override bool HasPopupValue(Control content)
        {
            return content != null && content.Tag is DateTime;
        }

        protected override object GetPopupValue(Control content)
        {
            if (!HasPopupValue(content)) return EditValue;
            var picked = (DateTime)content.Tag;
            // the time of the current value is kept
            return EditValue is DateTime ? picked.Date + ((DateTime)EditValue).TimeOfDay : picked.Date;
        }
    }

    /// <summary>A number editor; its popup calculator is not shown here: the value is typed.</summary>
    public class CalcEdit : PopupBaseEdit
    {
        /// <summary>
        /// CalcEdit does not override CreatePopupContent, so the base version returns null.
        /// Clicking the action button, pressing F4 or pressing Alt+Down raises QueryPopUp, and then
        /// ShowPopup returns without opening anything or raising Popup. This differs from
        /// DevExpress, whose CalcEdit opens a calculator in its popup.
        /// </summary>
        public override string EditorTypeName
        {
            get { return "CalcEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemCalcEdit Properties
        {
            get { return (RepositoryItemCalcEdit)base.Properties; }
        }

        public decimal Value
        {
            get
            {
                var value = EditValue;
                if (value == null || value is DBNull) return 0m;
                try { return Convert.ToDecimal(value); }
                catch (FormatException) { return 0m; }
            }
            set { EditValue = value; }
        }

        public event EventHandler ValueChanged;

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            var handler = ValueChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }

    /// <summary>A list box shown in a popup; a click or Enter picks the item under it.</summary>
    internal class PopupListBox : ListBox
    {
        public PopupListBox()
        {
            IntegralHeight = false;
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public bool Picked { get; set; }

        /// <summary>The height of a row as drawn (the item height can be below the font's).</summary>
        public int RowHeight
        {
            get { return Math.Max(ItemHeight, Font.Height + 5); }
        }
    }

    public class ComboBoxEdit : PopupBaseEdit
    {
        private int lastIndex = -1;

        public override string EditorTypeName
        {
            get { return "ComboBoxEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemComboBox Properties
        {
            get { return (RepositoryItemComboBox)base.Properties; }
        }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        /// <summary>The index of the value among the items, or -1.</summary>
        [Browsable(false)]
        public virtual int SelectedIndex
        {
            get { return FindItemIndex(EditValue); }
            set
            {
                var items = Properties.GetListItems();
                EditValue = value >= 0 && value < items.Length ? Properties.GetItemValue(items[value]) : null;
            }
        }

        [Browsable(false)]
        public virtual object SelectedItem
        {
            get
            {
                var index = SelectedIndex;
                return index < 0 ? (IsTextEditable ? EditValue : null) : Properties.GetListItems()[index];
            }
            set { EditValue = value == null ? null : Properties.GetItemValue(value); }
        }

        protected int FindItemIndex(object value)
        {
            var items = Properties.GetListItems();
            for (int i = 0; i < items.Length; i++)
                if (Equals(Properties.GetItemValue(items[i]), value)) return i;
            var text = value as string;
            if (text == null) return -1;
            for (int i = 0; i < items.Length; i++)
                if (string.Equals(Properties.GetItemText(items[i]), text, StringComparison.CurrentCulture)) return i;
            return -1;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            var index = SelectedIndex;
            if (index == lastIndex) return;
            lastIndex = index;
            RaiseSelectedIndexChanged();
        }

        protected virtual void RaiseSelectedIndexChanged()
        {
            Properties.RaiseSelectedIndexChanged(EventArgs.Empty);
            var handler = SelectedIndexChanged;
            if (handler != null) handler(this, EventArgs.Empty);
            Properties.RaiseSelectedValueChanged(EventArgs.Empty);
            var valueChanged = SelectedValueChanged;
            if (valueChanged != null) valueChanged(this, EventArgs.Empty);
        }

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            var index = SelectedIndex;
            if (index != lastIndex && lastIndex >= 0)
            {
                lastIndex = index;
                RaiseSelectedIndexChanged();
            }
        }

        protected override bool DoSpin(bool isUp)
        {
            var count = Properties.GetListItems().Length;
            if (count == 0) return false;
            var index = SelectedIndex + (isUp ? -1 : 1);
            if (index < 0 || index >= count) return true;
            var items = Properties.GetListItems();
            SetEditValue(Properties.GetItemValue(items[index]), true);
            return true;
        }

        protected override Control CreatePopupContent()
        {
            var list = new PopupListBox();
            var items = Properties.GetListItems();
            foreach (var item in items) list.Items.Add(new ListEntry(Properties.GetItemText(item), item));
            list.SelectedIndex = SelectedIndex;
            var rows = Math.Max(1, Math.Min(items.Length, Properties.DropDownRows > 0 ? Properties.DropDownRows : 7));
            list.Size = new Size(Width, rows * list.RowHeight + 4);
            list.MouseUp += (s, e) => { if (list.SelectedIndex >= 0) { list.Picked = true; ClosePopupOnPick(); } };
            list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && list.SelectedIndex >= 0) { list.Picked = true; ClosePopupOnPick(); } };
            return list;
        }

        protected override bool HasPopupValue(Control content)
        {
            var list = content as PopupListBox;
            return list != null && list.Picked && list.SelectedItem != null;
        }

        protected override object GetPopupValue(Control content)
        {
            return HasPopupValue(content) ? Properties.GetItemValue(((ListEntry)((PopupListBox)content).SelectedItem).Item) : EditValue;
        }

        /// <summary>An item of the popup list with the text it shows.</summary>
        internal class ListEntry
        {
            public ListEntry(string text, object item)
            {
                Text = text;
                Item = item;
            }

            public string Text { get; private set; }
            public object Item { get; private set; }

            public override string ToString()
            {
                return Text;
            }
        }
    }

    /// <summary>A combo box of ImageComboBoxItems: the value is an item's Value, the text its Description.</summary>
    public class ImageComboBoxEdit : PopupBaseEdit
    {
        private int lastIndex = -1;

        public override string EditorTypeName
        {
            get { return "ImageComboBoxEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemImageComboBox Properties
        {
            get { return (RepositoryItemImageComboBox)base.Properties; }
        }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        [Browsable(false)]
        public int SelectedIndex
        {
            get
            {
                var item = Properties.Items.GetItem(EditValue);
                return item == null ? -1 : Properties.Items.IndexOf(item);
            }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }

        [Browsable(false)]
        public ImageComboBoxItem SelectedItem
        {
            get { return Properties.Items.GetItem(EditValue); }
            set { EditValue = value == null ? null : value.Value; }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            var index = SelectedIndex;
            if (index == lastIndex) return;
            lastIndex = index;
            Properties.RaiseSelectedIndexChanged(EventArgs.Empty);
            var handler = SelectedIndexChanged;
            if (handler != null) handler(this, EventArgs.Empty);
            Properties.RaiseSelectedValueChanged(EventArgs.Empty);
            var valueChanged = SelectedValueChanged;
            if (valueChanged != null) valueChanged(this, EventArgs.Empty);
        }

        protected override object ConvertTextToValue(string text)
        {
            var item = Properties.Items.FirstOrDefault(i => string.Equals(i.Description, text, StringComparison.CurrentCultureIgnoreCase));
            return item != null ? item.Value : base.ConvertTextToValue(text);
        }

        protected override bool DoSpin(bool isUp)
        {
            var index = SelectedIndex + (isUp ? -1 : 1);
            if (index >= 0 && index < Properties.Items.Count) SetEditValue(Properties.Items[index].Value, true);
            return true;
        }

        protected override Control CreatePopupContent()
        {
            var list = new PopupListBox();
            foreach (var item in Properties.Items) list.Items.Add(item);
            list.SelectedIndex = SelectedIndex;
            var rows = Math.Max(1, Math.Min(Properties.Items.Count, Properties.DropDownRows > 0 ? Properties.DropDownRows : 7));
            list.Size = new Size(Width, rows * list.RowHeight + 4);
            list.MouseUp += (s, e) => { if (list.SelectedIndex >= 0) { list.Picked = true; ClosePopupOnPick(); } };
            list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && list.SelectedIndex >= 0) { list.Picked = true; ClosePopupOnPick(); } };
            return list;
        }

        protected override bool HasPopupValue(Control content)
        {
            var list = content as PopupListBox;
            return list != null && list.Picked && list.SelectedItem != null;
        }

        protected override object GetPopupValue(Control content)
        {
            return HasPopupValue(content) ? ((ImageComboBoxItem)((PopupListBox)content).SelectedItem).Value : EditValue;
        }
    }

    /// <summary>A combo box that remembers the values typed in it (most recent first).</summary>
    public class MRUEdit : ComboBoxEdit
    {
        public override string EditorTypeName
        {
            get { return "MRUEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemMRUEdit Properties
        {
            get { return (RepositoryItemMRUEdit)base.Properties; }
        }

        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
            if (IsModified) Properties.AddMRUItem(EditValue);
        }
    }

    /// <summary>The base of LookUpEdit.</summary>
    public class LookUpEditBase : PopupBaseEdit
    {
        private string pendingText;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemLookUpEditBase Properties
        {
            get { return (RepositoryItemLookUpEditBase)base.Properties; }
        }

        public event ProcessNewValueEventHandler ProcessNewValue;

        [Browsable(false)]
        public int ItemIndex
        {
            get { return Properties.GetDataSourceRowIndex(Properties.ValueMember, EditValue); }
            set { EditValue = Properties.GetDataSourceValue(Properties.ValueMember, value); }
        }

        /// <summary>Typed text picks the row it names; text that names none waits for ProcessNewValue.</summary>
        protected override object ConvertTextToValue(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                pendingText = null;
                return null;
            }
            var key = Properties.GetKeyValueByDisplayText(text);
            if (key != null)
            {
                pendingText = null;
                return key;
            }
            pendingText = text;
            return EditValue;
        }

        protected override string GetDisplayText()
        {
            return pendingText ?? base.GetDisplayText();
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            if (pendingText != null)
            {
                var text = pendingText;
                pendingText = null;
                var args = new ProcessNewValueEventArgs(text);
                Properties.RaiseProcessNewValue(args);
                var handler = ProcessNewValue;
                if (handler != null) handler(this, args);
                if (args.Handled && !Equals(args.DisplayValue, text)) SetEditValue(args.DisplayValue, true);
                UpdateDisplay();
            }
            base.OnValidating(e);
        }

        protected override bool DoSpin(bool isUp)
        {
            var rows = Properties.GetRows();
            var index = ItemIndex + (isUp ? -1 : 1);
            if (index >= 0 && index < rows.Count) SetEditValue(Properties.GetRowValue(rows[index], Properties.ValueMember), true);
            return true;
        }
    }

    public class LookUpEdit : LookUpEditBase
    {
        public override string EditorTypeName
        {
            get { return "LookUpEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemLookUpEdit Properties
        {
            get { return (RepositoryItemLookUpEdit)base.Properties; }
        }

        protected override Control CreatePopupContent()
        {
            var columns = Properties.GetVisibleColumns();
            var view = new ListView
            {
                View = View.Details,
                FullRowSelect = true,
                MultiSelect = false,
                HideSelection = false,
                GridLines = Properties.ShowLines,
                HeaderStyle = Properties.ShowHeader ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None,
            };
            foreach (var column in columns)
                view.Columns.Add(string.IsNullOrEmpty(column.Caption) ? column.FieldName : column.Caption, Math.Max(column.Width, 60), ToHorizontal(column.Alignment));
            var rows = Properties.GetRows();
            var current = ItemIndex;
            var items = new List<ListViewItem>();
            for (int i = 0; i < rows.Count; i++)
            {
                var cells = columns.Select(column => column.GetDisplayText(Properties.GetRowValue(rows[i], column.FieldName))).ToArray();
                var item = new ListViewItem(cells) { Tag = i };
                items.Add(item);
                if (i == current) item.Selected = true;
            }
            // The rows keep their index in Tag, so a sorted list still picks the right row.
            int sortColumn = Properties.SortColumnIndex;
            if (sortColumn >= 0 && sortColumn < columns.Count)
                items = items.OrderBy(item => item.SubItems[sortColumn].Text, StringComparer.CurrentCulture).ToList();
            view.Items.AddRange(items.ToArray());
            if (columns.Count == 1) view.Columns[0].Width = Math.Max(Width - 8, Properties.PopupWidth - 8);
            int visibleRows = Math.Max(1, Math.Min(rows.Count, Properties.DropDownRows > 0 ? Properties.DropDownRows : 7));
            view.Size = new Size(Math.Max(Width, Properties.PopupWidth), visibleRows * (view.Font.Height + 5) + (Properties.ShowHeader ? 24 : 6));
            view.ItemActivate += delegate { PickFrom(view); };
            view.MouseUp += delegate { PickFrom(view); };
            view.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) PickFrom(view); };
            return view;
        }

        private void PickFrom(ListView view)
        {
            if (view.SelectedItems.Count == 0) return;
            view.Tag = view.SelectedItems[0].Tag;
            ClosePopupOnPick();
        }

        private static HorizontalAlignment ToHorizontal(HorzAlignment alignment)
        {
            return alignment == HorzAlignment.Center ? HorizontalAlignment.Center : alignment == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
        }

        protected override bool HasPopupValue(Control content)
        {
            return content != null && content.Tag is int;
        }

        protected override object GetPopupValue(Control content)
        {
            return HasPopupValue(content) ? Properties.GetDataSourceValue(Properties.ValueMember, (int)content.Tag) : EditValue;
        }
    }

    /// <summary>The panel a PopupContainerEdit shows as its popup.</summary>
    [ToolboxItem(true)]
    public class PopupContainerControl : PanelControl
    {
        public PopupContainerControl()
        {
            Visible = false;
        }

        /// <summary>The editor showing this panel now.</summary>
        [Browsable(false)]
        public PopupContainerEdit OwnerEdit { get; internal set; }
    }

    public class PopupContainerEdit : PopupBaseEdit
    {
        public override string EditorTypeName
        {
            get { return "PopupContainerEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemPopupContainerEdit Properties
        {
            get { return (RepositoryItemPopupContainerEdit)base.Properties; }
        }

        protected override Control CreatePopupContent()
        {
            var panel = Properties.PopupControl;
            if (panel == null) return null;
            if (panel.Parent != null) panel.Parent.Controls.Remove(panel);
            panel.OwnerEdit = this;
            panel.Visible = true;
            return panel;
        }

        /// <summary>The caller's panel is taken out of the drop-down and kept.</summary>
        protected override void ReleasePopupContent(ToolStripDropDown drop, Control content)
        {
            if (content != null)
            {
                content.Visible = false;
                if (content.Parent != null) content.Parent.Controls.Remove(content);
            }
            base.ReleasePopupContent(drop, null);
        }
    }

    /// <summary>An image editor: the value is an image, shown in a popup.</summary>
    public class ImageEdit : PopupBaseEdit
    {
        public override string EditorTypeName
        {
            get { return "ImageEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemImageEdit Properties
        {
            get { return (RepositoryItemImageEdit)base.Properties; }
        }

        public Image Image
        {
            get { return EditValue as Image; }
            set { EditValue = value; }
        }

        protected override bool IsTextEditable
        {
            get { return false; }
        }

        protected override Control CreatePopupContent()
        {
            return new PictureBox { Image = Image, SizeMode = PictureBoxSizeMode.Zoom, Size = new Size(Math.Max(Width, 200), 150) };
        }

        protected override bool HasPopupValue(Control content)
        {
            return false;
        }
    }
}

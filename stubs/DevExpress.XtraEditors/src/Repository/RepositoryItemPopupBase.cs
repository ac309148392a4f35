// Stand-in for the repository items of the popup editors (DevExpress.XtraEditors.Repository):
// RepositoryItemPopupBase (the drop-down button and the popup events), RepositoryItemDateEdit,
// RepositoryItemCalcEdit, RepositoryItemComboBox, RepositoryItemImageComboBox,
// RepositoryItemMRUEdit, RepositoryItemPopupContainerEdit and RepositoryItemImageEdit.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        private Size popupFormMinSize = Size.Empty;

        public RepositoryItemPopupBase()
        {
            PopupSizeable = true;
            CloseUpKey = new KeyShortcut(System.Windows.Forms.Keys.F4);
        }

        /// <summary>A popup editor's default button opens its popup.</summary>
        public override void CreateDefaultButton()
        {
            Buttons.Add(new EditorButton(ButtonPredefines.Combo) { IsDefaultButton = true });
        }

        public Size PopupFormMinSize
        {
            get { return popupFormMinSize; }
            set { popupFormMinSize = value; }
        }

        public Size PopupFormSize { get; set; }

        public bool PopupSizeable { get; set; }

        public bool ShowPopupCloseButton { get; set; }

        public KeyShortcut CloseUpKey { get; set; }

        public ShowDropDown ShowDropDown { get; set; }

        public event CancelEventHandler QueryPopUp;
        public event EventHandler Popup;
        public event ClosedEventHandler Closed;

        /// <summary>Raises QueryPopUp; a derived item may adjust itself first.</summary>
        protected virtual void RaiseQueryPopUp(CancelEventArgs e)
        {
            var handler = QueryPopUp;
            if (handler != null) handler(OwnerEdit, e);
        }

        internal void OnQueryPopUp(CancelEventArgs e)
        {
            RaiseQueryPopUp(e);
        }

        protected internal virtual void RaisePopup(EventArgs e)
        {
            var handler = Popup;
            if (handler != null) handler(OwnerEdit, e);
        }

        protected internal virtual void RaiseClosed(ClosedEventArgs e)
        {
            var handler = Closed;
            if (handler != null) handler(OwnerEdit, e);
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemPopupBase;
                if (source == null) return;
                // CloseUpKey is not copied here, so the target keeps its own shortcut (F4 unless
                // changed). DevExpress's Assign copies it with the other popup settings.
                PopupFormMinSize = source.PopupFormMinSize;
                PopupFormSize = source.PopupFormSize;
                PopupSizeable = source.PopupSizeable;
                ShowPopupCloseButton = source.ShowPopupCloseButton;
                ShowDropDown = source.ShowDropDown;
                QueryPopUp = source.QueryPopUp;
                Popup = source.Popup;
                Closed = source.Closed;
            }
            finally { EndUpdate(); }
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        private object nullDate;

        public RepositoryItemDateEdit()
        {
            Mask.MaskType = MaskType.DateTime;
            Mask.EditMask = "d";
            DisplayFormat.FormatType = FormatType.DateTime;
            DisplayFormat.FormatString = "d";
            EditFormat.FormatType = FormatType.DateTime;
            EditFormat.FormatString = "d";
            CalendarTimeProperties = new RepositoryItemTimeEdit();
            VistaTimeProperties = new RepositoryItemTimeEdit();
            AppearanceDay = new AppearanceObject();
            ShowClear = true;
            ShowToday = true;
            MinValue = DateTime.MinValue;
            MaxValue = DateTime.MaxValue;
        }

        public override string EditorTypeName
        {
            get { return "DateEdit"; }
        }

        /// <summary>The date that counts as no date (shown empty); null by default.</summary>
        public object NullDate
        {
            get { return nullDate; }
            set { nullDate = value; OnPropertiesChanged(); }
        }

        public bool ShowClear { get; set; }

        public bool ShowToday { get; set; }

        public bool ShowWeekNumbers { get; set; }

        public DefaultBoolean VistaDisplayMode { get; set; }

        public DateTime MinValue { get; set; }

        public DateTime MaxValue { get; set; }

        public CalendarView CalendarView { get; set; }

        public DefaultBoolean CalendarTimeEditing { get; set; }

        public DayOfWeek FirstDayOfWeek { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemTimeEdit CalendarTimeProperties { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemTimeEdit VistaTimeProperties { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject AppearanceDay { get; private set; }

        public override bool IsNullValue(object editValue)
        {
            if (base.IsNullValue(editValue)) return true;
            if (editValue is DateTime && ((DateTime)editValue) == DateTime.MinValue && nullDate == null) return false;
            return nullDate != null && Equals(editValue, nullDate);
        }

        public override object ParseText(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return NullDate;
            var culture = Mask.Culture ?? CultureInfo.CurrentCulture;
            DateTime date;
            var pattern = Mask.EditMask;
            if (!string.IsNullOrEmpty(pattern) && pattern.Length > 1 && DateTime.TryParseExact(text, pattern, culture, DateTimeStyles.None, out date)) return date;
            return DateTime.TryParse(text, culture, DateTimeStyles.None, out date) ? (object)date : NullDate;
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemDateEdit;
                if (source == null) return;
                // ShowWeekNumbers, CalendarTimeEditing, FirstDayOfWeek and the AppearanceDay
                // settings are not copied in this stub, unlike DevExpress, where Assign copies the
                // source item's settings.
                NullDate = source.NullDate;
                ShowClear = source.ShowClear;
                ShowToday = source.ShowToday;
                VistaDisplayMode = source.VistaDisplayMode;
                MinValue = source.MinValue;
                MaxValue = source.MaxValue;
                CalendarView = source.CalendarView;
                CalendarTimeProperties.Assign(source.CalendarTimeProperties);
                VistaTimeProperties.Assign(source.VistaTimeProperties);
            }
            finally { EndUpdate(); }
        }
    }

    /// <summary>
    /// With no Assign override, Precision and ShowCloseButton are not copied by Assign in this
    /// stub, whereas DevExpress copies them.
    /// </summary>
    public class RepositoryItemCalcEdit : RepositoryItemPopupBase
    {
        public RepositoryItemCalcEdit()
        {
            Precision = 6;
        }

        public override string EditorTypeName
        {
            get { return "CalcEdit"; }
        }

        public int Precision { get; set; }

        public bool ShowCloseButton { get; set; }

        public override object ParseText(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            decimal value;
            return decimal.TryParse(text, NumberStyles.Any, Mask.Culture ?? CultureInfo.CurrentCulture, out value) ? (object)value : null;
        }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        private readonly ComboBoxItemCollection items = new ComboBoxItemCollection();
        private bool sorted;

        public RepositoryItemComboBox()
        {
            items.CollectionChanged += delegate { OnPropertiesChanged(); };
            DropDownRows = 7;
            DropDownItemHeight = 0;
            AutoComplete = true;
        }

        public override string EditorTypeName
        {
            get { return "ComboBoxEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ComboBoxItemCollection Items
        {
            get { return items; }
        }

        public bool Sorted
        {
            get { return sorted; }
            set { sorted = value; OnPropertiesChanged(); }
        }

        public int DropDownRows { get; set; }

        public int DropDownItemHeight { get; set; }

        public bool AutoComplete { get; set; }

        public bool ImmediatePopup { get; set; }

        public HighlightStyle HighlightedItemStyle { get; set; }

        public HotTrackSelectMode HotTrackSelectMode { get; set; }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        protected internal virtual void RaiseSelectedIndexChanged(EventArgs e)
        {
            var handler = SelectedIndexChanged;
            if (handler != null) handler(OwnerEdit, e);
        }

        protected internal virtual void RaiseSelectedValueChanged(EventArgs e)
        {
            var handler = SelectedValueChanged;
            if (handler != null) handler(OwnerEdit, e);
        }

        /// <summary>The items in the order the drop-down shows them.</summary>
        public virtual object[] GetListItems()
        {
            var list = items.ToArray();
            return sorted ? list.OrderBy(item => Convert.ToString(item), StringComparer.CurrentCultureIgnoreCase).ToArray() : list;
        }

        /// <summary>The text shown for an item of the list.</summary>
        public virtual string GetItemText(object item)
        {
            return GetDisplayText(item);
        }

        /// <summary>The edit value an item of the list stands for.</summary>
        public virtual object GetItemValue(object item)
        {
            return item;
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemComboBox;
                if (source == null) return;
                Items.Assign(source.Items);
                // Only Items, Sorted, DropDownRows and the two events are copied here.
                // DropDownItemHeight, AutoComplete, ImmediatePopup, HighlightedItemStyle and
                // HotTrackSelectMode keep this item's values, whereas DevExpress's Assign copies
                // them too.
                Sorted = source.Sorted;
                DropDownRows = source.DropDownRows;
                SelectedIndexChanged = source.SelectedIndexChanged;
                SelectedValueChanged = source.SelectedValueChanged;
            }
            finally { EndUpdate(); }
        }
    }

    public class RepositoryItemImageComboBox : RepositoryItemPopupBase
    {
        private readonly ImageComboBoxItemCollection items = new ImageComboBoxItemCollection();

        public RepositoryItemImageComboBox()
        {
            items.CollectionChanged += delegate { OnPropertiesChanged(); };
            TextEditStyle = TextEditStyles.DisableTextEditor;
            DropDownRows = 7;
        }

        public override string EditorTypeName
        {
            get { return "ImageComboBoxEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ImageComboBoxItemCollection Items
        {
            get { return items; }
        }

        public object SmallImages { get; set; }

        public object LargeImages { get; set; }

        public HorzAlignment GlyphAlignment { get; set; }

        /// <summary>The description of the item whose value is given, or the value's own text.</summary>
        protected override string GetFormattedText(FormatInfo format, object editValue)
        {
            var item = items.GetItem(editValue);
            if (item != null) return item.Description;
            return base.GetFormattedText(format, editValue);
        }

        public int DropDownRows { get; set; }

        public int DropDownItemHeight { get; set; }

        public bool Sorted { get; set; }

        public bool AutoComplete { get; set; }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        protected internal virtual void RaiseSelectedIndexChanged(EventArgs e)
        {
            var handler = SelectedIndexChanged;
            if (handler != null) handler(OwnerEdit, e);
        }

        protected internal virtual void RaiseSelectedValueChanged(EventArgs e)
        {
            var handler = SelectedValueChanged;
            if (handler != null) handler(OwnerEdit, e);
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemImageComboBox;
                if (source == null) return;
                // DropDownRows, DropDownItemHeight, Sorted and AutoComplete are not copied in this
                // stub, unlike DevExpress's Assign, which copies them as well.
                Items.Assign(source.Items);
                SmallImages = source.SmallImages;
                LargeImages = source.LargeImages;
                GlyphAlignment = source.GlyphAlignment;
                SelectedIndexChanged = source.SelectedIndexChanged;
                SelectedValueChanged = source.SelectedValueChanged;
            }
            finally { EndUpdate(); }
        }
    }

    /// <summary>
    /// Without an Assign override, MaxItemCount is not copied by Assign in this stub, while
    /// DevExpress copies it with the combo box settings.
    /// </summary>
    public class RepositoryItemMRUEdit : RepositoryItemComboBox
    {
        public RepositoryItemMRUEdit()
        {
            MaxItemCount = 10;
        }

        public override string EditorTypeName
        {
            get { return "MRUEdit"; }
        }

        public int MaxItemCount { get; set; }

        /// <summary>Puts a value at the top of the items; the list keeps MaxItemCount items.</summary>
        public void AddMRUItem(object value)
        {
            if (value == null || (value is string && ((string)value).Length == 0)) return;
            Items.BeginUpdate();
            try
            {
                Items.Remove(value);
                Items.Insert(0, value);
                while (MaxItemCount > 0 && Items.Count > MaxItemCount) Items.RemoveAt(Items.Count - 1);
            }
            finally { Items.EndUpdate(); }
        }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName
        {
            get { return "PopupContainerEdit"; }
        }

        /// <summary>The panel shown as the popup.</summary>
        public PopupContainerControl PopupControl { get; set; }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemPopupContainerEdit;
                if (source == null) return;
                PopupControl = source.PopupControl;
            }
            finally { EndUpdate(); }
        }
    }

    /// <summary>
    /// Without an Assign override, SizeMode is not copied by Assign in this stub, unlike
    /// DevExpress, which copies it with the popup settings.
    /// </summary>
    public class RepositoryItemImageEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName
        {
            get { return "ImageEdit"; }
        }

        public PictureSizeMode SizeMode { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
}

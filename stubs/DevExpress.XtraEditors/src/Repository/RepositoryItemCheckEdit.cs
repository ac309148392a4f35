// Stand-in for the repository items of DevExpress.XtraEditors' non-text editors: check box
// (RepositoryItemCheckEdit), radio group (RepositoryItemRadioGroup), picture (RepositoryItemPictureEdit)
// and progress bars (RepositoryItemProgressBar, RepositoryItemMarqueeProgressBar).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "Check";
        private CheckStyles checkStyle;
        private int radioGroupIndex = -1;

        public RepositoryItemCheckEdit()
        {
            ValueChecked = true;
            ValueUnchecked = false;
            ValueGrayed = null;
        }

        public override string EditorTypeName
        {
            get { return "CheckEdit"; }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? string.Empty; OnPropertiesChanged(); }
        }

        public CheckStyles CheckStyle
        {
            get { return checkStyle; }
            set { checkStyle = value; OnPropertiesChanged(); }
        }

        /// <summary>Check editors of one parent with the same index (not -1) act as one radio group.</summary>
        public int RadioGroupIndex
        {
            get { return radioGroupIndex; }
            set { radioGroupIndex = value; OnPropertiesChanged(); }
        }

        public bool AllowGrayed { get; set; }

        public StyleIndeterminate NullStyle { get; set; }

        public object ValueChecked { get; set; }

        public object ValueUnchecked { get; set; }

        public object ValueGrayed { get; set; }

        public HorzAlignment GlyphAlignment { get; set; }

        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        protected internal virtual void RaiseCheckedChanged(EventArgs e)
        {
            var handler = CheckedChanged;
            if (handler != null) handler(OwnerEdit, e);
        }

        protected internal virtual void RaiseCheckStateChanged(EventArgs e)
        {
            var handler = CheckStateChanged;
            if (handler != null) handler(OwnerEdit, e);
        }

        /// <summary>The check state a value stands for.</summary>
        public CheckState GetStateByValue(object value)
        {
            if (ValuesEqual(value, ValueChecked)) return CheckState.Checked;
            if (ValuesEqual(value, ValueUnchecked)) return CheckState.Unchecked;
            if (value is bool) return (bool)value ? CheckState.Checked : CheckState.Unchecked;
            return AllowGrayed ? CheckState.Indeterminate : NullStyle == StyleIndeterminate.Unchecked || value == null || value is DBNull ? CheckState.Unchecked : CheckState.Indeterminate;
        }

        public object GetValueByState(CheckState state)
        {
            return state == CheckState.Checked ? ValueChecked : state == CheckState.Unchecked ? ValueUnchecked : ValueGrayed;
        }

        private static bool ValuesEqual(object a, object b)
        {
            if (Equals(a, b)) return true;
            if (a == null || b == null || a is DBNull || b is DBNull) return false;
            return string.Equals(Convert.ToString(a), Convert.ToString(b), StringComparison.OrdinalIgnoreCase);
        }

        protected override string GetFormattedText(FormatInfo format, object editValue)
        {
            var state = GetStateByValue(editValue);
            return state == CheckState.Checked ? "Checked" : state == CheckState.Unchecked ? "Unchecked" : "Indeterminate";
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemCheckEdit;
                if (source == null) return;
                // GlyphAlignment is not copied here, so after Assign it keeps this item's own
                // value. DevExpress's Assign copies the source item's settings, glyph alignment
                // among them.
                Caption = source.Caption;
                CheckStyle = source.CheckStyle;
                RadioGroupIndex = source.RadioGroupIndex;
                AllowGrayed = source.AllowGrayed;
                NullStyle = source.NullStyle;
                ValueChecked = source.ValueChecked;
                ValueUnchecked = source.ValueUnchecked;
                ValueGrayed = source.ValueGrayed;
                CheckedChanged = source.CheckedChanged;
                CheckStateChanged = source.CheckStateChanged;
            }
            finally { EndUpdate(); }
        }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private readonly RadioGroupItemCollection items = new RadioGroupItemCollection();
        private int columns;

        public RepositoryItemRadioGroup()
        {
            items.CollectionChanged += delegate { OnPropertiesChanged(); };
        }

        public override string EditorTypeName
        {
            get { return "RadioGroup"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RadioGroupItemCollection Items
        {
            get { return items; }
        }

        /// <summary>How many columns the items are laid out in; 0 puts them all in one row.</summary>
        public int Columns
        {
            get { return columns; }
            set { columns = value; OnPropertiesChanged(); }
        }

        public event EventHandler SelectedIndexChanged;

        protected internal virtual void RaiseSelectedIndexChanged(EventArgs e)
        {
            var handler = SelectedIndexChanged;
            if (handler != null) handler(OwnerEdit, e);
        }

        protected override string GetFormattedText(FormatInfo format, object editValue)
        {
            int index = items.GetItemIndexByValue(editValue);
            return index >= 0 ? items[index].Description : base.GetFormattedText(format, editValue);
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemRadioGroup;
                if (source == null) return;
                Items.Assign(source.Items);
                Columns = source.Columns;
                SelectedIndexChanged = source.SelectedIndexChanged;
            }
            finally { EndUpdate(); }
        }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private PictureSizeMode sizeMode = PictureSizeMode.Clip;

        public RepositoryItemPictureEdit()
        {
            ShowMenu = true;
            NullText = string.Empty;
        }

        public override string EditorTypeName
        {
            get { return "PictureEdit"; }
        }

        public PictureSizeMode SizeMode
        {
            get { return sizeMode; }
            set { sizeMode = value; OnPropertiesChanged(); }
        }

        public PictureStoreMode PictureStoreMode { get; set; }

        public bool ShowMenu { get; set; }

        public string NullText { get; set; }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemPictureEdit;
                if (source == null) return;
                SizeMode = source.SizeMode;
                PictureStoreMode = source.PictureStoreMode;
                ShowMenu = source.ShowMenu;
                NullText = source.NullText;
            }
            finally { EndUpdate(); }
        }
    }

    /// <summary>
    /// This base class has no Assign override, so ShowTitle, StartColor and EndColor are not copied
    /// by Assign in this stub, while DevExpress copies them along with the other settings.
    /// </summary>
    public class RepositoryItemBaseProgressBar : RepositoryItem
    {
        public bool ShowTitle { get; set; }

        public Color StartColor { get; set; }

        public Color EndColor { get; set; }
    }

    public class RepositoryItemProgressBar : RepositoryItemBaseProgressBar
    {
        private int minimum, maximum = 100;

        public RepositoryItemProgressBar()
        {
            Step = 10;
        }

        public override string EditorTypeName
        {
            get { return "ProgressBarControl"; }
        }

        public int Minimum
        {
            get { return minimum; }
            set { minimum = value; OnPropertiesChanged(); }
        }

        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; OnPropertiesChanged(); }
        }

        public int Step { get; set; }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemProgressBar;
                if (source == null) return;
                Minimum = source.Minimum;
                Maximum = source.Maximum;
                Step = source.Step;
            }
            finally { EndUpdate(); }
        }
    }

    /// <summary>
    /// With no Assign override, MarqueeAnimationSpeed and Stopped are not copied by Assign in this
    /// stub; DevExpress's Assign copies them.
    /// </summary>
    public class RepositoryItemMarqueeProgressBar : RepositoryItemBaseProgressBar
    {
        public RepositoryItemMarqueeProgressBar()
        {
            MarqueeAnimationSpeed = 100;
        }

        public override string EditorTypeName
        {
            get { return "MarqueeProgressBarControl"; }
        }

        public int MarqueeAnimationSpeed { get; set; }

        public bool Stopped { get; set; }
    }
}

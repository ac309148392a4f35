// Stand-in for the text editors' repository items (DevExpress.XtraEditors.Repository:
// RepositoryItemTextEdit, RepositoryItemMemoEdit) and their input mask settings
// (DevExpress.XtraEditors.Mask): what may be typed, and how the typed text becomes a value.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom, TimeSpan }

    public enum AutoCompleteType { Default, None, Strong, Optimistic }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MaskProperties
    {
        private MaskType maskType;
        private string editMask = string.Empty;
        internal event EventHandler Changed;

        public MaskProperties()
        {
            BeepOnError = false;
            IgnoreMaskBlank = true;
            SaveLiteral = true;
            ShowPlaceHolders = true;
            PlaceHolder = '_';
        }

        public MaskType MaskType
        {
            get { return maskType; }
            set { maskType = value; OnChanged(); }
        }

        public string EditMask
        {
            get { return editMask; }
            set { editMask = value ?? string.Empty; OnChanged(); }
        }

        public bool UseMaskAsDisplayFormat { get; set; }
        /// <summary>
        /// BeepOnError, ShowPlaceHolders, PlaceHolder, AutoComplete and IgnoreMaskBlank are only
        /// stored and copied in this stub and change nothing while text is typed, whereas
        /// DevExpress masks use them to beep on a wrong key, show placeholders and complete the
        /// input.
        /// </summary>
        public bool BeepOnError { get; set; }
        public bool IgnoreMaskBlank { get; set; }
        public bool SaveLiteral { get; set; }
        public bool ShowPlaceHolders { get; set; }
        public char PlaceHolder { get; set; }
        public AutoCompleteType AutoComplete { get; set; }
        public CultureInfo Culture { get; set; }

        private void OnChanged()
        {
            var handler = Changed;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public void Assign(MaskProperties source)
        {
            maskType = source.maskType;
            editMask = source.editMask;
            UseMaskAsDisplayFormat = source.UseMaskAsDisplayFormat;
            BeepOnError = source.BeepOnError;
            IgnoreMaskBlank = source.IgnoreMaskBlank;
            SaveLiteral = source.SaveLiteral;
            ShowPlaceHolders = source.ShowPlaceHolders;
            PlaceHolder = source.PlaceHolder;
            AutoComplete = source.AutoComplete;
            Culture = source.Culture;
            OnChanged();
        }

        /// <summary>The value a typed text stands for under this mask: a decimal for a numeric mask, a
        /// date for a date mask (null when empty), else the text. Text that is no such value gives null.</summary>
        public object Parse(string text, object nullValue)
        {
            var culture = Culture ?? CultureInfo.CurrentCulture;
            switch (MaskType)
            {
                case MaskType.Numeric:
                    if (string.IsNullOrWhiteSpace(text)) return nullValue;
                    decimal number;
                    var cleaned = text.Replace(culture.NumberFormat.CurrencySymbol, string.Empty).Replace("%", string.Empty).Trim();
                    return decimal.TryParse(cleaned, NumberStyles.Any, culture, out number) ? (object)number : nullValue;
                case MaskType.DateTime:
                case MaskType.DateTimeAdvancingCaret:
                    if (string.IsNullOrWhiteSpace(text)) return nullValue;
                    DateTime date;
                    if (!string.IsNullOrEmpty(EditMask) && DateTime.TryParseExact(text, EditMask, culture, DateTimeStyles.None, out date)) return date;
                    return DateTime.TryParse(text, culture, DateTimeStyles.None, out date) ? (object)date : nullValue;
                default:
                    return text;
            }
        }

        /// <summary>Whether a typed text fits a regular-expression mask (every other mask takes any text).</summary>
        public bool IsMatch(string text)
        {
            if (MaskType != MaskType.RegEx || string.IsNullOrEmpty(EditMask) || string.IsNullOrEmpty(text)) return true;
            try { return System.Text.RegularExpressions.Regex.IsMatch(text, "^(?:" + EditMask + ")$"); }
            catch (ArgumentException) { return true; }
        }

        /// <summary>The text of a value under this mask when it serves as the display format.</summary>
        public string Format(object value)
        {
            if (value == null || value is DBNull) return string.Empty;
            var culture = Culture ?? CultureInfo.CurrentCulture;
            if (string.IsNullOrEmpty(EditMask)) return Convert.ToString(value, culture);
            try
            {
                if (MaskType == MaskType.Numeric && value is IFormattable) return ((IFormattable)value).ToString(EditMask, culture);
                if (MaskType == MaskType.Numeric && value is string)
                {
                    decimal number;
                    if (decimal.TryParse((string)value, NumberStyles.Any, culture, out number)) return number.ToString(EditMask, culture);
                }
                if ((MaskType == MaskType.DateTime || MaskType == MaskType.DateTimeAdvancingCaret) && value is DateTime)
                    return ((DateTime)value).ToString(EditMask, culture);
            }
            catch (FormatException) { }
            return Convert.ToString(value, culture);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        private char passwordChar;
        private CharacterCasing characterCasing;
        private string nullText = string.Empty;
        private bool hideSelection = true;

        public RepositoryItemTextEdit()
        {
            Mask = new MaskProperties();
            Mask.Changed += delegate { OnPropertiesChanged(); };
            AllowNullInput = DefaultBoolean.Default;
            NullValuePromptShowForEmptyValue = false;
        }

        public override string EditorTypeName
        {
            get { return "TextEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public MaskProperties Mask { get; private set; }

        [DefaultValue(0)]
        public virtual int MaxLength
        {
            get { return maxLength; }
            set { maxLength = value; OnPropertiesChanged(); }
        }

        public char PasswordChar
        {
            get { return passwordChar; }
            set { passwordChar = value; OnPropertiesChanged(); }
        }

        public bool UseSystemPasswordChar { get; set; }

        public CharacterCasing CharacterCasing
        {
            get { return characterCasing; }
            set { characterCasing = value; OnPropertiesChanged(); }
        }

        /// <summary>The text shown while the value is null.</summary>
        [DefaultValue("")]
        public virtual string NullText
        {
            get { return nullText; }
            set { nullText = value ?? string.Empty; OnPropertiesChanged(); }
        }

        /// <summary>
        /// The prompt is stored but never drawn in this stub, whereas DevExpress shows it as grey
        /// text in an editor whose value is null.
        /// </summary>
        public string NullValuePrompt { get; set; }

        public bool NullValuePromptShowForEmptyValue { get; set; }

        public DefaultBoolean AllowNullInput { get; set; }

        public bool HideSelection
        {
            get { return hideSelection; }
            set { hideSelection = value; OnPropertiesChanged(); }
        }

        /// <summary>
        /// This is only stored in this stub, so pressing Enter never validates the editor here,
        /// whereas DevExpress validates on Enter when this is true.
        /// </summary>
        public bool ValidateOnEnterKey { get; set; }

        public bool AllowMouseWheel { get; set; }

        public HorzAlignment TextAlignment { get; set; }

        /// <summary>Raised when the user spins the value (arrow keys or mouse wheel); Handled stops the editor's own step.</summary>
        public event SpinEventHandler Spin;

        protected internal virtual void RaiseSpin(SpinEventArgs e)
        {
            var handler = Spin;
            if (handler != null) handler(OwnerEdit, e);
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemTextEdit;
                if (source == null) return;
                Mask.Assign(source.Mask);
                MaxLength = source.MaxLength;
                PasswordChar = source.PasswordChar;
                UseSystemPasswordChar = source.UseSystemPasswordChar;
                CharacterCasing = source.CharacterCasing;
                NullText = source.NullText;
                NullValuePrompt = source.NullValuePrompt;
                AllowNullInput = source.AllowNullInput;
                HideSelection = source.HideSelection;
                ValidateOnEnterKey = source.ValidateOnEnterKey;
                Spin = source.Spin;
            }
            finally { EndUpdate(); }
        }

        protected override string GetFormattedText(FormatInfo format, object editValue)
        {
            if (IsNullValue(editValue)) return NullText;
            if (Mask.UseMaskAsDisplayFormat && Mask.MaskType != MaskType.None && format == DisplayFormat) return Mask.Format(editValue);
            return base.GetFormattedText(format, editValue);
        }

        /// <summary>The value a typed text stands for.</summary>
        public virtual object ParseText(string text)
        {
            if (Mask.MaskType == MaskType.None || Mask.MaskType == MaskType.RegEx || Mask.MaskType == MaskType.Regular || Mask.MaskType == MaskType.Simple)
                return text;
            return Mask.Parse(text, null);
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private bool wordWrap = true;
        private ScrollBars scrollBars = ScrollBars.Vertical;

        public RepositoryItemMemoEdit()
        {
            AcceptsReturn = true;
        }

        public override string EditorTypeName
        {
            get { return "MemoEdit"; }
        }

        public bool WordWrap
        {
            get { return wordWrap; }
            set { wordWrap = value; OnPropertiesChanged(); }
        }

        public ScrollBars ScrollBars
        {
            get { return scrollBars; }
            set { scrollBars = value; OnPropertiesChanged(); }
        }

        public bool AcceptsReturn { get; set; }

        public bool AcceptsTab { get; set; }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemMemoEdit;
                if (source == null) return;
                WordWrap = source.WordWrap;
                ScrollBars = source.ScrollBars;
                AcceptsReturn = source.AcceptsReturn;
                AcceptsTab = source.AcceptsTab;
            }
            finally { EndUpdate(); }
        }
    }
}

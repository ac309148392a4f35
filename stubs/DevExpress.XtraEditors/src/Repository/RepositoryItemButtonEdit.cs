// Stand-in for the repository items of the button editors (DevExpress.XtraEditors.Repository):
// RepositoryItemButtonEdit with its Buttons, RepositoryItemHyperLinkEdit, and the spin editors
// RepositoryItemSpinEdit and RepositoryItemTimeEdit.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly EditorButtonCollection buttons = new EditorButtonCollection();
        private readonly List<EditorButton> defaultButtons = new List<EditorButton>();
        private TextEditStyles textEditStyle = TextEditStyles.Standard;
        private bool initializing;

        public RepositoryItemButtonEdit()
        {
            CreateDefaultButton();
            defaultButtons.AddRange(ButtonList());
            buttons.CollectionChanged += Buttons_CollectionChanged;
        }

        public override string EditorTypeName
        {
            get { return "ButtonEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public EditorButtonCollection Buttons
        {
            get { return buttons; }
        }

        /// <summary>Adds the editor's default button (an ellipsis button).</summary>
        public virtual void CreateDefaultButton()
        {
            Buttons.Add(new EditorButton(ButtonPredefines.Ellipsis) { IsDefaultButton = true });
        }

        [DefaultValue(TextEditStyles.Standard)]
        public virtual TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set { if (textEditStyle != value) { textEditStyle = value; OnPropertiesChanged(); } }
        }

        /// <summary>The index of the button that does the editor's own action (opens its popup).</summary>
        public int ActionButtonIndex { get; set; }

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        protected internal virtual void RaiseButtonClick(ButtonPressedEventArgs e)
        {
            var handler = ButtonClick;
            if (handler != null) handler(OwnerEdit, e);
        }

        protected internal virtual void RaiseButtonPressed(ButtonPressedEventArgs e)
        {
            var handler = ButtonPressed;
            if (handler != null) handler(OwnerEdit, e);
        }

        private IEnumerable<EditorButton> ButtonList()
        {
            foreach (EditorButton button in buttons) yield return button;
        }

        public override void BeginInit()
        {
            base.BeginInit();
            initializing = true;
        }

        public override void EndInit()
        {
            initializing = false;
            base.EndInit();
        }

        private bool replacingDefaults;

        private void Buttons_CollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            // A designer writes out every button, the default ones too: the buttons it adds while the
            // item initialises take the place of those the constructor made.
            if (initializing && defaultButtons.Count > 0 && !replacingDefaults)
            {
                var defaults = defaultButtons.ToArray();
                defaultButtons.Clear();
                var added = new List<EditorButton>();
                foreach (EditorButton button in buttons)
                    if (Array.IndexOf(defaults, button) < 0) added.Add(button);
                if (added.Count > 0)
                {
                    replacingDefaults = true;
                    try
                    {
                        buttons.BeginUpdate();
                        foreach (var button in defaults) if (buttons.Contains(button)) buttons.Remove(button);
                        buttons.EndUpdate();
                    }
                    finally { replacingDefaults = false; }
                }
            }
            OnPropertiesChanged();
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemButtonEdit;
                if (source == null) return;
                defaultButtons.Clear();
                Buttons.Assign(source.Buttons);
                TextEditStyle = source.TextEditStyle;
                ActionButtonIndex = source.ActionButtonIndex;
                ButtonClick = source.ButtonClick;
                ButtonPressed = source.ButtonPressed;
            }
            finally { EndUpdate(); }
        }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        private string caption = string.Empty;

        public RepositoryItemHyperLinkEdit()
        {
            LinkColor = Color.Blue;
            SingleClick = true;
        }

        public override string EditorTypeName
        {
            get { return "HyperLinkEdit"; }
        }

        /// <summary>A hyperlink editor has no default button.</summary>
        public override void CreateDefaultButton() { }

        /// <summary>Text shown in place of the link's value.</summary>
        [DefaultValue("")]
        public string Caption
        {
            get { return caption; }
            set { caption = value ?? string.Empty; OnPropertiesChanged(); }
        }

        public Color LinkColor { get; set; }

        public bool SingleClick { get; set; }

        public System.Diagnostics.ProcessWindowStyle BrowserWindowStyle { get; set; }

        public Image Image { get; set; }

        public event OpenLinkEventHandler OpenLink;

        protected internal virtual void RaiseOpenLink(OpenLinkEventArgs e)
        {
            var handler = OpenLink;
            if (handler != null) handler(OwnerEdit, e);
        }

        protected override string GetFormattedText(FormatInfo format, object editValue)
        {
            return caption.Length > 0 ? caption : base.GetFormattedText(format, editValue);
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemHyperLinkEdit;
                if (source == null) return;
                Caption = source.Caption;
                LinkColor = source.LinkColor;
                SingleClick = source.SingleClick;
                OpenLink = source.OpenLink;
            }
            finally { EndUpdate(); }
        }
    }

    public class RepositoryItemBaseSpinEdit : RepositoryItemButtonEdit
    {
        public override void CreateDefaultButton()
        {
            Buttons.Add(new EditorButton(ButtonPredefines.SpinUp) { IsDefaultButton = true });
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemBaseSpinEdit
    {
        private decimal minValue, maxValue;

        public RepositoryItemSpinEdit()
        {
            Increment = 1m;
        }

        public override string EditorTypeName
        {
            get { return "SpinEdit"; }
        }

        /// <summary>The lowest value; MinValue and MaxValue both 0 leave the value unbounded.</summary>
        public decimal MinValue
        {
            get { return minValue; }
            set { minValue = value; OnPropertiesChanged(); }
        }

        public decimal MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; OnPropertiesChanged(); }
        }

        public decimal Increment { get; set; }

        /// <summary>
        /// In DevExpress IsFloatValue defaults to true, so a spin editor takes fractional values
        /// unless it is turned off. Here it starts as false because nothing sets it.
        /// </summary>
        public bool IsFloatValue { get; set; }

        /// <summary>A value brought within MinValue and MaxValue.</summary>
        public decimal CheckMinMax(decimal value)
        {
            if (minValue == 0m && maxValue == 0m) return value;
            return Math.Max(minValue, Math.Min(maxValue, value));
        }

        public override object ParseText(string text)
        {
            decimal value;
            if (string.IsNullOrWhiteSpace(text)) return null;
            return decimal.TryParse(text, System.Globalization.NumberStyles.Any, Mask.Culture ?? System.Globalization.CultureInfo.CurrentCulture, out value) ? (object)value : null;
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemSpinEdit;
                if (source == null) return;
                MinValue = source.MinValue;
                MaxValue = source.MaxValue;
                Increment = source.Increment;
                IsFloatValue = source.IsFloatValue;
            }
            finally { EndUpdate(); }
        }
    }

    public class RepositoryItemTimeEdit : RepositoryItemBaseSpinEdit
    {
        private DateTimeMode dateTimeMode = DateTimeMode.DateTime;

        public RepositoryItemTimeEdit()
        {
            Mask.MaskType = MaskType.DateTime;
            Mask.EditMask = "T";
            Mask.UseMaskAsDisplayFormat = true;
            AppearanceDay = new AppearanceObject();
            AppearanceCalendar = new AppearanceObject();
        }

        public override string EditorTypeName
        {
            get { return "TimeEdit"; }
        }

        public DateTimeMode DateTimeMode
        {
            get { return dateTimeMode; }
            set { dateTimeMode = value; OnPropertiesChanged(); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject AppearanceDay { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject AppearanceCalendar { get; private set; }

        public override object ParseText(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            DateTime value;
            if (!string.IsNullOrEmpty(Mask.EditMask) && Mask.EditMask.Length > 1
                && DateTime.TryParseExact(text, Mask.EditMask, Mask.Culture ?? System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out value))
                return value;
            return DateTime.TryParse(text, out value) ? (object)value : null;
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemTimeEdit;
                if (source == null) return;
                DateTimeMode = source.DateTimeMode;
                AppearanceDay.Assign(source.AppearanceDay);
            }
            finally { EndUpdate(); }
        }
    }
}

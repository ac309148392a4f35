// Stand-in for DevExpress.XtraEditors.TextEdit and MemoEdit: an editor whose value is typed into
// an inner WinForms TextBox (MaskBox). Typing sets EditValue at once (through ParseEditValue or
// the input mask: a numeric mask gives a decimal, a date mask a DateTime); a value set from code is
// shown with the display format, or the edit format while the editor has the focus.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>The TextBox inside a text editor.</summary>
    [ToolboxItem(false)]
    public class TextBoxMaskBox : TextBox
    {
        public TextBoxMaskBox(TextEdit owner)
        {
            OwnerEdit = owner;
            BorderStyle = System.Windows.Forms.BorderStyle.None;
        }

        public TextEdit OwnerEdit { get; private set; }

        public string MaskBoxText
        {
            get { return Text; }
            set { Text = value; }
        }
    }

    public class TextEdit : BaseEdit
    {
        private readonly TextBoxMaskBox maskBox;
        private bool updatingText;
        private bool typing;
        private string invalidText;

        public TextEdit()
        {
            maskBox = new TextBoxMaskBox(this);
            maskBox.TextChanged += MaskBox_TextChanged;
            maskBox.KeyDown += MaskBox_KeyDown;
            maskBox.KeyPress += MaskBox_KeyPress;
            maskBox.GotFocus += delegate { UpdateDisplay(); };
            maskBox.LostFocus += delegate { if (!ContainsFocus) UpdateDisplay(); };
            maskBox.MouseWheel += MaskBox_MouseWheel;
            ForwardEvents(maskBox);
            Controls.Add(maskBox);
            Size = DefaultSize;
            ApplyProperties();
            UpdateDisplay();
        }

        public override string EditorTypeName
        {
            get { return "TextEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemTextEdit Properties
        {
            get { return (RepositoryItemTextEdit)base.Properties; }
        }

        protected override Size DefaultSize
        {
            get { return new Size(100, 20); }
        }

        /// <summary>The inner text box.</summary>
        [Browsable(false)]
        public TextBoxMaskBox MaskBox
        {
            get { return maskBox; }
        }

        // ---- text and value ----

        protected override object ConvertTextToValue(string text)
        {
            var value = Properties.ParseText(text);
            // a text that is no value (a date or number mask) keeps the value until validation reports it
            invalidText = value == null && !string.IsNullOrWhiteSpace(text) ? text : null;
            if (invalidText != null) return EditValue;
            if (value is string && ((string)value).Length == 0 && Properties.AllowNullInput == DefaultBoolean.True) return null;
            return value;
        }

        protected override string GetDisplayText()
        {
            if (typing || (maskBox != null && maskBox.Focused)) return maskBox.Text;
            return base.GetDisplayText();
        }

        /// <summary>The text shown while the editor has the focus.</summary>
        protected virtual string GetEditText()
        {
            var value = EditValue;
            if (Properties.IsNullValue(value)) return string.Empty;
            var args = new ConvertEditValueEventArgs(value);
            Properties.RaiseFormatEditValue(args);
            if (args.Handled) return Convert.ToString(args.Value);
            if (Properties.Mask.MaskType != MaskType.None && !string.IsNullOrEmpty(Properties.Mask.EditMask)
                && Properties.Mask.MaskType != MaskType.RegEx && Properties.Mask.MaskType != MaskType.Regular && Properties.Mask.MaskType != MaskType.Simple)
                return Properties.Mask.Format(value);
            return Properties.FormatValue(Properties.EditFormat, value);
        }

        protected override void UpdateDisplay()
        {
            if (maskBox == null || typing) return;
            var text = maskBox.Focused ? GetEditText() : base.GetDisplayText();
            if (maskBox.Text != text)
            {
                updatingText = true;
                try { maskBox.Text = text; }
                finally { updatingText = false; }
            }
            OnTextChanged(EventArgs.Empty);
            Invalidate();
        }

        private void MaskBox_TextChanged(object sender, EventArgs e)
        {
            if (updatingText) return;
            typing = true;
            try
            {
                if (!SetEditValue(ParseText(maskBox.Text), true))
                {
                    typing = false;
                    UpdateDisplay();
                    return;
                }
            }
            finally { typing = false; }
            OnTextChanged(EventArgs.Empty);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            if (invalidText != null && !e.Cancel)
            {
                var text = invalidText;
                invalidText = null;
                if (!OnInvalidValue(text, "Invalid value: " + text))
                {
                    invalidText = text;
                    e.Cancel = true;
                    return;
                }
            }
            else if (!e.Cancel && ErrorText == "Invalid value: " + maskBox.Text) ErrorText = string.Empty;
            base.OnValidating(e);
        }

        private void MaskBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only a numeric mask filters keystrokes in this stub, and only one character at a
            // time, whereas DevExpress masks also restrict what may be typed under date, RegEx,
            // Regular and Simple masks.
            if (Properties.Mask.MaskType != MaskType.Numeric || char.IsControl(e.KeyChar)) return;
            var format = (Properties.Mask.Culture ?? CultureInfo.CurrentCulture).NumberFormat;
            var c = e.KeyChar.ToString();
            if (!char.IsDigit(e.KeyChar) && c != format.NumberDecimalSeparator && c != format.NegativeSign && c != format.NumberGroupSeparator)
                e.Handled = true;
        }

        private void MaskBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Handled || maskBox.Multiline || (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down)) return;
            if (OnSpin(e.KeyCode == Keys.Up)) e.Handled = true;
        }

        private void MaskBox_MouseWheel(object sender, MouseEventArgs e)
        {
            if (Properties.AllowMouseWheel && maskBox.Focused && e.Delta != 0) OnSpin(e.Delta > 0);
        }

        /// <summary>Raises Spin, then lets the editor step its value; true when the spin was used.</summary>
        protected virtual bool OnSpin(bool isUp)
        {
            if (Properties.ReadOnly) return false;
            var args = new SpinEventArgs(isUp);
            Properties.RaiseSpin(args);
            return args.Handled || DoSpin(isUp);
        }

        /// <summary>Steps the value up or down; the text editor has no step.</summary>
        protected virtual bool DoSpin(bool isUp)
        {
            return false;
        }

        // ---- settings and layout ----

        /// <summary>Whether the user may type in the text box.</summary>
        protected virtual bool IsTextEditable
        {
            get { return !Properties.ReadOnly; }
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (maskBox == null) return;
            maskBox.ReadOnly = !IsTextEditable;
            // A MaxLength of 0 caps the text at 32767 characters in this stub, whereas in
            // DevExpress 0 means the length is unlimited.
            maskBox.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            maskBox.PasswordChar = Properties.PasswordChar;
            maskBox.UseSystemPasswordChar = Properties.UseSystemPasswordChar;
            maskBox.CharacterCasing = Properties.CharacterCasing;
            maskBox.HideSelection = Properties.HideSelection;
            maskBox.BackColor = BackColor.A == 255 ? BackColor : ColorBehind();
            maskBox.ForeColor = ForeColor;
            maskBox.Font = Font;
            var alignment = Properties.Appearance.Options.UseTextOptions ? Properties.Appearance.TextOptions.HAlignment : Properties.TextAlignment;
            maskBox.TextAlign = alignment == HorzAlignment.Center ? HorizontalAlignment.Center : alignment == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            maskBox.Enabled = Enabled && Properties.Enabled;
            var memo = Properties as RepositoryItemMemoEdit;
            if (memo != null)
            {
                maskBox.Multiline = true;
                maskBox.WordWrap = memo.WordWrap;
                maskBox.ScrollBars = memo.ScrollBars;
                maskBox.AcceptsReturn = memo.AcceptsReturn;
                maskBox.AcceptsTab = memo.AcceptsTab;
            }
            PerformLayout();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            // A text box cannot be see-through: a transparent editor shows the colour behind it.
            if (maskBox != null) maskBox.BackColor = BackColor.A == 255 ? BackColor : ColorBehind();
        }

        private System.Drawing.Color ColorBehind()
        {
            for (Control parent = Parent; parent != null; parent = parent.Parent)
            {
                if (parent.BackColor.A == 255) return parent.BackColor;
            }
            return System.Drawing.SystemColors.Window;
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            if (maskBox != null) maskBox.ForeColor = ForeColor;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            if (maskBox != null) maskBox.Font = Font;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (maskBox != null) maskBox.Enabled = Enabled && Properties.Enabled;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (maskBox == null) return;
            var area = new Rectangle(2, 2, Math.Max(0, Width - 4), Math.Max(0, Height - 4));
            area = LayoutButtons(area);
            if (maskBox.Multiline) maskBox.Bounds = area;
            else
            {
                var height = Math.Min(area.Height, maskBox.PreferredHeight);
                maskBox.Bounds = new Rectangle(area.X + 1, area.Y + (area.Height - height) / 2, Math.Max(0, area.Width - 1), height);
            }
        }

        /// <summary>Places the editor's buttons inside the given area and returns what is left for the text.</summary>
        protected virtual Rectangle LayoutButtons(Rectangle area)
        {
            return area;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (maskBox.CanFocus) maskBox.Focus();
        }

        // ---- text box members ----

        [Browsable(false)]
        public int SelectionStart
        {
            get { return maskBox.SelectionStart; }
            set { maskBox.SelectionStart = value; }
        }

        [Browsable(false)]
        public int SelectionLength
        {
            get { return maskBox.SelectionLength; }
            set { maskBox.SelectionLength = value; }
        }

        [Browsable(false)]
        public string SelectedText
        {
            get { return maskBox.SelectedText; }
            set { maskBox.SelectedText = value; }
        }

        public bool CanUndo
        {
            get { return maskBox.CanUndo; }
        }

        public override void SelectAll() { maskBox.SelectAll(); }

        public void Select(int start, int length) { maskBox.Select(start, length); }

        public void DeselectAll() { maskBox.DeselectAll(); }

        public void Copy() { maskBox.Copy(); }

        public void Cut() { maskBox.Cut(); }

        public void Paste() { maskBox.Paste(); }

        public void Undo() { maskBox.Undo(); }

        public void ScrollToCaret() { maskBox.ScrollToCaret(); }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            MaskBox.Multiline = true;
            Size = new Size(100, 96);
        }

        public override string EditorTypeName
        {
            get { return "MemoEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemMemoEdit Properties
        {
            get { return (RepositoryItemMemoEdit)base.Properties; }
        }

        public bool UseOptimizedRendering { get; set; }

        public string[] Lines
        {
            get { return MaskBox.Lines; }
            set { Text = value == null ? string.Empty : string.Join(Environment.NewLine, value); }
        }
    }
}

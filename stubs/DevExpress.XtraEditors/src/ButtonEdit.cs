// Stand-in for DevExpress.XtraEditors.ButtonEdit and the editors built on it: HyperLinkEdit,
// SpinEdit and TimeEdit. Each visible EditorButton is shown as a small WinForms button beside the
// text; pressing it (or its shortcut key) raises ButtonPressed and ButtonClick with that button.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    [DefaultEvent("ButtonClick")]
    public class ButtonEdit : TextEdit
    {
        private readonly List<Button> buttonControls = new List<Button>();

        public ButtonEdit()
        {
            KeyDown += ButtonEdit_KeyDown;
            RebuildButtons();
        }

        public override string EditorTypeName
        {
            get { return "ButtonEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemButtonEdit Properties
        {
            get { return (RepositoryItemButtonEdit)base.Properties; }
        }

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        protected override bool IsTextEditable
        {
            get { return base.IsTextEditable && Properties.TextEditStyle == TextEditStyles.Standard; }
        }

        /// <summary>Presses a button as the user would.</summary>
        public void PerformClick(EditorButton button)
        {
            if (button == null || !button.Enabled || !Enabled) return;
            OnClickButton(button);
        }

        /// <summary>What a press of one of the buttons does: raises ButtonPressed and ButtonClick.</summary>
        protected virtual void OnClickButton(EditorButton button)
        {
            // ButtonPressed and ButtonClick are raised together, in that order, for one click or
            // shortcut key here. DevExpress raises ButtonPressed when the button goes down and
            // ButtonClick only after it is released.
            var args = new ButtonPressedEventArgs(button);
            Properties.RaiseButtonPressed(args);
            var pressed = ButtonPressed;
            if (pressed != null) pressed(this, args);
            Properties.RaiseButtonClick(args);
            var click = ButtonClick;
            if (click != null) click(this, args);
        }

        private void ButtonEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Handled) return;
            foreach (EditorButton button in Properties.Buttons)
            {
                if (!button.Visible || !button.Enabled || button.Shortcut == null || !button.Shortcut.IsExist || button.Shortcut.Key != e.KeyData) continue;
                e.Handled = true;
                PerformClick(button);
                return;
            }
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            RebuildButtons();
        }

        /// <summary>The WinForms buttons that show the editor's buttons, in the order of Properties.Buttons.</summary>
        protected IList<Button> ButtonControls
        {
            get { return buttonControls; }
        }

        private void RebuildButtons()
        {
            if (buttonControls == null || Properties == null) return;
            foreach (var control in buttonControls)
            {
                Controls.Remove(control);
                control.Dispose();
            }
            buttonControls.Clear();
            foreach (EditorButton button in Properties.Buttons)
            {
                // Each editor button is a flat child Button with a fixed 7-point font showing its
                // display text or image, not a glyph painted in the skin as in DevExpress.
                var control = new Button
                {
                    Text = button.GetDisplayText(),
                    Image = button.Image,
                    Enabled = button.Enabled && !(Properties.ReadOnly && IsActionButton(button)),
                    Visible = button.Visible,
                    Tag = button,
                    TabStop = false,
                    FlatStyle = FlatStyle.Flat,
                    Margin = Padding.Empty,
                    Padding = Padding.Empty,
                    Font = new Font(FontFamily.GenericSansSerif, 7f),
                };
                control.FlatAppearance.BorderSize = 0;
                var current = button;
                control.Click += delegate { PerformClick(current); };
                buttonControls.Add(control);
                Controls.Add(control);
            }
            PerformLayout();
        }

        /// <summary>Whether a button does the editor's own action (a popup editor's drop-down button).</summary>
        protected virtual bool IsActionButton(EditorButton button)
        {
            return false;
        }

        protected override Rectangle LayoutButtons(Rectangle area)
        {
            if (buttonControls == null) return area;
            int left = area.Left, right = area.Right;
            for (int i = buttonControls.Count - 1; i >= 0; i--)
            {
                var control = buttonControls[i];
                var button = (EditorButton)control.Tag;
                if (!button.Visible || button.IsLeft) continue;
                int width = ButtonWidth(button, area.Height);
                right -= width;
                control.Bounds = new Rectangle(right, area.Top, width, area.Height);
            }
            foreach (var control in buttonControls)
            {
                var button = (EditorButton)control.Tag;
                if (!button.Visible || !button.IsLeft) continue;
                int width = ButtonWidth(button, area.Height);
                control.Bounds = new Rectangle(left, area.Top, width, area.Height);
                left += width;
            }
            return new Rectangle(left, area.Top, Math.Max(0, right - left), area.Height);
        }

        private int ButtonWidth(EditorButton button, int height)
        {
            if (button.Width > 0) return button.Width;
            if (button.Kind == ButtonPredefines.Glyph && button.Image == null && button.Caption.Length > 0)
                return TextRenderer.MeasureText(button.Caption, Font).Width + 6;
            return Math.Max(16, Math.Min(18, height));
        }
    }

    /// <summary>A link: clicking the text (or pressing Enter) raises OpenLink and, unless a handler
    /// marks it handled, opens the value with the system's handler.</summary>
    [DefaultEvent("OpenLink")]
    public class HyperLinkEdit : ButtonEdit
    {
        public HyperLinkEdit()
        {
            MaskBox.Cursor = Cursors.Hand;
            MaskBox.Click += delegate { if (Properties.SingleClick) ShowBrowser(); };
            MaskBox.DoubleClick += delegate { if (!Properties.SingleClick) ShowBrowser(); };
            MaskBox.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; ShowBrowser(); } };
        }

        public override string EditorTypeName
        {
            get { return "HyperLinkEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemHyperLinkEdit Properties
        {
            get { return (RepositoryItemHyperLinkEdit)base.Properties; }
        }

        public event OpenLinkEventHandler OpenLink;

        protected override bool IsTextEditable
        {
            get { return false; }
        }

        /// <summary>Opens the link: raises OpenLink, then starts the value unless it was handled.</summary>
        public void ShowBrowser()
        {
            var args = new OpenLinkEventArgs(EditValue);
            Properties.RaiseOpenLink(args);
            var handler = OpenLink;
            if (handler != null) handler(this, args);
            if (args.Handled || args.EditValue == null) return;
            var target = Convert.ToString(args.EditValue);
            if (string.IsNullOrEmpty(target)) return;
            try { Process.Start(new ProcessStartInfo(target) { UseShellExecute = true, WindowStyle = Properties.BrowserWindowStyle }); }
            catch (Exception ex) when (ex is Win32Exception || ex is InvalidOperationException || ex is System.IO.FileNotFoundException) { }
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (MaskBox == null) return;
            MaskBox.ForeColor = Properties.Appearance.Options.UseForeColor ? Properties.Appearance.ForeColor : Properties.LinkColor;
            MaskBox.Font = new Font(Font, Font.Style | FontStyle.Underline);
        }
    }

    /// <summary>The base of the editors whose value steps up and down.</summary>
    public class BaseSpinEdit : ButtonEdit
    {
        protected override void OnClickButton(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.SpinUp || button.Kind == ButtonPredefines.SpinDown)
            {
                OnSpin(button.Kind == ButtonPredefines.SpinUp);
                return;
            }
            base.OnClickButton(button);
        }
    }

    public class SpinEdit : BaseSpinEdit
    {
        public SpinEdit()
        {
            base.EditValue = 0m;
        }

        public override string EditorTypeName
        {
            get { return "SpinEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemSpinEdit Properties
        {
            get { return (RepositoryItemSpinEdit)base.Properties; }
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

        protected override object NormalizeEditValue(object value)
        {
            if (value == null || value is DBNull) return value;
            decimal number;
            if (value is decimal) number = (decimal)value;
            else
            {
                try { number = Convert.ToDecimal(value); }
                catch (FormatException) { return value; }
                catch (InvalidCastException) { return value; }
            }
            number = Properties.CheckMinMax(number);
            return Properties.IsFloatValue ? number : decimal.Truncate(number);
        }

        protected override bool DoSpin(bool isUp)
        {
            Value = Value + (isUp ? Properties.Increment : -Properties.Increment);
            IsModified = true;
            return true;
        }

        public override void SelectAll()
        {
            base.SelectAll();
        }
    }

    public class TimeEdit : BaseSpinEdit
    {
        public override string EditorTypeName
        {
            get { return "TimeEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemTimeEdit Properties
        {
            get { return (RepositoryItemTimeEdit)base.Properties; }
        }

        /// <summary>The value as a time; a null value reads as the current date at midnight.</summary>
        public DateTime Time
        {
            get
            {
                var value = EditValue;
                if (value is DateTime) return (DateTime)value;
                if (value is TimeSpan) return DateTime.Today.Add((TimeSpan)value);
                DateTime parsed;
                return value != null && DateTime.TryParse(Convert.ToString(value), out parsed) ? parsed : DateTime.Today;
            }
            set { EditValue = value; }
        }

        protected override object NormalizeEditValue(object value)
        {
            var text = value as string;
            if (text != null) return Properties.ParseText(text);
            return value;
        }

        protected override bool DoSpin(bool isUp)
        {
            // Each spin moves the time by one minute wherever the caret is, while DevExpress steps
            // the hour, minute or second part that the caret is in.
            Time = Time.AddMinutes(isUp ? 1 : -1);
            IsModified = true;
            return true;
        }
    }
}

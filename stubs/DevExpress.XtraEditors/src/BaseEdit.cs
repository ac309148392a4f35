// Stand-in for DevExpress.XtraEditors.BaseEdit: the base of every editor. It holds EditValue,
// raises EditValueChanging (which may cancel or change the value) and EditValueChanged (the
// event WinForms data binding listens to for "EditValue"), shows an error text through an
// ErrorProvider, and takes its settings from Properties, a repository item created through the
// registration table under EditorTypeName.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    [DefaultProperty("EditValue")]
    [DefaultEvent("EditValueChanged")]
    [DefaultBindingProperty("EditValue")]
    public class BaseEdit : BaseControl
    {
        private readonly RepositoryItem properties;
        private object editValue;
        private object oldEditValue;
        private string errorText = string.Empty;
        private ErrorType errorType = ErrorType.Default;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private ErrorIconAlignment errorIconAlignment = ErrorIconAlignment.MiddleRight;
        private int propertiesLock;

        public BaseEdit()
        {
            properties = CreateRepositoryItem();
            properties.SetOwnerEdit(this);
            InitializeDefaultProperties();
            SetStyle(ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);
            TabStop = true;
            BackColor = SystemColors.Window;
        }

        /// <summary>The registered name of this editor; a custom editor names its own registration.</summary>
        [Browsable(false)]
        public virtual string EditorTypeName
        {
            get { return "BaseEdit"; }
        }

        /// <summary>A new repository item of the type registered for EditorTypeName.</summary>
        protected virtual RepositoryItem CreateRepositoryItem()
        {
            var info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
            return info != null ? info.CreateRepositoryItem() : new RepositoryItem();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItem Properties
        {
            get { return properties; }
        }

        /// <summary>Sets an editor's own defaults on its new repository item (called once, as it is created).</summary>
        protected virtual void InitializeDefaultProperties() { }

        /// <summary>The editor's border (its repository item's BorderStyle).</summary>
        public BorderStyles BorderStyle
        {
            get { return Properties.BorderStyle; }
            set { Properties.BorderStyle = value; }
        }

        /// <summary>The menu manager (a bar manager) whose menus the editor shows.</summary>
        public Utils.Menu.IDXMenuManager MenuManager { get; set; }

        /// <summary>Whether a layout control sizes the editor to its content.</summary>
        [DefaultValue(true)]
        public bool AutoSizeInLayoutControl { get; set; } = true;

        // ---- the value ----

        [Bindable(true)]
        [DefaultValue(null)]
        public virtual object EditValue
        {
            get { return editValue; }
            set { SetEditValue(value, false); }
        }

        [Browsable(false)]
        public object OldEditValue
        {
            get { return oldEditValue; }
        }

        /// <summary>Whether the user has changed the value since it was last set from code.</summary>
        [Browsable(false)]
        public virtual bool IsModified { get; set; }

        [Browsable(false)]
        public bool IsEditorActive
        {
            get { return ContainsFocus; }
        }

        /// <summary>Sets the value: raises EditValueChanging (which may cancel or change it), stores it,
        /// shows it and raises EditValueChanged. Returns whether the value was taken.</summary>
        protected virtual bool SetEditValue(object value, bool byUser)
        {
            value = NormalizeEditValue(value);
            if (Equals(editValue, value) && (editValue == null || editValue.GetType() == value.GetType())) return true;
            var changing = new ChangingEventArgs(editValue, value);
            OnEditValueChanging(changing);
            if (changing.Cancel)
            {
                UpdateDisplay();
                return false;
            }
            oldEditValue = editValue;
            editValue = changing.NewValue;
            if (byUser) IsModified = true;
            OnEditValueUpdated();
            UpdateDisplay();
            OnEditValueChanged();
            return true;
        }

        /// <summary>The form of a value that the editor keeps (for example a number kept as decimal).</summary>
        protected virtual object NormalizeEditValue(object value)
        {
            return value;
        }

        /// <summary>Runs after a new value is stored, before it is shown.</summary>
        protected virtual void OnEditValueUpdated() { }

        protected virtual void OnEditValueChanging(ChangingEventArgs e)
        {
            Properties.RaiseEditValueChanging(e);
            var handler = EditValueChanging;
            if (handler != null) handler(this, e);
        }

        protected virtual void OnEditValueChanged()
        {
            Properties.RaiseEditValueChanged(EventArgs.Empty);
            var handler = EditValueChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        /// <summary>Raised on validation when the typed text is no valid value; the handler picks what happens.</summary>
        public event InvalidValueExceptionEventHandler InvalidValue;

        /// <summary>Raises InvalidValue and does what its ExceptionMode says; false keeps the focus in the editor.</summary>
        protected bool OnInvalidValue(object value, string errorText)
        {
            var args = new InvalidValueExceptionEventArgs(errorText, value);
            var handler = InvalidValue;
            if (handler != null) handler(this, args);
            switch (args.ExceptionMode)
            {
                case ExceptionMode.Ignore:
                    UpdateDisplay();
                    return true;
                case ExceptionMode.NoAction:
                    return false;
                case ExceptionMode.ThrowException:
                    throw args.Exception ?? new FormatException(args.ErrorText);
                default:
                    ErrorText = args.ErrorText;
                    return false;
            }
        }

        public event CustomDisplayTextEventHandler CustomDisplayText
        {
            add { Properties.CustomDisplayText += value; }
            remove { Properties.CustomDisplayText -= value; }
        }

        public event ConvertEditValueEventHandler ParseEditValue
        {
            add { Properties.ParseEditValue += value; }
            remove { Properties.ParseEditValue -= value; }
        }

        public event ConvertEditValueEventHandler FormatEditValue
        {
            add { Properties.FormatEditValue += value; }
            remove { Properties.FormatEditValue -= value; }
        }

        /// <summary>The editor's text: the display text of its value.</summary>
        [Bindable(true)]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text
        {
            get { return properties == null ? base.Text : GetDisplayText(); }
            set
            {
                if (properties == null) base.Text = value;
                else SetEditValue(ParseText(value), false);
            }
        }

        /// <summary>The text shown for the current value.</summary>
        protected virtual string GetDisplayText()
        {
            return Properties.GetDisplayText(EditValue);
        }

        /// <summary>The value a text stands for; ParseEditValue may supply it.</summary>
        protected virtual object ParseText(string text)
        {
            var args = new ConvertEditValueEventArgs(text);
            Properties.RaiseParseEditValue(args);
            return args.Handled ? args.Value : ConvertTextToValue(text);
        }

        protected virtual object ConvertTextToValue(string text)
        {
            return text;
        }

        /// <summary>Shows the current value in the editor's inner controls.</summary>
        protected virtual void UpdateDisplay()
        {
            base.Text = GetDisplayText();
            Invalidate();
        }

        private string lastText;

        protected override void OnTextChanged(EventArgs e)
        {
            // raised once per change of the shown text, however the change came
            var text = Text;
            if (text == lastText) return;
            lastText = text;
            base.OnTextChanged(e);
        }

        /// <summary>Called by the repository item when one of its settings changes.</summary>
        protected internal virtual void OnPropertiesChanged()
        {
            if (propertiesLock > 0) return;
            propertiesLock++;
            try
            {
                ApplyProperties();
                UpdateDisplay();
            }
            finally { propertiesLock--; }
        }

        /// <summary>Puts the repository item's settings (read-only state, colours, font) on the control.</summary>
        protected virtual void ApplyProperties()
        {
            var appearance = Properties.ReadOnly && Properties.AppearanceReadOnly.Options.UseBackColor ? Properties.AppearanceReadOnly : Properties.Appearance;
            if (appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty) BackColor = appearance.BackColor;
            if (appearance.Options.UseForeColor && !appearance.ForeColor.IsEmpty) ForeColor = appearance.ForeColor;
            if (Properties.Appearance.Options.UseFont) Font = Properties.Appearance.Font;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            OnPropertiesChanged();
            // bound before it had a parent (a form built from XML): Mono's Windows Forms binds it only
            // when its binding context changes, as .NET's does once the parent chain gives it one
            if (DataBindings.Count > 0) OnBindingContextChanged(EventArgs.Empty);
        }

        public override void EndInit()
        {
            base.EndInit();
            OnPropertiesChanged();
        }

        /// <summary>Reads the value as the editor would show it after the user typed the given text.</summary>
        public virtual void SelectAll() { }

        public virtual void Reset()
        {
            EditValue = null;
        }

        /// <summary>Raises Validating for the editor; returns false when a handler cancels.</summary>
        public virtual bool DoValidate()
        {
            var args = new CancelEventArgs();
            OnValidating(args);
            if (!args.Cancel) OnValidated(EventArgs.Empty);
            return !args.Cancel;
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            Properties.RaiseValidating(e);
        }

        // ---- the error shown beside the editor ----

        [DefaultValue("")]
        public virtual string ErrorText
        {
            get { return errorText; }
            set
            {
                errorText = value ?? string.Empty;
                ShowError();
            }
        }

        public ErrorType ErrorIconType
        {
            get { return errorType; }
            set { errorType = value; ShowError(); }
        }

        public ErrorIconAlignment ErrorIconAlignment
        {
            get { return errorIconAlignment; }
            set { errorIconAlignment = value; ShowError(); }
        }

        private void ShowError()
        {
            if (errorProvider == null)
            {
                if (errorText.Length == 0) return;
                errorProvider = new System.Windows.Forms.ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
            }
            errorProvider.Icon = DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider.GetErrorIcon(errorType);
            errorProvider.SetIconAlignment(this, errorIconAlignment);
            errorProvider.SetError(this, errorText);
        }

        // ---- events of the inner controls, raised for the editor as well ----

        /// <summary>Makes an inner control's keys, clicks and mouse presses the editor's own.</summary>
        protected void ForwardEvents(Control inner)
        {
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            inner.MouseDown += (s, e) => OnMouseDown(TranslateMouse(inner, e));
            inner.MouseUp += (s, e) => OnMouseUp(TranslateMouse(inner, e));
            inner.MouseClick += (s, e) => OnMouseClick(TranslateMouse(inner, e));
            inner.MouseEnter += (s, e) => OnMouseEnter(e);
            inner.MouseLeave += (s, e) => OnMouseLeave(e);
            inner.MouseHover += (s, e) => OnMouseHover(e);
        }

        private MouseEventArgs TranslateMouse(Control inner, MouseEventArgs e)
        {
            return new DXMouseEventArgs(e.Button, e.Clicks, e.X + inner.Left, e.Y + inner.Top, e.Delta);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            Properties.RaiseKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            Properties.RaiseKeyUp(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            Properties.RaiseKeyPress(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Properties.RaiseClick(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            Properties.RaiseDoubleClick(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            Properties.RaiseEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            Properties.RaiseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Properties.RaiseMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Properties.RaiseMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Properties.BorderStyle != BorderStyles.NoBorder)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (errorProvider != null) errorProvider.Dispose();
                properties.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

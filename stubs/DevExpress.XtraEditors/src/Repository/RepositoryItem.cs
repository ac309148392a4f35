// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItem: the settings and events of an
// editor, kept apart from the control so that a grid column can share them. An editor creates its
// item through the registration table, owns it (OwnerEdit) and shows each change of it.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;

namespace DevExpress.XtraEditors.Repository
{
    [ToolboxItem(false)]
    public class RepositoryItem : Component, ISupportInitialize
    {
        private int updateCount;
        private bool changedWhileLocked;
        private bool readOnly, allowFocused = true, autoHeight = true, enabled = true;
        private BorderStyles borderStyle;

        public RepositoryItem()
        {
            Appearance = CreateAppearance();
            AppearanceDisabled = CreateAppearance();
            AppearanceFocused = CreateAppearance();
            AppearanceReadOnly = CreateAppearance();
            DisplayFormat = new FormatInfo();
            EditFormat = new FormatInfo();
            DisplayFormat.Changed += delegate { OnPropertiesChanged(); };
            EditFormat.Changed += delegate { OnPropertiesChanged(); };
            LookAndFeel = new UserLookAndFeel(this);
            Name = string.Empty;
        }

        private AppearanceObject CreateAppearance()
        {
            var appearance = new AppearanceObject();
            appearance.Changed += delegate { OnPropertiesChanged(); };
            return appearance;
        }

        /// <summary>The registered name of the editor this item belongs to.</summary>
        [Browsable(false)]
        public virtual string EditorTypeName
        {
            get { return string.Empty; }
        }

        [Browsable(false)]
        public BaseEdit OwnerEdit { get; private set; }

        internal void SetOwnerEdit(BaseEdit edit)
        {
            OwnerEdit = edit;
        }

        public string Name { get; set; }

        public object Tag { get; set; }

        [DefaultValue(false)]
        public virtual bool ReadOnly
        {
            get { return readOnly; }
            set { if (readOnly != value) { readOnly = value; OnPropertiesChanged(); } }
        }

        [DefaultValue(true)]
        public virtual bool Enabled
        {
            get { return enabled; }
            set { if (enabled != value) { enabled = value; OnPropertiesChanged(); } }
        }

        [DefaultValue(true)]
        public bool AllowFocused
        {
            get { return allowFocused; }
            set { if (allowFocused != value) { allowFocused = value; OnPropertiesChanged(); } }
        }

        [DefaultValue(true)]
        public virtual bool AutoHeight
        {
            get { return autoHeight; }
            // Unlike the other settings of this stub, a change of AutoHeight does not call
            // OnPropertiesChanged, so the owner editor and PropertiesChanged handlers are not told
            // of it. In DevExpress a change of AutoHeight is reported like any other property
            // change.
            set { autoHeight = value; }
        }

        public virtual BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { if (borderStyle != value) { borderStyle = value; OnPropertiesChanged(); } }
        }

        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public AccessibleRole AccessibleRole { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject AppearanceDisabled { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject AppearanceFocused { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject AppearanceReadOnly { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public FormatInfo DisplayFormat { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public FormatInfo EditFormat { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get; private set; }

        public ContextMenuStrip ContextMenuStrip { get; set; }

        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }

        public bool UseParentBackground { get; set; }

        // ---- events: raised by the owner editor (sender), after its own state has changed ----

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event ConvertEditValueEventHandler ParseEditValue;
        public event ConvertEditValueEventHandler FormatEditValue;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler Enter;
        public event EventHandler Leave;
        public event CancelEventHandler Validating;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event EventHandler PropertiesChanged;

        protected internal virtual void RaiseEditValueChanged(EventArgs e)
        {
            var handler = EditValueChanged;
            if (handler != null) handler(OwnerEdit, e);
        }

        protected internal virtual void RaiseEditValueChanging(ChangingEventArgs e)
        {
            var handler = EditValueChanging;
            if (handler != null) handler(OwnerEdit, e);
        }

        protected internal virtual void RaiseParseEditValue(ConvertEditValueEventArgs e)
        {
            var handler = ParseEditValue;
            if (handler != null) handler(OwnerEdit, e);
        }

        protected internal virtual void RaiseFormatEditValue(ConvertEditValueEventArgs e)
        {
            var handler = FormatEditValue;
            if (handler != null) handler(OwnerEdit, e);
        }

        protected internal virtual void RaiseCustomDisplayText(CustomDisplayTextEventArgs e)
        {
            var handler = CustomDisplayText;
            if (handler != null) handler(OwnerEdit, e);
        }

        protected internal virtual void RaiseClick(EventArgs e) { var h = Click; if (h != null) h(OwnerEdit, e); }
        protected internal virtual void RaiseDoubleClick(EventArgs e) { var h = DoubleClick; if (h != null) h(OwnerEdit, e); }
        protected internal virtual void RaiseKeyDown(KeyEventArgs e) { var h = KeyDown; if (h != null) h(OwnerEdit, e); }
        protected internal virtual void RaiseKeyUp(KeyEventArgs e) { var h = KeyUp; if (h != null) h(OwnerEdit, e); }
        protected internal virtual void RaiseKeyPress(KeyPressEventArgs e) { var h = KeyPress; if (h != null) h(OwnerEdit, e); }
        protected internal virtual void RaiseEnter(EventArgs e) { var h = Enter; if (h != null) h(OwnerEdit, e); }
        protected internal virtual void RaiseLeave(EventArgs e) { var h = Leave; if (h != null) h(OwnerEdit, e); }
        protected internal virtual void RaiseValidating(CancelEventArgs e) { var h = Validating; if (h != null) h(OwnerEdit, e); }
        protected internal virtual void RaiseMouseDown(MouseEventArgs e) { var h = MouseDown; if (h != null) h(OwnerEdit, e); }
        protected internal virtual void RaiseMouseUp(MouseEventArgs e) { var h = MouseUp; if (h != null) h(OwnerEdit, e); }

        // ---- updates ----

        [Browsable(false)]
        public bool IsLockUpdate
        {
            get { return updateCount > 0; }
        }

        public virtual void BeginUpdate() { updateCount++; }

        public virtual void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0 && changedWhileLocked) OnPropertiesChanged();
        }

        public virtual void CancelUpdate()
        {
            if (updateCount > 0) updateCount--;
        }

        public virtual void BeginInit() { BeginUpdate(); }

        public virtual void EndInit() { EndUpdate(); }

        /// <summary>Tells the owner editor to show the item's new settings.</summary>
        protected virtual void OnPropertiesChanged()
        {
            if (updateCount > 0)
            {
                changedWhileLocked = true;
                return;
            }
            changedWhileLocked = false;
            if (OwnerEdit != null) OwnerEdit.OnPropertiesChanged();
            var handler = PropertiesChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        // ---- copying, editor creation and display text ----

        public virtual void Assign(RepositoryItem item)
        {
            if (item == null) return;
            BeginUpdate();
            try
            {
                Name = item.Name;
                Tag = item.Tag;
                ReadOnly = item.ReadOnly;
                Enabled = item.Enabled;
                AllowFocused = item.AllowFocused;
                AutoHeight = item.AutoHeight;
                BorderStyle = item.BorderStyle;
                AccessibleName = item.AccessibleName;
                AccessibleDescription = item.AccessibleDescription;
                Appearance.Assign(item.Appearance);
                AppearanceDisabled.Assign(item.AppearanceDisabled);
                AppearanceFocused.Assign(item.AppearanceFocused);
                AppearanceReadOnly.Assign(item.AppearanceReadOnly);
                DisplayFormat.Assign(item.DisplayFormat);
                EditFormat.Assign(item.EditFormat);
                LookAndFeel.Assign(item.LookAndFeel);
                ContextMenuStrip = item.ContextMenuStrip;
                EditValueChangedFiringMode = item.EditValueChangedFiringMode;
                EditValueChanged = item.EditValueChanged;
                EditValueChanging = item.EditValueChanging;
                ParseEditValue = item.ParseEditValue;
                FormatEditValue = item.FormatEditValue;
                CustomDisplayText = item.CustomDisplayText;
                Click = item.Click;
                DoubleClick = item.DoubleClick;
                KeyDown = item.KeyDown;
                KeyUp = item.KeyUp;
                KeyPress = item.KeyPress;
                Validating = item.Validating;
            }
            finally { EndUpdate(); }
        }

        /// <summary>A new editor of this item's kind with a copy of its settings (a grid's in-place editor).</summary>
        public virtual BaseEdit CreateEditor()
        {
            var info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
            var edit = info != null ? info.CreateEditor() : new TextEdit();
            edit.Properties.Assign(this);
            return edit;
        }

        public virtual RepositoryItem Clone()
        {
            var copy = (RepositoryItem)Activator.CreateInstance(GetType());
            copy.Assign(this);
            return copy;
        }

        /// <summary>The text this item shows for a value, after CustomDisplayText.</summary>
        public virtual string GetDisplayText(object editValue)
        {
            return GetDisplayText(DisplayFormat, editValue);
        }

        public virtual string GetDisplayText(FormatInfo format, object editValue)
        {
            var text = GetFormattedText(format, editValue);
            var args = new CustomDisplayTextEventArgs(editValue, text);
            RaiseCustomDisplayText(args);
            return args.DisplayText;
        }

        /// <summary>The text of a value under a format, without CustomDisplayText (an editor's text while it is edited).</summary>
        internal string FormatValue(FormatInfo format, object editValue)
        {
            return GetFormattedText(format, editValue);
        }

        /// <summary>The text of a value under a format, before CustomDisplayText.</summary>
        protected virtual string GetFormattedText(FormatInfo format, object editValue)
        {
            return (format ?? DisplayFormat).GetDisplayText(editValue);
        }

        /// <summary>Whether a value counts as no value.</summary>
        public virtual bool IsNullValue(object editValue)
        {
            return editValue == null || editValue is DBNull;
        }
    }

    /// <summary>A set of repository items a form keeps for its grids.</summary>
    public class RepositoryItemCollection : System.Collections.CollectionBase
    {
        public RepositoryItem this[int index]
        {
            get { return (RepositoryItem)List[index]; }
        }

        public RepositoryItem this[string name]
        {
            get
            {
                foreach (RepositoryItem item in List)
                    if (item.Name == name) return item;
                return null;
            }
        }

        public int Add(RepositoryItem item) { return List.Contains(item) ? List.IndexOf(item) : List.Add(item); }

        public RepositoryItem Add(string editorName)
        {
            var info = EditorRegistrationInfo.Default.Editors[editorName];
            if (info == null) return null;
            var item = info.CreateRepositoryItem();
            Add(item);
            return item;
        }

        public void AddRange(RepositoryItem[] items)
        {
            foreach (var item in items) Add(item);
        }

        public void Remove(RepositoryItem item) { List.Remove(item); }

        public bool Contains(RepositoryItem item) { return List.Contains(item); }

        public int IndexOf(RepositoryItem item) { return List.IndexOf(item); }
    }

    public class EditorsRepositoryBase : Component, ISupportInitialize
    {
        public EditorsRepositoryBase()
        {
            Items = new RepositoryItemCollection();
        }

        public EditorsRepositoryBase(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemCollection Items { get; private set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>The repository component a form shares among its grids.</summary>
    public class PersistentRepository : EditorsRepositoryBase
    {
        public PersistentRepository() { }

        public PersistentRepository(IContainer container) : base(container) { }
    }
}

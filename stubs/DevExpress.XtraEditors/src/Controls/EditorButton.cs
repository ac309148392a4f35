// Stand-in for DevExpress.XtraEditors.Controls.EditorButton and EditorButtonCollection: the
// buttons of a ButtonEdit and the editors built on it. The editor shows each visible button as a
// small WinForms button and rebuilds them when the collection or a button changes.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EditorButton
    {
        private ButtonPredefines kind;
        private string caption = string.Empty;
        private int width = -1;
        private bool enabled = true, visible = true, isLeft, isDefaultButton;
        private ImageLocation imageLocation = ImageLocation.MiddleCenter;
        private Image image;

        public EditorButton() : this(ButtonPredefines.Ellipsis) { }

        public EditorButton(ButtonPredefines kind) : this(kind, string.Empty, -1, true, true, false, ImageLocation.MiddleCenter, null) { }

        public EditorButton(ButtonPredefines kind, string caption) : this(kind, caption, -1, true, true, false, ImageLocation.MiddleCenter, null) { }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image)
            : this(kind, caption, width, enabled, visible, isLeft, imageLocation, image, new KeyShortcut(), null, string.Empty, null, null) { }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation,
            Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip)
        {
            this.kind = kind;
            this.caption = caption ?? string.Empty;
            this.width = width;
            this.enabled = enabled;
            this.visible = visible;
            this.isLeft = isLeft;
            this.imageLocation = imageLocation;
            this.image = image;
            Shortcut = shortcut ?? new KeyShortcut();
            Appearance = new SerializableAppearanceObject();
            if (appearance != null) Appearance.Assign(appearance);
            ToolTip = toolTip ?? string.Empty;
            Tag = tag;
            SuperTip = superTip;
        }

        /// <summary>
        /// The enableImageTransparency argument is ignored in this stub. In DevExpress this
        /// constructor keeps it in the button's EnableImageTransparency property.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation,
            Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
            : this(kind, caption, width, enabled, visible, isLeft, imageLocation, image, shortcut, appearance, toolTip, tag, superTip) { }

        private void Set<T>(ref T field, T value)
        {
            if (Equals(field, value)) return;
            field = value;
            OnChanged();
        }

        public ButtonPredefines Kind { get { return kind; } set { Set(ref kind, value); } }
        public string Caption { get { return caption; } set { Set(ref caption, value ?? string.Empty); } }
        public int Width { get { return width; } set { Set(ref width, value); } }
        public bool Enabled { get { return enabled; } set { Set(ref enabled, value); } }
        public bool Visible { get { return visible; } set { Set(ref visible, value); } }
        public bool IsLeft { get { return isLeft; } set { Set(ref isLeft, value); } }
        public bool IsDefaultButton { get { return isDefaultButton; } set { Set(ref isDefaultButton, value); } }
        public ImageLocation ImageLocation { get { return imageLocation; } set { Set(ref imageLocation, value); } }
        public Image Image { get { return image; } set { Set(ref image, value); } }
        public KeyShortcut Shortcut { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; private set; }

        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }

        [Browsable(false)]
        public EditorButtonCollection Collection { get; internal set; }

        [Browsable(false)]
        public int Index
        {
            get { return Collection == null ? -1 : Collection.IndexOf(this); }
        }

        public event EventHandler Changed;

        protected virtual void OnChanged()
        {
            var handler = Changed;
            if (handler != null) handler(this, EventArgs.Empty);
            if (Collection != null) Collection.RaiseChanged();
        }

        public virtual void Assign(EditorButton source)
        {
            kind = source.kind;
            caption = source.caption;
            width = source.width;
            enabled = source.enabled;
            visible = source.visible;
            isLeft = source.isLeft;
            isDefaultButton = source.isDefaultButton;
            imageLocation = source.imageLocation;
            image = source.image;
            Shortcut = source.Shortcut;
            Appearance.Assign(source.Appearance);
            ToolTip = source.ToolTip;
            Tag = source.Tag;
            SuperTip = source.SuperTip;
            OnChanged();
        }

        /// <summary>The text shown on the button: its caption, or a sign for its kind.</summary>
        public string GetDisplayText()
        {
            if (Kind == ButtonPredefines.Glyph) return Image != null ? string.Empty : Caption;
            switch (Kind)
            {
                case ButtonPredefines.Combo:
                case ButtonPredefines.DropDown:
                case ButtonPredefines.Down:
                case ButtonPredefines.SpinDown: return "\u25BE";
                case ButtonPredefines.Up:
                case ButtonPredefines.SpinUp: return "\u25B4";
                case ButtonPredefines.Left:
                case ButtonPredefines.SpinLeft: return "<";
                case ButtonPredefines.Right:
                case ButtonPredefines.SpinRight: return ">";
                case ButtonPredefines.Close:
                case ButtonPredefines.Delete:
                case ButtonPredefines.Clear: return "\u00D7";
                case ButtonPredefines.Plus: return "+";
                case ButtonPredefines.Minus: return "-";
                case ButtonPredefines.OK: return "OK";
                case ButtonPredefines.Search: return "?";
                case ButtonPredefines.Undo: return "\u21B6";
                case ButtonPredefines.Redo: return "\u21B7";
                case ButtonPredefines.Separator: return string.Empty;
                default: return "...";
            }
        }

        public override string ToString()
        {
            return Kind.ToString();
        }
    }

    public class EditorButtonCollection : CollectionBase
    {
        private int updateCount;

        public EditorButton this[int index]
        {
            get { return (EditorButton)List[index]; }
        }

        public event CollectionChangeEventHandler CollectionChanged;

        public int Add(EditorButton button) { return List.Add(button); }

        public void AddRange(EditorButton[] buttons)
        {
            BeginUpdate();
            try { foreach (var button in buttons) Add(button); }
            finally { EndUpdate(); }
        }

        public void Insert(int index, EditorButton button) { List.Insert(index, button); }

        public void Remove(EditorButton button) { List.Remove(button); }

        public bool Contains(EditorButton button) { return List.Contains(button); }

        public int IndexOf(EditorButton button) { return List.IndexOf(button); }

        public int VisibleCount
        {
            get
            {
                int count = 0;
                foreach (EditorButton button in List) if (button.Visible) count++;
                return count;
            }
        }

        public void BeginUpdate() { updateCount++; }

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0) RaiseChanged();
        }

        public void Assign(EditorButtonCollection source)
        {
            BeginUpdate();
            try
            {
                Clear();
                foreach (EditorButton button in source)
                {
                    var copy = new EditorButton();
                    copy.Assign(button);
                    Add(copy);
                }
            }
            finally { EndUpdate(); }
        }

        internal void RaiseChanged()
        {
            if (updateCount > 0) return;
            var handler = CollectionChanged;
            if (handler != null) handler(this, new CollectionChangeEventArgs(CollectionChangeAction.Refresh, null));
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((EditorButton)value).Collection = this;
            RaiseChanged();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((EditorButton)value).Collection = null;
            RaiseChanged();
        }

        protected override void OnClearComplete() { RaiseChanged(); }
    }
}

// Stand-in for the layout items of DevExpress.XtraLayout: BaseLayoutItem and the items that sit in
// a layout group (LayoutControlItem holds a control and its caption; EmptySpaceItem, SimpleSeparator
// and SplitterItem take up room). An item keeps its place (Location and Size, relative to the
// client area of its group) and its caption settings; the LayoutControl places its control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;
using Padding = DevExpress.XtraLayout.Utils.Padding;

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, Custom }

    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize }

    [ToolboxItem(false), DesignTimeVisible(false)]
    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        private string text;
        private Point location;
        private Size size;
        private Padding? padding;
        private LayoutVisibility visibility = LayoutVisibility.Always;
        private bool textVisible = true;

        /// <summary>The group or tabbed group that holds this item.</summary>
        internal BaseLayoutItem Container { get; set; }

        /// <summary>Set when the item was added without a size: it then takes the width of its group.</summary>
        internal bool AutoWidth { get; set; }

        /// <summary>Where the last layout pass put the item, in the layout control's coordinates.</summary>
        internal Rectangle Bounds { get; set; }

        public string Name { get; set; }
        public string CustomizationFormText { get; set; }
        public object Tag { get; set; }
        public bool AllowHotTrack { get; set; }
        public bool AllowHide { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public virtual Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Padding Spacing { get; set; }
        public Size TextSize { get; set; }
        public Locations TextLocation { get; set; }
        public int TextToControlDistance { get; set; } = 5;

        public virtual string Text
        {
            get { return text ?? Name; }
            set { text = value; Changed(); }
        }

        public bool TextVisible
        {
            get { return textVisible; }
            set { textVisible = value; Changed(); }
        }

        public Point Location
        {
            get { return location; }
            set { location = value; Changed(); }
        }

        public Size Size
        {
            get { return size; }
            set { size = value; AutoWidth = false; Changed(); }
        }

        /// <summary>The space between the item's edge and its content; 2 on every side unless set.</summary>
        public Padding Padding
        {
            get { return padding ?? DefaultPadding; }
            set { padding = value; Changed(); }
        }

        internal bool PaddingSet { get { return padding.HasValue; } }

        protected virtual Padding DefaultPadding { get { return new Padding(2); } }

        public LayoutVisibility Visibility
        {
            get { return visibility; }
            set
            {
                if (visibility == value) return;
                visibility = value;
                var owner = Owner;
                if (owner != null) owner.OnLayoutChanged();
            }
        }

        /// <summary>Whether the item is shown: its own visibility, its groups' and that it is in the layout.</summary>
        public bool Visible
        {
            get
            {
                if (!LayoutVisibilityConvertor.ToBoolean(visibility)) return false;
                if (Container != null) return Container.Visible && Container.ShowsChild(this);
                return Owner != null && Owner.Root == this;
            }
        }

        internal LayoutGroup Parent
        {
            get { return Container as LayoutGroup ?? (Container != null ? Container.Parent : null); }
        }

        /// <summary>The layout control this item is placed in (through its groups), if any.</summary>
        internal virtual LayoutControl Owner
        {
            get { return Container != null ? Container.Owner : null; }
        }

        /// <summary>The height the item takes in the layout.</summary>
        internal virtual int ActualHeight { get { return size.Height; } }

        internal virtual bool ShowsChild(BaseLayoutItem child) { return true; }
        internal virtual void RemoveChild(BaseLayoutItem child) { }
        internal virtual void ChildrenChanged() { Changed(); }

        protected void Changed()
        {
            var owner = Owner;
            if (owner != null) owner.Arrange();
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Container != null) Container.RemoveChild(this);
            base.Dispose(disposing);
        }

        public override string ToString() { return Text; }
    }

    /// <summary>An item that holds one control, with its caption beside or above it.</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        private Control control;
        private bool contentVisible = true;

        public LayoutControlItem() { }

        /// <summary>Adds the control to the layout control and the item below the root group's items.</summary>
        public LayoutControlItem(LayoutControl layoutControl, Control control)
        {
            Control = control;
            if (control.Parent != layoutControl) layoutControl.Controls.Add(control);
            layoutControl.AddItem(this);
        }

        public Control Control
        {
            get { return control; }
            set { control = value; Changed(); }
        }

        /// <summary>When false the control is hidden but the item keeps its room.</summary>
        public bool ContentVisible
        {
            get { return contentVisible; }
            set { contentVisible = value; Changed(); }
        }

        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public TextAlignModeItem TextAlignMode { get; set; }
        public ContentAlignment ControlAlignment { get; set; } = ContentAlignment.TopLeft;
        public bool FillControlToClientArea { get; set; } = true;
        public Image Image { get; set; }
        public ContentAlignment ImageAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public int ImageToTextDistance { get; set; } = 5;
    }

    /// <summary>Blank room in a layout.</summary>
    public class EmptySpaceItem : LayoutControlItem
    {
        public EmptySpaceItem() { TextVisible = false; }

        public bool TrimClientAreaToControl { get; set; }
    }

    /// <summary>A line of text in the layout (its Text), with no control.</summary>
    public class SimpleLabelItem : LayoutControlItem
    {
    }

    /// <summary>A thin line between items.</summary>
    public class SimpleSeparator : LayoutControlItem
    {
        public SimpleSeparator() { TextVisible = false; }
    }

    /// <summary>The room between items that a user drags to resize them; here it only takes its room.</summary>
    public class SplitterItem : BaseLayoutItem
    {
        public SplitterItem() { TextVisible = false; }
    }
}

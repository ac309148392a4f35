// Stand-in for DevExpress.XtraEditors' base controls and containers: BaseControl, BaseStyleControl,
// IStyleController/StyleController, XtraForm, XtraUserControl, XtraScrollableControl, XtraPanel, PanelControl,
// GroupControl, SplitContainerControl and SplitterControl. Each derives from the nearest WinForms
// control; appearance objects put their colours and font on the control; no skins are drawn.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>A component (a layout control, a style controller) whose look editors may share.</summary>
    public interface IStyleController
    {
        UserLookAndFeel LookAndFeel { get; }
        event EventHandler PropertiesChanged;
    }

    [ToolboxItem(true)]
    public class StyleController : Component, IStyleController, ISupportInitialize
    {
        public StyleController()
        {
            LookAndFeel = new UserLookAndFeel(this);
            Appearance = new AppearanceObject();
            Appearance.Changed += delegate { OnPropertiesChanged(); };
        }

        public StyleController(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public UserLookAndFeel LookAndFeel { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; private set; }

        public BorderStyles BorderStyle { get; set; }

        public event EventHandler PropertiesChanged;

        protected virtual void OnPropertiesChanged()
        {
            var handler = PropertiesChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>The base of the editors: tool tips, look and feel, style controller.</summary>
    public class BaseControl : Control, ISupportInitialize, IToolTipSource
    {
        private ToolTipController toolTipController;
        private IStyleController styleController;

        public BaseControl()
        {
            LookAndFeel = new UserLookAndFeel(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get; private set; }

        [DefaultValue("")]
        public virtual string ToolTip { get; set; }

        public SuperToolTip SuperTip { get; set; }

        /// <summary>Whether the control's tips are shown.</summary>
        [DefaultValue(true)]
        public bool ShowToolTips { get; set; } = true;

        public ToolTipController ToolTipController
        {
            get { return toolTipController; }
            set
            {
                if (toolTipController == value) return;
                if (toolTipController != null) toolTipController.RemoveClientControl(this);
                toolTipController = value;
                if (toolTipController != null) toolTipController.AddClientControl(this);
            }
        }

        public virtual IStyleController StyleController
        {
            get { return styleController; }
            // The controller is only stored. Its appearance, border style and look and feel are
            // not put onto the control here, whereas DevExpress makes the editor take them from
            // it.
            set { styleController = value; }
        }

        [Browsable(false)]
        public virtual bool IsLoading { get; private set; }

        public virtual void BeginInit() { IsLoading = true; }

        public virtual void EndInit()
        {
            IsLoading = false;
            OnEndInit();
        }

        protected virtual void OnEndInit() { }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            // a control with its own tip and no controller shows it through the default one
            if (ShowToolTips && toolTipController == null && (!string.IsNullOrEmpty(ToolTip) || (SuperTip != null && !SuperTip.IsEmpty)))
                ToolTipController.DefaultController.ShowHintFor(this, new Point(0, Height));
        }
    }

    /// <summary>A control with an Appearance whose colours and font it shows.</summary>
    public class BaseStyleControl : BaseControl
    {
        public BaseStyleControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += delegate { OnAppearanceChanged(); };
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; private set; }

        /// <summary>
        /// Only stored. The control draws no border for it here, unlike DevExpress, which paints
        /// the chosen style.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }

        protected virtual void OnAppearanceChanged()
        {
            Appearance.ApplyTo(this);
        }
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            LookAndFeel = new UserLookAndFeel(this);
            Appearance = new AppearanceObject();
            Appearance.Changed += delegate { Appearance.ApplyTo(this); };
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; private set; }

        // Mono's Form.OnLayout lays out an auto-sized form's docked children only when the form's size changes, so a
        // child docked later (an MDI client) kept its first size: they are laid out here after the base layout.
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (AutoSize)
                LayoutEngine.Layout(this, levent);
        }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            LookAndFeel = new UserLookAndFeel(this);
            Appearance = new AppearanceObject();
            Appearance.Changed += delegate { Appearance.ApplyTo(this); };
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; private set; }
    }

    /// <summary>A panel that scrolls its content.</summary>
    public class XtraScrollableControl : Panel, ISupportInitialize
    {
        public XtraScrollableControl()
        {
            AutoScroll = true;
            LookAndFeel = new UserLookAndFeel(this);
            Appearance = new AppearanceObject();
            Appearance.Changed += delegate { Appearance.ApplyTo(this); };
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; private set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>The base of the DevExpress panels: a scrollable panel.</summary>
    public class XtraPanel : XtraScrollableControl
    {
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles borderStyle;

        public PanelControl()
        {
            LookAndFeel = new UserLookAndFeel(this);
            Appearance = new AppearanceObject();
            Appearance.Changed += delegate { Appearance.ApplyTo(this); };
            BorderStyle = BorderStyles.Default;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; private set; }

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                // Every style other than NoBorder and Style3D, Default included, becomes a
                // single-line WinForms border here, while DevExpress draws each style (and Default
                // by the skin).
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None
                    : value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>A panel with a caption bar that shows its Text.</summary>
    public class GroupControl : PanelControl
    {
        /// <summary>
        /// The caption is a fixed 20 pixels tall whatever its font, and the top padding keeps
        /// children below it. DevExpress sizes the caption from the font and skin.
        /// </summary>
        private const int CaptionHeight = 20;
        private bool showCaption = true;

        public GroupControl()
        {
            AppearanceCaption = new AppearanceObject();
            AppearanceCaption.Changed += delegate { Invalidate(); };
            SetStyle(ControlStyles.ResizeRedraw, true);
            UpdatePadding();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject AppearanceCaption { get; private set; }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        [DefaultValue(true)]
        public bool ShowCaption
        {
            get { return showCaption; }
            set { showCaption = value; UpdatePadding(); Invalidate(); }
        }

        private void UpdatePadding()
        {
            Padding = new Padding(2, showCaption ? CaptionHeight + 2 : 2, 2, 2);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!showCaption) return;
            var bar = new Rectangle(0, 0, Width, CaptionHeight);
            using (var back = new SolidBrush(AppearanceCaption.Options.UseBackColor ? AppearanceCaption.BackColor : SystemColors.ControlLight))
                e.Graphics.FillRectangle(back, bar);
            var font = AppearanceCaption.Options.UseFont ? AppearanceCaption.Font : Font;
            var color = AppearanceCaption.Options.UseForeColor ? AppearanceCaption.ForeColor : ForeColor;
            TextRenderer.DrawText(e.Graphics, Text, font, new Rectangle(4, 0, Width - 8, CaptionHeight), color,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis |
                (AppearanceCaption.TextOptions.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter
                : AppearanceCaption.TextOptions.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left));
        }
    }

    /// <summary>Two panels side by side (Horizontal) or one over the other, with a splitter.</summary>
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        private int splitterPosition = -1;

        public SplitContainerControl()
        {
            Orientation = Orientation.Vertical;
            LookAndFeel = new UserLookAndFeel(this);
            Appearance = new AppearanceObject();
            Panel1 = new SplitGroupPanel(this, true);
            Panel2 = new SplitGroupPanel(this, false);
            base.Panel1.Controls.Add(Panel1);
            base.Panel2.Controls.Add(Panel2);
        }

        /// <summary>The first panel, filling its side of the splitter.</summary>
        public new SplitGroupPanel Panel1 { get; private set; }

        /// <summary>The second panel, filling its side of the splitter.</summary>
        public new SplitGroupPanel Panel2 { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; private set; }

        /// <summary>True (the default) puts the panels side by side.</summary>
        [DefaultValue(true)]
        public bool Horizontal
        {
            get { return Orientation == Orientation.Vertical; }
            set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; ApplySplitterPosition(); }
        }

        public int SplitterPosition
        {
            get { return SplitterDistance; }
            // The position is always the width (or height) of Panel1 here, even when FixedPanel is
            // Panel2, where DevExpress takes it as the size of the fixed second panel. A value
            // that does not yet fit is kept and tried again on each resize and at EndInit.
            set { splitterPosition = value; ApplySplitterPosition(); }
        }

        public new SplitFixedPanel FixedPanel
        {
            get { return (SplitFixedPanel)(int)base.FixedPanel; }
            set { base.FixedPanel = (FixedPanel)(int)value; }
        }

        public bool Collapsed
        {
            get { return FixedPanel == SplitFixedPanel.Panel2 ? Panel2Collapsed : Panel1Collapsed; }
            set
            {
                if (FixedPanel == SplitFixedPanel.Panel2) Panel2Collapsed = value;
                else Panel1Collapsed = value;
            }
        }

        /// <summary>
        /// Only held. No panel captions are drawn here, unlike DevExpress, which can show each
        /// panel's caption above it.
        /// </summary>
        public bool ShowCaption { get; set; }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplySplitterPosition();
        }

        private void ApplySplitterPosition()
        {
            if (splitterPosition < 0) return;
            int room = (Horizontal ? Width : Height) - SplitterWidth - Panel2MinSize;
            if (splitterPosition < Panel1MinSize || splitterPosition > room) return;
            try { SplitterDistance = splitterPosition; }
            catch (Exception ex) when (ex is ArgumentException || ex is InvalidOperationException) { }
        }

        public void BeginInit() { }

        public void EndInit() { ApplySplitterPosition(); }
    }

    /// <summary>One panel of a split container; MinSize is the least width (height) its side keeps.</summary>
    public class SplitGroupPanel : Panel
    {
        private readonly SplitContainer owner;
        private readonly bool first;

        internal SplitGroupPanel(SplitContainer owner, bool first)
        {
            this.owner = owner;
            this.first = first;
            Dock = DockStyle.Fill;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; private set; } = new AppearanceObject();

        public int MinSize
        {
            get { return first ? owner.Panel1MinSize : owner.Panel2MinSize; }
            set { if (first) owner.Panel1MinSize = value; else owner.Panel2MinSize = value; }
        }
    }

    public class SplitterControl : Splitter
    {
        public SplitterControl()
        {
            LookAndFeel = new UserLookAndFeel(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get; private set; }
    }
}

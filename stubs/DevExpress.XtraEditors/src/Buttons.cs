// Stand-in for DevExpress.XtraEditors' buttons and labels: SimpleButton, DropDownButton and
// LabelControl, over the WinForms Button and Label.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button, ISupportInitialize
    {
        private ImageLocation imageLocation;
        private object imageList;
        private int imageIndex = -1;

        public SimpleButton()
        {
            LookAndFeel = new UserLookAndFeel(this);
            Appearance = new AppearanceObject();
            Appearance.Changed += delegate { OnAppearanceChanged(); };
            AllowFocus = true;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; private set; }

        public IStyleController StyleController { get; set; }

        /// <summary>
        /// StyleController is only stored in this stub and never applied, unlike DevExpress, which
        /// takes the button's appearance and look and feel from the controller.
        /// </summary>
        public BorderStyles ButtonStyle { get; set; }

        /// <summary>
        /// ToolTip and SuperTip are kept but never shown on hover in this stub, unlike DevExpress,
        /// which displays them through a tooltip controller.
        /// </summary>
        public string ToolTip { get; set; }

        public SuperToolTip SuperTip { get; set; }

        public void ResetSuperTip()
        {
            SuperTip = null;
        }

        public ToolTipController ToolTipController { get; set; }

        [DefaultValue(true)]
        public bool AllowFocus
        {
            get { return GetStyle(ControlStyles.Selectable); }
            set { SetStyle(ControlStyles.Selectable, value); }
        }

        public ImageLocation ImageLocation
        {
            get { return imageLocation; }
            set
            {
                imageLocation = value;
                switch (value)
                {
                    case ImageLocation.MiddleLeft: ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = TextImageRelation.ImageBeforeText; break;
                    case ImageLocation.MiddleRight: ImageAlign = ContentAlignment.MiddleRight; TextImageRelation = TextImageRelation.TextBeforeImage; break;
                    case ImageLocation.TopCenter: ImageAlign = ContentAlignment.TopCenter; TextImageRelation = TextImageRelation.ImageAboveText; break;
                    case ImageLocation.BottomCenter: ImageAlign = ContentAlignment.BottomCenter; TextImageRelation = TextImageRelation.TextAboveImage; break;
                    // Default and any other location put the image behind centred text here, while
                    // DevExpress draws a Default image to the left of the text.
                    default: ImageAlign = ContentAlignment.MiddleCenter; TextImageRelation = TextImageRelation.Overlay; break;
                }
            }
        }

        /// <summary>An ImageList or ImageCollection that ImageIndex picks from.</summary>
        public new object ImageList
        {
            get { return imageList; }
            set { imageList = value; ApplyIndexedImage(); }
        }

        public new int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; ApplyIndexedImage(); }
        }

        private void ApplyIndexedImage()
        {
            var image = ImageCollection.GetImageListImage(imageList, imageIndex);
            if (image != null) Image = image;
        }

        protected virtual void OnAppearanceChanged()
        {
            Appearance.ApplyTo(this);
            if (Appearance.Options.UseTextOptions) TextAlign = Appearance.TextOptions.ToContentAlignment(ContentAlignment.MiddleCenter);
        }

        /// <summary>
        /// Empty here, whereas DevExpress holds back updates between BeginInit and EndInit.
        /// </summary>
        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>A button with an arrow part on its right that opens its DropDownControl (a popup
    /// menu); the rest of the button raises Click, or opens the drop-down too when ActAsDropDown.</summary>
    public class DropDownButton : SimpleButton
    {
        private const int ArrowWidth = 16;

        public IDXDropDownControl DropDownControl { get; set; }

        public object MenuManager { get; set; }

        public bool ActAsDropDown { get; set; }

        public bool IsOpened
        {
            get { return DropDownControl != null && DropDownControl.Visible; }
        }

        public event EventHandler ArrowButtonClick;
        public event EventHandler ShowDropDownControl;

        public DropDownButton()
        {
            Padding = new Padding(0, 0, ArrowWidth, 0);
        }

        public void ShowDropDown()
        {
            var handler = ShowDropDownControl;
            if (handler != null) handler(this, EventArgs.Empty);
            if (DropDownControl != null) DropDownControl.Show(MenuManager as Utils.Menu.IDXMenuManager, this, new Point(0, Height));
        }

        private bool arrowPressed;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            arrowPressed = e.Button == MouseButtons.Left && (ActAsDropDown || e.X >= Width - ArrowWidth);
            base.OnMouseDown(e);
        }

        protected override void OnClick(EventArgs e)
        {
            if (arrowPressed)
            {
                arrowPressed = false;
                var handler = ArrowButtonClick;
                if (handler != null) handler(this, EventArgs.Empty);
                ShowDropDown();
                return;
            }
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = Width - ArrowWidth / 2 - 4, y = Height / 2 - 2;
            e.Graphics.FillPolygon(Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText,
                new[] { new Point(x, y), new Point(x + 8, y), new Point(x + 4, y + 4) });
        }
    }

    public class LabelControl : Label, ISupportInitialize
    {
        private LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;
        private BorderStyles borderStyle;

        public LabelControl()
        {
            LookAndFeel = new UserLookAndFeel(this);
            Appearance = new AppearanceObject();
            Appearance.Changed += delegate { OnAppearanceChanged(); };
            AutoSize = true;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; private set; }

        public IStyleController StyleController { get; set; }

        /// <summary>
        /// LineLocation and LineVisible are only stored; this stub draws no line, unlike
        /// DevExpress, which draws a line beside the text when LineVisible is set.
        /// </summary>
        public LineLocation LineLocation { get; set; }

        public bool LineVisible { get; set; }

        public string ToolTip { get; set; }

        public SuperToolTip SuperTip { get; set; }

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.Default || value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        /// <summary>Default and Horizontal grow the label to its text; Vertical keeps the width and grows the height; None keeps the size.</summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set
            {
                autoSizeMode = value;
                base.AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
                FitHeight();
            }
        }

        public override bool AutoSize
        {
            get { return base.AutoSize; }
            set
            {
                base.AutoSize = value;
                if (!value && (autoSizeMode == LabelAutoSizeMode.Default || autoSizeMode == LabelAutoSizeMode.Horizontal)) autoSizeMode = LabelAutoSizeMode.None;
            }
        }

        private void FitHeight()
        {
            if (autoSizeMode != LabelAutoSizeMode.Vertical || Width <= 0) return;
            var height = TextRenderer.MeasureText(Text ?? string.Empty, Font, new Size(Width, int.MaxValue), TextFormatFlags.WordBreak).Height + Padding.Vertical;
            if (height != Height) Height = height;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            int right = Right;
            base.OnTextChanged(e);
            FitHeight();
            // grown to its text while anchored right but not left, the label keeps its right edge, as Windows Forms lays it out
            if (AutoSize && (Anchor & (AnchorStyles.Left | AnchorStyles.Right)) == AnchorStyles.Right) Left = right - Width;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            FitHeight();
        }

        protected virtual void OnAppearanceChanged()
        {
            Appearance.ApplyTo(this);
            if (Appearance.Options.UseTextOptions) TextAlign = Appearance.TextOptions.ToContentAlignment(ContentAlignment.TopLeft);
            var image = Appearance.GetImage();
            if (image != null)
            {
                Image = image;
                ImageAlign = Appearance.ImageAlign;
            }
            FitHeight();
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}

// Stand-in for DevExpress.Utils.AppearanceObject and its option objects: the colours, font and
// text layout that a control or an element is drawn with. Setting a value turns its Use* option
// on; controls listen to Changed and apply what is in use.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AppearanceOptions
    {
        private bool useBackColor, useForeColor, useFont, useBorderColor, useImage, useTextOptions;
        internal event EventHandler Changed;

        private void Set(ref bool field, bool value)
        {
            if (field == value) return;
            field = value;
            var handler = Changed;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public bool UseBackColor { get { return useBackColor; } set { Set(ref useBackColor, value); } }
        public bool UseForeColor { get { return useForeColor; } set { Set(ref useForeColor, value); } }
        public bool UseFont { get { return useFont; } set { Set(ref useFont, value); } }
        public bool UseBorderColor { get { return useBorderColor; } set { Set(ref useBorderColor, value); } }
        public bool UseImage { get { return useImage; } set { Set(ref useImage, value); } }
        public bool UseTextOptions { get { return useTextOptions; } set { Set(ref useTextOptions, value); } }

        public void Assign(AppearanceOptions source)
        {
            useBackColor = source.useBackColor;
            useForeColor = source.useForeColor;
            useFont = source.useFont;
            useBorderColor = source.useBorderColor;
            useImage = source.useImage;
            Set(ref useTextOptions, source.useTextOptions);
        }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TextOptions
    {
        private HorzAlignment hAlignment;
        private VertAlignment vAlignment;
        private WordWrap wordWrap;
        private Trimming trimming;
        private HKeyPrefix hotkeyPrefix;
        internal event EventHandler Changed;

        private void Set<T>(ref T field, T value)
        {
            if (Equals(field, value)) return;
            field = value;
            var handler = Changed;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public HorzAlignment HAlignment { get { return hAlignment; } set { Set(ref hAlignment, value); } }
        public VertAlignment VAlignment { get { return vAlignment; } set { Set(ref vAlignment, value); } }
        public WordWrap WordWrap { get { return wordWrap; } set { Set(ref wordWrap, value); } }
        public Trimming Trimming { get { return trimming; } set { Set(ref trimming, value); } }
        public HKeyPrefix HotkeyPrefix { get { return hotkeyPrefix; } set { Set(ref hotkeyPrefix, value); } }

        public void Assign(TextOptions source)
        {
            hAlignment = source.hAlignment;
            vAlignment = source.vAlignment;
            wordWrap = source.wordWrap;
            trimming = source.trimming;
            Set(ref hotkeyPrefix, source.hotkeyPrefix);
        }

        /// <summary>The WinForms content alignment that HAlignment and VAlignment describe.</summary>
        public ContentAlignment ToContentAlignment(ContentAlignment fallback)
        {
            int column = HAlignment == HorzAlignment.Center ? 1 : HAlignment == HorzAlignment.Far ? 2 : HAlignment == HorzAlignment.Near ? 0 : -1;
            int row = VAlignment == VertAlignment.Top ? 0 : VAlignment == VertAlignment.Bottom ? 2 : VAlignment == VertAlignment.Center ? 1 : -1;
            if (column < 0 && row < 0) return fallback;
            int f = (int)fallback, fallbackColumn = 0, fallbackRow = 0;
            for (int r = 0; r < 3; r++)
                for (int c = 0; c < 3; c++)
                    if (f == 1 << (r * 4 + c)) { fallbackRow = r; fallbackColumn = c; }
            if (column < 0) column = fallbackColumn;
            if (row < 0) row = fallbackRow;
            return (ContentAlignment)(1 << (row * 4 + column));
        }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AppearanceObject : IDisposable
    {
        private Color backColor = Color.Empty, backColor2 = Color.Empty, foreColor = Color.Empty, borderColor = Color.Empty;
        private Font font;
        private Image image;
        private LinearGradientMode gradientMode = LinearGradientMode.Horizontal;
        private readonly AppearanceOptions options = new AppearanceOptions();
        private readonly TextOptions textOptions = new TextOptions();
        private int updateCount;

        public AppearanceObject()
        {
            options.Changed += delegate { OnChanged(); };
            textOptions.Changed += delegate { Options.UseTextOptions = true; OnChanged(); };
        }

        public AppearanceObject(AppearanceObject parent) : this()
        {
            ParentAppearance = parent;
        }

        /// <summary>An appearance whose values stand where this one sets none.</summary>
        [Browsable(false)]
        public AppearanceObject ParentAppearance { get; set; }

        public event EventHandler Changed;

        protected virtual void OnChanged()
        {
            if (updateCount > 0) return;
            var handler = Changed;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public void BeginUpdate() { updateCount++; }

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0) OnChanged();
        }

        public Color BackColor { get { return backColor; } set { backColor = value; options.UseBackColor = true; OnChanged(); } }
        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; options.UseForeColor = true; OnChanged(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; options.UseBorderColor = true; OnChanged(); } }

        public Font Font
        {
            get { return font ?? (ParentAppearance != null ? ParentAppearance.Font : Control.DefaultFont); }
            set { font = value; options.UseFont = value != null; OnChanged(); }
        }

        public Image Image { get { return image; } set { image = value; options.UseImage = value != null; OnChanged(); } }

        public ContentAlignment ImageAlign { get { return imageAlign; } set { imageAlign = value; OnChanged(); } }
        private ContentAlignment imageAlign = ContentAlignment.MiddleCenter;

        /// <summary>An ImageList or ImageCollection that ImageIndex picks the image from.</summary>
        public object ImageList { get { return imageList; } set { imageList = value; OnChanged(); } }
        private object imageList;

        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; OnChanged(); } }
        private int imageIndex = -1;

        /// <summary>The image in use: Image, else image ImageIndex of ImageList.</summary>
        public Image GetImage()
        {
            return image ?? ImageCollection.GetImageListImage(imageList, imageIndex);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceOptions Options { get { return options; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TextOptions TextOptions { get { return textOptions; } }

        public Color GetForeColor()
        {
            return options.UseForeColor || ParentAppearance == null ? foreColor : ParentAppearance.GetForeColor();
        }

        public Color GetBackColor()
        {
            return options.UseBackColor || ParentAppearance == null ? backColor : ParentAppearance.GetBackColor();
        }

        public virtual void Assign(AppearanceObject source)
        {
            if (source == null) return;
            BeginUpdate();
            try
            {
                backColor = source.backColor;
                backColor2 = source.backColor2;
                foreColor = source.foreColor;
                borderColor = source.borderColor;
                font = source.font;
                image = source.image;
                gradientMode = source.gradientMode;
                imageAlign = source.imageAlign;
                imageList = source.imageList;
                imageIndex = source.imageIndex;
                options.Assign(source.options);
                textOptions.Assign(source.textOptions);
            }
            finally { EndUpdate(); }
        }

        public virtual void Reset()
        {
            BeginUpdate();
            try { Assign(new AppearanceObject()); }
            finally { EndUpdate(); }
        }

        /// <summary>Puts the values in use onto a control.</summary>
        public void ApplyTo(Control control)
        {
            if (control == null) return;
            if (options.UseBackColor && !backColor.IsEmpty) control.BackColor = backColor;
            if (options.UseForeColor && !foreColor.IsEmpty) control.ForeColor = foreColor;
            if (options.UseFont && font != null) control.Font = font;
        }

        public void Dispose() { }

        public override string ToString()
        {
            return string.Empty;
        }
    }

    /// <summary>An appearance that a designer writes out as code (EditorButton's appearance).</summary>
    public class SerializableAppearanceObject : AppearanceObject
    {
        public SerializableAppearanceObject() { }
    }
}

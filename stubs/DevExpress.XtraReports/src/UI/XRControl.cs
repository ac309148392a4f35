// Stand-in for DevExpress.XtraReports.UI.XRControl and the report controls the project places:
// labels, lines, pictures and subreports. They hold what the code sets; nothing is drawn.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class StylePriority
    {
        /// <summary>
        /// This stub has only UseFont, while the library's StylePriority also has flags for its
        /// other style properties, such as UseTextAlignment and UseForeColor.
        /// </summary>
        public bool UseFont { get; set; }
    }

    public class XRControl : Component
    {
        private string name;

        public XRControl()
        {
            Controls = new XRControlCollection(this);
            StylePriority = new StylePriority();
        }

        public virtual string Name
        {
            get { return name ?? string.Empty; }
            set { name = value; }
        }

        public virtual string Text { get; set; }
        public Font Font { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public StylePriority StylePriority { get; private set; }
        public XRControlCollection Controls { get; private set; }
        public XRControl Parent { get; internal set; }

        public PointFloat LocationFloat { get; set; }
        public SizeF SizeF { get; set; }

        public Point Location
        {
            get { return new Point((int)LocationFloat.X, (int)LocationFloat.Y); }
            set { LocationFloat = new PointFloat(value.X, value.Y); }
        }

        public Size Size
        {
            get { return new Size((int)SizeF.Width, (int)SizeF.Height); }
            set { SizeF = new SizeF(value.Width, value.Height); }
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Text) ? Name : Name + ": " + Text;
        }
    }

    public class XRControlCollection : Collection<XRControl>
    {
        private readonly XRControl owner;

        public XRControlCollection(XRControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(XRControl[] controls)
        {
            foreach (var control in controls) Add(control);
        }

        protected override void InsertItem(int index, XRControl item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
        }
    }

    public class XRLabel : XRControl { }

    public class XRLine : XRControl { }

    public class XRPictureBox : XRControl
    {
        public ImageSizeMode Sizing { get; set; }

        /// <summary>The path or address of the picture shown.</summary>
        public string ImageUrl { get; set; }
    }

    /// <summary>Places another report inside a band; its rows and header lines join this report's.</summary>
    public class XRSubreport : XRControl
    {
        public XtraReport ReportSource { get; set; }
    }
}

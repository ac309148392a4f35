// Stand-in for DevExpress.XtraPrinting.PaddingInfo: the padding of a report element, in units of
// the given resolution.
namespace DevExpress.XtraPrinting
{
    /// <summary>
    /// Holds four side paddings and a resolution; the four-argument constructor uses a resolution
    /// of 100.
    /// </summary>
    public struct PaddingInfo
    {
        public PaddingInfo(int left, int right, int top, int bottom, float dpi) : this()
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
            Dpi = dpi;
        }

        public PaddingInfo(int left, int right, int top, int bottom) : this(left, right, top, bottom, 100F) { }

        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public float Dpi { get; set; }

        public override string ToString()
        {
            return string.Format("{0}, {1}, {2}, {3}", Left, Right, Top, Bottom);
        }
    }
}

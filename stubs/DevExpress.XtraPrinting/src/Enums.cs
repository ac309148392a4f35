// Stand-in for the enums of DevExpress.XtraPrinting that the project's reports and exports set:
// text alignment, image sizing, brick alignment and how cell values are exported.
namespace DevExpress.XtraPrinting
{
    public enum TextAlignment
    {
        TopLeft, TopCenter, TopRight,
        MiddleLeft, MiddleCenter, MiddleRight,
        BottomLeft, BottomCenter, BottomRight,
        TopJustify, MiddleJustify, BottomJustify
    }

    public enum ImageSizeMode { Normal, StretchImage, AutoSize, CenterImage, ZoomImage, Squeeze }

    public enum BrickAlignment { None, Near, Center, Far }

    /// <summary>Value writes a cell's own value (numbers stay numbers), Text the text shown.</summary>
    public enum TextExportMode { Value, Text }
}

// Stand-in for the enumerations of DevExpress.XtraEditors and DevExpress.XtraEditors.Controls:
// the values the code sets and compares.
namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, OK, Ellipsis, Combo, Minus, Plus, Redo, Undo, Delete, DropDown, SpinUp, SpinDown, SpinLeft, SpinRight, Search, Clear, Separator }

    /// <summary>Whether the text part of an editor can be typed in, only picked from, or is hidden.</summary>
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public enum CheckStyles { Standard, Style1, Style2, Style3, Style4, Style5, Style6, Style7, Style8, Style9, Style10, Style11, Style12, Style13, Style14, Style15, Style16, Radio, UserDefined }

    public enum StyleIndeterminate { Unchecked, Inactive, InactiveChecked, Grayed }

    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }

    public enum PictureStoreMode { Default, Image, ByteArray }

    public enum PopupCloseMode { Normal, Cancel, Immediate, ButtonClick, CloseUpKey }

    public enum ShowDropDown { SingleClick, DoubleClick, Never }

    public enum BestFitMode { None, BestFit, BestFitResizePopup }

    public enum SearchMode { None, OnlyInPopup, AutoComplete, AutoFilter, AutoSearch }
}

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public enum LineLocation { Default, Left, Right, Top, Bottom, Center }

    public enum HotTrackSelectMode { SelectItemOnHotTrack, SelectItemOnHotTrackEx, SelectItemOnClick }

    public enum HighlightStyle { Default, Standard, Skinned }

    /// <summary>Whether EditValueChanged is raised at each change or after a pause.</summary>
    public enum EditValueChangedFiringMode { Default, Buffered }

    public enum SplitFixedPanel { None, Panel1, Panel2 }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum DateTimeMode { Date, DateTime, DateTimeUnRestircted }

    public enum CalendarView { Default, Classic, Vista, Fluent, TouchUI }

    public enum CalendarTimeEditing { Default, True, False }
}

// Stand-in for MapInfo MapXtreme's Windows Forms controls and styles (MapInfo.Windows.Controls,
// MapInfo.Windows.Dialogs, MapInfo.Styles): a map control holding a Map and its tool settings, a
// tool bar of map tool buttons, the change-view dialog; nothing is drawn.
using System.Drawing;
using System.Windows.Forms;
using MapInfo.Mapping;

namespace MapInfo.Windows.Controls
{
    public enum MapToolButtonType
    {
        ZoomIn,
        ZoomOut,
        Center,
        Select,
        Pan
    }

    /// <summary>Which tool each mouse button runs, and the info tips.</summary>
    public class MapTools
    {
        public string LeftButtonTool { get; set; }

        public string MiddleButtonTool { get; set; }

        public string RightButtonTool { get; set; }

        public bool InfoTipsEnabled { get; set; }

        public int InfoTipTimerDelay { get; set; }
    }

    public class MapControl : Control
    {
        public MapControl()
        {
            Map = new Map();
            Tools = new MapTools();
        }

        public Map Map { get; private set; }

        public MapTools Tools { get; private set; }

        public bool IgnoreLostFocusEvent { get; set; }
    }

    public class MapToolBarButton : ToolBarButton
    {
        public MapToolButtonType ButtonType { get; set; }
    }

    /// <summary>A tool bar whose buttons choose the map control's left button tool.</summary>
    public class MapToolBar : ToolBar
    {
        public MapControl MapControl { get; set; }

        protected override void OnButtonClick(ToolBarButtonClickEventArgs e)
        {
            var button = e.Button as MapToolBarButton;
            if (button != null && MapControl != null) MapControl.Tools.LeftButtonTool = button.ButtonType.ToString();
            base.OnButtonClick(e);
        }
    }
}

namespace MapInfo.Windows.Dialogs
{
    /// <summary>The dialog to change a map's view: a plain form here.</summary>
    public class MapChangeViewDlg : Form
    {
        public MapChangeViewDlg(Map map)
        {
            Map = map;
            Text = "Change View";
        }

        public Map Map { get; private set; }

        public bool ShowUnitComboBoxes { get; set; }
    }
}

namespace MapInfo.Styles
{
    public class SimpleVectorPointStyle
    {
        public SimpleVectorPointStyle(short code, Color color, double pointSize)
        {
            Code = code;
            Color = color;
            PointSize = pointSize;
        }

        public short Code { get; private set; }

        public Color Color { get; private set; }

        public double PointSize { get; private set; }
    }

    public class CompositeStyle
    {
        public CompositeStyle(SimpleVectorPointStyle symbolStyle)
        {
            SymbolStyle = symbolStyle;
        }

        public SimpleVectorPointStyle SymbolStyle { get; private set; }
    }
}

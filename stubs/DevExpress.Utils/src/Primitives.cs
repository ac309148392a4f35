// Stand-in for small value types of DevExpress.Utils: PointFloat and KeyShortcut.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>A point with float coordinates.</summary>
    public struct PointFloat
    {
        public PointFloat(float x, float y) : this()
        {
            X = x;
            Y = y;
        }

        public float X { get; set; }
        public float Y { get; set; }

        public override string ToString()
        {
            return "{X=" + X + ", Y=" + Y + "}";
        }
    }

    /// <summary>A keyboard shortcut; Keys.None means none.</summary>
    public class KeyShortcut
    {
        public static readonly KeyShortcut Empty = new KeyShortcut(Keys.None);

        public KeyShortcut() : this(Keys.None) { }

        public KeyShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; private set; }

        public bool IsExist
        {
            get { return Key != Keys.None; }
        }

        public override string ToString()
        {
            return IsExist ? Key.ToString() : string.Empty;
        }
    }
}

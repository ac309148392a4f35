using System.Drawing;

namespace Cysalix.Controls.Properties
{
    /// <summary>
    /// The pictures the controls show: the info panel's icon and close button, and the status
    /// icons of the multiple-progress display. The pictures themselves are not in the tree, so
    /// each is a blank 16x16 placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap INFO { get { return blank(); } }

        internal static Bitmap NoAction { get { return blank(); } }

        internal static Bitmap Progress { get { return blank(); } }

        internal static Bitmap Success { get { return blank(); } }

        internal static Bitmap CriticalError { get { return blank(); } }

        private static Bitmap blank()
        {
            return new Bitmap(16, 16);
        }
    }
}

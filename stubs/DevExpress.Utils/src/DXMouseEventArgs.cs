// Stand-in for DevExpress.Utils.DXMouseEventArgs: mouse event data that a handler can mark as
// handled, so that the control skips its own reaction to the click.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta)
            : base(buttons, clicks, x, y, delta) { }

        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta, bool handled)
            : base(buttons, clicks, x, y, delta)
        {
            Handled = handled;
        }

        public bool Handled { get; set; }

        /// <summary>The args themselves when they are DXMouseEventArgs, else a copy (whose Handled
        /// then reaches nobody).</summary>
        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e)
        {
            return e as DXMouseEventArgs ?? new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
        }
    }
}

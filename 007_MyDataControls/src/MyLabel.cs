using System.Drawing.Text;
using System.Windows.Forms;

namespace MyData.Controls
{
    public class MyLabel : Label
    {
        /// <summary>
        /// http://stackoverflow.com/questions/536153/c-sharp-winforms-label-text-is-being-cut-off
        /// Controls the True Type rendering so that text is sharper when using DevExpressLookAndFeel
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The hint must be set before base painting for the text to use it.
            e.Graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
            base.OnPaint(e);
        }
    }
}

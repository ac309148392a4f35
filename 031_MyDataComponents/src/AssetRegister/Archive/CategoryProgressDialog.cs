using System.Windows.Forms;

namespace MyData.Components.AssetRegister.Archive
{
    /// <summary>
    /// The dialog that ICategoryProgressPackage reports a long archiving run to; nothing in this
    /// version creates one, so it has no members beyond a window of its own.
    /// </summary>
    public class CategoryProgressDialog : Form
    {
        public CategoryProgressDialog()
        {
            Text = "Archiving";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}

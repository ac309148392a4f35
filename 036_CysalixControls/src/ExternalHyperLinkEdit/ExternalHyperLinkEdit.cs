using System.ComponentModel;
using DevExpress.XtraEditors;

namespace Cysalix.Controls.ExternalHyperLinkEdit
{
    /// <summary>
    /// A link to something outside the program (a web page, a file): the address is typed like
    /// text, and the editor's button (or a double-click) opens it with the system's handler.
    /// </summary>
    public class ExternalHyperLinkEdit : HyperLinkEdit
    {
        public ExternalHyperLinkEdit()
        {
            ButtonClick += (sender, e) => ShowBrowser();
        }

        public ExternalHyperLinkEdit(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        protected override bool IsTextEditable
        {
            get { return true; }
        }
    }
}

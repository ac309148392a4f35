/*
 * Lets help logic reach a control, call its base window procedure and raise help requests.
 */
using System.Windows.Forms;

namespace Cysalix.Controls.Utilities.HelpProviderExtension
{
    public interface IHelpOwner
    {
        Control Control { get; }
        void DoBaseWndProc(ref Message msg);
        void DoHelpRequested();
    }
}

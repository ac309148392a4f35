/*
 * A wizard page with an editable title and description and the user control it hosts.
 */
using System.Windows.Forms;

namespace Cysalix.Controls.Wizard
{
    public interface IWizardPage
    {
        string Description { get; set; }
        string Title { get; set; }
        UserControl MainControl { get;}
    }
}

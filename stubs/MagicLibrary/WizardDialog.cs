// Stand-in for Crownwood Magic's WizardDialog (Crownwood.Magic.Forms): a form filled by a
// WizardControl; Finish closes it with OK, Cancel with Cancel, Close just closes it.
using System.Windows.Forms;
using Crownwood.Magic.Controls;

namespace Crownwood.Magic.Forms
{
    public class WizardDialog : Form
    {
        protected WizardControl wizardControl;

        public WizardDialog()
        {
            wizardControl = new WizardControl { Dock = DockStyle.Fill };
            wizardControl.FinishClick += (s, e) => { DialogResult = DialogResult.OK; Close(); };
            wizardControl.CancelClick += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            wizardControl.CloseClick += (s, e) => Close();
            Controls.Add(wizardControl);
        }
    }
}

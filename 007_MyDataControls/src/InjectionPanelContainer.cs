using System.Windows.Forms;
using MyData.Controls.InjectionControls;

namespace MyData.Controls
{
    /// <summary>
    /// A panel on a record form that shows the control a plug-in injects for it: its Tag names the
    /// presenter that creates the control, and the control fills the panel.
    /// </summary>
    public class InjectionPanelContainer : Panel
    {
        public void SetPrivateControl(IPrivateInjectionControlPresenter presenter, INavigationTab navigationTab = null)
        {
            var control = presenter.CreateControl(navigationTab);
            SuspendLayout();
            Controls.Clear();
            if (control != null)
            {
                control.Dock = DockStyle.Fill;
                Controls.Add(control);
            }
            ResumeLayout();
        }
    }
}

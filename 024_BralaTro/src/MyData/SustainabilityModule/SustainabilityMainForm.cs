using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.SustainabilityModule.Modules;

namespace MyData.SustainabilityModule
{
    /// <summary>
    /// The module's window (a child of the main window once the nav pane is registered): it holds
    /// the module screens and shows the one asked for.
    /// </summary>
    public class SustainabilityMainForm : XtraForm
    {
        private readonly Dictionary<ModuleType, ModuleControl> moduleControls = new Dictionary<ModuleType, ModuleControl>();

        public SustainabilityMainForm()
        {
            Text = "Sustainability";
            Size = new System.Drawing.Size(900, 600);
        }

        public void RegisterModuleControl(KeyValuePair<ModuleType, ModuleControl> item)
        {
            item.Value.Dock = DockStyle.Fill;
            item.Value.Visible = false;
            moduleControls.Add(item.Key, item.Value);
            Controls.Add(item.Value);
        }

        public void ShowModule(ModuleType type)
        {
            foreach (KeyValuePair<ModuleType, ModuleControl> item in moduleControls)
            {
                item.Value.Visible = item.Key == type;
            }

            Show();
            Activate();
            moduleControls[type].RefreshModule();
        }

        /// <summary>
        /// Closing by the user hides the window, so the nav pane can show it again.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}

using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MyData.SustainabilityModule
{
    /// <summary>
    /// The module's group in the main window's nav bar: a button for each module screen.
    /// </summary>
    public class NavPaneControl : XtraUserControl
    {
        public NavPaneControl(SustainabilityManager manager)
        {
            Dock = DockStyle.Fill;
            AddButton("NGER Report", ModuleType.NGERReport, manager);
            AddButton("Raw Data Collection", ModuleType.RawDataCollection, manager);
        }

        /// <summary>
        /// Docked to the top, so the button added last stands first.
        /// </summary>
        private void AddButton(string text, ModuleType type, SustainabilityManager manager)
        {
            var button = new SimpleButton { Text = text, Name = type + "Button", Dock = DockStyle.Top, Height = 26 };
            button.Click += (sender, e) => manager.ShowModule(type);
            Controls.Add(button);
        }
    }
}

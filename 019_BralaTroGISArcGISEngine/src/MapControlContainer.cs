/*
 * Hosts an ArcGIS map control under a tool strip. Its buttons run an add-theme command bound to
 * the map, or raise events for the host to refresh the map or show the selected assets. Export Map
 * opens a modal dialog on the map's active view.
 */
using System;
using System.Windows.Forms;
using ESRI.ArcGIS.Controls;

namespace MyData.GIS.ArcGISEngine
{
    /// <summary>
    /// The map control under its tool bar: add a theme, refresh the map, view the selected assets'
    /// details, export the map.
    /// </summary>
    public class MapControlContainer : UserControl
    {
        public AxMapControl axMapControl;
        private ToolStrip toolStrip;
        private readonly AddThemeCommand addThemeCommand = new AddThemeCommand();

        public event EventHandler NotifyReferesh;

        public event EventHandler NotifyAddTheme;

        public event EventHandler NotifyViewSelectedAssets;

        public MapControlContainer()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the map control the command is bound
            // to.
            addThemeCommand.OnCreate(axMapControl);
            addThemeCommand.NotifyAddTheme += (sender, e) => Raise(NotifyAddTheme);
        }

        /// <summary>
        /// The buttons' lambdas read the event field at click time, so handlers subscribed after
        /// construction are still called; with no subscribers nothing happens.
        /// </summary>
        private void Raise(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void exportMap_Click(object sender, EventArgs e)
        {
            using (var dialog = new ExportMapDialog { ActiveView = axMapControl.ActiveView })
            {
                dialog.ShowDialog(this);
            }
        }

        private void InitializeComponent()
        {
            this.axMapControl = new AxMapControl();
            this.toolStrip = new ToolStrip();
            this.SuspendLayout();
            this.toolStrip.Items.Add(new ToolStripButton(addThemeCommand.Caption, null, (sender, e) => addThemeCommand.OnClick()) { Name = "addTheme" });
            this.toolStrip.Items.Add(new ToolStripButton("Refresh", null, (sender, e) => Raise(NotifyReferesh)) { Name = "refresh" });
            this.toolStrip.Items.Add(new ToolStripButton("View Selected Assets", null, (sender, e) => Raise(NotifyViewSelectedAssets)) { Name = "viewSelectedAssets" });
            this.toolStrip.Items.Add(new ToolStripButton("Export Map", null, new EventHandler(this.exportMap_Click)) { Name = "exportMap" });
            this.axMapControl.Dock = DockStyle.Fill;
            this.axMapControl.Name = "axMapControl";
            this.Controls.Add(this.axMapControl);
            this.Controls.Add(this.toolStrip);
            this.Name = "MapControlContainer";
            this.Size = new System.Drawing.Size(640, 480);
            this.ResumeLayout(false);
        }
    }
}

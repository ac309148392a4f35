/*
 * Places the map container in the right-hand panel of a split, and the layers container above the
 * asset information panel in the left-hand panel, whose width stays fixed when the view resizes.
 * The constructor re-raises the map control's selection change and the information panel's
 * reverse-link click as this view's own events, so hosts subscribe here rather than to the child
 * controls. The properties expose the child controls so the host can drive them directly.
 */
using System;
using System.Windows.Forms;
using ESRI.ArcGIS.Controls;

namespace MyData.GIS.ArcGISEngine
{
    /// <summary>
    /// The ArcGIS Engine view: the map with its tool bar, and beside it the table of contents and the
    /// information of the asset selected on the map.
    /// </summary>
    public class ArcGISMainView : UserControl
    {
        private SplitContainer splitContainer;
        private MapControlContainer mapControlContainer;
        private LayersControlContainer layersControlContainer;
        private AssetInformationControl assetInformation;

        /// <summary>
        /// The map's selection changed.
        /// </summary>
        public event EventHandler selectionChangedEvent;

        /// <summary>
        /// The user asked to go to the asset shown in the information panel.
        /// </summary>
        public event ReverseLinkEventHandler ReverseLinkExecuted;

        public ArcGISMainView()
        {
            InitializeComponent();
            MapControl.OnSelectionChanged += (sender, e) =>
            {
                // The sender is replaced with this view, while the reverse link below passes the
                // original sender through.
                if (selectionChangedEvent != null) selectionChangedEvent(this, e);
            };
            assetInformation.ReverseLinkeButtonClicked += (sender, e) =>
            {
                if (ReverseLinkExecuted != null) ReverseLinkExecuted(sender, e);
            };
        }

        public AxMapControl MapControl
        {
            get { return mapControlContainer.axMapControl; }
        }

        public MapControlContainer MapControlContainer
        {
            get { return mapControlContainer; }
        }

        public LayersControlContainer LayersControlContainer
        {
            get { return layersControlContainer; }
        }

        public AssetInformationControl AssetInformation
        {
            get { return assetInformation; }
        }

        private void InitializeComponent()
        {
            this.splitContainer = new SplitContainer();
            this.mapControlContainer = new MapControlContainer();
            this.layersControlContainer = new LayersControlContainer();
            this.assetInformation = new AssetInformationControl();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            this.layersControlContainer.Dock = DockStyle.Fill;
            this.assetInformation.Dock = DockStyle.Bottom;
            this.mapControlContainer.Dock = DockStyle.Fill;
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.FixedPanel = FixedPanel.Panel1;
            this.splitContainer.Panel1.Controls.Add(this.layersControlContainer);
            this.splitContainer.Panel1.Controls.Add(this.assetInformation);
            this.splitContainer.Panel2.Controls.Add(this.mapControlContainer);
            this.splitContainer.Size = new System.Drawing.Size(900, 600);
            this.splitContainer.SplitterDistance = 240;
            this.Controls.Add(this.splitContainer);
            this.Name = "ArcGISMainView";
            this.Size = new System.Drawing.Size(900, 600);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

// Stand-in for DMS IntraMaps' MapControl (DMS.IntraMaps), a browser control that shows an IntraMaps
// web map. No IntraMaps server or browser engine is used here: the control keeps the project, module,
// selection and toolbar state in memory and draws nothing. Init and RefreshMap "load" the map at
// once, raising OnMapLoaded and OnMapControlReady as the map page would.
using System;
using System.Windows.Forms;

namespace DMS.IntraMaps
{
    /// <summary>Raised when the user picks a feature: its layer and map key.</summary>
    public delegate void SelectionChangedEventHandler(string layer, string assetId);

    public class MapControl : Control
    {
        private bool toolbarShown;
        private bool selectionLayerControlShown;

        public event Action OnMapLoaded;

        public event Action OnMapControlReady;

        public event SelectionChangedEventHandler SelectionChanged;

        public string ApplicationUrl { get; private set; }

        public string Project { get; set; }

        public string Module { get; set; }

        public string SelectedLayer { get; set; }

        public string SelectedMapKey { get; set; }

        public string ToolbarXml { get; set; }

        public bool DocumentLoaded { get; set; }

        public bool ScriptErrorsSuppressed { get; set; }

        public bool IsWebBrowserContextMenuEnabled { get; set; }

        /// <summary>Uninitialized until Init, then Complete.</summary>
        public WebBrowserReadyState ReadyState
        {
            get { return DocumentLoaded ? WebBrowserReadyState.Complete : WebBrowserReadyState.Uninitialized; }
        }

        public void Init(string applicationUrl, string project, string module)
        {
            ApplicationUrl = applicationUrl;
            Project = project;
            Module = module;
            SelectedLayer = null;
            SelectedMapKey = null;
            Load();
        }

        public void RefreshMap()
        {
            if (DocumentLoaded) Load();
        }

        /// <summary>Selects the feature with this key in the layer.</summary>
        public void Select(string layer, string mapKey)
        {
            SelectedLayer = layer;
            SelectedMapKey = mapKey;
        }

        public void ShowToolbar()
        {
            toolbarShown = true;
        }

        public void ShowSelectionLayerControl()
        {
            selectionLayerControlShown = true;
        }

        private void Load()
        {
            DocumentLoaded = true;
            if (OnMapLoaded != null) OnMapLoaded();
            if (OnMapControlReady != null) OnMapControlReady();
        }
    }
}

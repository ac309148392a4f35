using System;
using System.Collections.Generic;
using ESRI.ArcGIS.Carto;

namespace MyData.GIS.ArcGISEngine
{
    public delegate void ShowMetaDataEventHandler(object sender, ShowMetaDataEventHandlerArgs e);

    public delegate void RemoveLayerEventHandler(object sender, RemoveLayerEventHandlerArgs e);

    public delegate void LayerVisibilityChangedEventHandler(object sender, LayerVisibilityChangedEventHandlerArgs args);

    public delegate void AddThemeSelectionEvent(object sender, AddThemeSelectionEventArgs e);

    /// <summary>
    /// The layer whose metadata is asked for.
    /// </summary>
    public class ShowMetaDataEventHandlerArgs : EventArgs
    {
        public ShowMetaDataEventHandlerArgs(ILayer layer)
        {
            Layer = layer;
        }

        public ILayer Layer { get; private set; }
    }

    /// <summary>
    /// The layer to take off the map.
    /// </summary>
    public class RemoveLayerEventHandlerArgs : EventArgs
    {
        public RemoveLayerEventHandlerArgs(ILayer layer)
        {
            Layer = layer;
        }

        public ILayer Layer { get; private set; }
    }

    /// <summary>
    /// A layer shown or hidden.
    /// </summary>
    public class LayerVisibilityChangedEventHandlerArgs : EventArgs
    {
        public LayerVisibilityChangedEventHandlerArgs(string layerName, bool isVisible)
        {
            LayerName = layerName;
            IsVisible = isVisible;
        }

        public string LayerName { get; private set; }

        public bool IsVisible { get; private set; }
    }

    /// <summary>
    /// The themes chosen to be added to the map, by their record's Oid.
    /// </summary>
    public class AddThemeSelectionEventArgs : EventArgs
    {
        public AddThemeSelectionEventArgs(List<int> themes)
        {
            Themes = themes;
        }

        public List<int> Themes { get; private set; }
    }
}

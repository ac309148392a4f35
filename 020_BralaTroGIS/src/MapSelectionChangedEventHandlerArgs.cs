/*
 * Event data that wraps the name of a selected map layer in a new Layer object.
 */
using System;

namespace MyData.GIS
{
    public class MapSelectionChangedEventHandlerArgs : EventArgs
    {
        private readonly Layer layer = new Layer();

        public MapSelectionChangedEventHandlerArgs(string layerName) : base()
        {
            // Only LayerName is set, so every other property keeps its default from Layer.
            layer.LayerName = layerName;
        }

        public Layer SelectedLayer
        {
            get 
            { 
                return layer;
            }
        }
    }
}

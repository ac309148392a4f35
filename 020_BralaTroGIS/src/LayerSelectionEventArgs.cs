/*
 * Event data carrying a list of layers, exposed read-only through Layers.
 */
using System;
using System.Collections.Generic;

namespace MyData.GIS 
{
    public class LayerSelectionEventArgs : EventArgs
    {
        private List<Layer> layers;

        public LayerSelectionEventArgs(List<Layer> arg)
            : base()
        {
            // Stores a reference to the caller's list rather than a copy, so any later change to
            // that list shows through Layers.
            layers = arg;
        }

        public List<Layer> Layers
        {
            get { return layers; }
        }
    }
}

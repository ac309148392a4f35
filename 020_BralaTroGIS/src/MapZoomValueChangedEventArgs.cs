/*
 * Event data carrying a map zoom value that is set once in the constructor and exposed read-only.
 */
using System;

namespace MyData.GIS 
{
    public class MapZoomValueChangedEventArgs : EventArgs
    {
        private double zoomValue;

        public MapZoomValueChangedEventArgs(double zoom)
            : base()
        {
            zoomValue = zoom;
        }

        public double ZoomValue
        {
            get { return zoomValue; }
        }
    }
}

/*
 * A persisted XPO record of a map view: a zoom amount with its unit name, plus an owned collection
 * of MapInfoLayer rows linked through the "MapInfoAssetViewState-Layer" association. Each setter
 * skips equal values and otherwise raises OnChanged, so the session only sees real edits.
 */
using DevExpress.Xpo;

namespace MyData.GIS.MapXtreme
{
    public class MapInfoAssetViewState : XPObject
    {
        /// <summary>
        /// A new view state starts at zoom 1.0 in "Kilometer". The unit is free text and is not
        /// checked against any fixed list.
        /// </summary>
        private double dblMIZoomValue = 1.0;
        private string disMIZoomUnits = "Kilometer";

        public MapInfoAssetViewState()
        {
        }

        public MapInfoAssetViewState(Session session)
            : base(session)
        {
        }

        public double ZoomValue
        {
            get
            {
                return dblMIZoomValue;
            }
            set
            {
                // Comparing first means setting the same value does not mark the object as
                // modified. The test is exact double equality, so going from 1.0 to 1.0000001
                // still counts as a change.
                double oldZoomValue = dblMIZoomValue;
                if (oldZoomValue == value)
                    return;
                dblMIZoomValue = value;
                OnChanged("ZoomValue", oldZoomValue, dblMIZoomValue);
            }
        }

        public string ZoomUnits
        {
            get
            {
                return disMIZoomUnits;
            }
            set
            {
                string oldZoomUnits = disMIZoomUnits;
                if (oldZoomUnits == value)
                    return;
                disMIZoomUnits = value;
                OnChanged("ZoomUnits", oldZoomUnits, disMIZoomUnits);
            }
        }

        /// <summary>
        /// Aggregated makes each listed layer owned by this view state, so XPO deletes the layers
        /// along with it. The association name must match the one on
        /// MapInfoLayer.mapInfoAssetViewState.
        /// </summary>
        [Aggregated, Association("MapInfoAssetViewState-Layer", typeof(MapInfoLayer))]
        public XPCollection<MapInfoLayer> MapInfoAssetViewStateLayers
        {
            get
            {
                return GetCollection<MapInfoLayer>("MapInfoAssetViewStateLayers");
            }

        }
    }
}

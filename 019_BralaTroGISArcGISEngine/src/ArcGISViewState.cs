/*
 * Stores a map scale as an XPO persistent object; the setter skips equal values, so only real
 * changes raise OnChanged and mark the object modified.
 */
using DevExpress.Xpo;
using MyData.GIS;

namespace MyData.GIS.ArcGISEngine
{
    public class ArcGISViewState : XPObject
    {
        private double scale;

        public ArcGISViewState() { }
        public ArcGISViewState(Session session) :
            base(session) { }

        public double MapScale
        {
            get { return scale; }
            set
            {
                double oldValue = scale;
                if (oldValue == value)
                    return;

                scale = value;
                OnChanged("MapScale", oldValue, scale);
            }
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
    }
}

// Stand-in for the bands of DevExpress.XtraReports.UI: the strips of a report page (report header,
// page header, detail, page footer, margins) that hold its controls.
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI
{
    public abstract class Band : XRControl
    {
        public float HeightF { get; set; }

        public int Height
        {
            get { return (int)HeightF; }
            set { HeightF = value; }
        }
    }

    public class DetailBand : Band { }

    public class ReportHeaderBand : Band { }

    public class PageHeaderBand : Band { }

    public class PageFooterBand : Band { }

    public class TopMarginBand : Band { }

    public class BottomMarginBand : Band { }

    public class BandCollection : Collection<Band>
    {
        public void AddRange(Band[] bands)
        {
            foreach (var band in bands) Add(band);
        }
    }
}

// Stand-in for DevExpress.XtraCharts.ChartControl. A chart renderer is not rebuilt: the control
// holds its series and their points, diagram, titles, legend and data source, and shows as a blank
// control.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    public class ChartTitle
    {
        public string Text { get; set; }
        public bool Visible { get; set; }
    }

    public class ChartTitleCollection : Collection<ChartTitle>
    {
        public void AddRange(ChartTitle[] titles)
        {
            foreach (var title in titles) Add(title);
        }
    }

    public class Legend
    {
        public Legend()
        {
            Visible = true;
        }

        public bool Visible { get; set; }
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; }
    }

    public class ChartControl : Control, ISupportInitialize
    {
        public ChartControl()
        {
            Series = new SeriesCollection();
            SeriesTemplate = new SeriesBase();
            Titles = new ChartTitleCollection();
            Legend = new Legend();
        }

        public SeriesCollection Series { get; private set; }
        public SeriesBase SeriesTemplate { get; private set; }
        public ChartTitleCollection Titles { get; private set; }
        public Legend Legend { get; private set; }
        public Diagram Diagram { get; set; }
        public object DataSource { get; set; }
        public string SeriesDataMember { get; set; }
        public string PaletteName { get; set; }
        public string AppearanceNameSerializable { get; set; }

        /// <summary>The series as the designer writes them: setting replaces the series.</summary>
        public Series[] SeriesSerializable
        {
            get { return new System.Collections.Generic.List<Series>(Series).ToArray(); }
            set
            {
                Series.Clear();
                Series.AddRange(value);
            }
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }
}

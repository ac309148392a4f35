// Stand-in for the series of DevExpress.XtraCharts: a named list of points (an argument and its
// values) with the view and label it would be drawn with, and the data members of a bound series.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public class SeriesPoint
    {
        public SeriesPoint(object argument, params double[] values)
        {
            Argument = argument;
            Values = values;
        }

        public object Argument { get; private set; }
        public double[] Values { get; private set; }
    }

    public class SeriesPointCollection : Collection<SeriesPoint> { }

    public class SeriesLabelBase : ISupportInitialize
    {
        public bool LineVisible { get; set; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    public class SideBySideBarSeriesLabel : SeriesLabelBase { }

    public class PointSeriesLabel : SeriesLabelBase { }

    public class FillStyle
    {
        public FillMode FillMode { get; set; }
    }

    public class SeriesViewBase : ISupportInitialize
    {
        public SeriesViewBase()
        {
            FillStyle = new FillStyle();
        }

        public Color Color { get; set; }
        public FillStyle FillStyle { get; private set; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    public class SideBySideBarSeriesView : SeriesViewBase { }

    public class LineSeriesView : SeriesViewBase { }

    public class Marker
    {
        public Color Color { get; set; }
        public Color BorderColor { get; set; }
        public int Size { get; set; }
    }

    public class AreaSeriesView : SeriesViewBase
    {
        public AreaSeriesView()
        {
            MarkerOptions = new Marker();
            MarkerVisibility = DefaultBoolean.Default;
        }

        public Marker MarkerOptions { get; private set; }
        public DefaultBoolean MarkerVisibility { get; set; }
    }

    public class SplineAreaSeriesView : AreaSeriesView { }

    /// <summary>What a series and the chart's series template share.</summary>
    public class SeriesBase : ISupportInitialize
    {
        public SeriesBase()
        {
            LabelsVisibility = DefaultBoolean.Default;
        }

        public SeriesLabelBase Label { get; set; }
        public SeriesViewBase View { get; set; }
        public DefaultBoolean LabelsVisibility { get; set; }
        /// <summary>
        /// The data members are only held. Nothing here reads a data source into Points, which
        /// DevExpress fills for a bound series.
        /// </summary>
        public string ArgumentDataMember { get; set; }
        public string ValueDataMembersSerializable { get; set; }
        public ScaleType ArgumentScaleType { get; set; }
        public ScaleType ValueScaleType { get; set; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    public class Series : SeriesBase
    {
        public Series()
        {
            Points = new SeriesPointCollection();
        }

        public string Name { get; set; }
        public SeriesPointCollection Points { get; private set; }
    }

    public class SeriesCollection : Collection<Series>
    {
        public void AddRange(Series[] series)
        {
            foreach (var item in series) Add(item);
        }
    }
}

// Stand-in for the diagram of DevExpress.XtraCharts: an XY diagram's axes with their titles and
// ranges, held as set; nothing is drawn.
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraCharts
{
    public class Diagram : ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    public class AxisTitle
    {
        public string Text { get; set; }
        public bool Visible { get; set; }
    }

    public class AxisRange
    {
        public AxisRange()
        {
            Auto = true;
            AutoSideMargins = true;
        }

        public bool Auto { get; set; }
        public bool AutoSideMargins { get; set; }
        public bool AlwaysShowZeroLevel { get; set; }
        public double SideMarginsValue { get; set; }
        public string MinValueSerializable { get; set; }
        public string MaxValueSerializable { get; set; }
    }

    public class Axis
    {
        public Axis()
        {
            Title = new AxisTitle();
            WholeRange = new AxisRange();
            VisualRange = new AxisRange();
        }

        public AxisTitle Title { get; private set; }
        public AxisRange WholeRange { get; private set; }
        public AxisRange VisualRange { get; private set; }
        public string VisibleInPanesSerializable { get; set; }
        public bool Reverse { get; set; }
    }

    public class XYDiagramPane
    {
        public XYDiagramPane()
        {
            FillStyle = new FillStyle();
        }

        public Color BackColor { get; set; }
        public FillStyle FillStyle { get; private set; }
    }

    /// <summary>
    /// Rotated, the axes' Reverse and ranges, and the pane layout are only held. Nothing here
    /// swaps, flips or scales an axis as the DevExpress chart does when it draws.
    /// </summary>
    public class XYDiagram : Diagram
    {
        public XYDiagram()
        {
            AxisX = new Axis();
            AxisY = new Axis();
            DefaultPane = new XYDiagramPane();
        }

        public XYDiagramPane DefaultPane { get; private set; }

        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }

        /// <summary>Whether the axes swap places (the argument axis runs upright).</summary>
        public bool Rotated { get; set; }

        public PaneLayoutDirection PaneLayoutDirection { get; set; }
    }
}

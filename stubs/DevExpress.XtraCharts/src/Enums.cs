// Stand-in for the enums of DevExpress.XtraCharts that the project's charts set.
namespace DevExpress.XtraCharts
{
    public enum ViewType { Bar, StackedBar, SideBySideBar, Line, Spline, Point, Area, SplineArea, Pie, Doughnut }

    public enum ScaleType { Qualitative, Numerical, DateTime, Auto }

    public enum FillMode { Empty, Solid, Gradient, Hatch }

    public enum LegendAlignmentHorizontal { LeftOutside, Left, Center, Right, RightOutside }

    public enum PaneLayoutDirection { Vertical, Horizontal }
}

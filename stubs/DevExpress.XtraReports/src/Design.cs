// Stand-in for DevExpress.XtraReports.Design.ComponentVisibility: which non-visual components the
// report designer shows.
namespace DevExpress.XtraReports.Design
{
    public enum ComponentVisibility { None, ReportTree, ComponentTray, Default }
}

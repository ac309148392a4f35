/*
 * Shows a chart form. On load, the data given to the constructor replaces the designer's binding
 * source as the chart's data, and the XY diagram is rotated.
 */
using System.Windows.Forms;

namespace MyData.Components.FieldTracker.Report
{
    public partial class TimelineReport : DevExpress.XtraEditors.XtraForm
    {
        object datasource;

        public TimelineReport(object datasource)
        {
            this.datasource = datasource;
            InitializeComponent();
        }

        private void TimelineReport_Load(object sender, System.EventArgs e)
        {
            chartControl1.DataSource = datasource;
            ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).Rotated = true;
        }
    }
}

/*
 * Draws a bar chart that counts open work orders by how long ago they were created.
 * InitializeComponent builds three bar series in a fixed order: last 24 hours, 24 to 48 hours, and
 * older than 48 hours. LoadData fills each series with one point holding the count of matching
 * records. LoadData addresses the series by index 0, 1 and 2, so it relies on that order.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using MyData.Components.Security;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Terminology;
using MyData.Util;

namespace MyData.FleetAndPlantManagement.Charts
{
    public class OpenTicketsTimeBasedChartUserControl : XtraUserControl
    {
        private AccessControlManager accessControlManager;
        private IContainer components;
        private ChartControl chartControl;

        public OpenTicketsTimeBasedChartUserControl()
        {
            // Because of the `as` cast, the field is null if the registered component is not an
            // AccessControlManager.
            this.accessControlManager = AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") as AccessControlManager;
            this.InitializeComponent();
        }

        public void LoadData()
        {
            UnitOfWork unitOfWork = new UnitOfWork();
            // The time is read once, so all three ranges share the same boundaries and no ticket
            // can fall between two bars.
            System.DateTime now = System.DateTime.Now;
            CriteriaOperator baseCriteria = CriteriaOperator.Parse("IsCompleted = ?", new object[] { false });
            // Tickets created within the last 24 hours. Lower bounds are inclusive and upper bounds
            // exclusive, so a boundary ticket falls in only one bar.
            CriteriaOperator last24h = CriteriaOperator.Parse("TimeOfCreate >= ?", new object[] { now.AddHours(-24.0) });
            // Tickets created between 48 and 24 hours ago. For example, one created 30 hours ago
            // lands here.
            CriteriaOperator previous24h = CriteriaOperator.Parse("TimeOfCreate >= ? AND TimeOfCreate < ?", new object[] { now.AddHours(-48.0), now.AddHours(-24.0) });
            // Tickets created more than 48 hours ago, for example 50 hours. With the two ranges
            // above, this covers every creation time.
            CriteriaOperator past = CriteriaOperator.Parse("TimeOfCreate < ?", new object[] { now.AddHours(-48.0) });
            // Each of the next three collections narrows this one, so every count also leaves out
            // completed tickets.
            XPCollection<WorkOrder> collection = new XPCollection<WorkOrder>(unitOfWork, baseCriteria, new SortProperty[0]);
            XPCollection<WorkOrder> ticketsLast24h = new XPCollection<WorkOrder>(collection, last24h);
            XPCollection<WorkOrder> ticketsPrevious24h = new XPCollection<WorkOrder>(collection, previous24h);
            XPCollection<WorkOrder> ticketsPast = new XPCollection<WorkOrder>(collection, past);
            // Points are cleared first, so calling LoadData again replaces the bars instead of
            // adding more.
            this.chartControl.Series[0].Points.Clear();
            this.chartControl.Series[1].Points.Clear();
            this.chartControl.Series[2].Points.Clear();
            // All three points use the same argument, the work-ticket term plus "s", so the bars
            // stand side by side at one X position.
            this.chartControl.Series[0].Points.Add(new SeriesPoint(string.Format("{0}s", SMPTerminologyProvider.TerminologySource.WorkTicket), new double[]
            {
                ticketsLast24h.Count
            }));
            this.chartControl.Series[1].Points.Add(new SeriesPoint(string.Format("{0}s", SMPTerminologyProvider.TerminologySource.WorkTicket), new double[]
            {
                ticketsPrevious24h.Count
            }));
            this.chartControl.Series[2].Points.Add(new SeriesPoint(string.Format("{0}s", SMPTerminologyProvider.TerminologySource.WorkTicket), new double[]
            {
                ticketsPast.Count
            }));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of SeriesSerializable sets the series indices that LoadData uses.
        /// </summary>
        private void InitializeComponent()
        {
            XYDiagram xyDiagram = new XYDiagram();
            Series series24Hours = new Series();
            SideBySideBarSeriesLabel label24Hours = new SideBySideBarSeriesLabel();
            SideBySideBarSeriesView view24Hours = new SideBySideBarSeriesView();
            Series series48Hours = new Series();
            SideBySideBarSeriesLabel label48Hours = new SideBySideBarSeriesLabel();
            SideBySideBarSeriesView view48Hours = new SideBySideBarSeriesView();
            Series seriesOlder = new Series();
            SideBySideBarSeriesLabel labelOlder = new SideBySideBarSeriesLabel();
            SideBySideBarSeriesView viewOlder = new SideBySideBarSeriesView();
            SideBySideBarSeriesLabel templateLabel = new SideBySideBarSeriesLabel();
            this.chartControl = new ChartControl();
            ((ISupportInitialize)this.chartControl).BeginInit();
            ((ISupportInitialize)xyDiagram).BeginInit();
            ((ISupportInitialize)series24Hours).BeginInit();
            ((ISupportInitialize)label24Hours).BeginInit();
            ((ISupportInitialize)view24Hours).BeginInit();
            ((ISupportInitialize)series48Hours).BeginInit();
            ((ISupportInitialize)label48Hours).BeginInit();
            ((ISupportInitialize)view48Hours).BeginInit();
            ((ISupportInitialize)seriesOlder).BeginInit();
            ((ISupportInitialize)labelOlder).BeginInit();
            ((ISupportInitialize)viewOlder).BeginInit();
            ((ISupportInitialize)templateLabel).BeginInit();
            this.SuspendLayout();
            xyDiagram.AxisX.WholeRange.AlwaysShowZeroLevel = true;
            xyDiagram.AxisX.VisualRange.AutoSideMargins = true;
            xyDiagram.AxisX.WholeRange.AutoSideMargins = true;
            xyDiagram.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram.AxisY.WholeRange.AlwaysShowZeroLevel = true;
            xyDiagram.AxisY.VisualRange.AutoSideMargins = true;
            xyDiagram.AxisY.WholeRange.AutoSideMargins = true;
            xyDiagram.AxisY.VisibleInPanesSerializable = "-1";
            this.chartControl.Diagram = xyDiagram;
            this.chartControl.Dock = DockStyle.Fill;
            this.chartControl.Location = new Point(0, 0);
            this.chartControl.Name = "chartControl";
            label24Hours.LineVisible = true;
            series24Hours.Label = label24Hours;
            series24Hours.Name = "24 hrs";
            view24Hours.Color = Color.FromArgb(0, 192, 0);
            view24Hours.FillStyle.FillMode = FillMode.Solid;
            series24Hours.View = view24Hours;
            label48Hours.LineVisible = true;
            series48Hours.Label = label48Hours;
            series48Hours.Name = "48 hrs";
            view48Hours.Color = Color.FromArgb(255, 128, 0);
            view48Hours.FillStyle.FillMode = FillMode.Solid;
            series48Hours.View = view48Hours;
            labelOlder.LineVisible = true;
            seriesOlder.Label = labelOlder;
            seriesOlder.Name = "> 48hrs";
            viewOlder.Color = Color.FromArgb(255, 0, 0);
            viewOlder.FillStyle.FillMode = FillMode.Solid;
            seriesOlder.View = viewOlder;
            this.chartControl.SeriesSerializable = new Series[] { series24Hours, series48Hours, seriesOlder };
            templateLabel.LineVisible = true;
            this.chartControl.SeriesTemplate.Label = templateLabel;
            this.chartControl.Size = new Size(361, 274);
            this.chartControl.TabIndex = 0;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.chartControl);
            this.Name = "OpenTicketsTimeBasedChartUserControl";
            this.Size = new Size(361, 274);
            ((ISupportInitialize)xyDiagram).EndInit();
            ((ISupportInitialize)label24Hours).EndInit();
            ((ISupportInitialize)view24Hours).EndInit();
            ((ISupportInitialize)series24Hours).EndInit();
            ((ISupportInitialize)label48Hours).EndInit();
            ((ISupportInitialize)view48Hours).EndInit();
            ((ISupportInitialize)series48Hours).EndInit();
            ((ISupportInitialize)labelOlder).EndInit();
            ((ISupportInitialize)viewOlder).EndInit();
            ((ISupportInitialize)seriesOlder).EndInit();
            ((ISupportInitialize)templateLabel).EndInit();
            ((ISupportInitialize)this.chartControl).EndInit();
            this.ResumeLayout(false);
        }
    }
}

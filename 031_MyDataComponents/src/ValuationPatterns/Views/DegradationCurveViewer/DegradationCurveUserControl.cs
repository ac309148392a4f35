/*
 * Plots one set of degradation points on six charts, two per tab page, where each pair shows the
 * same two measures with argument and value swapped. RefreshDegradationGraphs clears each chart's
 * first series and refills all six in one pass, so both charts in a pair always show the same
 * points. The Swap Axis click handlers change which chart of a pair, and which of its buttons, is
 * visible. The two buttons share one position on the page, and the designer starts with one chart
 * and button of each pair shown and the other hidden.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;

namespace MyData.Components.ValuationPatterns.Views.DegradationCurveViewer
{
    public partial class DegradationCurveUserControl : XtraUserControl, IDegradationCurveView 
    {
        public DegradationCurveUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null sequence returns before anything is cleared, so the charts keep their previous
        /// points, while an empty sequence clears all six charts.
        /// </summary>
        public void RefreshDegradationGraphs(IEnumerable<DegradationPoint> points)
        {
            if(points == null)
                return;

            // The designer gives each chart one series, so Series[0] is the series that is cleared
            // and refilled.
            var wdvRulSeries = chartControlWDVRUL.Series[0];
            wdvRulSeries.Points.Clear();

            var rulWdvSeries = chartControlRULWDV.Series[0];
            rulWdvSeries.Points.Clear();

            var wdvSpiSeries = chartControlWDVSPI.Series[0];
            wdvSpiSeries.Points.Clear();

            var spiwdvSpiSeries = chartControlSPIWDV.Series[0];
            spiwdvSpiSeries.Points.Clear();

            var rulSpiSeries = chartControlRULSPI.Series[0];
            rulSpiSeries.Points.Clear();

            var spiRulSeries = chartControlSPIRUL.Series[0];
            spiRulSeries.Points.Clear();

            // Materializes the sequence once, unless it is already an array.
            var pointsToCheck = points as DegradationPoint[] ?? points.ToArray();
            foreach (var point in pointsToCheck)
            {
                // Each pair gets mirrored points: with remaining life 60 and written down value
                // 40, the WDV/RUL chart gets argument 60 and value 40, and the RUL/WDV chart gets
                // argument 40 and value 60.
                wdvRulSeries.Points.Add(new SeriesPoint(point.RemainingLifePercentage, new[] { point.WrittenDownValuePercentage }));
                rulWdvSeries.Points.Add(new SeriesPoint(point.WrittenDownValuePercentage, new[] { point.RemainingLifePercentage }));

                spiwdvSpiSeries.Points.Add(new SeriesPoint(point.WrittenDownValuePercentage, new[] { point.ConditionScore }));
                wdvSpiSeries.Points.Add(new SeriesPoint(point.ConditionScore, new[] { point.WrittenDownValuePercentage }));

                rulSpiSeries.Points.Add(new SeriesPoint(point.ConditionScore, new[] { point.RemainingLifePercentage }));
                spiRulSeries.Points.Add(new SeriesPoint(point.RemainingLifePercentage, new[] { point.ConditionScore }));
            }
        }

        /// <summary>
        /// Hides the shown chart and its button and shows the mirrored pair, and the handler below
        /// reverses this, so one chart of the pair stays visible after either click.
        /// </summary>
        private void simpleButtonSwapWDVRUL_Click(object sender, EventArgs e)
        {
            simpleButtonSwapWDVRUL.Visible = false;
            chartControlWDVRUL.Visible = false;
            simpleButtonSwapRULWDV.Visible = true;
            chartControlRULWDV.Visible = true;
        }

        private void simpleButtonSwapRULWDV_Click(object sender, EventArgs e)
        {
            simpleButtonSwapWDVRUL.Visible = true;
            chartControlWDVRUL.Visible = true;
            simpleButtonSwapRULWDV.Visible = false;
            chartControlRULWDV.Visible = false;
        }

        private void simpleButtonSwapRULSPI_Click(object sender, EventArgs e)
        {
            simpleButtonSwapRULSPI.Visible = false;
            chartControlRULSPI.Visible = false;
            simpleButtonSwapSPIRUL.Visible = true;
            chartControlSPIRUL.Visible = true;
        }

        private void simpleButtonSwapSPIRUL_Click(object sender, EventArgs e)
        {
            simpleButtonSwapRULSPI.Visible = true;
            chartControlRULSPI.Visible = true;
            simpleButtonSwapSPIRUL.Visible = false;
            chartControlSPIRUL.Visible = false;
        }

        /// <summary>
        /// Performs the same flip for the WDV/SPI page, with the assignments in a different order
        /// but the same resulting visibility swap.
        /// </summary>
        private void simpleButtonSwapWDVSPI_Click(object sender, EventArgs e)
        {
            simpleButtonSwapSPIWDV.Visible = true;
            chartControlSPIWDV.Visible = true;
            simpleButtonSwapWDVSPI.Visible = false;
            chartControlWDVSPI.Visible = false;
        }

        private void simpleButtonSwapSPIWDV_Click(object sender, EventArgs e)
        {
            simpleButtonSwapSPIWDV.Visible = false;
            chartControlSPIWDV.Visible = false;
            simpleButtonSwapWDVSPI.Visible = true;
            chartControlWDVSPI.Visible = true;
        }
    }
}

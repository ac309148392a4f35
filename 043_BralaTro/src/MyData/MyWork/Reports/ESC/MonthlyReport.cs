/*
 * Assembles the monthly report as an ordered list of titled sub-reports, each holding the
 * indicator objects whose calculations fill it. The constructor loads the mapping collection once
 * and hands the same instance to every indicator, so all indicators share one mapping
 * configuration. Sub-reports are added in the order water network, sewerage network, customer
 * service, and SubReports exposes them in that order.
 */
using System;
using System.Collections.Generic;

using DevExpress.Xpo.DB;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design;

using Alignment = DevExpress.XtraPrinting.TextAlignment;


namespace MyData.MyWork.Reports.ESC
{
    public class MonthlyReport
    {
        /// <summary>
        /// The list is filled only during construction; outside code sees it through SubReports as
        /// a read-only sequence.
        /// </summary>
        private readonly List<MonthlySubReport> subReports;

        public IEnumerable<MonthlySubReport> SubReports
        {
            get { return subReports; }
        }

        /// <summary>
        /// Creating a MonthlyReport loads the mapping configuration immediately. The order of the
        /// three Register calls fixes the order of the sub-reports.
        /// </summary>
        public MonthlyReport()
        {
            subReports = new List<MonthlySubReport>();
            var mappingCollection = MappingConfigurationHelper.LoadMappingCollection();
            RegisterWaterReport(mappingCollection);
            RegisterSewerageReport(mappingCollection);
            RegisterCustomerRequestReport(mappingCollection);
        }

        private void RegisterWaterReport(ReportMappingCollection mappingCollection)
        {
            // The title passed here is the sub-report's heading. Indicators are registered in the
            // order they are listed.
            var report = new MonthlySubReport("Water network reliability and efficiency");
            report.Register(new BurstsAndLeaksNoIndicator(mappingCollection));
            report.Register(new BurstsAndLeaksResponseMinutesIndicator(mappingCollection));
            report.Register(new BurstsAndLeaksRectifyMinutesIndicator(mappingCollection));
            report.Register(new BurstsAndLeaksRectifyXHoursNoIndicator(mappingCollection));
            report.Register(new WaterSupplyInterruptionNoIndicator(mappingCollection));
            report.Register(new WaterSupplyInterruptionXHoursIndicator(mappingCollection));
            report.Register(new WaterSupplyInterruptionCustomerNoIndicator(mappingCollection));
            // The two TimeSpans, 17:00 and 22:00 as offsets from midnight, are given to this
            // indicator as its peak-hour bounds; changing the window is done here.
            report.Register(new WaterSupplyInterruptionPeakHourNoIndicator(mappingCollection, new TimeSpan(17, 0, 0), new TimeSpan(22, 0, 0)));
            report.Register(new WaterSupplyInterruptionNotRestore5HrsIndicator(mappingCollection));
            report.Register(new WaterSupplyInterruptionRestoreMinutesIndicator(mappingCollection));
            subReports.Add(report);
        }

        private void RegisterCustomerRequestReport(ReportMappingCollection mappingCollection)
        {
            // One indicator object covers the whole customer service section, because its
            // Calculate yields rows for all eight complaint categories.
            var report = new MonthlySubReport("Customer service responsiveness and service");
            report.Register(new CustomerRequestPerformanceIndicator(mappingCollection));
            subReports.Add(report);
        }

        private void RegisterSewerageReport(ReportMappingCollection mappingCollection)
        {
            // Twelve sewerage indicators are registered, each built on the same mapping
            // collection.
            var report = new MonthlySubReport("Sewerage network reliability and efficiency");
            report.Register(new SewerageBlockageNoIndicator(mappingCollection));
            report.Register(new SewerageSupplyCustomerInterruptionsIndicator(mappingCollection));
            report.Register(new SewerageSupplyCustomerInterruptionsRestoredXHoursNoIndicator(mappingCollection));
            report.Register(new SewerageSupplyInterruptionRespondMinutesIndicator(mappingCollection));
            report.Register(new SewerageSupplyInterruptionRepairMinutesIndicator(mappingCollection));
            report.Register(new SewerageSpillsReticulationNoIndicator(mappingCollection));
            report.Register(new SewerageSpillsReticulationNoXHrsIndicator(mappingCollection));
            report.Register(new SewerageSpillsCausedBlockageNoIndicator(mappingCollection));
            report.Register(new SewerageSpillsCustomerPropertiesNoIndicator(mappingCollection));
            report.Register(new SewerageSpillsCustomerPropertiesNoXHrsIndicator(mappingCollection));
            report.Register(new SewerageSpillsWithinHouseNoIndicator(mappingCollection));
            report.Register(new SewerageSpillsWithinHouseNoXHrsIndicator(mappingCollection));
            subReports.Add(report);
        }
    }
}

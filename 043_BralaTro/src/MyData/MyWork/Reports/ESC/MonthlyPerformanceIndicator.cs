/*
 * Base for monthly indicators. It holds the mapping collection given at construction, and each
 * subclass's Calculate returns values for a range of periods within a posting year.
 */
using System.Collections.Generic;

namespace MyData.MyWork.Reports.ESC
{
    /// <summary>
    /// MonthlyPerformanceIndicator
    /// </summary>
    public abstract class MonthlyPerformanceIndicator
    {
        protected ReportMappingCollection mappingCollection;

        protected MonthlyPerformanceIndicator(ReportMappingCollection mappingCollection)
        {
            this.mappingCollection = mappingCollection;
        }

        /// <summary>
        /// Get Monthly Performance Indicator Values
        /// </summary>
        /// <returns></returns>
        public abstract IEnumerable<MonthlyPerformanceIndicatorValue> Calculate(int postingYear, int startPeriod, int endPeriod);
    }
}

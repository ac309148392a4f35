/*
 * Holds one computed figure for one indicator, one month and optionally one split, plus the
 * records the figure came from.
 */
using System.Collections.Generic;

namespace MyData.MyWork.Reports.ESC
{
    public class MonthlyPerformanceIndicatorValue
    {
        public string IndicatorName { get; set; }

        public string Split { get; set; }

        public IMonth MonthInfo { get; set; }

        public double Value { get; set; }

        public IEnumerable<object> Details { get; set; } 
    }
}

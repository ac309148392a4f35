/*
 * Serializable settings for one named report: a date range plus working-hour bounds, shown by its
 * name when displayed.
 */
using System;

namespace MyData.FleetAndPlantManagement.Reports
{
    [Serializable]
    public class ReportProfile
    {
        public string Name { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public DateTime WorkHrStart { get; set; }
        public DateTime WorkHrEnd { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}

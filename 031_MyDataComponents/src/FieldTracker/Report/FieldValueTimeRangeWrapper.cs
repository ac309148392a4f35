using System;
using System.Linq;
using MyData.Data;

namespace MyData.Components.FieldTracker.Report
{
    public class FieldValueTimeRangeWrapper
    {
        private readonly string assetCategory;
        private readonly IAsset asset;
        private readonly string fieldDescription;
        private readonly string fieldValue;
        private readonly DateTime startTime;
        private readonly DateTime endTime;
        private readonly TimeSpan workHrStart;
        private readonly TimeSpan workHrEnd;
        private readonly TimeSpan timeRange;

        public FieldValueTimeRangeWrapper(ReportParameter parameter)
        {
            this.assetCategory = parameter.AssetCategory;
            this.asset = parameter.SourceAsset;
            this.fieldDescription = parameter.FieldDescription;
            this.fieldValue = parameter.FieldTracker.ChangedValue;
            this.startTime = parameter.StartTime;
            this.endTime = parameter.EndTime;
            this.workHrStart = parameter.WorkHrStart;
            this.workHrEnd = parameter.WorkHrEnd;
            this.timeRange = CalculateTimeRange();
        }

        public string AssetCategory
        { get { return assetCategory; } }

        public string AssetID
        { get { return asset != null ? asset.AssetID : null; } }

        public string AssetName
        { get { return asset != null ? asset.AssetName : null; } }

        public string FieldDescription
        { get { return fieldDescription; } }
        
        public string FieldValue
        { get { return fieldValue; } }

        public DateTime StartTime
        { get { return startTime; } }

        public DateTime EndTime
        { get { return endTime; } }

        public double TotalDays
        { get { return timeRange.TotalDays; } }

        public double TotalHours
        { get { return timeRange.TotalHours; } }

        /// <summary>
        /// Counts only working hours, between workHrStart and workHrEnd, on weekdays. For example,
        /// with 9:00 to 17:00, a start on Monday at 10:00 and an end on Tuesday at 15:00 give two
        /// 8-hour days less 1 hour at the start and 2 hours at the end, so 13 hours.
        /// </summary>
        private TimeSpan CalculateTimeRange()
        {
            var timeSpan = new TimeSpan();

            var totalTimeElapsed = endTime.Subtract(startTime);

            // total number of (working) days also depends if time has elapsed (e.g. across 1 day but less than 24 hours) 
            // then add another day to represent that duration
            int daysToProcess = totalTimeElapsed.TotalDays > totalTimeElapsed.Days ? (totalTimeElapsed.Days + 1) : totalTimeElapsed.Days;

            var currentDate = startTime.Date;
            var workTimeDuration = workHrEnd.Subtract(workHrStart);
            
            for (var i = 0; i < daysToProcess; i ++)
            {
                // skip weekends
                if (currentDate.DayOfWeek == DayOfWeek.Saturday || currentDate.DayOfWeek == DayOfWeek.Sunday)
                {
                    currentDate = currentDate.AddDays(1);
                    continue;
                }

                // calculate the work hours per days - the start and end dates is calculated and then subracted from total
                timeSpan = timeSpan.Add(workTimeDuration);
                
                // process the start date and end dates (if we are processing 1 day - take out only after the start time)
                if (i == 0 || i == daysToProcess - 1)
                {
                    // When daysToProcess is 1, only the start is trimmed, because i is 0 and the
                    // end branch is never reached.
                    if (i == 0)
                    {
                        if (startTime.TimeOfDay >= workHrStart && startTime.TimeOfDay <= workHrEnd)
                        {
                            timeSpan = timeSpan.Subtract(startTime.TimeOfDay.Subtract(workHrStart));
                        }
                    }
                    else
                    {
                        if (endTime.TimeOfDay >= workHrStart && endTime.TimeOfDay <= workHrEnd)
                        {
                            timeSpan = timeSpan.Subtract(workHrEnd.Subtract(endTime.TimeOfDay));
                        }
                    }
                }
                currentDate = currentDate.AddDays(1);
            }
            
            return timeSpan;
        }
    }
}

using System;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Toolkit;
using Xunit;

namespace MyData.MyWork.Tests
{
    /// <summary>
    /// Service-level response times: the one configured for a priority, else the category's
    /// default, and the due date of work inspected at a time.
    /// </summary>
    public class ServiceLevelTests
    {
        [Fact]
        public void WorkIsDueTheResponseTimeOfItsPriorityAfterItWasInspected()
        {
            using (WorkManagement.Start())
            {
                var unitOfWork = new UnitOfWork();
                new ServiceLevelResponseTime(unitOfWork) { AssetCategory = "Bridges", LocalPriorityFactor = "High", Hours = 4 }.Save();
                new ServiceLevelResponseTime(unitOfWork) { AssetCategory = "Bridges", Days = 5 }.Save();
                unitOfWork.CommitChanges();

                Assert.Equal(TimeSpan.FromHours(4), MyWorkUtility.GetResponseTime("Bridges", null, null, "High").TimeSpan);
                // A priority without its own response time takes the category's default.
                Assert.Equal(TimeSpan.FromDays(5), MyWorkUtility.GetResponseTime("Bridges", null, null, "Low").TimeSpan);
                Assert.Null(MyWorkUtility.GetResponseTime("Roads", null, null, "High"));

                var item = new WorkItem(new UnitOfWork()) { InspectionDate = new DateTime(2026, 3, 2, 9, 0, 0) };
                item.ResponseTimeTimeSpan = MyWorkUtility.GetResponseTime("Bridges", null, null, "High").TimeSpan;
                Assert.Equal(new DateTime(2026, 3, 2, 13, 0, 0), item.DueDate);
            }
        }
    }
}

/*
 * Covers customer requests from entry to closure. `SaveRequest` saves a request for bridge 7
 * through its detail form, as a user would, and other test classes reuse it. `StartPageSummary`
 * opens the start page inside the running application and refreshes its outstanding list. The
 * tests then read the stored requests back through fresh units of work, so they see only what was
 * committed, and check status, closure and the contact assigned by request type.
 */
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Controls;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Modules;
using MyData.MyWork.Modules.CustomerRequests;
using MyData.MyWork.Modules.StartPage;
using MyData.MyWork.Toolkit;
using Xunit;

namespace MyData.MyWork.Tests
{
    /// <summary>
    /// Customer requests as the call centre takes them: for an asset, saved from the request's
    /// detail screen, then on the start page among the outstanding requests.
    /// </summary>
    public class CustomerRequestTests
    {
        /// <summary>A request for bridge 7 saved from its detail screen (Apply); its ID.</summary>
        internal static int SaveRequest(WorkManagement work, string requestType)
        {
            // The request and its asset share one unit of work, so the asset link is saved
            // together with the request.
            var unitOfWork = new UnitOfWork();
            var request = new CustomerRequest(unitOfWork) { RequestType = requestType, RequestDescription = "Loose deck boards" };
            request.Assets.Add(MyWorkUtility.GetWorkManagementAsset(unitOfWork, "Bridges", 7));
            using (var form = new CustomerRequestDetailForm(work.AssetRegister, null, null, request, work.Database, work.Variables))
            {
                form.Show();
                // Apply saves the request, and the ID read after the form closes is the one it was
                // stored under.
                WorkManagement.Click(form, "Apply");
            }
            return request.CustomerRequestID;
        }

        private static WorkManagementSummaryUserControl StartPageSummary(WorkManagement work)
        {
            // Opening the home summary module adds a single `StartPageForm` to the main window's
            // MDI children.
            work.Manager.OpenModuleForm(WorkManagementComponent.HomeSummary);
            var startPage = work.MainWindow.MdiChildren.OfType<StartPageForm>().Single();
            var summary = WorkManagement.Find<WorkManagementSummaryUserControl>(startPage);
            // The refresh makes the summary reflect requests saved after the start page opened.
            summary.RefreshSummary();
            return summary;
        }

        [Fact]
        public void ARequestTakenForAnAssetIsListedAsOutstanding()
        {
            using (var work = WorkManagement.Start())
            {
                int id = SaveRequest(work, "Pothole");

                // A separate unit of work reads from the store, which shows that Apply committed
                // the request rather than only changing objects in memory.
                var stored = new UnitOfWork().FindObject<CustomerRequest>(CriteriaOperator.Parse("CustomerRequestID = ?", id));
                Assert.NotNull(stored);
                Assert.Equal(WorkManagementProcessStatus.CustomerRequestCreated, stored.Status);
                Assert.Equal(new[] { "Bridges:7" }, stored.Assets.Select(a => a.AssetCategory + ":" + a.UniqueID));
                // The asset knows its requests too.
                var bridge = MyWorkUtility.GetWorkManagementAsset(new UnitOfWork(), "Bridges", 7);
                Assert.Contains(id, bridge.CustomerRequests.Select(r => r.CustomerRequestID));

                var summary = StartPageSummary(work);
                Assert.Equal(new[] { id }, summary.OutstandingItems.Select(r => r.CustomerRequestID));
                // Counts are grouped by status name; one created request gives a count of 1.
                Assert.Contains(summary.Counts, c => c.Status == "CustomerRequestCreated" && c.Count == 1);
            }
        }

        [Fact]
        public void ARequestWhoseCustomersAreAllToldIsClosedAndNoLongerOutstanding()
        {
            using (var work = WorkManagement.Start())
            {
                int id = SaveRequest(work, "Graffiti");
                var unitOfWork = new UnitOfWork();
                var request = unitOfWork.FindObject<CustomerRequest>(CriteriaOperator.Parse("CustomerRequestID = ?", id));
                var customer = new Customer(unitOfWork) { GivenName = "Ann", Surname = "Lee" };
                var notification = new CustomerNotification(unitOfWork) { Customer = customer };
                request.Notifications.Add(notification);
                // A notification with no notified date still leaves the request open.
                Assert.False(request.IsClosed);

                // Setting the notified date on the only customer's notification, then saving and
                // committing, closes the request and moves its status to closed.
                notification.DateOfNotified = System.DateTime.Now;
                request.Save();
                unitOfWork.CommitChanges();

                Assert.True(request.IsClosed);
                Assert.Equal(WorkManagementProcessStatus.CustomerRequestClosed, request.Status);
                Assert.Empty(StartPageSummary(work).OutstandingItems);
            }
        }

        [Fact]
        public void ARequestIsAssignedToTheContactConfiguredForItsType()
        {
            using (WorkManagement.Start())
            {
                // Contacts are saved in the shared directory, so a fresh one starts with none
                // configured.
                string shared = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString("N"));
                System.IO.Directory.CreateDirectory(shared);
                MyData.Util.MDUtilities.MDPSharedDirPath = shared;
                var configuration = new RequestContactListPresenter();
                // The contact is given as the string "42" and shows up on the request as the
                // number 42.
                configuration.AddRequestContact("Burst water main", "42");
                configuration.SaveContactList();

                var unitOfWork = new UnitOfWork();
                var burst = new CustomerRequest(unitOfWork) { RequestType = "Burst water main" };
                var graffiti = new CustomerRequest(unitOfWork) { RequestType = "Graffiti" };
                // Setting the type in the initializer is enough to assign the configured contact;
                // a type with no contact leaves `AssignedTo` null.
                Assert.Equal(42, burst.AssignedTo);
                Assert.Null(graffiti.AssignedTo);
            }
        }

        [Fact]
        public void ARequestWithoutCustomersIsNeverClosed()
        {
            // No application is started here; a request with no notifications is open from
            // construction.
            var request = new CustomerRequest(new UnitOfWork());
            Assert.False(request.IsClosed);
        }
    }
}

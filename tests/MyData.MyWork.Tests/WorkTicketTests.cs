/*
 * Follows a work ticket's life: it is raised through the customer request detail form's button,
 * loaded back from the database, then given work items whose completion dates drive its status and
 * completion date. A check rereads through a fresh UnitOfWork where it must see what was committed
 * rather than what one session holds in memory. The closed event is subscribed before the last
 * item completes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Controls;
using MyData.MyWork.Entity.XPO;
using Xunit;

namespace MyData.MyWork.Tests
{
    /// <summary>
    /// A work ticket raised from a customer request's detail screen, then closed as its work items
    /// are completed.
    /// </summary>
    public class WorkTicketTests
    {
        /// <summary>
        /// The request's "New Work Ticket" as the user clicks it: the ticket is saved with the
        /// request and its detail screen opens; the ticket's ID.
        /// </summary>
        private static int RaiseTicket(WorkManagement work, int requestId)
        {
            // Loaded in a fresh session so the form works on the stored request.
            var request = new UnitOfWork().FindObject<CustomerRequest>(CriteriaOperator.Parse("CustomerRequestID = ?", requestId));
            using (var form = new CustomerRequestDetailForm(work.AssetRegister, null, null, request, work.Database, work.Variables))
            {
                form.Show();
                WorkManagement.Click(form, "New Work Ticket");
                // The button is expected to open exactly one ticket detail form; Single fails if
                // none or several are open. The form is disposed so it does not stay open for
                // later tests.
                var ticketForm = Application.OpenForms.OfType<WorkOrderDetailForm>().Single();
                ticketForm.Dispose();
            }
            // Reread in another fresh session so the ticket saved by the click is seen through the
            // request's WorkOrders.
            var stored = new UnitOfWork().FindObject<CustomerRequest>(CriteriaOperator.Parse("CustomerRequestID = ?", requestId));
            return stored.WorkOrders.Single().WorkOrderID;
        }

        private static WorkOrder Ticket(UnitOfWork unitOfWork, int id)
        {
            // Yields null when no ticket has that ID.
            return unitOfWork.FindObject<WorkOrder>(CriteriaOperator.Parse("WorkOrderID = ?", id));
        }

        [Fact]
        public void ATicketRaisedFromARequestClosesWhenItsItemsAreCompleted()
        {
            using (var work = WorkManagement.Start())
            {
                int requestId = CustomerRequestTests.SaveRequest(work, "Pothole");
                int ticketId = RaiseTicket(work, requestId);

                var unitOfWork = new UnitOfWork();
                var ticket = Ticket(unitOfWork, ticketId);
                Assert.Equal("Bridges:7", ticket.Asset.AssetCategory + ":" + ticket.Asset.UniqueID);
                Assert.Equal(new[] { requestId }, ticket.CustomerRequests.Select(r => r.CustomerRequestID));
                Assert.Equal(WorkManagementProcessStatus.CustomerRequestInprocess, ticket.CustomerRequests.Single().Status);
                Assert.Null(ticket.CompleteDate);

                var planks = new WorkItem(unitOfWork) { FieldComments = "Replace planks" };
                var rail = new WorkItem(unitOfWork) { FieldComments = "Fix rail" };
                ticket.WorkItems.Add(planks);
                ticket.WorkItems.Add(rail);
                ticket.Save();
                unitOfWork.CommitChanges();
                Assert.NotEqual(WorkManagementProcessStatus.WorkOrderClosed, ticket.Status);

                WorkOrder closed = null;
                // Captures the ticket passed with the closed event so it can be compared by
                // reference at the end.
                work.Manager.WorkTicketClosed += (sender, e) => closed = e.SelectedWorkTicket;
                planks.CompleteDate = new DateTime(2026, 3, 2);
                // With one of two items complete, the ticket stays open.
                Assert.NotEqual(WorkManagementProcessStatus.WorkOrderClosed, ticket.Status);
                rail.CompleteDate = new DateTime(2026, 3, 5);
                ticket.Save();
                unitOfWork.CommitChanges();

                var stored = Ticket(new UnitOfWork(), ticketId);
                Assert.Equal(WorkManagementProcessStatus.WorkOrderClosed, stored.Status);
                Assert.True(stored.IsCompleted);
                // The ticket's completion date is the later of its two items' dates.
                Assert.Equal(new DateTime(2026, 3, 5), stored.CompleteDate);
                Assert.Same(ticket, closed);
            }
        }

        [Fact]
        public void AClosedTicketReopensWhenAnItemIsNoLongerComplete()
        {
            using (var work = WorkManagement.Start())
            {
                var unitOfWork = new UnitOfWork();
                var ticket = new WorkOrder(unitOfWork) { Asset = Toolkit.MyWorkUtility.GetWorkManagementAsset(unitOfWork, "Bridges", 7) };
                var item = new WorkItem(unitOfWork) { CompleteDate = new DateTime(2026, 3, 2) };
                ticket.WorkItems.Add(item);
                // Adding an item that is already completed closes the ticket at once, before any
                // save.
                Assert.Equal(WorkManagementProcessStatus.WorkOrderClosed, ticket.Status);

                item.CompleteDate = null;
                // Status is recomputed explicitly here after the item's date is cleared.
                ticket.UpdateStatusByWorkItems();

                Assert.Equal(WorkManagementProcessStatus.WorkOrderReopen, ticket.Status);
                Assert.Null(ticket.CompleteDate);
            }
        }

        [Fact]
        public void ATicketWithoutItemsIsNotComplete()
        {
            using (WorkManagement.Start())
            {
                var ticket = new WorkOrder(new UnitOfWork());
                // With no items there is nothing to complete, so the ticket is neither completed
                // nor dated.
                Assert.False(ticket.IsCompleted);
                Assert.Null(ticket.CompleteDate);
            }
        }
    }
}

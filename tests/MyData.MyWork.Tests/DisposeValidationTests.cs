/*
 * Tests the disposal check with only the work-management validator registered. Each test builds
 * open work in the database, then validates a disposal of a bridge by its unique ID. The messages
 * are read back in order: one per kind of open work, with singular or plural wording depending on
 * the count.
 */
using System;
using DevExpress.Xpo;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetDisposal.Data;
using MyData.Components.Services;
using MyData.Components.Validation.Dispose;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Toolkit;
using MyData.MyWork.Validation;
using Xunit;

namespace MyData.MyWork.Tests
{
    /// <summary>
    /// The asset register's disposal check with the work-management validator the program
    /// registers in it: an asset with open work may not be disposed of.
    /// </summary>
    public class DisposeValidationTests
    {
        private static AssetDisposalValidationService Service(WorkManagement work)
        {
            // The service gets exactly one validator, so every message comes from the
            // work-management check.
            return new AssetDisposalValidationService(new IDisposeAssetValidator[] { new AssetMyWorkValidator(work.Database) });
        }

        private static DisposedAssetWrapper Disposal(int uniqueId)
        {
            // The disposal always names the "Bridges" category, so only the unique ID varies
            // between calls.
            return new DisposedAssetWrapper(new DisposedAsset("admin", "Bridges", uniqueId)) { DisposalDate = DateTime.Today };
        }

        [Fact]
        public void AnAssetWithAnOpenTicketMayNotBeDisposedOfUntilTheTicketIsClosed()
        {
            using (var work = WorkManagement.Start())
            {
                var unitOfWork = new UnitOfWork();
                var ticket = new WorkOrder(unitOfWork) { Asset = MyWorkUtility.GetWorkManagementAsset(unitOfWork, "Bridges", 7) };
                var item = new WorkItem(unitOfWork);
                ticket.WorkItems.Add(item);
                // A ticket whose only work item has no complete date counts as active.
                unitOfWork.CommitChanges();

                var refused = Service(work).Validate(Disposal(7));
                Assert.False(refused.IsValid);
                Assert.Equal(new[] { "There is 1 active work ticket." }, Messages(refused));
                // Another asset has no open work.
                Assert.True(Service(work).Validate(Disposal(8)).IsValid);

                // Completing the ticket's only item closes it, and the same disposal becomes
                // valid.
                item.CompleteDate = DateTime.Today;
                unitOfWork.CommitChanges();
                Assert.True(Service(work).Validate(Disposal(7)).IsValid);
            }
        }

        [Fact]
        public void OpenRequestsAndTicketsAreCountedEach()
        {
            using (var work = WorkManagement.Start())
            {
                CustomerRequestTests.SaveRequest(work, "Pothole");
                CustomerRequestTests.SaveRequest(work, "Graffiti");
                var unitOfWork = new UnitOfWork();
                var bridge = MyWorkUtility.GetWorkManagementAsset(unitOfWork, "Bridges", 7);
                // These two tickets have no work items, yet each still counts as active.
                new WorkOrder(unitOfWork) { Asset = bridge };
                new WorkOrder(unitOfWork) { Asset = bridge };
                unitOfWork.CommitChanges();

                // Request messages come before ticket messages, and a count of 2 uses the plural
                // wording.
                Assert.Equal(new[] { "There are 2 active customer requests.", "There are 2 active work tickets." }, Messages(Service(work).Validate(Disposal(7))));
            }
        }

        [Fact]
        public void ARequestCountsOnlyForTheAssetsItIsFor()
        {
            using (var work = WorkManagement.Start())
            {
                var unitOfWork = new UnitOfWork();
                var request = new CustomerRequest(unitOfWork) { RequestType = "Pothole" };
                request.Assets.Add(MyWorkUtility.GetWorkManagementAsset(unitOfWork, "Bridges", 7));
                // The request is for two assets in different categories; the disposal check has to
                // match category and ID together.
                request.Assets.Add(MyWorkUtility.GetWorkManagementAsset(unitOfWork, "Fleet", 8));
                unitOfWork.CommitChanges();

                Assert.Equal(new[] { "There is 1 active customer request." }, Messages(Service(work).Validate(Disposal(7))));
                // Bridge 8 is not one of them: its number is the fleet unit's.
                Assert.True(Service(work).Validate(Disposal(8)).IsValid);
            }
        }

        private static string[] Messages(Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults results)
        {
            // Messages are collected in the order the results list them, so tests can compare
            // whole arrays.
            var messages = new System.Collections.Generic.List<string>();
            foreach (var result in results) messages.Add(result.Message);
            return messages.ToArray();
        }
    }
}

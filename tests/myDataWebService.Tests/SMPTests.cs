using System;
using System.Data.Common;
using System.Linq;
using System.ServiceModel;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.Components.Services;
using MyData.MyWork;
using MyData.MyWork.Entity.XPO;
using MyData.Util;
using myDataWebService.Data;
using myDataWebService.Data.FaultContracts;
using myDataWebService.Engine;
using myDataWebService.Services.ReaderService;
using myDataWebService.Services.WriterService;
using Xunit;

namespace myDataWebService.Tests
{
    public class SMPTests
    {
        /// <summary>
        /// The SMP service's inspection reads as it makes its read service, over the instance's
        /// database (bridges BR-7 and BR-8) and work-management objects: an inspection of both
        /// bridges and another of BR-7.
        /// </summary>
        [Fact]
        public void AnInspectionsItemsAreReadByItsIDAndOneByItsAssetID()
        {
            var service = new ServiceInstance("INSERT INTO Bridges (uniqueID, assetID, assetName) VALUES (8, 'BR-8', 'Old Bridge')");
            service.JoinXpo(typeof(WorkManagementAsset).Assembly);
            // as the service host factory registers the SMP service; SQLite refuses the SQL Server cast
            // (varchar(max)) of its asset cache's query after the category's entry is made, so each
            // asset is read from its table when it is first looked up
            try { new MyWorkManager((IAssetRegisterService)AppToolKit.GetInstance().GetComponent("AssetRegisterService"), service.Database); }
            catch (DbException) { }
            var unitOfWork = new UnitOfWork();
            var inspection = new Inspection(unitOfWork) { AssetCategory = "Bridges", InspectionName = "Annual" };
            var other = new Inspection(unitOfWork) { AssetCategory = "Bridges", InspectionName = "Flood" };
            new InspectionsAssets(unitOfWork, inspection, new WorkManagementAsset(unitOfWork, "Bridges", 7)) { Comments = "deck cracked" };
            new InspectionsAssets(unitOfWork, inspection, new WorkManagementAsset(unitOfWork, "Bridges", 8));
            new InspectionsAssets(unitOfWork, other, new WorkManagementAsset(unitOfWork, "Bridges", 7));
            unitOfWork.CommitChanges();
            var read = new SMPReadService(service.Metadata, new DatabaseReader(service.Metadata, service.Database));

            var items = read.RetrieveInspectionItemsByInspectionId(inspection.ID);
            var item = read.RetrieveInspectionItem(inspection.ID, "br-7");

            Assert.Equal(new[] { "BR-7 Mill Creek Bridge Annual", "BR-8 Old Bridge Annual" },
                items.Select(i => i.AssetID + " " + i.AssetName + " " + i.InspectionName).OrderBy(n => n));
            Assert.All(items, i => Assert.Equal(inspection.ID, i.InspectionID));
            Assert.Equal("deck cracked", item.FieldComments);
            Assert.Null(read.RetrieveInspectionItem(other.ID, "BR-8"));
            XpoDefault.DataLayer = null;
        }

        /// <summary>
        /// A field officer's bill of quantity for a work item is saved as the item's actual BOQ, and
        /// a second one for the same item is refused.
        /// </summary>
        [Fact]
        public void ABillOfQuantityIsSavedAsItsWorkItemsActualBOQOnce()
        {
            var service = new ServiceInstance("");
            service.JoinXpo(typeof(WorkManagementAsset).Assembly);
            var unitOfWork = new UnitOfWork();
            var workItem = new WorkItem(unitOfWork);
            new BOQFinancialItem(unitOfWork) { Type = "Labour", Code = "L1" };
            unitOfWork.CommitChanges();
            var update = new SMPUpdateService(service.Metadata, new DatabaseReader(service.Metadata, service.Database));
            var boq = new BillOfQuantityRecordContract { Description = "patching" };
            boq.BOQItems.Add(new BillOfQuantityItemContract { Type = "Labour", Code = "L1", Quantity = 2 });

            var first = update.UpdateBillOfQuantity(workItem.ID, boq);
            var second = update.UpdateBillOfQuantity(workItem.ID, boq);

            var saved = new UnitOfWork().FindObject<WorkItem>(CriteriaOperator.Parse("ID = ?", workItem.ID));
            Assert.Equal(ResponseCodeContract.Success, first.ResponseCode);
            Assert.Equal("patching", saved.ActualBOQ.Description);
            Assert.Equal(2d, saved.ActualBOQ.BillOfQuantityItemEntries.Single().Quantity);
            Assert.Equal(ResponseCodeContract.InvalidInput, second.ResponseCode);
            XpoDefault.DataLayer = null;
        }

        /// <summary>
        /// A field officer sends back both asset rows of one inspection (bridges BR-7 and BR-8) with
        /// their actual costs: each row is saved and answered. A row without a category and a row of a
        /// category not enabled for the web service are each answered once, as invalid input.
        /// </summary>
        [Fact]
        public void EachAssetRowOfOneInspectionInABatchIsUpdated()
        {
            var service = new ServiceInstance("INSERT INTO Bridges (uniqueID, assetID, assetName) VALUES (8, 'BR-8', 'Old Bridge')");
            service.JoinXpo(typeof(WorkManagementAsset).Assembly);
            var unitOfWork = new UnitOfWork();
            var inspection = new Inspection(unitOfWork) { AssetCategory = "Bridges", InspectionName = "Annual" };
            new InspectionsAssets(unitOfWork, inspection, new WorkManagementAsset(unitOfWork, "Bridges", 7));
            new InspectionsAssets(unitOfWork, inspection, new WorkManagementAsset(unitOfWork, "Bridges", 8));
            unitOfWork.CommitChanges();
            var update = new SMPUpdateService(service.Metadata, new DatabaseReader(service.Metadata, service.Database));

            var responses = update.Update(new[]
            {
                new InspectionItemContract { InspectionID = inspection.ID, AssetCategory = "Bridges", AssetID = "BR-7", ActualCost = 70 },
                new InspectionItemContract { InspectionID = inspection.ID, AssetCategory = "Bridges", AssetID = "BR-8", ActualCost = 80 },
                new InspectionItemContract { InspectionID = inspection.ID, AssetID = "BR-7", ActualCost = 90 },
                new InspectionItemContract { InspectionID = inspection.ID, AssetCategory = "Roads", AssetID = "RD-1", ActualCost = 90 }
            }, SMPUpdateService.UpdateType.Actual);

            var saved = new UnitOfWork().GetObjectByKey<Inspection>(inspection.Oid);
            Assert.Equal(new[] { "InvalidInput", "InvalidInput", "Success", "Success" }, responses.Select(r => r.ResponseCode.ToString()));
            Assert.Equal(new double?[] { 70, 80 }, saved.Assets.Select(a => a.ActualCost).OrderBy(c => c));
            XpoDefault.DataLayer = null;
        }

        /// <summary>
        /// An inspection made through the service for BR-7, which already has a work-management record,
        /// and BR-8: BR-7's record is reused, and an undated item before a dated one leaves the
        /// inspection open.
        /// </summary>
        [Fact]
        public void ACreatedInspectionReusesAnAssetsRecordAndStaysOpenWhileAnItemIsUndated()
        {
            var service = new ServiceInstance("INSERT INTO Bridges (uniqueID, assetID, assetName) VALUES (8, 'BR-8', 'Old Bridge')");
            service.JoinXpo(typeof(WorkManagementAsset).Assembly);
            var unitOfWork = new UnitOfWork();
            var bridge7 = new WorkManagementAsset(unitOfWork, "Bridges", 7);
            unitOfWork.CommitChanges();
            var update = new SMPUpdateService(service.Metadata, new DatabaseReader(service.Metadata, service.Database));

            var created = update.CreateInspection(new InspectionContracts
            {
                AssetCategory = "Bridges", InspectionName = "Flood",
                InspectionItems = new[]
                {
                    new InspectionItemContract { AssetID = "BR-7" },
                    new InspectionItemContract { AssetID = "BR-8", InspectionDate = new DateTime(2024, 5, 9) }
                }
            });

            var saved = new UnitOfWork().FindObject<Inspection>(CriteriaOperator.Parse("ID = ?", created.InspectionID));
            Assert.Null(saved.CloseTime);
            Assert.Equal(bridge7.Oid, saved.Assets.Single(a => a.Assets.UniqueID == 7).Assets.Oid);
            Assert.Equal(2, new XPCollection<WorkManagementAsset>(new UnitOfWork()).Count);
            XpoDefault.DataLayer = null;
        }

        /// <summary>
        /// Work tickets for BR-7 made through the service: one of an unknown defect type for an
        /// inspection that is not there fails and leaves no ticket; one for a customer request links
        /// the request to the ticket's asset record. Once closed, an Actual update without a close date
        /// keeps the item closed and its actual cost.
        /// </summary>
        [Fact]
        public void AWorkTicketIsMadeWholeOrNotAtAllAndStaysClosedOnAnActualUpdate()
        {
            var service = new ServiceInstance("");
            service.JoinXpo(typeof(WorkManagementAsset).Assembly);
            var unitOfWork = new UnitOfWork();
            var request = new CustomerRequest(unitOfWork);
            unitOfWork.CommitChanges();
            var update = new SMPUpdateService(service.Metadata, new DatabaseReader(service.Metadata, service.Database));

            Assert.Throws<FaultException<InspectionNotFoundFault>>(() => update.CreateWorkItem(
                new WorkItemRecordContract { AssetCategory = "Bridges", AssetID = "BR-7", DefectType = "Pothole" }, EntityType.INSPECTION_ITEM, 99));
            var created = update.CreateWorkItem(new WorkItemRecordContract { AssetCategory = "Bridges", AssetID = "BR-7" }, EntityType.CUSTOMER_REQUEST, request.ID);
            update.Update(new[] { new WorkItemRecordContract { ID = created.ID, CloseDate = new DateTime(2024, 5, 9), ActualCost = 120 } }, SMPUpdateService.UpdateType.Close);
            var responses = update.Update(new[] { new WorkItemRecordContract { ID = created.ID, FieldComments = "rail painted" } }, SMPUpdateService.UpdateType.Actual);

            var check = new UnitOfWork();
            var item = check.FindObject<WorkItem>(CriteriaOperator.Parse("ID = ?", created.ID));
            Assert.Equal(ResponseCodeContract.Success, responses.Single().ResponseCode);
            Assert.Single(new XPCollection<WorkItem>(check));
            Assert.Equal(item.WorkOrder.Asset.Oid, check.GetObjectByKey<CustomerRequest>(request.Oid).Assets.Single().Oid);
            Assert.Single(new XPCollection<WorkManagementAsset>(check));
            Assert.Equal(new DateTime(2024, 5, 9), item.CompleteDate);
            Assert.Equal(120d, item.ActualCost);
            XpoDefault.DataLayer = null;
        }
    }
}

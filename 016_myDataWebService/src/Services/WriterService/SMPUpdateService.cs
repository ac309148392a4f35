using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.Text;
using Cysalix.Data.Database.XPO.Entity;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.Components.Contact;
using MyData.MyWork.Entity;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Terminology;
using MyData.MyWork.Toolkit;
using MyData.Util;
using myDataWebService.Data;
using myDataWebService.Data.Exceptions;
using myDataWebService.Data.FaultContracts;
using myDataWebService.Data.SMPContracts;
using myDataWebService.Engine;
using myDataWebService.Engine.SelviLia;
using myDataWebService.Engine.SelviLia.Metadata;
using log4net;
using ChecklistDefectItem = MyData.MyWork.Entity.XPO.ChecklistDefectItem;
using InspectionsAssets = MyData.MyWork.Entity.XPO.InspectionsAssets;
using MyDataFaultContracts = myDataWebService.Data.FaultContracts;
using WorkItem = MyData.MyWork.Entity.XPO.WorkItem;
using WorkManagementAsset = MyData.MyWork.Entity.XPO.WorkManagementAsset;
using WorkManagementProcessStatus = MyData.MyWork.WorkManagementProcessStatus;

namespace myDataWebService.Services.WriterService
{
    /// <summary>
    /// This class performs all the update operations for SMP web services. 
    /// </summary>
    public class SMPUpdateService
    {
        private readonly IMetadataService _metadataService;
        private readonly IDatabaseReader _databaseReader;

        /// <summary>
        /// Internal class to indicate update type for update operations in SMP services.
        /// </summary>
        internal enum UpdateType
        {
            Planning,
            Actual,
            Close,
            All
        };

        /// <summary>
        /// Log object to log the status of operations in SMP web service.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof (SMPUpdateService));

        /// <summary>
        /// Initializes a new instance of the <see cref="SMPUpdateService"/> class.
        /// </summary>
        /// <param name="metadataService">The metadata service.</param>
        /// <param name="databaseReader">The database reader.</param>
        public SMPUpdateService(IMetadataService metadataService, IDatabaseReader databaseReader)
        {
            _metadataService = metadataService;
            _databaseReader = databaseReader;
        }   

        /// <summary>
        /// <para><b>Operation name: UpdateBillOfQuantity</b></para>
        /// <para><b>Service name: InspectionItemService</b></para>
        /// <para><b>Service Contract: ISMPService\IInspectionService</b></para>
        /// <para>This operation will Update the inspection item status and provides a mechanism for Field officers to update their cost, quantity, new bill of quantity data against the planned inspection item.</para>
        /// </summary>
        /// <param name="workItemId">Work Item Id to perform update.</param>
        /// <param name="boqRecord">Bill of Quantity Contract data to update. This data will insert a record into <see cref="BillOfQuantity" /> and related
        ///child table <see cref="BillOfQuantityItemEntry" />.</param>
        /// <returns>
        /// <para>
        /// It returns <see cref="ResponseContract" /> object which defines a response after an operation is performed, for
        /// e.g., success, failure, no data to process, invalid input etc.
        /// </para>
        /// <para> InspectionID must be greater than 0.</para>
        /// <para>BillOfQuantity record must have related detail records,with valid Item type and code.</para>
        /// </returns>
        internal ResponseContract UpdateBillOfQuantity(int workItemId, BillOfQuantityRecordContract boqRecord)
        {
            // Only negative IDs are rejected. An ID of 0 passes and ends as DataNotFound from the
            // lookup.
            if (workItemId < 0)
            {
                var failedMessage = "Work item is not specified to update Bill of Quantity.";
                Log.Warn(failedMessage);
                return new ResponseContract(ResponseCodeContract.InvalidInput, failedMessage);
            }
            if (boqRecord == null)
            {
                var failedMessage = string.Format("Bill of Quantity to update is not specified.");
                Log.Warn(failedMessage);
                return new ResponseContract(ResponseCodeContract.InvalidInput, failedMessage);
            }

            using (var unitOfWork = new UnitOfWork())
            {
                var criteria = CriteriaOperator.Parse("ID = ?", workItemId);
                var workItem = unitOfWork.FindObject<WorkItem>(criteria);
                if (workItem == null)
                {
                    var failedMessage = string.Format("Work Item Id {0} is not available", workItemId);
                    Log.Warn(failedMessage);
                    return new ResponseContract(ResponseCodeContract.DataNotFound, failedMessage);
                }

                // An actual BOQ can be recorded only once per work item. A second call is refused,
                // not merged.
                if (workItem.ActualBOQ != null)
                {
                    var failedMessage = string.Format("Actual bill of quantity has been created for work item {0}", workItemId);
                    Log.Warn(failedMessage);
                    return new ResponseContract(ResponseCodeContract.InvalidInput, failedMessage);
                }

                var boq = new BillOfQuantity(unitOfWork)
                {
                    BoqType = BillOfQuantityType.Actual,
                    GenerateDateTime = boqRecord.Date.HasValue ? boqRecord.Date.Value : DateTime.Now,
                    Description = boqRecord.Description
                };
                workItem.ActualBOQ = boq;

              
                // A null BOQItems list throws here. An empty list commits a BOQ with no entries.
                foreach (var boqItem in boqRecord.BOQItems)
                {
                    var criteriaForBOQItem = CriteriaOperator.Parse("Type = ? AND Code = ?", boqItem.Type, boqItem.Code);
                    var financialItem = unitOfWork.FindObject<BOQFinancialItem>(criteriaForBOQItem);

                    if (financialItem == null)
                    {
                        
                        // Returning disposes the unit of work without a commit. Nothing from this
                        // record is saved, including entries already built.
                        return new ResponseContract(ResponseCodeContract.DataNotFound,
                            string.Format("Item Type {0} and Code {1} is not available", boqItem.Type, boqItem.Code));
                    }

                    var boqItemEntry = new BillOfQuantityItemEntry(unitOfWork)
                    {
                        EntryDate = boqItem.Date,
                        Description = boqItem.Description,
                        Quantity = boqItem.Quantity,
                        BOQFinancialItem = financialItem
                    };

                    boq.BillOfQuantityItemEntries.Add(boqItemEntry);
                }
                unitOfWork.CommitChanges();
                return new ResponseContract(ResponseCodeContract.Success);
            }
        }

        /// <summary>
        /// <para><b>Operation name: CreateInspection</b></para>
        /// <para><b>Service name: InspectionItemService</b></para>
        /// <para><b>Service Contract: ISMPService\IInspectionService</b></para>
        /// <para>
        /// This operation will create inspection. Inspection contains all the inspection record along with updated inspection item details in the form 
        /// of <see cref="InspectionItemContract" />.
        /// </para>
        /// </summary>
        /// <param name="inspection">Inspection data to create inspection in myData system.</param>
        /// <returns>
        /// <para> With the same input data, returns same data with inspection Id updated after creation of inspection.</para>
        /// <para> Throws Invalid input fault when 'inspection' object is null.</para>
        /// <para> Throws Invalid input fault when there are no inspection items to create inspection in myData system.</para>
        /// <para> Throws <see cref="CategoryEmptyFault" /> when category name is not specified in 'inspection'.</para>
        /// <para> Throws <see cref="CategoryNotFoundFault" /> when category specified is not enabled for SMP web services.</para>
        /// <para> Throws <see cref="InvalidInputFault" /> when Asset Id specified in inspection item is empty.</para>
        /// <para> Throws <see cref="AssetNotFoundFault" /> when Asset Id specified in inspection item is not available in myData system.</para>
        /// </returns>
        internal InspectionContracts CreateInspection(InspectionContracts inspection)
        {
            string failedMessage;

            // A null inspection throws here, before any fault is raised.
            if (string.IsNullOrEmpty(inspection.AssetCategory))
            {
                failedMessage = "Asset category was not specified for inspection item to perform required operation";
                Log.Warn(failedMessage);
                throw new FaultException<CategoryEmptyFault>(new CategoryEmptyFault { Message = failedMessage }, new FaultReason(failedMessage));
            }

            var xmlMetadata = _metadataService.GetWrapper(inspection.AssetCategory);
            if (xmlMetadata == null)
            {
                var failedMessage1 = string.Format("Category with name '{0}' is not enabled for web service.", inspection.AssetCategory);
                Log.Warn(failedMessage1);
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(inspection.AssetCategory), new FaultReason(failedMessage1));
            }

            if (!inspection.InspectionItems.Any())
            {
                failedMessage = "Should have at least one inspection item to create a inspection.";
                Log.Warn(failedMessage);
                throw new FaultException<InvalidInputFault>(new InvalidInputFault { Message = failedMessage }, new FaultReason(failedMessage));
            }

            // Only the first item with an empty asset ID is reported, because the throw leaves the
            // loop.
            var emptyAssetFault = inspection.InspectionItems.Where(item => string.IsNullOrEmpty(item.AssetID));
            foreach (var invalidItem in emptyAssetFault)
            {
                failedMessage = string.Format("Found an empty asset Id in inspection item ID - {0} Name -  {1}.", invalidItem.ExternalID, invalidItem.InspectionName);
                Log.Warn(failedMessage);
                throw new FaultException<InvalidInputFault>(new InvalidInputFault { Message = failedMessage }, new FaultReason(failedMessage));
            }

            // Everything from the inspection, its asset rows and the inspector is saved in one
            // commit. Any fault thrown in the loop discards the whole inspection; only the
            // work-management record of an asset that had none is saved at once.
            var unitOfWork = new UnitOfWork();
            try
            {
                var checklist = unitOfWork.FindObject<Checklist>(new BinaryOperator("Name", inspection.ChecklistName));

                // A missing checklist is only logged. The inspection is created with a null
                // checklist.
                if (checklist == null)
                {
                    failedMessage = string.Format("Checklist name does not exist in inspection: {0}.", inspection.InspectionID);
                    Log.Warn(failedMessage);
                }

                var inspectionItem = new Inspection(unitOfWork)
                {
                    ExternalID = inspection.ExternalID,
                    AssetCategory = inspection.AssetCategory,
                    Checklist = checklist,
                    CloseTime = null,
                    ExternalType = inspection.ExternalType,
                    InspectionName = inspection.InspectionName,
                    InspectionType = inspection.InspectionType,
                    ScheduledStartDate = inspection.ScheduledStartDate,
                    ScheduledDueDate = inspection.ScheduledDueDate,
                    InspectionStartDate = inspection.InspectionStartDate,
                    SpecificInstructions = inspection.SpecificInstructions,
                    InspectorComments = inspection.InspectorComments,
                    InvoiceNumber = inspection.InvoiceNumber
                };
                // Used as the close time when the caller gives none: the latest item
                // InspectionDate, only when every item has one, as on update. For example, dates
                // 2 and 5 give 5, while 2, 5 and an undated item in any place give null.
                DateTime? nullableMaxInspectionDate = null;
                foreach (var item in inspection.InspectionItems)
                {
                    if (!item.InspectionDate.HasValue)
                        nullableMaxInspectionDate = null;

                    else if (!nullableMaxInspectionDate.HasValue || (nullableMaxInspectionDate < item.InspectionDate))
                       nullableMaxInspectionDate = item.InspectionDate.Value;


                    // A negative id means the asset ID was not found in the category table.
                    var id = GetUniqueIdByAssetId(inspection.AssetCategory, item.AssetID);

                    if (id < 0)
                    {
                        failedMessage = string.Format("Asset Category: {0} in Asset ID:{1} is not available", inspection.AssetCategory, item.AssetID);
                        Log.Warn(failedMessage);
                        throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(), new FaultReason(failedMessage));
                    }
                    var inspectionsAssets = new InspectionsAssets(unitOfWork)
                    {
                        Inspections = inspectionItem,
                        Assets = MyWorkUtility.GetWorkManagementAsset(unitOfWork, inspection.AssetCategory, id),
                        EstimatedCost = item.EstimatedCost,
                        Quantity = item.PlannedQuantity,
                        InspectionDate = item.InspectionDate,
                        ActualCost = item.ActualCost,
                        ActualQuantity = item.ActualQuantity,
                        WeatherCondition = item.WeatherCondition,
                        IsFurtherWorkRequired = item.IsFurtherWorkRequired,
                        Comments = item.Comments,
                        QualityCheck = item.QualityCheck
                    };

                   inspectionItem.Assets.Add(inspectionsAssets);
                 
                }

                if (inspection.Inspector != null)
                {
                    var user = MyDataContactLocator.Instance.FindRecordByContactName(inspection.Inspector);

                    if (user != null)
                        inspectionItem.Inspector = Convert.ToInt16(user.EntryID);
                    else
                        Log.Warn(string.Format("Inspector: {0} was not found for inspection Name: {1}", inspection.Inspector, inspection.InspectionName));
                }
                // An explicit CloseTime in the input overrides the derived date.
                inspectionItem.CloseTime = inspection.CloseTime ?? (inspection.InspectionItems.All(i => i.InspectionDate.HasValue) ? nullableMaxInspectionDate : null);
                unitOfWork.CommitChanges();
                inspection.InspectionID = inspectionItem.ID;

                if (inspection.InspectionItems != null && inspection.InspectionItems.Any())
                {
                    foreach (var item in inspection.InspectionItems)
                    {
                        // Copies the inspection's InspectionID onto every item, which is a
                        // separate property from the ID set just above.
                        item.InspectionID = inspectionItem.InspectionID;
                    }
                }
            }
            catch (InvalidTableNameException)
            {
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(inspection.AssetCategory), new FaultReason(
                    string.Format("Category with name '{0}' is not enabled for web service.", inspection.AssetCategory)));
            }
            catch (NoCategoryFound)
            {
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(inspection.AssetCategory), new FaultReason(
                    string.Format("Category with name '{0}' is not enabled for web service.", inspection.AssetCategory)));
            }
            finally
            {
                if (unitOfWork != null)
                    unitOfWork.Dispose();
            }
            return inspection;
        }

        /// <summary>
        /// <para><b>Operation name: Update</b></para>
        /// <para><b>Service name: InspectionItemService</b></para>
        /// <para><b>Service Contract: ISMPService\IInspectionService</b></para>
        /// <para>
        /// <para>This operation will update existing inspection items.</para>
        /// <para>
        /// This operations performs update operations for inspection item based on various update types specified,
        /// like, update planning fields, update actual fields, close inspection item and necessary fields or all the fields.
        /// Based on the update type, this operation will validate the required fields in the input object. Refer <see cref="MyData.MyWork.SMP.UpdateType"/> for
        /// more information on update types.
        /// </para>
        /// </para>
        /// </summary>
        /// <param name="inspectionItems">List of inspection items with data that is expected to update.</param>
        /// <param name="updateType">Update type to perform update just on planning fields or actual fields or to
        /// close an item.</param>
        /// <returns>
        /// <para>
        /// Returns a list of <see cref="ResponseContract" /> objects which defines a response after an operation is performed, for
        /// instance, success, failure, no data to process, invalid input etc.
        /// </para>
        /// <para> If 'inspectionItems' is empty or null, performs no operation and returns empty list.</para>
        /// <para>
        /// Throws <see cref="InvalidInputFault" /> Incase of any invalid input. Fault details provides information on details of
        /// the input specified has invalid.
        /// </para>
        /// <para>
        /// Throws <see cref="CategoryEmptyFault" /> When category is not specified for particular inspection item input
        /// specified.
        /// </para>
        /// <para> Throws <see cref="CategoryNotFoundFault" /> When category specified in inspection item is not enabled for SMP service.</para>
        /// </returns>
        internal ResponseContract[] Update(InspectionItemContract[] inspectionItems, UpdateType updateType)
        {
            IList<ResponseContract> responses = new List<ResponseContract>();

            if (inspectionItems == null)
            {
                Log.Warn("Inspection records is null.");
                return new[] {new ResponseContract(ResponseCodeContract.InvalidInput, "Inspection records is null.")};
            }

                // Perform validation first.
            var invalidItems = new List<InspectionItemContract>();
            foreach (var inspectionItemContract in inspectionItems)
            {
                if (string.IsNullOrEmpty(inspectionItemContract.AssetCategory))
                {
                    var failedMessage = string.Format("Asset category is not specified for Inspection item: {0}.",
                                                      inspectionItemContract.InspectionID);
                    Log.Warn(failedMessage);
                    responses.Add(new ResponseContract(ResponseCodeContract.InvalidInput, failedMessage));
                    invalidItems.Add(inspectionItemContract);
                    continue;
                }

                var xmlMetadata = _metadataService.GetWrapper(inspectionItemContract.AssetCategory);
                if (xmlMetadata == null)
                {
                    var failedMessage = string.Format(
                        "Category '{0}' is not enabled for Inspection item: {1} in Web-service.",
                        inspectionItemContract.AssetCategory, inspectionItemContract.InspectionID);
                    Log.Warn(failedMessage);
                    responses.Add(new ResponseContract(ResponseCodeContract.InvalidInput, failedMessage));
                    invalidItems.Add(inspectionItemContract);
                }
            }

            // Items are ordered by InspectionID so that rows of the same inspection arrive
            // together. The close-date recalculation below then runs once per inspection switch,
            // not once per row.
            var sorted = inspectionItems.Where(i => !invalidItems.Contains(i)).OrderBy(i => i.InspectionID);
            // Carried across loop iterations. It holds the inspection whose rows are currently
            // being processed, so UpdateInspectionCloseDate can run when the next row belongs to a
            // different inspection. It is loaded by a per-item unit of work that is disposed at
            // the end of that iteration, which is why UpdateInspectionCloseDate reloads it.
            Inspection dbInspection = null;

            foreach (var inspection in sorted)
            {
                var unitOfWork = new UnitOfWork();

                try
                {
                    var id = GetUniqueIdByAssetId(inspection.AssetCategory, inspection.AssetID);
                    if (id < 0)
                    {
                        var failedResponse = new ResponseContract(ResponseCodeContract.DataNotFound,
                            string.Format("Asset Category: {0} with Asset ID: {1} is not available", inspection.AssetCategory, inspection.AssetID));
                        Log.Warn(failedResponse.Message);
                        responses.Add(failedResponse);
                        continue;
                    }
                    var criteria = CriteriaOperator.Parse("Inspections.ID = ? AND Assets.AssetCategory = ? AND Assets.UniqueID = ?",
                                                          inspection.InspectionID, inspection.AssetCategory, id);
                    var assets = unitOfWork.FindObject<InspectionsAssets>(criteria);

                    if (assets != null)
                    {
                        if (dbInspection == null)
                            dbInspection = assets.Inspections;
                        else
                        {
                            // A second row of the inspection already being processed is updated
                            // like the first, through this unit of work's copy of the inspection.
                            // When the inspection changed, the previous one is finished. Recompute
                            // its close time before moving on.
                            if (dbInspection.Oid != assets.Inspections.Oid)
                                UpdateInspectionCloseDate(dbInspection, responses);
                            dbInspection = assets.Inspections;
                        }

                        // ExternalType is only filled when empty. A value already set in the
                        // database is never overwritten.
                        if (string.IsNullOrEmpty(dbInspection.ExternalType))
                            dbInspection.ExternalType = inspection.ExternalType;

                        if (!string.IsNullOrEmpty(inspection.InspectionType))
                            dbInspection.InspectionType = inspection.InspectionType;

                        if (!string.IsNullOrEmpty(inspection.InspectionName))
                            dbInspection.InspectionName = inspection.InspectionName;

                        if (!string.IsNullOrEmpty(inspection.ChecklistName))
                        {
                            var checklist =
                                unitOfWork.FindObject<Checklist>(new BinaryOperator("Name", inspection.ChecklistName));

                            if (checklist == null)
                            {
                                // No checklist found.
                                var failedMessage = string.Format("Checklist name does not exist in inspection: {0}.",
                                                                  dbInspection.InspectionID);
                                Log.Warn(failedMessage);
                            }

                            dbInspection.Checklist = checklist;
                        }
                            
                        if (inspection.ScheduledDueDate != null)
                            dbInspection.ScheduledDueDate = inspection.ScheduledDueDate;

                        if (inspection.ScheduledStartDate != null)
                            dbInspection.ScheduledStartDate = inspection.ScheduledStartDate;

                        if (!string.IsNullOrEmpty(inspection.Comments))
                            dbInspection.InspectorComments = inspection.Comments;

                        if (!string.IsNullOrEmpty(inspection.SpecificInstructions))
                            dbInspection.SpecificInstructions = inspection.SpecificInstructions;

                        if (!string.IsNullOrEmpty(inspection.WeatherCondition))
                            assets.WeatherCondition = inspection.WeatherCondition;

                        if (!string.IsNullOrEmpty(inspection.InspectorName))
                        {
                            var user = MyDataContactLocator.Instance.FindRecordByContactName(inspection.InspectorName);

                            if (user != null)
                                dbInspection.Inspector = Convert.ToInt16(user.EntryID);
                            else
                            {
                                Log.Warn(string.Format("Inspector {0} not found for inspection ID {1}", inspection.InspectorName, dbInspection.InspectionID));
                            }
                        }

                        // Closing requires an InspectionDate on the input, and the row must not
                        // already carry one. An asset row counts as closed once its InspectionDate
                        // is set.
                        if (updateType == UpdateType.Close)
                        {
                            if (inspection.InspectionDate == null)
                            {
                                var failedResponse = new ResponseContract(ResponseCodeContract.InvalidInput,
                                    string.Format("The Inspection item: {0} to close does not have a close date.", inspection.InspectionID));
                                Log.Warn(failedResponse.Message);
                                responses.Add(failedResponse);
                                continue;
                            }
                            else if (assets.InspectionDate != null)
                            {
                                var failedResponse = new ResponseContract(ResponseCodeContract.InvalidInput,
                                    string.Format("Inspection Item: {0} has already been closed.", inspection.InspectionID));
                                Log.Warn(failedResponse.Message);
                                responses.Add(failedResponse);
                                continue;
                            }
                        }

                        // Close also writes the actual fields, because closing is recorded through
                        // the InspectionDate set here.
                        if (updateType == UpdateType.Actual || updateType == UpdateType.Close || updateType == UpdateType.All)
                        {
                            if (inspection.ActualQuantity != null)
                                assets.ActualQuantity = inspection.ActualQuantity;

                            if (inspection.ActualCost != null)
                                assets.ActualCost = inspection.ActualCost;

                            if (inspection.InspectionDate != null)
                                assets.InspectionDate = inspection.InspectionDate;

                            // Always overwritten, even when the caller left it at its default.
                            // Every update type that reaches here can reset this flag.
                            assets.IsFurtherWorkRequired = inspection.IsFurtherWorkRequired;

                            // New comments are appended under a separator line and prefixed with
                            // the inspection date. Existing comments are never replaced.
                            if (!string.IsNullOrEmpty(inspection.FieldComments))
                            {
                                if (!string.IsNullOrEmpty(assets.Comments))
                                {
                                    var comment = assets.Comments;
                                    var stringBuilder = new StringBuilder();
                                    stringBuilder.Append(string.Format("{0}", comment)).AppendLine(); // Previous comments in next line.
                                    stringBuilder.Append(string.Format("---------------------------------------------------------------------")).AppendLine();
                                    stringBuilder.Append(string.Format("{0} - {1}", inspection.InspectionDate, inspection.FieldComments)).AppendLine();
                                    assets.Comments = stringBuilder.ToString(); // New comment appends to old comments.
                                }
                                else
                                {
                                    assets.Comments = inspection.FieldComments; // No Old comments. Only add new comments...
                                }
                            }
                        }

                        if (updateType == UpdateType.Planning || updateType == UpdateType.All)
                        {
                            if (inspection.PlannedQuantity != null)
                                assets.Quantity = inspection.PlannedQuantity;

                            if (inspection.EstimatedCost != null)
                                assets.EstimatedCost = inspection.EstimatedCost;
                        }

                        try
                        {
                            unitOfWork.CommitChanges();
                            var successfulResponse = new ResponseContract(ResponseCodeContract.Success,
                                string.Format("Update succeed for Inspection {0} with Asset {1} {2}", inspection.InspectionID, inspection.AssetCategory, inspection.AssetName));
                            responses.Add(successfulResponse);
                        }
                        catch (Exception exception)
                        {
                            var failedResponse =
                                new ResponseContract(ResponseCodeContract.InvalidInput,
                                    string.Format(
                                        "Failed to commit changes in Inspection {0} with Asset {1} {2}",
                                        inspection.InspectionID, inspection.AssetCategory, inspection.AssetName));
                            Log.Warn(failedResponse.Message, exception);
                            responses.Add(failedResponse);
                        }
                    }
                    else
                    {
                        var notFoundResponse = new ResponseContract(ResponseCodeContract.DataNotFound,
                                                                    string.Format("Inspection Id: {0} is not available.", inspection.InspectionID));
                        Log.Warn(notFoundResponse.Message);
                        responses.Add(notFoundResponse);
                    }

                    // Runs after every processed row, not only the last one. The close date of the
                    // current inspection is recomputed each time a row is committed.
                    if (dbInspection != null)
                    {
                        // Updating close date for the last inspection.
                        UpdateInspectionCloseDate(dbInspection, responses);
                    }
                }
                catch (InvalidTableNameException)
                {
                   var invalidCategory = new ResponseContract(
                        ResponseCodeContract.InvalidInput, string.Format("Category with name '{0}' is not enabled for web service.", inspection.AssetCategory));
                    Log.Warn(invalidCategory.Message);
                    responses.Add(invalidCategory);
                }
                catch (NoCategoryFound)
                {
                    var invalidCategory = new ResponseContract(
                        ResponseCodeContract.InvalidInput, string.Format("Category with name '{0}' is not enabled for web service.", inspection.AssetCategory));
                    Log.Warn(invalidCategory.Message);
                    responses.Add(invalidCategory);
                }
                catch (InvalidColumnException)
                {
                    var invalidCategory = new ResponseContract(
                        ResponseCodeContract.InvalidInput, string.Format("There are no fields specified to perform required operation.", inspection.InspectionID, inspection.AssetCategory, inspection.AssetID));
                    Log.Warn(invalidCategory.Message);
                    responses.Add(invalidCategory);
                }

                finally
                {
                    if (unitOfWork != null)
                        unitOfWork.Dispose();
                }
            }
            return responses.ToArray();

        }

        /// <summary>
        /// <para><b>Operation name: CreateWorkItem</b></para>
        /// <para><b>Service name: WorkItemService</b></para>
        /// <para><b>Service Contract: ISMPService\IWorkItemService</b></para>
        /// <para>
        /// This operation will create work item. Input will consist all the work item record marked for
        /// create in myData system.
        /// In case of insertion address of work item to create will be defaulted with address of asset.
        /// If Asset Id, for which work item is to be created, is not available in
        /// myData system,
        /// it will create a new asset with the Asset id specifed in the input. In case of 'Point & Cross' topology the work item can be created
        /// only based on newly associated entity.
        /// </para>
        /// <para>
        /// This operation will create work item. Inspection contains all the work item records marked for create
        /// along with updated work item details in the form of list
        /// of <see cref="WorkItemRecordContract" />. Work item will be created in myData against specified asset, in case of 'Point & Cross' topology work item will be created
        /// only based on newly associated entity.
        /// </para>
        /// </summary>
        /// <param name="record">List of work items with details to perform create operation.</param>
        /// <returns>
        /// <para>With the same input data, returns same data with ID updated after creation of work item.</para>
        /// <para>If work item record is null Throws, <see cref="MyDataFaultContracts.WorkItemNotFoundFault" />.</para>
        /// <para>If work item record record is empty, Throws <see cref="MyDataFaultContracts.InvalidInputFault" />.</para>
        /// <para>If Asset category is null empty fault is thrown, <see cref="MyDataFaultContracts.CategoryEmptyFault" />.</para>
        /// <para>If Asset category is not enabled for web service. Throws <see cref="MyDataFaultContracts.CategoryNotFoundFault" />.</para>
        /// <para>
        /// For 'Point & Cross', when input type specifies Customer reuest ot inspection and entity id is null or equal to zero. Throws <see cref="MyDataFaultContracts.InvalidInputFault" />.
        /// </para>
        /// </returns>
        internal WorkItemRecordContract CreateWorkItem(WorkItemRecordContract record)
        {
            if (record == null)
            {
                var failedMessage = "WorkItemRecord is null.";
                Log.Warn(failedMessage);
                throw new FaultException<MyDataFaultContracts.WorkItemNotFoundFault>(
                    new MyDataFaultContracts.WorkItemNotFoundFault(), new FaultReason(failedMessage));
            }

            // Validate required parameters.
            if (string.IsNullOrEmpty(record.AssetID))
            {
                var failedMessage = "Asset Id cannot be empty.";
                Log.Warn(failedMessage);
                throw new FaultException<InvalidInputFault>(new InvalidInputFault() { Message = failedMessage }, new FaultReason(failedMessage));
            }

            if (string.IsNullOrEmpty(record.AssetCategory))
            {
                var failedMessage = "Asset category was not specified for Work item to perform required operation";
                Log.Warn(failedMessage);
                throw new FaultException<CategoryEmptyFault>(new CategoryEmptyFault { Message = failedMessage }, new FaultReason(failedMessage));
            }

            var xmlMetadata = _metadataService.GetWrapper(record.AssetCategory);
            if (xmlMetadata == null)
            {
                var failedMessage = string.Format("Category with name '{0}' is not enabled for web service.", record.AssetCategory);
                Log.Warn(failedMessage);
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(record.AssetCategory), new FaultReason(failedMessage));
            }

            // Do a create work item.
            return CreateWorkItemAndAssociateEntity(record, EntityType.WORK_ITEM, null);
        }

        /// <summary>
        /// <para><b>Operation name: CreateWorkItem</b></para>
        /// <para><b>Service name: WorkItemService</b></para>
        /// <para><b>Service Contract: ISMPService\IWorkItemService</b></para>
        /// <para>
        /// This operation will create work item. Input will consist all the work item record marked for
        /// create in myData system.
        /// In case of insertion address of work item to create will be defaulted with address of asset.
        /// If Asset Id, for which work item is to be created, is not available in
        /// myData system,
        /// it will create a new asset with the Asset id specifed in the input. In case of 'Point & Cross' topology the work item can be created
        /// only based on newly associated entity.
        /// </para>
        /// <para>
        /// This operation will create work item. Inspection contains all the work item records marked for create
        /// along with updated work item details in the form of list
        /// of <see cref="WorkItemRecordContract" />. Work item will be created in myData against specified asset, in case of 'Point & Cross' topology work item will be created
        /// only based on newly associated entity.
        /// </para>
        /// </summary>
        /// <param name="record">
        ///     Work item record contract carrying the work item data.
        /// </param>
        /// <param name="entityType">
        ///     Entity type used to associate to the work ticket record specified. This parameter is to used when work ticket created for entity
        ///     in point and cross topology mode. 
        /// </param>
        /// <param name="associatedEntityId">
        ///     Entity unique id corresponds to entityType mentioned. Specify unique Id only when needed to associate to created work ticket. e.g., Associate customer request,
        ///     Inspection ID.
        ///     Specifying non-zero associated entity id without specifying valid entity type will result in fault exception. 
        /// </param>
        /// <returns>
        /// <para>With the same input data, returns same data with ID updated after creation of work item.</para>
        /// <para>If work item record is null Throws, <see cref="MyDataFaultContracts.WorkItemNotFoundFault" />.</para>
        /// <para>If work item record record is empty, Throws <see cref="MyDataFaultContracts.InvalidInputFault" />.</para>
        /// <para>If Asset category is null empty fault is thrown, <see cref="MyDataFaultContracts.CategoryEmptyFault" />.</para>
        /// <para>If Asset category is not enabled for web service. Throws <see cref="MyDataFaultContracts.CategoryNotFoundFault" />.</para>
        /// <para>
        /// For 'Point & Cross', when input type specifies Customer reuest ot inspection and entity id is null or equal to zero. Throws <see cref="MyDataFaultContracts.InvalidInputFault" />.
        /// </para>
        /// </returns>
        internal WorkItemRecordContract CreateWorkItem(WorkItemRecordContract record, EntityType entityType, int? associatedEntityId)
        {
            if (record == null)
            {
                Log.Warn("WorkItemRecord is null.");
                throw new FaultException<MyDataFaultContracts.WorkItemNotFoundFault>(new MyDataFaultContracts.WorkItemNotFoundFault(), new FaultReason("WorkItemRecord is null."));
            }

            // A WorkTicket entity type has nothing to associate with, so any associated ID with it
            // is rejected. Null with WorkTicket is valid.
            if (entityType == EntityType.WORK_ITEM && associatedEntityId.HasValue)
            {
                throw new FaultException<MyDataFaultContracts.InvalidInputFault>(new MyDataFaultContracts.InvalidInputFault
                {
                    Message = "Non-Zero Associated Entity ID was specified without differentiating the Entity type. Please specify Entity type to associate entity to newly create Work."
                }, new FaultReason("Non-Zero Associated Entity ID was specified without differentiating the Entity type. Please specify Entity type to associate entity to newly create Work."));
            }

            // A zero or negative ID is rejected for customer requests and inspections. A null ID
            // passes and is converted to 0 below, and 0 means no association.
            if (entityType == EntityType.CUSTOMER_REQUEST && associatedEntityId.HasValue && associatedEntityId <= 0)
            {
                throw new FaultException<MyDataFaultContracts.InvalidInputFault>(new MyDataFaultContracts.InvalidInputFault
                {
                    Message = "Customer request ID specified is Invalid; to create Work Ticket correctly and please specify non-zero customer request item id."
                }, new FaultReason("Customer request ID specified is Invalid; to create Work Ticket correctly and please specify non-zero customer request item id."));
            }

            if (entityType == EntityType.INSPECTION_ITEM && associatedEntityId.HasValue && associatedEntityId <= 0)
            {
                throw new FaultException<MyDataFaultContracts.InvalidInputFault>(new MyDataFaultContracts.InvalidInputFault
                {
                    Message = "Inspection ID specified is Invalid; to create Work Ticket correctly and please specify non-zero inspection item id."
                }, new FaultReason("Inspection ID specified is Invalid; to create Work Ticket correctly and please specify non-zero inspection item id."));
            }

            // Validate required parameters.
            if (string.IsNullOrEmpty(record.AssetID))
            {
                var failedMessage = "Asset Id cannot be empty.";
                Log.Warn(failedMessage);
                throw new FaultException<InvalidInputFault>(new InvalidInputFault() { Message = failedMessage }, new FaultReason(failedMessage));
            }

            if (string.IsNullOrEmpty(record.AssetCategory))
            {
                var failedMessage = "Asset category was not specified for Work item to perform required operation";
                Log.Warn(failedMessage);
                throw new FaultException<CategoryEmptyFault>(new CategoryEmptyFault { Message = failedMessage }, new FaultReason(failedMessage));
            }

            var xmlMetadata = _metadataService.GetWrapper(record.AssetCategory);
            if (xmlMetadata == null)
            {
                var failedMessage = string.Format("Category with name '{0}' is not enabled for web service.", record.AssetCategory);
                Log.Warn(failedMessage);
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(record.AssetCategory), new FaultReason(failedMessage));
            }

            // Do a create work item.
            return CreateWorkItemAndAssociateEntity(record, entityType, associatedEntityId.HasValue ? associatedEntityId.Value : 0);
        }

        /// <summary>
        /// <para><b>Operation name: Update</b></para>
        /// <para><b>Service name: WorkItemService</b></para>
        /// <para><b>Service Contract: ISMPService\IWorkItemService</b></para>
        /// <para>
        /// This operations performs update operations for work item records based on various update types specified,
        /// like, update planning fields, update actual fields, close work item and necessary fields or all the fields.
        /// Based on the update type, this operation will validate the required fields in the input object. Refer
        /// <see cref="UpdateType" /> for
        /// more information on update types.
        /// </para>
        /// </summary>
        /// <param name="workItemsRecord">Work Item records to which update operation is to be performed.</param>
        /// <param name="updateType">
        /// Type of update to perform. This decides the fields to be expected in input object provided.
        /// See, <see cref="UpdateType" /> for update type specifications,
        /// </param>
        /// <returns>
        /// <para>
        /// Returns a list of <see cref="ResponseContract" /> objects which defines a response after an operation is performed, for
        /// instance, success, failure, no data to process, invalid input etc.
        /// </para>
        /// <para>If input work items is empty returns empty list.</para>
        /// </returns>
        internal ResponseContract[] Update(WorkItemRecordContract[] workItemsRecord, UpdateType updateType)
        {
            var responseList = new List<ResponseContract>();

            // A null array throws here. An empty array returns an empty result.
            foreach (var workItemRecord in workItemsRecord)
            {
                // An ID of 0 means the item was not specified. Negative IDs pass this check and
                // fall through to the not-found response.
                if (workItemRecord.ID == 0)
                {
                    var failedMessage = string.Format("Work Item ID is not specified for Work item: {0}; Work Ticket: {1}.", workItemRecord.ID, workItemRecord.WorkTicketID);
                    Log.Warn(failedMessage);
                    responseList.Add(new ResponseContract(ResponseCodeContract.InvalidInput, failedMessage));
                    continue;
                }

                using (var unitOfWork = new UnitOfWork())
                {
                    var criteria = CriteriaOperator.Parse("ID = ?", workItemRecord.ID);
                    var dbWorkItem = unitOfWork.FindObject<WorkItem>(criteria);

                    // Found the work item to modify.
                    if (dbWorkItem != null)
                    {
                        // Work items with no attached asset, or an asset without a category, skip
                        // the category check and are updated anyway.
                        if (dbWorkItem.AttachedAsset != null && !string.IsNullOrEmpty(dbWorkItem.AttachedAsset.AssetCategory))
                        {
                            var webSchema = _metadataService.GetWebSchema(dbWorkItem.AttachedAsset.AssetCategory);

                            if (webSchema == null)
                            {
                                // Bad data - Some data consistency might have been lost.
                                var failedMessageFormat = "Work Item ID '{0}' in Work Ticket: '{1}' is associated to asset category: '{2}' .This asset category is not enabled for web service call.";
                                var failedMessage = string.Format(failedMessageFormat, workItemRecord.ID, workItemRecord.WorkTicketID, dbWorkItem.AttachedAsset.AssetCategory);
                                Log.Warn(failedMessage);
                                responseList.Add(new ResponseContract(ResponseCodeContract.InvalidInput, failedMessage));
                                continue;
                            }
                        }

                        // Start updating data.
                        try
                        {
                            // Close is rejected when the item already has a CompleteDate, or when
                            // the input has no CloseDate. UpdateActualFields later copies
                            // CloseDate into CompleteDate.
                            if (updateType == UpdateType.Close)
                            {
                                if (dbWorkItem.CompleteDate != null)
                                {
                                    var failedMessage = new ResponseContract(ResponseCodeContract.InvalidInput,
                                        string.Format("Work Item: {0} has already been closed.", dbWorkItem.ID));
                                    Log.Warn(failedMessage.Message);
                                    responseList.Add(new ResponseContract(ResponseCodeContract.InvalidInput, failedMessage.Message));
                                    continue;
                                }
                                if (workItemRecord.CloseDate == null)
                                {
                                    var failedMessage = new ResponseContract(ResponseCodeContract.InvalidInput,
                                        string.Format("The Work item: {0} => Work Ticket:{1} to close does not have a close date.", workItemRecord.ID, workItemRecord.WorkTicketID));
                                    Log.Warn(failedMessage.Message);
                                    responseList.Add(new ResponseContract(ResponseCodeContract.InvalidInput, failedMessage.Message));
                                    continue;
                                }
                            }

                            // These fields are copied unconditionally, so null input values clear
                            // what is stored. The fields guarded below are kept unless the input
                            // provides a value.
                            dbWorkItem.ExternalID = workItemRecord.ExternalID;
                            dbWorkItem.ExternalType = workItemRecord.ExternalType;
                            dbWorkItem.WorkOrder.ExternalType = workItemRecord.ExternalType;
                            dbWorkItem.WorkOrder.ExternalID = workItemRecord.ExternalWorkTicketID;
                            dbWorkItem.PurchaseOrderID = workItemRecord.PurchaseOrderID;

                            if (!string.IsNullOrEmpty(workItemRecord.FailureCode))
                                dbWorkItem.FailureCode = workItemRecord.FailureCode;

                            if (!string.IsNullOrEmpty(workItemRecord.Status))
                                dbWorkItem.Status = workItemRecord.Status;

                            if (workItemRecord.StartTimeOfJob != null)
                                dbWorkItem.StartTimeOfJob = workItemRecord.StartTimeOfJob;

                            if (workItemRecord.EndTimeOfJob != null)
                                dbWorkItem.EndTimeOfJob = workItemRecord.EndTimeOfJob;

                            if (workItemRecord.InvoiceReceivedDate != null)
                                dbWorkItem.InvoiceDate = workItemRecord.InvoiceReceivedDate;

                            if (!string.IsNullOrEmpty(workItemRecord.InvoiceNumber))
                                dbWorkItem.InvoiceNumber = workItemRecord.InvoiceNumber;

                            if (!string.IsNullOrEmpty(workItemRecord.QuoteNumber))
                                dbWorkItem.QuoteNumber = workItemRecord.QuoteNumber;

                            if (updateType == UpdateType.Actual || updateType == UpdateType.Close || updateType == UpdateType.All)
                            {
                                UpdateActualFields(dbWorkItem, workItemRecord, responseList);
                            }

                            if (updateType == UpdateType.Planning || updateType == UpdateType.All)
                            {
                                UpdatePlanningFields(dbWorkItem, workItemRecord, responseList);
                            }

                            // The ticket status is derived from all its items. It must be
                            // recalculated after this item's changes and before the commit so that
                            // both are saved together.
                            dbWorkItem.WorkOrder.UpdateStatusByWorkItems();
    
                            unitOfWork.CommitChanges();
                            var successfulResponse = new ResponseContract(ResponseCodeContract.Success, string.Format("Update succeed for Work Item Id {0}", workItemRecord.ID));
                            Log.Info(successfulResponse.Message);
                            responseList.Add(successfulResponse);
                        }
                        catch (Exception exception)
                        {
                            var failedResponse = new ResponseContract(ResponseCodeContract.InvalidInput,
                                string.Format("Failed to commit changes in Work Item Id {0}", workItemRecord.ID));
                            Log.Warn(failedResponse.Message, exception);
                            responseList.Add(failedResponse);
                        }
                    }
                    else
                    {
                        var notFoundResponse = new ResponseContract(ResponseCodeContract.DataNotFound, string.Format("The Work item: {0} is not available.", workItemRecord.ID));
                        responseList.Add(notFoundResponse);
                    }
                }
            }
            return responseList.ToArray();
        }

        /// <summary>
        /// Creates the customer request.
        /// </summary>
        /// <param name="customerRequestItem">The customer request item.</param>
        /// <param name="associateToAsset"></param>
        /// <returns></returns>
        internal CustomerRequestItemContract CreateCustomerRequest(CustomerRequestItemContract customerRequestItem, bool associateToAsset)
        {
            if (customerRequestItem == null)
            {
                var error = "Input object cannot be null.";
                Log.Warn(error);
                throw new FaultException<InvalidInputFault>(new InvalidInputFault { Message = error }, new FaultReason(error));
            }

            // Convert asset id to asset unique Id.
            CustomerRequest customerRequest;
            var uniqueId = 0;

            // Category and asset checks apply only when the request is tied to an asset. Otherwise
            // uniqueId stays 0 and no asset is linked.
            if (associateToAsset)
            {
                if (string.IsNullOrEmpty(customerRequestItem.AssetCategory))
                {
                    var failedMessage = "Asset category was not specified for customer request to perform required operation";
                    Log.Warn(failedMessage);
                    throw new FaultException<CategoryEmptyFault>(new CategoryEmptyFault { Message = failedMessage }, new FaultReason(failedMessage));
                }

                var xmlMetadata = _metadataService.GetWrapper(customerRequestItem.AssetCategory);
                if (xmlMetadata == null)
                {
                    // Probably no category enabled with at least one asset in it for this category. 
                    var failedMessage = string.Format("Category with name '{0}' is not enabled for web service.",
                        customerRequestItem.AssetCategory);
                    Log.Warn(failedMessage);
                    throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(customerRequestItem.AssetCategory), new FaultReason(failedMessage));
                }


                // Validate required parameters.
                if (string.IsNullOrEmpty(customerRequestItem.AssetId))
                {
                    var failedMessage = "Asset Id cannot be empty.";
                    Log.Warn(failedMessage);
                    throw new FaultException<InvalidInputFault>(new InvalidInputFault() { Message = failedMessage }, new FaultReason(failedMessage));
                }
            }

            using (var unitOfWork = new UnitOfWork())
            {
                try
                {
                    if (associateToAsset)
                    {
                        uniqueId = GetUniqueIdByAssetId(customerRequestItem.AssetCategory, customerRequestItem.AssetId);
                        if (uniqueId < 0)
                        {
                            var message = string.Format("Asset Category:[{0}] for Asset ID:[{1}] is not available in myData System for customer request to associate to.",
                                customerRequestItem.AssetCategory, customerRequestItem.AssetId);

                            Log.Error(message);
                            throw new FaultException<InvalidInputFault>(new InvalidInputFault { Message = message }, new FaultReason(message));
                        }
                    }
                    customerRequest = new CustomerRequest(unitOfWork)
                    {
                        RequestType = customerRequestItem.RequestType,
                        RequestSubType = customerRequestItem.RequestSubType,
                        SourceType = customerRequestItem.RequestSource,
                        DefectLocation = customerRequestItem.DefectLocation,
                        DefectAddress = customerRequestItem.DefectAddress,
                        RequestDescription = customerRequestItem.RequestDescription,
                        FileNumber = customerRequestItem.FileName,
                        ReactiveInspectionComments = customerRequestItem.RequestInspectionComments,
                        InspectionDate = customerRequestItem.InspectionDate,
                        ExternalType = customerRequestItem.ExternalType,
                        ExternalID = customerRequestItem.ExternalID,
                        CRMNumber = customerRequestItem.CRMNumber,
                        AccountNumber = customerRequestItem.AccountNumber,
                        CostEstimate = customerRequestItem.CostEstimate
                    };

                    if (customerRequestItem.TimeOfReceived != null)
                        customerRequest.TimeOfReceived = customerRequestItem.TimeOfReceived.Value;

                    if (associateToAsset)
                    {
                        var asset = MyWorkUtility.GetWorkManagementAsset(unitOfWork, customerRequestItem.AssetCategory, uniqueId);
                        // Associate asset, customer request should be associated to Work Asset and HIVE Assets.
                        customerRequest.Assets.Add(asset);
                    }

                    // Adding notification part.
                    var customerNotification = new CustomerNotification(unitOfWork)
                    {
                        ContactBackRequired = customerRequestItem.FeedbackRequired
                    };

                    // Without customer data, the request is saved with no notification linked. The
                    // notification object created above is still in the unit of work, so the
                    // commit saves it with no customer.
                    var customerContract = customerRequestItem.Customer; ;
                    if (customerContract == null)
                    {
                        unitOfWork.CommitChanges();
                        customerRequestItem.CustomerRequestID = customerRequest.ID;
                        return customerRequestItem;
                    }

                    // An existing customer is found by email, then by first and last name. A new
                    // customer is created otherwise. Phone numbers given in the input overwrite
                    // the stored ones.
                    var customer = GetCustomerForCriteria(unitOfWork, customerContract);
                    customerNotification.Customer = customer;
                    customerNotification.CustomerRequest = customerRequest;
                    customerNotification.CustomerRequest.Notifications.Add(customerNotification);

                    unitOfWork.CommitChanges();
                    customerRequestItem.CustomerRequestID = customerRequest.ID;

                    // The contract is filled with the stored customer values, so the caller sees
                    // the matched record, not only what it sent.
                    customerContract.CustomerID = customer.CustomerID;
                    customerContract.FirstName = customer.GivenName;
                    customerContract.LastName = customer.Surname;
                    customerContract.MobileNumber = customer.MobileNumber;
                    customerContract.HomeNumber = customer.HomeNumber;
                    customerContract.BusinessNumber = customer.BusinessNumber;

                    customerRequestItem.CustomerRequestID = customerRequest.ID;
                    customerRequestItem.Customer = customerContract;

                    return customerRequestItem;
                }
                catch (InvalidTableNameException)
                {
                    throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(customerRequestItem.AssetCategory), new FaultReason(
                    string.Format("Category with name '{0}' is not enabled for web service.", customerRequestItem.AssetCategory)));
                }
                catch (NoCategoryFound)
                {
                    throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(customerRequestItem.AssetCategory), new FaultReason(
                   string.Format("Category with name '{0}' is not enabled for web service.", customerRequestItem.AssetCategory)));
                }
                catch (Exception exception)
                {
                    var fault = exception.Message;
                    Log.Error("New customer request cannot be created.", exception);
                    throw new FaultException<InvalidInputFault>(new InvalidInputFault { Message = fault }, new FaultReason(fault));
                }
            }
        }        

        /// <summary>
        /// <para>Operation name: ResetCustomerRequestIntegrationStatus</para>
        /// <para>Service name: CustomerRequestService</para>
        /// <para>Service Contract: ISMPService\ICustomerRequestService</para>
        /// <para>This operation will return all the Customer Request marked for re-integration for a particular external type.</para>
        /// </summary>
        /// <param name="customerRequestIDs">List of Customer request Ids to perform operation</param>
        /// <param name="assetCategory">Asset Category to which service request is indended to re-integrate.</param>
        /// <param name="externalType">External type specified which the SMP will be searching in database.If no external type specified then the dao will ignore it.</param>
        /// <param name="integrationStatus">Status to Update</param>
        /// <param name="numberOfItems">Data traversal limit for number of records. If value is &lt; 1 system will receive all data.</param>
        /// <returns></returns>
        internal CustomerRequestItemContract[] ResetCustomerRequestIntegrationStatus(IEnumerable<int> customerRequestIDs, string assetCategory, string externalType, bool integrationStatus, int numberOfItems = 0)
        {
            if (string.IsNullOrEmpty(assetCategory))
            {
                throw new FaultException<CategoryEmptyFault>(new CategoryEmptyFault { Message = "There is no Asset category specified to perform data retrieval." },
                    new FaultReason("There is no Asset category specified to perform data retrieval."));
            }

            if (customerRequestIDs == null || !customerRequestIDs.Any())
            {
                throw new FaultException<InvalidInputFault>(new InvalidInputFault { Message = "Number of Customer request Items should be specified to perform this operation." },
                    new FaultReason("Number of Customer request Items should be specified to perform this operation."));
            }

            // External type is required here, so the criteria branch below that handles an empty
            // type is never reached from this method.
            if (string.IsNullOrEmpty(externalType))
            {
                throw new FaultException<InvalidInputFault>(new InvalidInputFault { Message = "External type must be specified to perform this operation." },
                    new FaultReason("External type must be specified to perform this operation."));
            }

            var xmlMetadata = _metadataService.GetWrapper(assetCategory);
            if (xmlMetadata == null)
            {
                var failedMessage = string.Format("Category with name '{0}' is not enabled for web service.", assetCategory);
                Log.Warn(failedMessage);
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(), new FaultReason(failedMessage));
            }
            return GetAndUpdateCustomerRequestIntegrationStatus(xmlMetadata, customerRequestIDs, externalType, integrationStatus, numberOfItems).ToArray();
        }

        /// <summary>
        /// Assigns the work items to.
        /// </summary>
        /// <param name="uniqueIDs">The unique i ds.</param>
        /// <param name="contactUniqueId">The workmanagement user.</param>
        /// <param name="scheduledDate">The user assigned date.</param>
        /// <returns></returns>
        internal bool AssignWorkItemsTo(int[] uniqueIDs, int contactUniqueId, DateTime scheduledDate)
        {
            if (uniqueIDs == null || uniqueIDs.Length == 0)
            {
                throw new FaultException<InvalidInputFault>(new InvalidInputFault { Message = "No work item(s) are specified to update." },
                    new FaultReason("No work item(s) are specified to update."));
            }

            // DateTime.MinValue is the default of a DateTime left unset by the caller, so it is
            // treated as missing.
            if (scheduledDate == DateTime.MinValue)
            {
                throw new FaultException<InvalidInputFault>(new InvalidInputFault { Message = "Schedule date must be specified to assign to work item" },
                    new FaultReason("Schedule date must be specified to assign to work item"));
            }

            // Zero is allowed and means the current contact is removed. Only negative values are
            // rejected.
            if (contactUniqueId < 0)
            {
                throw new FaultException<InvalidInputFault>(new InvalidInputFault { Message = "Contact to assign to work item must be specified." },
            new FaultReason("Contact to assign to work item must be specified."));
            }

            var unitOfWork = new UnitOfWork();

            try
            {

                // Only open items, those with no CompleteDate, are reassigned. The method returns
                // false when none of the given IDs are open, and true when at least one is
                // updated.
                var criteria = CriteriaOperator.Parse(BuildWorkItemsCriteria(uniqueIDs) + " AND CompleteDate is null");
                var workItems = new XPCollection<WorkItem>(unitOfWork, criteria);

                if (workItems.Count == 0)
                    return false;

                foreach (var workItem in workItems)
                {
                    if (contactUniqueId == 0)
                    { // No contact was specified. Remove contact mapping. e.g., Work Item has not been assigned to any contact; Now After re-schedule, users may not be needed.
                        workItem.Contact = null;
                    }
                    else
                    {
                        workItem.Contact = contactUniqueId;
                    }
                    workItem.ScheduledDate = scheduledDate;
                }
                unitOfWork.CommitChanges();
            }
            finally
            {
                if (unitOfWork != null)
                    unitOfWork.Dispose();
            }
            return true;
        }

        #region Private Methods

        /// <summary>
        /// Creates a work ticket (WorkOrder) with one work item for the asset, and optionally links
        /// an inspection or customer request. The asset must already exist in the category table: a
        /// negative id raises AssetNotFoundFault, and no asset is created. A WorkManagementAsset
        /// row is created when the asset has no work-management record yet.
        /// </summary>
        WorkItemRecordContract CreateWorkItemAndAssociateEntity(WorkItemRecordContract record, EntityType entityType, int? associatedEntityId)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                try
                {
                    // Find the registered asset by Asset id specified.
                    int id;
                    // Get the unique ID of a entry with asset id specified.
                    id = GetUniqueIdByAssetId(record.AssetCategory, record.AssetID);
                    // This asset is not available in myData System.
                    if (id < 0)
                    {
                        var failedMessage = string.Format("Asset Category {0} Asset ID {1} is not available", record.AssetCategory, record.AssetID);
                        Log.Warn(failedMessage);
                        throw new FaultException<AssetNotFoundFault>(new AssetNotFoundFault(record.AssetCategory, record.AssetID), new FaultReason(failedMessage));
                    }
                    var assetCriteria = CriteriaOperator.Parse("AssetCategory = ? AND UniqueID = ?", record.AssetCategory, id);
                    // The existing work-management asset is reused so that the same category and
                    // unique ID pair is not registered twice.
                    var asset = unitOfWork.FindObject<WorkManagementAsset>(assetCriteria) ?? new WorkManagementAsset(unitOfWork, record.AssetCategory, id);

                    var workOrder = new WorkOrder(unitOfWork)
                    {
                        // Associating asset with work order.
                        ExternalType = record.ExternalType,
                        Asset = asset,
                        Status = WorkManagementProcessStatus.WorkOrderCreated,
                        ExternalID = record.ExternalWorkTicketID,
                        CRMNumber = record.CRM_Number
                    };

                    var workItem = new WorkItem(unitOfWork);
                    // Associating work order with work item.
                    workItem.WorkOrder = workOrder;

                    workItem.ExternalID = record.ExternalID;
                    workItem.ExternalType = record.ExternalType;
                    workItem.InvoiceNumber = record.InvoiceNumber;
                    workItem.InvoiceDate = record.InvoiceReceivedDate != null ? record.InvoiceReceivedDate.Value : (DateTime?)null;
                    workItem.QuoteNumber = record.QuoteNumber;
                    workItem.FailureCode = record.FailureCode;
                    workItem.Status = record.Status;
                    workItem.StartTimeOfJob = record.StartTimeOfJob != null ? record.StartTimeOfJob.Value : (DateTime?)null;
                    workItem.EndTimeOfJob = record.EndTimeOfJob != null ? record.EndTimeOfJob.Value : (DateTime?)null;
                    workItem.PurchaseOrderID = record.PurchaseOrderID;
                    workItem.StartChainage = record.PlanStartChainage;
                    workItem.EndChainage = record.PlanEndChainage;
                    workItem.ActualStartChainage = record.ActualStartChainage;
                    workItem.ActualEndChainage = record.ActualEndChainage;

                    // Update actual and planning fields.
                    UpdatePlanningFields(workItem, record, new List<ResponseContract>());
                    UpdateActualFields(workItem, record, new List<ResponseContract>());

                    if (entityType == EntityType.INSPECTION_ITEM && associatedEntityId.HasValue && associatedEntityId.Value > 0)
                    {
                        var id1 = associatedEntityId.Value;
                        var criteria = CriteriaOperator.Parse("InspectionID = ?", id1);
                        var inspection = unitOfWork.FindObject<Inspection>(criteria);
                        if (inspection == null)
                        {
                            var failedMessage = string.Format("Inspection with ID: {0} for Asset category: {1} and Asset: {2}", id1, record.AssetCategory, record.AssetID);
                            throw new FaultException<InspectionNotFoundFault>(new InspectionNotFoundFault(record.AssetCategory, id1.ToString()), new FaultReason(failedMessage));
                        }

                        // The work order is new, so its Inspection is always null here and the
                        // mismatch branch cannot be reached.
                        if (workOrder.Inspection == null)
                            workOrder.Inspection = inspection;
                        else if (workOrder.Inspection.InspectionID != id1)
                            throw new FaultException<EntityNotFound>(new EntityNotFound(EntityType.INSPECTION_ITEM), new FaultReason(string.Format("Inspection item with ID: [{0}] was not found in system.", id1)));

                        var assets = inspection.Assets;

                        // The inspection is linked to the asset only when it is not already
                        // linked, which keeps one InspectionsAssets row per asset.
                        var assetsDuplicated = assets.Any(item => item.Assets == asset);
                        if (!assetsDuplicated)
                        {
                            inspection.Assets.Add(new InspectionsAssets(unitOfWork, inspection, asset));
                        }
                    }
                    else if (entityType == EntityType.CUSTOMER_REQUEST && associatedEntityId.HasValue && associatedEntityId.Value > 0)
                    {
                        var id1 = associatedEntityId.Value;
                        // Retrieve the customer request by its ID and associate it to the work order.
                        var criteria = CriteriaOperator.Parse("CustomerRequestID = ?", id1);
                        var customerRequest = unitOfWork.FindObject<CustomerRequest>(criteria);

                        if (customerRequest == null)
                            throw new FaultException<EntityNotFound>(new EntityNotFound(EntityType.CUSTOMER_REQUEST), new FaultReason(string.Format("Customer request with ID: [{0}] was not found in system.", id1)));

                        // The work order is new, so it cannot already contain the request. The
                        // fault branch cannot be reached here.
                        if (!workOrder.CustomerRequests.Contains(customerRequest))
                            workOrder.CustomerRequests.Add(customerRequest);
                        else
                        {
                            var customerRequestAssociated = string.Format("Work ticket: {0} have already been associated with Customer request: {1} and is forbidden to update existing customer request data.",
                                workItem.WorkOrderID, customerRequest.CustomerRequestID);
                            throw new FaultException<WorkTicketAssociatedEntityUpdateFault>(new WorkTicketAssociatedEntityUpdateFault((int)workItem.WorkOrderID, entityType, id1), new FaultReason(customerRequestAssociated));
                        }

                        var assets = customerRequest.Assets;

                        // The request is linked to the asset only when it is not already linked,
                        // which keeps one link per asset.
                        var assetsDuplicated = assets.Any(item => item == asset);
                        if (!assetsDuplicated)
                        {
                            customerRequest.Assets.Add(asset);
                        }
                    }

                    // First commit, which assigns IDs. The status is recalculated afterwards, and
                    // a second commit runs only if that changed the work order.
                    unitOfWork.CommitChanges();

                    // Update status by work item to identify whether work ticket to be
                    // either unsuccessful or successful.
                    workOrder.UpdateStatusByWorkItems();

                    // Some objects must have been marked to save in XPO, we should save those objects in the database.
                    if (unitOfWork.IsObjectToSave(workOrder))
                    {
                        unitOfWork.CommitChanges();
                    }

                    // Returns the caller's record with only ID filled. The work ticket ID is not
                    // returned.
                    record.ID = workItem.ID;
                    Log.Warn(string.Format("{0} {1} created", SMPTerminologyProvider.TerminologySource.WorkTicket, workOrder.Oid));

                    return record;
                }
                catch (InvalidTableNameException)
                {
                    throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(record.AssetCategory), new FaultReason(
                    string.Format("Category with name '{0}' is not enabled for web service.", record.AssetCategory)));
                }
                catch (NoCategoryFound)
                {
                    throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(record.AssetCategory), new FaultReason(
                    string.Format("Category with name '{0}' is not enabled for web service.", record.AssetCategory)));
                }
            }
        }

        /// <summary>
        /// Recomputes an inspection's close time in a fresh unit of work. The passed-in object may
        /// belong to a unit of work that has already been disposed, so the record is reloaded by
        /// Oid. The close time is set only when every asset row has an InspectionDate; it then
        /// becomes the latest of those dates. For example, rows dated 3 May and 9 May give a close
        /// time of 9 May. One row with no date leaves CloseTime untouched. Failures are added to
        /// responses and never thrown.
        /// </summary>
        void UpdateInspectionCloseDate(Inspection inspection, ICollection<ResponseContract> responses)
        {
            // This unit of work is never disposed here.
            var unitOfWork = new UnitOfWork();
            var dbInspection = unitOfWork.GetObjectByKey<Inspection>(inspection.Oid);

            if (dbInspection == null)
            {
                var failedResponse = new ResponseContract(ResponseCodeContract.InvalidInput, string.Format("Inspection: {0} does not exists in database.", inspection.InspectionID));
                Log.Warn(failedResponse.Message);
                responses.Add(failedResponse);
                return;
            }

            // A single open row means the inspection is still in progress. In that case, return
            // without touching CloseTime.
            var unClosedItem = dbInspection.Assets.FirstOrDefault(a => a.InspectionDate == null);

            if (unClosedItem != null)
            {
                return;
            }

            // Max over nullable dates ignores nulls. It returns null only when there are no asset
            // rows at all, which the next check handles.
            var max = dbInspection.Assets.Max(a => a.InspectionDate);
            if (max == null) 
                return;

            dbInspection.CloseTime = max;

            try
            {
                unitOfWork.CommitChanges();
            }
            catch (Exception exception)
            {
                var failedResponse = new ResponseContract(ResponseCodeContract.InvalidInput,
                        string.Format("Inspection: {0} close date can not be updated due to: {1}.", inspection.InspectionID, exception.Message));
                Log.Warn(failedResponse.Message);
                responses.Add(failedResponse);
            }
        }

        /// <summary>
        /// Writes the actual (field-done) values onto a work item. This is shared by creation,
        /// where the item is a new object, and by updates. Defect type, coordinates and replacement
        /// of field comments apply only to new items. Existing items get their comments appended.
        /// Lookup failures are reported through responses, and processing continues.
        /// </summary>
        void UpdateActualFields(WorkItem dbWorkItem, WorkItemRecordContract workItemRecord, ICollection<ResponseContract> responses)
        {
            // When no actual activity is named, the planned activity is used as the actual one.
            // This happens only if no actual activity is set yet.
            if (!string.IsNullOrWhiteSpace(workItemRecord.ActualWorkActivityName))
            {
                var criteria = CriteriaOperator.Parse("AssetCategory = ? AND WorkActivityName = ?",
                    dbWorkItem.AttachedAsset.AssetCategory, workItemRecord.ActualWorkActivityName);
                var workActivity = dbWorkItem.UnitOfWork.FindObject<WorkActivity>(criteria);

                if (workActivity == null)
                {
                    var failedResponse = new ResponseContract(ResponseCodeContract.DataNotFound,
                        string.Format("Actual Work activity name: {0} is not available.", workItemRecord.ActualWorkActivityName));
                    Log.Warn(failedResponse.Message);
                    responses.Add(failedResponse);
                }

                // This is assigned even when the lookup failed, so an unknown name clears any
                // existing actual activity.
                dbWorkItem.ActualWorkActivity = workActivity;
            }
            else if (dbWorkItem.PlannedWorkActivity != null && dbWorkItem.ActualWorkActivity == null)
            {
                dbWorkItem.ActualWorkActivity = dbWorkItem.PlannedWorkActivity;
            }

            // This is true only during CreateWorkItemAndAssociateEntity, before the first commit.
            if (dbWorkItem.UnitOfWork.IsNewObject(dbWorkItem))
            {

                if (!string.IsNullOrEmpty(workItemRecord.DefectType))
                {
                    var criteria2 = CriteriaOperator.Parse("DefectGroup.Checklist.AssetCategory = ? && Name = ?", dbWorkItem.AttachedAsset.AssetCategory,
                       workItemRecord.DefectType);
                    var defectItem = dbWorkItem.UnitOfWork.FindObject<ChecklistDefectItem>(criteria2);

                    if (defectItem == null)
                    {

                        // An unknown defect type creates a new "Unspecified" checklist, group and
                        // item each time. They are committed right away in a unit of work of their
                        // own, so the defect item has a key before it is wrapped in an
                        // InspectionDefectItem while the new work item and work order stay unsaved
                        // until the caller commits. The unknown type name is kept in the field
                        // comments.
                        var checklistUnitOfWork = new UnitOfWork();
                        var checklist = new Checklist(checklistUnitOfWork)
                        {
                            Name = "Unspecified"
                        };

                        var group = new DefectGroup(checklistUnitOfWork)
                        {
                            Name = "Unspecified"
                        };

                        var item = new ChecklistDefectItem(checklistUnitOfWork)
                        {
                            Name = "Unspecified"
                        };

                        group.DefectItems.Add(item);
                        checklist.DefectGroups.Add(group);

                        checklistUnitOfWork.CommitChanges();
                        defectItem = dbWorkItem.UnitOfWork.GetObjectByKey<ChecklistDefectItem>(item.Oid);
                        checklistUnitOfWork.Dispose();

                        var stringBuilder = new StringBuilder();
                        stringBuilder.Append(workItemRecord.FieldComments).AppendLine();
                        stringBuilder.AppendFormat("Defect Type {0} is unspecified in myData; {1}; ", workItemRecord.DefectType,
                                                               workItemRecord.FieldComments);
                        dbWorkItem.FieldComments = stringBuilder.ToString();
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(workItemRecord.FieldComments))
                            dbWorkItem.FieldComments = workItemRecord.FieldComments;
                    }

                    dbWorkItem.WorkOrder.Checklist = defectItem.DefectGroup.Checklist;
                    dbWorkItem.DefectItem = new InspectionDefectItem(dbWorkItem.UnitOfWork, defectItem);
                    var timeSpan = MyWorkUtility.GetResponseTime(workItemRecord.AssetCategory, defectItem,
                        dbWorkItem.Hierarchy, workItemRecord.LocalPriority);
                    // A missing response time rule gives a zero response time, not null.
                    dbWorkItem.ResponseTimeTimeSpan = timeSpan != null ? timeSpan.TimeSpan : TimeSpan.Zero;

                }
                else
                {
                    var failedMessage = string.Format("Defect Type is not assigned for external system {0} and external id {1}", workItemRecord.ExternalType, workItemRecord.ExternalID);
                    Log.Warn(failedMessage);
                }

                dbWorkItem.GisCoordinateX = workItemRecord.CoordinateX;
                dbWorkItem.GisCoordinateY = workItemRecord.CoordinateY;
            }
            else
            {
                if (!string.IsNullOrEmpty(workItemRecord.FieldComments))
                {
                    if (!string.IsNullOrEmpty(dbWorkItem.FieldComments))
                    {
                        var comment = dbWorkItem.FieldComments;
                        var stringBuilder = new StringBuilder();
                        stringBuilder.Append(string.Format("{0}", comment)).AppendLine(); // Previous comments in next line.
                        stringBuilder.Append(string.Format("---------------------------------------------------------------------")).AppendLine();
                        stringBuilder.Append(string.Format("{0} - {1}", workItemRecord.CloseDate, workItemRecord.FieldComments)).AppendLine();
                        dbWorkItem.FieldComments = stringBuilder.ToString(); // New comment appends to old comments.
                    }
                    else
                    {
                        dbWorkItem.FieldComments = workItemRecord.FieldComments; // No Old comments. Only add new comments...
                    }
                }
            }

            // The close date and the actual cost and quantity are kept when the input leaves them
            // out, so an Actual update without CloseDate does not reopen a closed item. The fields
            // after them are copied even when null.
            dbWorkItem.CompleteDate = workItemRecord.CloseDate ?? dbWorkItem.CompleteDate;
            dbWorkItem.ActualCost = workItemRecord.ActualCost ?? dbWorkItem.ActualCost;
            dbWorkItem.ActualQuantity = workItemRecord.ActualQuantity ?? dbWorkItem.ActualQuantity;
            // A missing person-hours value is stored as 0.
            dbWorkItem.PersonHour = workItemRecord.PersonHours ?? 0.00;
            dbWorkItem.Cause = workItemRecord.Cause;
            dbWorkItem.LocalPriorityFactor = workItemRecord.LocalPriority;
            dbWorkItem.PurchaseOrderID = workItemRecord.PurchaseOrderID;
            dbWorkItem.ActualStartChainage = workItemRecord.ActualStartChainage;
            dbWorkItem.ActualEndChainage = workItemRecord.ActualEndChainage;

            // When the input gives no actual location and none is stored, the planned defect
            // location is used.
            if (!string.IsNullOrWhiteSpace(workItemRecord.ActualLocation))
            {
                dbWorkItem.ActualLocation = workItemRecord.ActualLocation;
            }
            else if (!string.IsNullOrWhiteSpace(dbWorkItem.DefectLocation) && string.IsNullOrWhiteSpace(dbWorkItem.ActualLocation))
            {
                dbWorkItem.ActualLocation = dbWorkItem.DefectLocation;
            }

            if (workItemRecord.ActualBillOfQuantityRecord != null)
            {
                // An existing actual BOQ is reused. New entries are appended to it, and old
                // entries are never removed.
                var boq = dbWorkItem.ActualBOQ ?? new BillOfQuantity(dbWorkItem.UnitOfWork);
                dbWorkItem.ActualBOQ = boq;
                boq.WorkItem = dbWorkItem;
                boq.BoqType = BillOfQuantityType.Actual;
                boq.GenerateDateTime = workItemRecord.ActualBillOfQuantityRecord.Date != null ? workItemRecord.ActualBillOfQuantityRecord.Date.Value : DateTime.Now;
                boq.Description = workItemRecord.ActualBillOfQuantityRecord.Description;

                if (workItemRecord.ActualBillOfQuantityRecord.BOQItems.Count > 0)
                {
                    foreach (var item in workItemRecord.ActualBillOfQuantityRecord.BOQItems)
                    {
                        var job = new BillOfQuantityItemEntry(dbWorkItem.UnitOfWork) { EntryDate = item.Date };

                        var criteria3 = CriteriaOperator.Parse("Type = ? AND Code = ?", item.Type, item.Code);
                        var dbItem = dbWorkItem.UnitOfWork.FindObject<BOQFinancialItem>(criteria3);

                        // Unknown financial item type and code pairs are created on the fly. The
                        // description falls back to the code. The new item's unit rate starts at
                        // its default value.
                        if (dbItem == null)
                        {
                            dbItem = new BOQFinancialItem(dbWorkItem.UnitOfWork);
                            dbItem.Type = item.Type;
                            dbItem.Code = item.Code;
                            dbItem.Description = string.IsNullOrEmpty(item.Description) ? item.Code : item.Description;
                            dbItem.MeasurementUnit = item.Unit;
                        }

                        job.BOQFinancialItem = dbItem;
                        job.Type = dbItem.Type;
                        job.UnitRate = dbItem.UnitRate;
                        job.Description = dbItem.Description;
                        job.MeasurementUnit = dbItem.MeasurementUnit;
                        job.Quantity = item.Quantity;

                        boq.BillOfQuantityItemEntries.Add(job);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the planned values onto a work item. Scalar planning fields are copied
        /// unconditionally, so null input clears them. An unknown planned activity or financial
        /// item is reported in responses and skipped, and the existing value is kept.
        /// </summary>
        void UpdatePlanningFields(WorkItem workItem, WorkItemRecordContract workItemContract, ICollection<ResponseContract> responses)
        {
            if (!string.IsNullOrEmpty(workItemContract.PlanWorkActivityName))
            {
                var criteria = CriteriaOperator.Parse("AssetCategory = ? AND WorkActivityName = ?",
                    workItem.AttachedAsset.AssetCategory, workItemContract.PlanWorkActivityName);

                var workActivity = workItem.UnitOfWork.FindObject<WorkActivity>(criteria);

                if (workActivity == null)
                {
                    var failedMessage =
                        new ResponseContract(ResponseCodeContract.DataNotFound,
                        string.Format("Planned Work activity name {0} is not available", workItemContract.PlanWorkActivityName));
                    responses.Add(failedMessage);
                }
                else
                {
                    workItem.PlannedWorkActivity = workActivity;
                }
            }
            // ScheduledDate is taken from ScheduledStartDate, and DefectLocation from
            // PlanLocation.
            workItem.ScheduledDate = workItemContract.ScheduledStartDate;
            workItem.DefectLocation = workItemContract.PlanLocation;
            workItem.EstimatedCost = workItemContract.PlanCost;
            workItem.PlannedQuantity = workItemContract.PlanQuantity;
            workItem.DueDate = workItemContract.DueDate;
            workItem.WorkInstructions = workItemContract.WorkInstructions;
            workItem.InspectionDate = workItemContract.InspectionDate;
            workItem.LocalPriorityFactor = workItemContract.LocalPriority;
            workItem.Cause = workItemContract.Cause;
            workItem.StartChainage = workItemContract.PlanStartChainage;
            workItem.EndChainage = workItemContract.PlanEndChainage;
            // Contact name specified update.
            if (workItemContract.ContactName != null)
            {
                var user = MyDataContactLocator.Instance.FindRecordByContactName(workItemContract.ContactName);
                if (user != null)
                    workItem.Contact = Convert.ToInt16(user.EntryID);
                else
                {
                    Log.Warn(string.Format("Inspector {0} not found for work item ID {1}", workItemContract.ContactName, workItem.WorkItemID));
                }
            }

            if (workItemContract.PlannedBillOfQuantityRecord != null)
            {
                // An existing planned BOQ is reused, and new entries are appended to it. Entries
                // whose financial item is unknown are skipped. Unlike the actual BOQ, no item is
                // created for them.
                var boq = workItem.PlannedBOQ ?? new BillOfQuantity(workItem.UnitOfWork);
                workItem.PlannedBOQ = boq;
                boq.WorkItem = workItem;
                boq.BoqType = BillOfQuantityType.Planned;
                boq.GenerateDateTime = workItemContract.PlannedBillOfQuantityRecord.Date != null ? workItemContract.PlannedBillOfQuantityRecord.Date.Value : DateTime.Now;
                boq.Description = workItemContract.PlannedBillOfQuantityRecord.Description;

                if (workItemContract.PlannedBillOfQuantityRecord.BOQItems.Count > 0)
                {
                    foreach (var item in workItemContract.PlannedBillOfQuantityRecord.BOQItems)
                    {
                        // The entry is created before the lookup. When the lookup fails, the entry
                        // is left in the unit of work with no financial item and is not added to
                        // the BOQ.
                        var job = new BillOfQuantityItemEntry(workItem.UnitOfWork)
                        {
                            EntryDate = item.Date,
                        };

                        var criteria = CriteriaOperator.Parse("Type = ? AND Code = ?", item.Type, item.Code);
                        var dbItem = workItem.UnitOfWork.FindObject<BOQFinancialItem>(criteria);

                        if (dbItem == null)
                        {
                            var failedMessage = new ResponseContract(ResponseCodeContract.DataNotFound,
                                            string.Format("Boq financial item type: {0} with code: {1} is not available.", item.Type, item.Code));
                            responses.Add(failedMessage);
                            continue;
                        }

                        job.BOQFinancialItem = dbItem;
                        job.Type = dbItem.Type;
                        job.UnitRate = dbItem.UnitRate;
                        job.Description = dbItem.Description;
                        job.MeasurementUnit = dbItem.MeasurementUnit;
                        job.Quantity = item.Quantity;

                        boq.BillOfQuantityItemEntries.Add(job);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the uniqueID of the first row that matches the asset ID, or -1 when there is no
        /// row or the value cannot be converted. Callers treat any negative value as not found.
        /// </summary>
        int GetUniqueIdByAssetId(string assetCategory, string assetId)
        {
            var id = -1;
            var table = _databaseReader.GetRecordsByAssetId(assetCategory, new[] { assetId });

            if (table != null && table.Rows.Count > 0)
            {
                id = MDUtilities.ConvertToInt32(table.Rows[0]["uniqueID"], -1);
            }
            return id;
        }

        /// <summary>
        /// Switches IsIntegrated for matching customer requests in the category table. A request is
        /// picked only when its current value is the opposite of the target, so repeating the call
        /// affects nothing. numberOfItems above 0 caps how many are changed, and 0 or less means
        /// all of them.
        /// </summary>
        List<CustomerRequestItemContract> GetAndUpdateCustomerRequestIntegrationStatus(IXmlBasedMetadata metadata, IEnumerable<int> customerRequestIDs, string externalType, bool integrationStatus, int numberOfItems = 0)
        {
            if (!customerRequestIDs.Any())
            {
                return new List<CustomerRequestItemContract>();
            }

            var unitOfWork = new UnitOfWork();

            try
            {
                // The IDs are ints, so joining them into the IN list needs no quoting. For
                // example, 4, 7 and 9 give "(4,7,9)".
                var idsString = string.Format("({0})", string.Join(",", customerRequestIDs.ToArray()));
                var subCriteria = CriteriaOperator.Parse(string.Format("CustomerRequestID IN {0}", idsString));

                // The IsClosed clause matches both open and closed requests, so it does not filter
                // anything.
                var orCriteria = string.IsNullOrEmpty(externalType) ? CriteriaOperator.Parse("Assets[AssetCategory = ?] AND IsIntegrated = ? AND (IsClosed = ? OR IsClosed = ?)", metadata.TableName,
                    !integrationStatus, true, false) :
                    CriteriaOperator.Parse("Assets[AssetCategory = ?] AND ExternalType = ? AND IsIntegrated = ? AND (IsClosed = ? OR IsClosed = ?)", metadata.TableName,
                    externalType, !integrationStatus, true, false);

                var criteria = GroupOperator.Combine(GroupOperatorType.And, orCriteria, subCriteria);
                var dbCollection = new XPCollection<CustomerRequest>(unitOfWork, criteria);
                
                var requests = numberOfItems > 0
                    ? new List<CustomerRequest>(dbCollection.Take(numberOfItems))
                    : new List<CustomerRequest>(dbCollection);

                if (requests.Count <= 0)
                    return new List<CustomerRequestItemContract>();

                foreach (var item in requests)
                {
                    item.IsIntegrated = integrationStatus;
                }

                unitOfWork.CommitChanges();
                var resultList = new List<CustomerRequestItemContract>();

                if (requests.Count > 0)
                {
                    resultList.AddRange(requests.Select(item => SMPHelper.GenerateCustomerRequestItem(metadata.Title, item, string.Empty, true)));
                }
                return resultList;
            }
            finally
            {
                if (unitOfWork != null)
                    unitOfWork.Dispose();
            }
        }

        /// <summary>
        /// The email is matched against both stored address fields. The name match runs only when a
        /// last name is given, and a null first name matches only customers with a null given name.
        /// </summary>
        Customer GetCustomerForCriteria(UnitOfWork unitOfWork, CustomerContract contract)
        {
            Customer customer = null;

            if (!string.IsNullOrWhiteSpace(contract.Email))
            {
                customer = new XPCollection<Customer>(unitOfWork, CriteriaOperator.Parse("EmailAddress1 = ? OR EmailAddress2 = ?", contract.Email, contract.Email)).FirstOrDefault();
            }

            if (customer == null && !string.IsNullOrEmpty(contract.LastName))
            {
                customer = new XPCollection<Customer>(unitOfWork, CriteriaOperator.Parse("GivenName = ? AND Surname = ?", contract.FirstName, contract.LastName)).FirstOrDefault();
            }
            
            if (customer == null)
            {
                customer = new Customer(unitOfWork)
                               {
                                   EmailAddress1 = contract.Email,
                                   GivenName = contract.FirstName,
                                   Surname = contract.LastName,
                                   MobileNumber = contract.MobileNumber,
                                   HomeNumber = contract.HomeNumber,
                                   BusinessNumber = contract.BusinessNumber
                               };
            }

            // Update existing customer data.

            if (!string.IsNullOrWhiteSpace(contract.BusinessNumber))
            {
                customer.BusinessNumber = contract.BusinessNumber;
            }

            if (!string.IsNullOrWhiteSpace(contract.HomeNumber))
            {
                customer.HomeNumber = contract.HomeNumber;
            }
            if (!string.IsNullOrWhiteSpace(contract.MobileNumber))
            {
                customer.MobileNumber = contract.MobileNumber;
            }

            return customer;
        }

        /// <summary>
        /// Builds an OR list of ID comparisons. For example, 3 and 8 give "(  ID = 3 OR ID = 8 )".
        /// TrimEnd removes the trailing OR, together with any further trailing O or R characters,
        /// but the digits before it stop the trimming.
        /// </summary>
        string BuildWorkItemsCriteria(IEnumerable<int> uniqueIDs)
        {
            var stringBuilder = uniqueIDs.Aggregate("( ", (current, ID) => current + (" ID = " + ID + " OR"));
            stringBuilder = stringBuilder.TrimEnd('O', 'R');
            return stringBuilder + " )";
        }
        #endregion       
    }
}

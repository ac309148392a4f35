using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using log4net;
using MyData.MyWork.Entity.XPO;
using myDataWebService.Engine.SelviLia;
using myDataWebService.Engine.SelviLia.Metadata;
using CustomerRequestItemContract = myDataWebService.Data.CustomerRequestItemContract;
using EntityType = myDataWebService.Data.EntityType;
using myDataWebService.Data.FaultContracts;
using System.ServiceModel;
using myDataWebService.Engine;
using CommentContract = myDataWebService.Data.CommentContract;
using DefectGroupContract = myDataWebService.Data.DefectGroupContract;
using WorkActivityContract = myDataWebService.Data.WorkActivityContract;
using MyData.Util;

namespace myDataWebService.Services.ReaderService
{
    /// <summary>
    /// This class contains All of the Service Methods, which are responsible for retreiving Service Request/Issue etc data from OASYS. 
    /// This class defines method for specific types of data retreival upon Service Call and provides appropriate data to the Service Consumer.
    /// Currently this Class is decoupled from the Writing of any Service Method Calls.
    /// This class does not (Supposed to) do any kind of data writing 
    /// any new service implementation which reads new kind of data from OASYS from outside (Web Service Calls). and add there into
    /// </summary>
    public partial class SMPReadService
    {
        /// <summary>
        /// This method retreives Customer Request Item (Service Request) by the Customer Request identifier passed to it. 
        /// </summary>
        /// <param name="customerRequestId">Customer Request (Service Request) identifier</param>
        /// <returns>Returns Customer Request (Service Request) item qualified data contract {<see cref="CustomerRequestItemContract"/>} to service caller. Non null value.</returns>
        internal CustomerRequestItemContract GetCustomerRequestById(int customerRequestId)
        {
            // Zero and negative ids are refused before any database work is done, so a unit of
            // work is opened only for positive ids.
            if (customerRequestId <= 0)
            {
                throw new FaultException<InvalidInputFault>(
                    new InvalidInputFault
                    {
                        Message = "Invalid Customer request id"
                    },
                    new FaultReason("Invalid Customer request id"));
            }

            using (var uow = new UnitOfWork())
            {
                // The match is on the primary ID, so at most one request is expected and
                // FirstOrDefault picks it.
                var criteria = CriteriaOperator.Parse("ID = ?", customerRequestId);
                var customerRequestXpoCollection = new XPCollection<CustomerRequest>(uow, criteria);

                if (customerRequestXpoCollection.Count > 0)
                {
                    // The returned contract is built from the request alone, with empty strings
                    // and true for the helper's other arguments.
                    return SMPHelper.GenerateCustomerRequestItem(string.Empty, customerRequestXpoCollection.FirstOrDefault(), string.Empty, true);
                }
            }

            // The not-found fault is reached only when the collection is empty, after the unit of
            // work has been disposed.
            throw new FaultException<EntityNotFound>(
                new EntityNotFound(EntityType.CUSTOMER_REQUEST),
                new FaultReason(string.Format("Customer request with ID: [{0}] was not found in system.", customerRequestId)));
        }

        /// <summary>
        /// Method to retrieve all associated Work Item Ids mapped to a specific Service Request Id.
        /// </summary>
        /// <param name="customerRequestId"></param>
        /// <returns></returns>
        internal int[] GetAssociatedWorkItemIdsByCustomerRequestId(int customerRequestId)
        {
            if (customerRequestId <= 0)
            {
                throw new FaultException<InvalidInputFault>(
                    new InvalidInputFault
                    {
                        Message = "Invalid Customer request id"
                    },
                    new FaultReason("Invalid Customer request id"));
            }
            using (var uow = new UnitOfWork())
            {
                var criteria = CriteriaOperator.Parse("ID = ?", customerRequestId);
                var customerRequestXpoCollection = new XPCollection<CustomerRequest>(uow, criteria);

                if (customerRequestXpoCollection.Count > 0)
                {
                    // The work item ids are produced while the unit of work is still open, because
                    // the request object belongs to that session.
                    return SMPHelper.GetAssociatedWorkItemIdsByCustomerRequestId(customerRequestXpoCollection.FirstOrDefault()).ToArray();
                }
            }

            // An unknown request id produces a not-found fault. This differs from a request that
            // exists but has no work items, which would just return the helper's ids, possibly an
            // empty array.
            throw new FaultException<EntityNotFound>(
                new EntityNotFound(EntityType.CUSTOMER_REQUEST),
                new FaultReason(string.Format("Customer request with ID: [{0}] was not found in system.", customerRequestId)));
        }

        /// <summary>
        /// This method retrieves all Service Requests for which Billing Info provided to us is partners external type [applicationScenario] and 
        /// mapping defined in [WebExternalRequestMapping] table.
        /// </summary>
        /// <param name="assetCategory">Specific Asset Category for which Service Requests are to be retrieved.Not Null or Empty</param>
        /// <param name="externalType">ExternalType for which Service Requests are connected to from Work Order web requests (i.e. any application) (Partner ApplicationScenario)</param>
        /// <param name="numberOfItems">Number of Service Requests to retrieve.</param>
        /// <returns></returns>
        internal CustomerRequestItemContract[] GetCustomerRequestItemsForExternalType(
            string assetCategory,
            string externalType,
            int numberOfItems = 0)
        {
            CustomerRequestItemContract[] customerRequestItemContracts;

            if (string.IsNullOrEmpty(assetCategory))
            {
                throw new FaultException<CategoryEmptyFault>(
                new CategoryEmptyFault
                {
                    Message = "There is no Asset category specified to perform data retrieval"
                },
                new FaultReason("There is no Asset category specified to perform data retrieval"));
            }

            if (string.IsNullOrEmpty(externalType))
            {
                throw new FaultException<InvalidInputFault>(
                    new InvalidInputFault
                    {
                        Message = "No external type is specified(i.e. null, empty)."
                    },
                    new FaultReason("No external type is specified(i.e. null, empty)."));
            }

            // Zero is accepted and means no limit; only negative counts are refused.
            if (numberOfItems < 0)
            {
                throw new FaultException<InvalidInputFault>(
                    new InvalidInputFault
                    {
                        Message = "Number of Items to return should not be negative"
                    },
                    new FaultReason("Number of Items to return should not be negative"));
            }

            // A category name that is not null but is unknown or disabled maps to null metadata
            // and produces the not-found fault. It is not treated as an empty category.
            var metadata = _metadataService.GetWrapper(assetCategory);

            if (metadata == null)
            {
                var msg = string.Format("Category with name '{0}' is not enabled for web service.",
                                        assetCategory);
                log.Warn(msg);
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(),
                                                                new FaultReason(
                                                                   msg));
            }

            // An empty external id means the lookup is not narrowed to one external record. The
            // count limit is passed on unchanged, where zero stands for no limit.
            customerRequestItemContracts = GetCustomerRequestByExternalPlugin(externalType, string.Empty, metadata, numberOfItems).ToArray();
            return customerRequestItemContracts;
        }

        /// <summary>
        /// externalType and externalId are required, while assetCategory may be null or empty and
        /// then widens the search to all categories. The method returns a single request or null.
        /// </summary>
        internal CustomerRequestItemContract GetCustomerRequestItemsForExternalInformation(
            string assetCategory,
            string externalType,
            string externalId)
        {
            // The external type and id are checked before the category, so a call that is missing
            // both gets the external-type fault first.
            if (string.IsNullOrEmpty(externalType))
            {
                throw new FaultException<InvalidInputFault>(
                    new InvalidInputFault
                    {
                        Message = "No external type is specified(i.e. null, empty)."
                    },
                    new FaultReason("No external type is specified(i.e. null, empty)."));
            }

            if (string.IsNullOrEmpty(externalId))
            {
                throw new FaultException<InvalidInputFault>(
                    new InvalidInputFault
                    {
                        Message = "No external id is specified(i.e. null, empty)."
                    },
                    new FaultReason("No external id is specified(i.e. null, empty)."));
            }

            // An empty category does not fault here, unlike the other reads. The search instead
            // spans every category, and it logs at info level so such calls can be traced.
            if(string.IsNullOrEmpty(assetCategory))
            {
                string msg = string.Format("Executed GetCustomerRequestItemsForExternalInformation with empty asset category.");
                log.Info(msg);

                //Get Service Request across all the Asset Category available in the system.
                return GetCustomerRequestByExternalPluginEmptyCategory(externalType, externalId, 0).FirstOrDefault();
            }
            
            var metadata = _metadataService.GetWrapper(assetCategory);

            if (metadata == null)
            {
                var msg = string.Format("Category with name '{0}' is not enabled for web service.",
                                        assetCategory);
                log.Warn(msg);
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(),
                                                                new FaultReason(
                                                                   msg));
            }

            // The result may be null when no request matches. Unlike GetCustomerRequestById, no
            // not-found fault is raised here.
            return GetCustomerRequestByExternalPlugin(externalType, externalId, metadata, 0).FirstOrDefault();
        }

        /// <summary>
        /// This method can be used to Filter retrieve any Service Request in the system for the assetCategory (together with the Category also specified is the Asset Id) Specified. It allows to filter whether
        /// Request whose status are completed to be included or exclude in the returned dataset.
        /// 
        /// Where clause looks similar to the following (if the all arguments are passed.):
        /// " From Work where Status.? = False and Asset(?).? = ? and Category.? = ?"
        /// </summary>
        /// <param name="assetCategory">Asset Category for which Service Requests are to be retreived.Not null or Empty.</param>
        /// <param name="assetId"> (Mandatory) Asset For which Service Request are to be retreived.</param>
        /// <param name="includeCompleted">Controls whether Service Requests with Completed Status to be retrieved or not.</param>
        /// <param name="numberOfItems">No of Service Requests to be retreived.</param>
        /// <returns></returns>
        internal CustomerRequestItemContract[] GetCustomerRequestItems(
            string assetCategory,
            string assetId,
            bool includeCompleted,
            int numberOfItems = 0)
        {
            CustomerRequestItemContract[] customerRequestItemContracts;
            
            if (string.IsNullOrEmpty(assetCategory))
            {
                throw new FaultException<CategoryEmptyFault>(
                new CategoryEmptyFault
                {
                    Message = "There is no Asset category specified to perform data retrieval"
                },
                new FaultReason("There is no Asset category specified to perform data retrieval"));
            }
            // The asset id is required. Only null or empty is refused; the id's format is not
            // checked here.
            if (string.IsNullOrEmpty(assetId))
            {
                throw new FaultException<InvalidInputFault>(new InvalidInputFault
                {
                    Message = "Invalid asset id"
                },
                new FaultReason("Invalid asset id"));
            }

            if (numberOfItems < 0)
            {
                throw new FaultException<InvalidInputFault>(
                    new InvalidInputFault
                        {
                            Message = "Number of Items to return should not be negative"
                        },
                    new FaultReason("Number of Items to return should not be negative"));
            }

            var metadata = _metadataService.GetWrapper(assetCategory);

            if (metadata == null)
            {
                var msg = string.Format("Category with name '{0}' is not enabled for web service.",
                                        assetCategory);
                log.Warn(msg);
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(),
                                                                        new FaultReason(
                                                                           msg));
            }

            // The completed flag and the count are handed to the filter as given, and a count of
            // zero means all matching requests.
            customerRequestItemContracts = GetFilteredCustomerRequest(assetId, metadata, includeCompleted, numberOfItems).ToArray();
            return customerRequestItemContracts;

        }

        #region Segregated Service Request Segregated Methods
        /// <summary>
        /// This method can be used to Filter retrieve any Service Request in the system for the assetCategory (together with the Category also specified is the Asset Id) Specified. 
        ///
        ///It will also apply another filter of External Type. This will make sure that only those records are retrieved which has been connected to specific Partner(APPLICATION_SCENARIO) via WORK_ORDER_WEB API.
        /// </summary>
        /// <param name="assetCategory"></param>
        /// <param name="externalType">External Type or Application Scenario</param>
        /// <param name="numberOfItems">Number of Service Requests to return.</param>
        /// <returns></returns>
        internal CustomerRequestItemContract[] GetSegregatedCustomerRequests(string assetCategory, string externalType, int numberOfItems = 0)
        {
            CustomerRequestItemContract[] customerRequestItemContracts;

            if (string.IsNullOrEmpty(assetCategory))
            {
                throw new FaultException<CategoryEmptyFault>(
                new CategoryEmptyFault
                {
                    Message = "There is no Asset category specified to perform data retrieval"
                },
                new FaultReason("There is no Asset category specified to perform data retrieval"));
            }
            // This overload requires an external type. The overload without one passes an empty
            // string to the same segregated query instead.
            if(string.IsNullOrEmpty(externalType))
            {
                throw new FaultException<InvalidInputFault>(new InvalidInputFault
                {
                    Message = "External type must be specified to perform this operation."
                },
                new FaultReason("External type must be specified to perform this operation."));
            }

            var metadata = _metadataService.GetWrapper(assetCategory);

            if (metadata == null)
            {
                var msg = string.Format("Category with name '{0}' is not enabled for web service.",
                                        assetCategory);
                log.Warn(msg);
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(),
                                                                        new FaultReason(
                                                                           msg));
            }

            // The count is not checked for negatives in this overload, so a negative value reaches
            // the segregated query unchanged.
            customerRequestItemContracts = GetSegregatedCustomerRequests(metadata, externalType, numberOfItems).ToArray();
            
            return customerRequestItemContracts;
        }

        /// <summary>
        /// This method can be used to Filter retrieve any Service Request in the system for the assetCategory (together with the Category also specified is the Asset Id) Specified. 
        /// </summary>
        /// <param name="assetCategory"></param>
        /// <param name="numberOfItems">Number of Service Request to return</param>
        /// <returns></returns>
        internal CustomerRequestItemContract[] GetSegregatedCustomerRequests(string assetCategory, int numberOfItems = 0)
        {
            CustomerRequestItemContract[] customerRequestItemContracts;

            if (string.IsNullOrEmpty(assetCategory))
            {
                throw new FaultException<CategoryEmptyFault>(
                new CategoryEmptyFault
                {
                    Message = "There is no Asset category specified to perform data retrieval"
                },
                new FaultReason("There is no Asset category specified to perform data retrieval"));
            }

            var metadata = _metadataService.GetWrapper(assetCategory);

            if (metadata == null)
            {
                var msg = string.Format("Category with name '{0}' is not enabled for web service.",assetCategory);
                log.Warn(msg);
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(),new FaultReason(msg));
            }

            // An empty external type is passed so that requests are not narrowed to one partner
            // scenario. The count is not checked for negatives here, unlike the other reads.
            customerRequestItemContracts = GetSegregatedCustomerRequests(metadata, string.Empty, numberOfItems).ToArray();

            return customerRequestItemContracts;
        }
        #endregion

        /// <summary>
        /// This method retrieve configured Defect Groups for the specific Category.
        /// </summary>
        /// <param name="assetCategory">Asset category for which Defect groups needs to be retrieved. Not Null or Empty</param>
        /// <param name="checklistName">Checklist name to apply as additional Filter criteria to retrive the defect groups.Defult to null, Undefined.</param>
        /// <param name="numberOfItems">Number of Items to return to the caller.Default to 0 i.e. all.</param>
        /// <returns>Returns list of the configured Defect groups for the specific category, if no check list name is specified. 
        /// If Check list name is specified then returns list of Defect Groups assigned to Check list of specified category.
        /// Return empty array if not defect groups are found qualifying the filter criteria to reside into system.</returns>
        internal DefectGroupContract[] GetDefectGroups(string assetCategory, string checklistName = null, int numberOfItems = 0)
        {
            if (string.IsNullOrEmpty(assetCategory))
            {
                throw new FaultException<CategoryEmptyFault>(
                new CategoryEmptyFault
                {
                    Message = "There is no Asset category specified to perform data retrieval"
                },
                new FaultReason("There is no Asset category specified to perform data retrieval"));
            }

            if (numberOfItems < 0)
            {
                throw new FaultException<InvalidInputFault>(
                    new InvalidInputFault
                    {
                        Message = "Number of Items to return should not be negative"
                    },
                    new FaultReason("Number of Items to return should not be negative"));
            }

            var metadata = _metadataService.GetWrapper(assetCategory);

            if (metadata == null)
            {
                var msg = string.Format("Category with name '{0}' is not enabled for web service.",
                                        assetCategory);
                log.Warn(msg);
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(),
                                                                new FaultReason(
                                                                   msg));
            }
            var lstDefectGroups = new List<DefectGroupContract>();

            using (var uow = new UnitOfWork())
            {
                // The checklist filter is added only when a name is given; otherwise every defect
                // group whose checklist belongs to the category's table is returned. The category
                // is matched on the metadata table name, not on the name the caller passed.
                var criteria = string.IsNullOrEmpty(checklistName) ?
                    CriteriaOperator.Parse("Checklist.AssetCategory = ?", metadata.TableName) : CriteriaOperator.Parse("Checklist.AssetCategory = ? AND Checklist.Name = ?", metadata.TableName, checklistName);

                var defectGroupsXpoCollection = new XPCollection<DefectGroup>(uow, criteria);
                // Take is applied before the sort, so with numberOfItems 3 the method takes three
                // groups in the database's order and then sorts just those three by name. It does
                // not return the first three names overall.
                var xpoDefectGroups =
                    (numberOfItems > 0
                         ? defectGroupsXpoCollection.Take(numberOfItems).ToList()
                         : defectGroupsXpoCollection.ToList());

                if (xpoDefectGroups.Count > 0)
                {
                    lstDefectGroups.AddRange(xpoDefectGroups.Select(SMPHelper.GenerateDefectGroups));
                }
            }

            // Sorting by DefectGroupName gives callers a stable alphabetical order regardless of
            // the order in which the database returned the rows.
            var defectGroupContracts = lstDefectGroups.OrderBy(item => item.DefectGroupName).ToArray();
            return defectGroupContracts;
        }

        /// <summary>
        /// This method retrieve Defect Groups for the specified CheckList. It applies filter such as checklist name on the Method Defined above. 
        /// </summary>
        /// <param name="assetCategory">Asset category for which Defect groups needs to be retrieved. Not Null or Empty</param>
        /// <param name="checklistName">Checklist name to apply as additional Filter criteria to retrive the defect groups. Not null or Empty.</param>
        /// <param name="numberOfItems">Number of Items to return to the caller.Default to 0, i.e. all</param>
        /// <returns>Returns array of defect groups qualified for the filter. return empty if none are found.</returns>
        internal DefectGroupContract[] GetDefectGroupsByChecklist(string assetCategory, string checklistName, int numberOfItems = 0)
        {
            // Only the checklist name is checked here. The category checks, the count checks and
            // the not-enabled fault all come from GetDefectGroups.
            if (string.IsNullOrEmpty(checklistName))
            {
                throw new FaultException<InvalidInputFault>(
                    new InvalidInputFault
                    {
                        Message = "Check-list name can not be null or empty."
                    },
                    new FaultReason("Check-list name can not be null or empty."));
            }

            return GetDefectGroups(assetCategory, checklistName, numberOfItems);
        }

       /// <summary>
        /// This method can used to retrieve Work Activities for specified asset category and fileter Defect name. 
       /// </summary>
       /// <param name="assetCategory">Name of the Asset category</param>
       /// <param name="defectName">Actual or planned defect name for which Retrieving work activities defined. Required. Not null or Empty.</param>
       /// <param name="plannedWorkActivities">Planned Work Activities if flag is set to True, false will imply to retrieve Actual Work </param>
       /// <param name="numberOfItems">Number of Items to return. Default implies all</param>
       /// <returns>Array of Work Activities or empty array if non exists which qualifies the filter</returns>
        internal WorkActivityContract[] GetWorkActivities(
            string assetCategory,
            string defectName,
            bool plannedWorkActivities = false,
            int numberOfItems = 0)
        {
            if (string.IsNullOrEmpty(assetCategory))
            {
                throw new FaultException<CategoryEmptyFault>(
                new CategoryEmptyFault
                {
                    Message = "There is no Asset category specified to perform data retrieval"
                },
                new FaultReason("There is no Asset category specified to perform data retrieval"));
            }

            // A missing defect name is reported with the category-empty fault type, not the
            // invalid-input fault. Clients catching by fault type see it as a category problem.
            if (string.IsNullOrEmpty(defectName))
            {
                throw new FaultException<CategoryEmptyFault>(
                new CategoryEmptyFault
                {
                    Message = "There is no defect name specified to perform data retrieval"
                },
                new FaultReason("There is no defect name specified to perform data retrieval"));
            }

            if (numberOfItems < 0)
            {
                throw new FaultException<InvalidInputFault>(
                    new InvalidInputFault
                    {
                        Message = "Number of Items to return should not be negative"
                    },
                    new FaultReason("Number of Items to return should not be negative"));
            }

            var metadata = _metadataService.GetWrapper(assetCategory);

            if (metadata == null)
            {
                var msg = string.Format("Category with name '{0}' is not enabled for web service.",
                                        assetCategory);
                log.Warn(msg);
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(),
                                                                new FaultReason(
                                                                   msg));
            }

            // Dictionary of work activity to avoid the duplciates in the further downstream.
            var lstWorkActivityItems = new Dictionary<int, WorkActivityContract>();

            using (var uow = new UnitOfWork())
            {
                // The bracketed part matches a defect item when any of its planned or actual
                // activities belongs to the category's table. The Count test additionally requires
                // that the list is not empty. Name is compared exactly with defectName.
                var criteria =
                    CriteriaOperator.Parse(
                        (plannedWorkActivities
                             ? "PlanningWorkActivites[AssetCategory = ?] AND Name = ? AND PlanningWorkActivites.Count > 0"     
                             : "ActualWorkActivites[AssetCategory = ?] AND Name = ? AND ActualWorkActivites.Count > 0"), metadata.TableName, defectName);

                var checklistDefectItemCollection = new XPCollection<ChecklistDefectItem>(uow, criteria);
                // The limit is applied to defect items, not to activities. With numberOfItems 2,
                // the two items could still yield many activities, and zero means no limit.
                var checkListDefectItems =
                    (numberOfItems > 0
                         ? checklistDefectItemCollection.Take(numberOfItems).ToList()
                         : checklistDefectItemCollection.ToList());

                // When no defect item matches, the method falls back to every work activity of the
                // category, ignoring defectName. An unknown defect name therefore returns the
                // whole category's activities, not an empty array.
                if (checkListDefectItems.Count > 0)
                {
                    // The planned flag picks which activity list of each defect item is converted,
                    // the same list that was filtered in the criteria above.
                    foreach (var workActivityContracts in checkListDefectItems.Select(checklistDefectItem => SMPHelper.GenerateWorkActivityItem(metadata, plannedWorkActivities ?
                        checklistDefectItem.PlanningWorkActivites :
                        checklistDefectItem.ActualWorkActivites)))
                    {
                        // One activity can hang under several defect items. Only the first
                        // occurrence of each WorkActivityID is kept, so the result has unique ids,
                        // and the contract seen first wins.
                        foreach (var workActivityContract in workActivityContracts.Where(workActivityContract => !lstWorkActivityItems.ContainsKey(workActivityContract.WorkActivityID)))
                        {
                            lstWorkActivityItems.Add(workActivityContract.WorkActivityID,workActivityContract);
                        }
                    }
                }
                else
                {
                    var workActivityXpoCollection = new XPCollection<WorkActivity>(
                        uow, CriteriaOperator.Parse("AssetCategory = ?", metadata.TableName));

                    var workActivityContracts = SMPHelper.GenerateWorkActivityItem(metadata, workActivityXpoCollection);

                    foreach (var workActivityContract in workActivityContracts.Where(workActivityContract =>!lstWorkActivityItems.ContainsKey(workActivityContract.WorkActivityID)))
                    {
                        lstWorkActivityItems.Add(workActivityContract.WorkActivityID, workActivityContract);
                    }
                } 
            }
            // The result comes from dictionary values, so no explicit sort is applied and callers
            // should not assume any order.
            return lstWorkActivityItems.Values.ToArray();
        }

        /// <summary>
        /// This method is specific to the Work Order web service updates. This method can be used retrieve comments using the range(i.e. start and end) provided.
        /// 
        /// Note that this method is optimized to return comments which will not and never exceed the range - count as specified in
        /// 
        /// "commentSyncRangeCount" config value. This maintains the integrity/consistency between the retrieved comments by the both (i.e. work job engine and the
        /// External partner.)
        /// </summary>
        /// <param name="startId"></param>
        /// <param name="endId"></param>
        /// <returns></returns>
        internal CommentContract[] GetCommentsByRange(int startId, int endId)
        {
            // Zero is rejected together with negative values, so the smallest accepted range
            // starts at 1. This check runs before the ordering check, so a range such as 0..5
            // faults on this test rather than on the start/end comparison.
            if (startId <= 0 || endId <= 0)
            {
                throw new FaultException<InvalidInputFault>(
                    new InvalidInputFault
                    {
                        Message = "Start Comment Id and End Comment Id can not be negative"
                    },
                    new FaultReason("Start Comment Id and End Comment Id can not be negative"));
            }

            // An equal start and end is allowed and selects a single id. Only a reversed range is
            // refused, so an empty result is still possible when no comments exist between the two
            // ids.
            if (startId > endId)
            {
                throw new FaultException<InvalidInputFault>(
                   new InvalidInputFault
                   {
                       Message = "Invalid comment id range; start id can not be greater than end id."
                   },
                   new FaultReason("Invalid comment id range start id can not be greater than end id."));
            }
            var lstComments = new List<CommentContract>();

           using (var uow = new UnitOfWork())
            {
                // Both ends of the range are inclusive, so 10..12 returns ids 10, 11 and 12, and
                // startId equal to endId returns at most one comment. No ordering is applied here,
                // so callers must not rely on the order of the returned array.
                var commentXpoCollection = new XPCollection(uow, typeof(WorkComments),
                                                                CriteriaOperator.Parse("ID >= ? AND ID <= ?",
                                                                                       startId, endId));
                lstComments.AddRange(commentXpoCollection.Cast<WorkComments>().Select(workComment => SMPHelper.GenerateCommentItem(workComment)));
            }
            return lstComments.ToArray();
        }

        /// <summary>
        /// This method retrieve comments record from system database. this method is specific to "WorkOrder Web Service" Updates introduced in 386. Where EXTERNAL_SYSTEM
        /// from work job Engine pull comments Reosurce from Work Order Web Service API.
        /// 
        /// This method is implemented/ planned in way to support the point of contention when true comment is passed as argument, this method pulls all the comments which are enlisted/recorded in the system after commentId + comment with commentId as well. 
        /// </summary>
        /// <param name="commentId">Comment record Id.</param>
        /// <param name="includeParamIdComment">Flag for include comment with passes Id to one of the params and to the resultant data set as well.</param>
        /// <returns></returns>
        internal CommentContract[] GetAllCommentsAfterCommentId(int commentId, bool includeParamIdComment = false)
        {
            // Zero and negative ids are both rejected. A valid call therefore always starts from a
            // positive id, and the lowest id it can return is 1.
            if (commentId <= 0)
            {
                throw new FaultException<InvalidInputFault>(
                    new InvalidInputFault
                        {
                            Message = "Comment Id is Invalid (i.e. Can not be negative or Zero)"
                        },
                    new FaultReason("Comment Id is Invalid (i.e. Can not be negative or Zero)"));
            }

            var lstComments = new List<CommentContract>();

            using (var uow = new UnitOfWork())
            {
                // The flag decides whether commentId itself is in the result. With commentId 50,
                // true selects ids from 50 up and false selects ids from 51 up. There is no upper
                // bound, so every later comment is loaded at once.
                var commentXpoCollection = new XPCollection(uow, typeof(WorkComments),
                                                                includeParamIdComment ?
                                                                CriteriaOperator.Parse("ID >= ?", commentId) :
                                                                CriteriaOperator.Parse("ID > ?", commentId)
                    );


                // The sort happens in memory after the collection has loaded, and it yields
                // ascending ids. A caller can then resume from the last id it received on its next
                // call.
                lstComments.AddRange(commentXpoCollection.Cast<WorkComments>().OrderBy(workComment => workComment.ID).Select(
                    workComment => SMPHelper.GenerateCommentItem(workComment)));
            }
            return lstComments.ToArray();
        }
    }
}

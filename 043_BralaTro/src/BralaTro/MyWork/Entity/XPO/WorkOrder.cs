/*
 * Persists a work order, totals its work items through database-side aliases, and keeps its Status
 * in step with edits. AfterConstruction runs Init for new objects and OnLoaded runs it for fetched
 * ones. Init gets the manager component, records the starting status and subscribes to work item
 * list changes. Every non-loading property change and every work item list change goes through
 * UpdateWorkOrderStatus, which moves Status between created, in process, closed and reopen.
 * OnSaved tells the manager when a saved order is closed but began with a different status. The
 * data exchange properties turn contact names into contact IDs, and self-validation flags names
 * that match no contact.
 */
using System;
using System.Linq;
using System.Text;
using DevExpress.Xpo;
using MyData.MyWork.Toolkit;
using MyData.Components.Contact;

namespace MyData.MyWork.Entity.XPO
{
    using MyData.Util;
    using System.ComponentModel;
    using System.Globalization;

    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

    /// <summary>
    /// Lets the Enterprise Library validation block run the methods marked SelfValidation further
    /// down, each under its own ruleset.
    /// </summary>
    [HasSelfValidation]
    public class WorkOrder : MyWorkBaseObject
    {
        /// <summary>
        /// Set by Init from the application's component registry; it stays null when no component
        /// of this type is registered, and OnSaved checks for that.
        /// </summary>
        private MyWorkManager myWorkManager = null;
        private WorkManagementProcessStatus status = WorkManagementProcessStatus.WorkOrderCreated;
        private DateTime createTime;
        private string workDetails;
        private Checklist checklist;
        /// <summary>
        /// The int? officer and creator fields hold contact entry IDs, and null means none is
        /// assigned.
        /// </summary>
        private int? createdBy = null;
        /// <summary>
        /// Filled only as a side effect of reading CreatedByName, so CreatedByContact stays null
        /// until that getter has run.
        /// </summary>
        private string createdByContact = null;
        private int? authorizedOfficer = null;
        private string authorizedOfficerContact = null;
        private int? qaOfficer = null;
        private string qaOfficerContact = null;
        private string qaOfficerCode = null;
        private string invoiceNumber;
        private string generalLedgerCode;
        private string externalID;
        private string externalType;
        private string crmNumber;
        private string workTicketType;
        private string externalSourceID;
        private string customStatus;
        [Association("InspectionWorkOrders", typeof(Inspection), UseAssociationNameAsIntermediateTableName = true)]
        public Inspection Inspection;

        /// <summary>
        /// Status as it was when Init ran; OnSaved compares the current status against it to detect
        /// a change to closed.
        /// </summary>
        private WorkManagementProcessStatus initalStatus;
        [DevExpress.Xpo.DisplayName("Assets")]
        [Association("WorkOrdersAsset", typeof(WorkOrder), UseAssociationNameAsIntermediateTableName = true)]
        public WorkManagementAsset Asset;

        /// <summary>
        /// Raw names given to the data exchange setters, kept so the validation methods can tell
        /// whether a non-empty name failed to resolve.
        /// </summary>
        private string authorizedOfficerName = null;
        private string createdByName = null;
        public WorkOrder(DevExpress.Xpo.UnitOfWork unitOfWork)
            : base(unitOfWork)
        {

        }
        
        /// <summary>
        /// XPO calls this only for newly created objects; loaded objects reach Init through
        /// OnLoaded instead.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            TimeOfCreate = DateTime.Now;
            // The creator is set only when a current user contact ID exists, and Convert.ToInt32
            // throws if that ID is not numeric.
            string strEntryID = MyWorkUtility.GetCurrentUserContactID();
            if (!string.IsNullOrEmpty(strEntryID))
            {
                CreatedBy = Convert.ToInt32(strEntryID);
            }
            // The setters above pass through OnChanged, which can move a created order to in
            // process, so this puts the new order back to created before Init records it as the
            // starting status.
            Status = WorkManagementProcessStatus.WorkOrderCreated;
            Init();
        }

        private void Init()
        {
            // The as-cast yields null when the registered component is missing or has a different
            // type.
            myWorkManager = AppToolKit.GetInstance().GetComponent("MyData.MyWork.MyWorkManager") as MyWorkManager;
            initalStatus = Status;
            // Init runs once per object, either on construction or on load, so list changes always
            // reach OnWorkItemsChanged.
            WorkItems.ListChanged += new ListChangedEventHandler(WorkItems_ListChanged);
        }
        
        [DisplayName("Customer Requests")]
        [Association("CustomerRequestsWorkOrders", typeof(CustomerRequest), UseAssociationNameAsIntermediateTableName = true)]
        public XPCollection<CustomerRequest> CustomerRequests
        {
            get
            {
                return GetCollection<CustomerRequest>("CustomerRequests");
            }
        }

        /// <summary>
        /// These four asset read-through properties return null when no asset is linked, otherwise
        /// the asset's own value.
        /// </summary>
        [NonPersistent]
        [DisplayName("Asset Category")]
        public string AssetCategoryLabel
        {
            get
            {
                if (Asset == null)
                {
                    return null;
                }
                return Asset.AssetCategoryLabel;
            }
        }

        [NonPersistent]
        [DisplayName("Asset ID")]
        public string AssetID
        {
            get
            {
                if (Asset == null)
                {
                    return null;
                }
                return Asset.AssetID;
            }
        }

        [DisplayName("Hierarchy")]
        [NonPersistent]
        public string Hierarchy
        {
            get
            {
                if (Asset == null)
                {
                    return null;
                }
                return Asset.Hierarchy;
            }
        }

        [NonPersistent]
        [DisplayName("AssetName")]
        public string AssetName
        {
            get
            {
                if (Asset == null)
                {
                    return null;
                }
                return Asset.AssetName;
            }
        }

        
        [DisplayName("Created By")]
        public int? CreatedBy
        {
            get { return createdBy; }
            set
            {
                SetPropertyValue("CreatedBy", ref createdBy, value);
            }
        }

        [DisplayName("Created By Name")]
        [NonPersistent, Delayed]
        public string CreatedByName
        {
            // Looks the contact up by ID on every read, for example CreatedBy 42 looks up "42",
            // and also refreshes createdByContact with the business phone, or null on a miss.
            get
            {
                if (CreatedBy == null)
                {
                    return null;
                }
                IContactRecord contactRecord = MyDataContactLocator.Instance.FindRecordById(CreatedBy.ToString());
                if (contactRecord != null)
                {
                    createdByContact = contactRecord.BusinessPhone;
                    return contactRecord.FullName;
                }
                else
                {
                    createdByContact = null;
                    return null;
                }
            }
        }

        [NonPersistent, Delayed]
        [DisplayName("Created By Contact")]

        public string CreatedByContact
        {
            get { return createdByContact; }
        }

        [NonPersistent]
        [DisplayName("ID")]
        public int WorkOrderID
        {
            get
            {
                return ID;
            }
        }

        [DisplayName("Status")]
        public WorkManagementProcessStatus Status
        {
            get { return status; }
            set
            {
                SetPropertyValue("Status", ref status, value);

            }
        }

        [DisplayName("Authorized Officer ID")]
        public int? AuthorizedOfficer
        {
            get
            {
                return authorizedOfficer;

            }
            set
            {
                SetPropertyValue("AuthorizedOfficer", ref authorizedOfficer, value);
            }
        }

        [DisplayName("Authorized Officer Name")]
        [NonPersistent, Delayed]
        public string AuthorizedOfficerName
        {
            // Works like CreatedByName and refreshes authorizedOfficerContact as a side effect.
            get
            {
                if (AuthorizedOfficer == null)
                {
                    return null;
                }
                IContactRecord contactRecord = MyDataContactLocator.Instance.FindRecordById(AuthorizedOfficer.ToString());
                if (contactRecord != null)
                {
                    authorizedOfficerContact = contactRecord.BusinessPhone;
                    return contactRecord.FullName;
                }
                else
                {
                    authorizedOfficerContact = null;
                    return null;
                }
            }
        }

        [NonPersistent, Delayed]
        [DisplayName("Authorized Officer Contact")]
        public string AuthorizedOfficerContact
        {
            get
            {
                return authorizedOfficerContact;
            }
        }

        [DisplayName("QA Officer ID")]
        public int? QAOfficer
        {
            get
            {
                return qaOfficer;

            }
            set
            {
                SetPropertyValue("QAOfficer", ref qaOfficer, value);
            }
        }

        [NonPersistent, Delayed]
        [DisplayName("QA Officer Name")]
        public string QAOfficerName
        {
            // Besides the name, a successful lookup stores the phone and the contact code read by
            // QAOfficerContact and QAOfficerCode; a miss clears the phone.
            get
            {
                if (QAOfficer == null)
                {
                    return null;
                }
                IContactRecord contactRecord = MyDataContactLocator.Instance.FindRecordById(QAOfficer.ToString());
                if (contactRecord != null)
                {
                    qaOfficerContact = contactRecord.BusinessPhone;
                    qaOfficerCode = contactRecord.Code;
                    return contactRecord.FullName;
                }
                else
                {
                    qaOfficerContact = null;
                    return null;
                }
            }
        }

        [NonPersistent, Delayed]
        [DisplayName("QA Officer Contact")]
        public string QAOfficerContact
        {
            get
            {
                return qaOfficerContact;
            }
        }

        [DisplayName("QA Officer Code")]
        [NonPersistent, Delayed]
        public string QAOfficerCode
        {
            get
            {
                return qaOfficerCode;
            }
        }

        /// <summary>
        /// Earliest DueDate among items with no CompleteDate: with open items due on days 3 and 5
        /// and a completed one due on day 1, the result is day 3; null when no item qualifies.
        /// </summary>
        [PersistentAlias("WorkItems[CompleteDate is null AND DueDate is not null].Min(DueDate)"), DisplayName("Next Due Date")]
        public DateTime? NextDueDate
        {
            get
            {
                object tempObject = EvaluateAlias("NextDueDate");
                if (tempObject != null)
                {
                    return Convert.ToDateTime(tempObject);
                }
                return null;
            }
        }

        [NonPersistent]
        public bool IsOverDue
        {
            // Compares against the current instant, so an item due today at 08:00 counts as
            // overdue from 08:00 on.
            get
            {
                if (NextDueDate == null)
                {
                    return false;
                }
                return NextDueDate < DateTime.Now;
            }
        }

        [DisplayName("Next Scheduled Date")]
        [PersistentAlias("WorkItems[IsCompleted = 0 AND ScheduledDate is not null].Min(ScheduledDate)")]
        public DateTime? NextScheduledDate
        {
            get
            {
                object tempObject = EvaluateAlias("NextScheduledDate");
                if (tempObject != null)
                {
                    return Convert.ToDateTime(tempObject);
                }
                return null;
            }
        }



        [NonPersistent]
        public bool IsOverdued
        {
            // Compares against midnight today, so an item due today at 08:00 is not yet overdue
            // here, while one due at 00:00 today already is.
            get
            {
                if (NextDueDate != null)
                {
                    return DateTime.Today >= NextDueDate;
                }
                return false;
            }
        }

        /// <summary>
        /// Yields the latest item CompleteDate only when there is at least one item and every item
        /// has a CompleteDate; otherwise it yields -1. For example, 2 of 3 items complete gives -1.
        /// </summary>
        [DisplayName("Complete Date")]
        [PersistentAlias("iif(WorkItems.Count() > 0 AND WorkItems[CompleteDate is not null].Count() = WorkItems.Count()," +
            "WorkItems[CompleteDate is not null].Max(CompleteDate), -1)")]
        public DateTime? CompleteDate
        {
            get
            {
                object tempObject = EvaluateAlias("CompleteDate");
                // Turns both null and the -1 sentinel into null, so an order with no items, or
                // with any open item, has no complete date.
                if (tempObject == null || tempObject.Equals(-1))
                {
                    return null;
                }
                return Convert.ToDateTime(tempObject);
            }
        }

        [NonPersistent]
        [DisplayName("Completed")]
        public bool IsCompleted
        {
            get
            {

                return CompleteDate != null;
            }
        }

        [DisplayName("Created Date")]
        public DateTime TimeOfCreate
        {
            get
            {
                return createTime;
            }
            set
            {
                SetPropertyValue("TimeOfCreate", ref createTime, value);
            }
        }

        [DisplayName("Work Details")]
        [Size(SizeAttribute.Unlimited)]
        public string WorkDetails
        {
            get
            {
                return workDetails;
            }
            set
            {
                SetPropertyValue("WorkDetails", ref workDetails, value);
            }
        }

        public Checklist Checklist
        {
            get
            {
                return checklist;
            }
            set
            {
                SetPropertyValue("Checklist", ref checklist, value);
            }
        }

        public string GeneralLedgerCode
        {
            get
            {
                return generalLedgerCode;
            }
            set
            {
                SetPropertyValue("GeneralLedgerCode", ref generalLedgerCode, value);
            }
        }

        [DisplayName("Invoice Number")]
        public string InvoiceNumber
        {
            get
            {
                return invoiceNumber;
            }
            set
            {
                SetPropertyValue("InvoiceNumber", ref invoiceNumber, value);
            }
        }

        [DisplayName("Work Items")]
        [Association("WorkOrderWorkItems", typeof(WorkItem)), Aggregated]
        public XPCollection<WorkItem> WorkItems
        {
            get
            {
                return GetCollection<WorkItem>("WorkItems");
            }
        }

        /// <summary>
        /// Both cost totals add only non-null positive costs, so an item with cost 0 or below adds
        /// nothing; null when the alias evaluates to null.
        /// </summary>
        [DisplayName("Total Estimate Cost")]
        [PersistentAlias("WorkItems[EstimatedCost is not null AND EstimatedCost > 0].Sum(EstimatedCost)")]
        public double? TotalEstimatedCost
        {
            get
            {
                object tempObject = EvaluateAlias("TotalEstimatedCost");
                if (tempObject == null)
                {
                    return null;
                }
                return MDUtilities.ConvertToDouble(tempObject);
            }
        }

        [DisplayName("Total Actual Cost")]
        [PersistentAlias("WorkItems[ActualCost is not null AND ActualCost > 0].Sum(ActualCost)")]
        public double? TotalActualCost
        {
            get
            {
                object tempObject = EvaluateAlias("TotalActualCost");
                if (tempObject == null)
                {
                    return null;
                }
                return MDUtilities.ConvertToDouble(tempObject);
            }
        }

        [DisplayName("External Type")]
        public string ExternalType
        {
            get
            {
                return externalType;
            }

            set
            {
                SetPropertyValue("ExternalType", ref externalType, value);
            }
        }

        [DisplayName("External ID")]
        public string ExternalID
        {
            get
            {
                return externalID;
            }

            set
            {
                SetPropertyValue("ExternalID", ref externalID, value);
            }
        }

        [DisplayName("CRM Number")]
        public string CRMNumber
        {
            get
            {
                return crmNumber;
            }

            set
            {
                SetPropertyValue("CRMNumber", ref crmNumber, value);
            }
        }

        [DisplayName("Customer Request ID ")]
        [NonPersistent, Delayed("CustomerRequests")]
        public string CustomerRequestID
        {
            // Joins the linked request IDs with commas in invariant culture, for example IDs 7 and
            // 12 give "7,12", or an empty string when none are linked; the setter always throws.
            get
            {
                var crCollection = CustomerRequests;
                if (crCollection.Count <= 0)
                {
                    return "";
                }
                StringBuilder sb = new StringBuilder();
                foreach (CustomerRequest cr in crCollection)
                {
                    // An ID always renders as at least one character, so the builder is empty only
                    // before the first ID and a comma precedes every later one.
                    if (!string.IsNullOrEmpty(sb.ToString()))
                    {
                        sb.Append(",");
                    }
                    sb.Append(cr.ID.ToString(CultureInfo.InvariantCulture));
                }
                return sb.ToString();

            }
            set
            {
                throw new NotSupportedException();
            }
        }

        [DisplayName("Work Ticket Type")]
        public string WorkTicketType
        {
            get
            {
                return workTicketType;
            }

            set
            {
                SetPropertyValue("WorkTicketType", ref workTicketType, value);
            }
        }

        [DisplayName("External Source ID")]
        public string ExternalSourceID
        {
            get
            {
                return externalSourceID;
            }

            set
            {
                SetPropertyValue("ExternalSourceID", ref externalSourceID, value);
            }
        }

        [DisplayName("Custom Status")]
        public string CustomStatus
        {
            get
            {
                return customStatus;
            }

            set
            {
                SetPropertyValue("CustomStatus", ref customStatus, value);
            }
        }
        [Association("WorkOrderComments", typeof(WorkComments))]
        public XPCollection<WorkComments> WorkComments
        {
            get
            {
                return GetCollection<WorkComments>("WorkComments");
            }
        }
        

        /// <summary>
        /// Loaded objects skip AfterConstruction, so Init must run here to get the manager, the
        /// starting status and the list subscription.
        /// </summary>
        protected override void OnLoaded()
        {
            base.OnLoaded();
            Init();
        }

        protected override void OnSaved()
        {
            base.OnSaved();
            // Notifies only when the status is now closed and differs from the one recorded by
            // Init, and only when a manager was found.
            if (Status == WorkManagementProcessStatus.WorkOrderClosed && Status != initalStatus && myWorkManager != null)
            {
                myWorkManager.OnWorkTicketClosed(this, this);
            }

        }

        void WorkItems_ListChanged(object sender, ListChangedEventArgs e)
        {
            OnWorkItemsChanged();
        }

        /// <summary>
        /// Runs the status update for work item changes first, then evaluates each aggregate alias
        /// again.
        /// </summary>
        void OnWorkItemsChanged()
        {
            UpdateWorkOrderStatus("WorkItems");
            EvaluateAlias("NextDueDate");
            EvaluateAlias("NextScheduledDate");
            EvaluateAlias("TotalEstimatedCost");
            EvaluateAlias("TotalActualCost");
        }

        protected override void OnChanged(string propertyName, object oldValue, object newValue)
        {
            base.OnChanged(propertyName, oldValue, newValue);
            // Values read from the database during loading must not change the status, so changes
            // made while loading are ignored.
            if (IsLoading)
            {
                return;
            }
            UpdateWorkOrderStatus(propertyName);
        }

        private void UpdateWorkOrderStatus(string propertyName)
        {
            // Skips lock-field bookkeeping and Status itself; without the Status check, each
            // assignment to Status below would re-enter this method.
            if (propertyName == "OptimisticLockField" || propertyName == "OptimisticLockFieldInDataLayer" || propertyName == "Status")
            {
                return;
            }
            if (Status != WorkManagementProcessStatus.WorkOrderClosed)
            {
                // The order is closed only when every item has a CompleteDate; any item not
                // flagged IsCompleted is then stamped with the order's date.
                if (propertyName == "CompleteDate" && IsCompleted)
                {
                    foreach (WorkItem wi in WorkItems)
                    {
                        if (!wi.IsCompleted)
                        {
                            wi.CompleteDate = CompleteDate;
                        }
                    }
                    Status = WorkManagementProcessStatus.WorkOrderClosed;
                }
                else if(propertyName == "WorkItems")
                {
                    UpdateStatusByWorkItems();
                }
                else if (Status == WorkManagementProcessStatus.WorkOrderCreated)
                {
                    Status = WorkManagementProcessStatus.WorkOrderInprocess;
                }
            }
            else
            {
                // On a closed order, a work item change rechecks completion, while any other edit,
                // such as changing WorkDetails, reopens it.
                if (propertyName == "WorkItems")
                {
                    UpdateStatusByWorkItems();
                }
                else
                {
                    Status = WorkManagementProcessStatus.WorkOrderReopen;
                }
                
            }
        }

        /// <summary>
        /// Closes the order when every item has a CompleteDate and reopens a closed order that has
        /// open items; in any other case Status is left as it is.
        /// </summary>
        public void UpdateStatusByWorkItems()
        {
            if (IsCompleted)
            {
                if (Status != WorkManagementProcessStatus.WorkOrderClosed)
                {
                    Status = WorkManagementProcessStatus.WorkOrderClosed;
                }
            }
            else
            {
                if (Status == WorkManagementProcessStatus.WorkOrderClosed)
                {
                    Status = WorkManagementProcessStatus.WorkOrderReopen;
                }
            }
        }

        public bool IsPmWorkTicket()
        {
            // Needs the exact, case-sensitive type "PM" and a non-null ExternalSourceID; an empty
            // source ID still passes.
            return WorkTicketType != null && WorkTicketType.Equals("PM") && ExternalSourceID != null;
        }

        #region Data Exchange
        [NonPersistent]
        public string AuthorizedOfficerDataExchange
        {
            get
            {
                return authorizedOfficerName;
            }

            // Keeps the raw name, resolves it to a contact and stores that contact's entry ID as
            // an int; an unknown name clears the officer, which the validation below then reports.
            set
            {
                authorizedOfficerName = value;
                IContactRecord contactRecord = MyDataContactLocator.Instance.FindRecordByContactName(value);
                if (contactRecord != null)
                {
                    // Assigns only when the resolved ID differs from the current one or none is
                    // set.
                    if (AuthorizedOfficer != Convert.ToInt32(contactRecord.EntryID) || AuthorizedOfficer == null)
                    {
                        AuthorizedOfficer = Convert.ToInt32(contactRecord.EntryID);
                    }
                }
                else
                {
                    AuthorizedOfficer = null;
                }
            }
        }

        [SelfValidation(Ruleset = "AuthorizedOfficerDataExchange")]
        protected void ValidateContactNameDataExchange(ValidationResults results)
        {
            if (!string.IsNullOrEmpty(authorizedOfficerName))
            {
                if (AuthorizedOfficer == null)
                {
                    results.AddResult(new ValidationResult("Invalid Authorized Officer Name value", this, "AuthorizedOfficerDataExchange", string.Empty, null));
                }
            }
        }

        [NonPersistent]
        public string CreatedByDataExchange
        {
            get
            {
                return createdByName;
            }

            // Mirrors AuthorizedOfficerDataExchange for the creator: a known name sets CreatedBy
            // and an unknown one clears it.
            set
            {
                createdByName = value;
                IContactRecord contactRecord = MyDataContactLocator.Instance.FindRecordByContactName(value);
                if (contactRecord != null)
                {
                    if (CreatedBy != Convert.ToInt32(contactRecord.EntryID) || CreatedBy == null)
                    {
                        CreatedBy = Convert.ToInt32(contactRecord.EntryID);
                    }
                }
                else
                {
                    CreatedBy = null;
                }
            }
        }

        [SelfValidation(Ruleset = "CreatedByDataExchange")]
        protected void ValidateCreatedByDataExchange(ValidationResults results)
        {
            if (!string.IsNullOrEmpty(createdByName))
            {
                if (CreatedBy == null)
                {
                    results.AddResult(new ValidationResult("Invalid Created By Name value", this, "CreatedByDataExchange", string.Empty, null));
                }
            }
        }
        #endregion

    }
}

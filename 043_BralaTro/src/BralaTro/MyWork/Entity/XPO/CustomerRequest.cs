/*
 * Models a customer request and drives its workflow status and its integration flag from property
 * and collection changes. New requests get their defaults in AfterConstruction, while loaded ones
 * subscribe to changes in their WorkOrders and Notifications in OnLoaded. Every property change
 * outside loading goes through OnChanged, which first runs UpdateCustomerRequestStatus to move
 * Status between created, in process, action not required, closed and reopened, and then, for
 * saved requests, UpdateIntegrationStatus to set or clear IsIntegrated. Closing depends on the
 * child CustomerNotification rows, and contact IDs are turned into names through the contact
 * locator.
 */
using System;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using MyData.Components.Contact;
using MyData.MyWork.Interfaces;
using MyData.MyWork.Modules.CustomerRequests;
using MyData.Util;
using MyData.MyWork.Toolkit;
using log4net;
using DisplayNameAttribute = DevExpress.Xpo.DisplayNameAttribute;
namespace MyData.MyWork.Entity.XPO
{
    public class CustomerRequest : MyWorkBaseObject, IInspection
    {
        #region Fields

        private DateTime _timeOfReceived;
        private int? _assignedTo;
        private int? _createdBy;

        private string _requestType;
        private string _defectLocation;
        private string _customstatus;
        private string _requestDescription;
        private WorkManagementProcessStatus _status;
        private string _reactiveInspectionComments;
        /// <summary>
        /// Filled only as a side effect of reading ContactName and returned as is by ContactNumber.
        /// </summary>
        private string _contactNumber;

        private DateTime? _inspectionDate;
        private bool _actionNotRequired;
        private string _sourceType;
        private string _fileNumber;
        private string _requestSubType;
        private string _externalID;
        private string _externalType;
        /// <summary>
        /// Starts false, but OnChanged sets it to true on any property change of a new, unsaved
        /// request.
        /// </summary>
        private bool _isIntegrated = false;
        private string crmNumber;
        private string _defectAddress;
        private string _accountNumber;
        private double _costEstimate;
        /// <summary>
        /// Status before the latest Status change. It starts at the enum default for each instance
        /// and is written only in UpdateIntegrationStatus, where the IsIntegrated setter reads it.
        /// </summary>
        private WorkManagementProcessStatus _previousStatus;
        #endregion
        #region ConstructD
        /// <summary>
        /// Used in OnChanged to log every property change made outside loading at debug level.
        /// </summary>
        readonly static ILog Logger = log4net.LogManager.GetLogger(typeof(CustomerRequest));
        public CustomerRequest(UnitOfWork unitOfWork) : base(unitOfWork) { }

        /// <summary>
        /// Only requests loaded from the database get these handlers; a request built with the
        /// constructor in this session has none attached.
        /// </summary>
        protected override void OnLoaded()
        {
            base.OnLoaded();
            WorkOrders.CollectionChanged += WorkOrders_CollectionChanged;
            Notifications.ListChanged += Notifications_ListChanged;
        }

        public override void AfterConstruction()
        {
            // On a new, unsaved request the assignments below pass through OnChanged, which also
            // sets IsIntegrated to true.
            base.AfterConstruction();
            ActionNotRequired = false;
            TimeOfReceived = DateTime.Now;
            Status = WorkManagementProcessStatus.CustomerRequestCreated;
            // The current user's contact ID arrives as a string; a null or empty one leaves
            // CreatedBy null, and Convert.ToInt32 throws on text that is not a whole number.
            string currentUserContactId = MyWorkUtility.GetCurrentUserContactID();
            if (!string.IsNullOrEmpty(currentUserContactId))
            {
                CreatedBy = Convert.ToInt32(currentUserContactId);
            }
        }
        #endregion
        #region  properties

        /// <summary>
        /// Exposes the object's key under a display name and is not stored as a separate column.
        /// </summary>
        [DisplayName("Customer Request ID")]
        [NonPersistent]
        public int CustomerRequestID
        {
            get
            {
                return ID;
            }
        }

        [DisplayName("External ID")]
        public string ExternalID
        {
            get
            {
                return _externalID;
            }
            set
            {
                SetPropertyValue("ExternalID", ref _externalID, value);
            }
        }

        [DisplayName("External Type")]
        public string ExternalType
        {
            get
            {
                return _externalType;
            }
            set
            {
                SetPropertyValue("ExternalType", ref _externalType, value);
            }
        }
        /// <summary>
        /// Set to DateTime.Now for new requests; both due times are offsets from it, so changing it
        /// moves them too.
        /// </summary>
        [DisplayName("Time of Received")]
        public DateTime TimeOfReceived
        {
            get
            {
                return _timeOfReceived;
            }
            set
            {
                SetPropertyValue("TimeOfReceived", ref _timeOfReceived, value);
            }
        }

        /// <summary>
        /// Aggregated, so deleting the request deletes its notifications; the contents of this
        /// collection decide IsClosed, CloseTime and whether the request is closed or reopened.
        /// </summary>
        [Association, Aggregated]
        public XPCollection<CustomerNotification> Notifications
        {
            get
            {
                return GetCollection<CustomerNotification>("Notifications");
            }
        }

        [Association("CustomerRequestsAssets", typeof(WorkManagementAsset), UseAssociationNameAsIntermediateTableName = true)]
        public XPCollection<WorkManagementAsset> Assets
        {
            get
            {
                return GetCollection<WorkManagementAsset>("Assets");
            }
        }

        /// <summary>
        /// Many-to-many through a link table named after the association; on loaded requests any
        /// change raises WorkOrders_CollectionChanged.
        /// </summary>
        [Association("CustomerRequestsWorkOrders", typeof(WorkOrder), UseAssociationNameAsIntermediateTableName = true)]
        public XPCollection<WorkOrder> WorkOrders
        {
            get
            {
                return GetCollection<WorkOrder>("WorkOrders");
            }
        }

        /// <summary>
        /// Contact ID of the assignee; setting it can move a Created request to in process, and the
        /// RequestType setter may assign it.
        /// </summary>
        [DisplayName("Assigned to (ID)")]
        public int? AssignedTo
        {
            get
            {
                return _assignedTo;
            }
            set
            {
                SetPropertyValue("AssignedTo", ref _assignedTo, value);
            }
        }

        [DisplayName("Contact Name")]
        [NonPersistent, Delayed]
        public string ContactName
        {
            get
            {
                // With no assignee there is no lookup, and _contactNumber keeps whatever value it
                // held before.
                if (AssignedTo == null)
                return  null;
                
                // The lookup runs on each read; when a record is found its business phone is also
                // stored for ContactNumber, and when none is found the stored number stays
                // unchanged.
                IContactRecord  contactRecord=MyDataContactLocator.Instance.FindRecordById(AssignedTo.ToString());
                if (contactRecord != null)
                {
                    _contactNumber = contactRecord.BusinessPhone;
                }
                return contactRecord == null ? null : contactRecord.FullName;
            }
        }
        /// <summary>
        /// Returns null until ContactName has been read with a found contact, so its value depends
        /// on the order in which the two are read.
        /// </summary>
        [NonPersistent]
        [DisplayName("Contact Number")]
        [Delayed]
        public string ContactNumber
        {
            get
            {
                return _contactNumber;
            }
            
        }

        [DisplayName("Created by (ID)")]
        public int? CreatedBy
        {
            get
            {
                return _createdBy;
            }
            set
            {
                SetPropertyValue("CreatedBy", ref _createdBy, value);
            }
        }

        [NonPersistent, Delayed]
        [DisplayName("Created By")]
        public string CreatedByName
        {
            get
            {
                if (CreatedBy == null)
                    return null;
                // Resolved on each read; a missing ID or an unknown contact gives null.
                var contactRecord = MyDataContactLocator.Instance.FindRecordById(CreatedBy.ToString());
                return contactRecord == null ? null : contactRecord.FullName;
            }
        }

        [DisplayName("Request Type")]
        public string RequestType
        {
            get
            {
                return _requestType;
            }
            set
            {
                SetPropertyValue("RequestType", ref _requestType, value);
                // The default contact is looked up only for changes made by user or code, not
                // while loading from the database; a null type returns before the lookup and
                // leaves AssignedTo as it was.
                if (!IsLoading)
                {
                    if (value == null) return;
                    RequestContactListPresenter crrp = new RequestContactListPresenter();
                    RequestContact rc = crrp.GetRequestContact(value);
                    // With a matching RequestContact, AssignedTo is overwritten, which runs
                    // OnChanged for AssignedTo and can move a Created request to in process; with
                    // no match, the earlier assignee stays.
                    if (rc != null)
                        AssignedTo = MyData.Util.MDUtilities.ConvertToInt32(rc.ContactID, null);
                }
            }
        }

        [DisplayName("Request Sub-type")]
        public string RequestSubType
        {
            get
            {
                return _requestSubType;
            }
            set
            {
                SetPropertyValue("RequestSubType", ref _requestSubType, value);
            }
        }
        [DisplayName("Source Type")]
        public string SourceType
        {
            get
            {
                return _sourceType;
            }
            set
            {
                SetPropertyValue("SourceType", ref _sourceType, value);
            }
        }
        [DisplayName("File Number")]
        public string FileNumber
        {
            get
            {
                return _fileNumber;
            }
            set
            {
                SetPropertyValue("fileNumber", ref _fileNumber, value);
            }
        }
        /// <summary>
        /// Size(-1) maps to an unlimited-length column instead of the default string size, as on
        /// RequestDescription and ReactiveInspectionComments.
        /// </summary>
        [DisplayName("Defect Location")]
        [Size(-1)]
        public string DefectLocation
        {
            get
            {
                return _defectLocation;
            }
            set
            {
                SetPropertyValue("DefectLocation", ref _defectLocation, value);
            }
        }
        [Size(-1)]
        [DisplayName("Request Description")]
        public string RequestDescription
        {
            get
            {
                return _requestDescription;
            }
            set
            {
                SetPropertyValue("RequestDescritpion", ref _requestDescription, value);
            }
        }

        /// <summary>
        /// Written both by callers and by UpdateCustomerRequestStatus; on saved requests each
        /// change also runs UpdateIntegrationStatus.
        /// </summary>
        [DisplayName("System Status")]
        public WorkManagementProcessStatus Status
        {
            get
            {
                return _status;
            }
            set
            {
                SetPropertyValue("Status", ref _status, value);
            }
        }

        /// <summary>
        /// Free-text status shown under the label "Status"; the workflow code in this class neither
        /// reads nor changes it.
        /// </summary>
        [DisplayName("Status")]
        public string CustomStatus
        {
            get
            {
                return _customstatus;
            }
            set
            {
                SetPropertyValue("CustomStatus", ref _customstatus, value);
            }
        }
        [DisplayName("Reactive Inspection Comments")]
        
        [Size(-1)]
        public string ReactiveInspectionComments
        {
            get
            {
                return _reactiveInspectionComments;
            }
            set
            {
                SetPropertyValue("ReactiveInspectionComments", ref _reactiveInspectionComments, value);
            }
        }

        [NonPersistent]
        [DisplayName("Inspection Due Time")]
        public DateTime? InspectionDueTime
        {
            get
            {
                // TimeOfReceived is never null, so despite the nullable type this always has a
                // value; for example, with a 24-hour interval a request received at 09:00 is due
                // at 09:00 the next day.
                return TimeOfReceived.Add(MyData.MyWork.Toolkit.MyWorkUtility.CustomerRequestInspectionDueInterval);
            }
        }

        [DisplayName("Inspection Date")]
        public DateTime? InspectionDate
        {
            get
            {
                return _inspectionDate;
            }
            set
            {
                SetPropertyValue("InspectionDate", ref _inspectionDate, value);
            }
        }

        /// <summary>
        /// Toggling this swaps Status between ActionNotRequired and in process, unless the request
        /// is already closed.
        /// </summary>
        [DisplayName("Action Not Required")]
        public bool ActionNotRequired
        {
            get
            {
                return _actionNotRequired;
            }
            set
            {
                SetPropertyValue("ActionNotRequired", ref _actionNotRequired, value);
            }
        }

        [DisplayName("Resolution Due Time")]
        [NonPersistent]
        public DateTime? ResolutionDueTime
        {
            get
            {
                // Same offset rule as InspectionDueTime, but with the resolution interval.
                return TimeOfReceived.Add(MyData.MyWork.Toolkit.MyWorkUtility.CustomerRequestResolutionDueInterval);
            }
        }

        /// <summary>
        /// A customer request is closed when it has notifications and every one of them has been notified.
        /// </summary>
        [DisplayName("Is Closed")]
        [Delayed]
        public bool IsClosed
        {
            get
            {
                // Enumerable.All returns true on an empty collection, so this count check is what
                // keeps a request with no notifications from counting as closed.
                if (Notifications.Count != 0)
                {
                    return Notifications.All(notification => notification.HasNotified);
                }
                else
                {
                    return false;
                }                
            }
        }

        /// <summary>
        /// XPO evaluates this alias and yields the latest DateOfNotified only when there is at
        /// least one notification and all of them have a date; otherwise it yields -1, which the
        /// getter maps to null. Example: two notifications dated t1 and a later t2 give t2, while
        /// one undated notification gives null.
        /// </summary>
        [PersistentAlias("iif(Notifications.Count() > 0 AND Notifications[DateOfNotified is not null].Count() = Notifications.Count()," + "Notifications[DateOfNotified is not null].Max(DateOfNotified), -1)")]
        [DisplayName("Close Time")]
        public DateTime? CloseTime
        {
            get
            {
                object someValue = EvaluateAlias("CloseTime");
                if ((someValue == null) || (someValue.Equals(-1)))
                {
                    return null;
                }
                else
                {
                    return Convert.ToDateTime(someValue);
                }
            }
        }

        public bool IsIntegrated
        {
            get
            {
                return _isIntegrated;
            }
            set
            {
                // For a saved, integrated request, clearing the flag is ignored when the status
                // has just left Closed, or when _previousStatus is still the enum default and
                // Status is Closed. Example: for Closed to Reopen while integrated,
                // _previousStatus is Closed at this point, so IsIntegrated stays true. Setting the
                // flag to true, or any change on a new object, always goes through.
                if (!IsNewObject && _isIntegrated && !value && _previousStatus == WorkManagementProcessStatus.CustomerRequestClosed) return;
                else if (!IsNewObject && _isIntegrated && !value && _previousStatus == default(WorkManagementProcessStatus)
                     && Status == WorkManagementProcessStatus.CustomerRequestClosed) return;
                SetPropertyValue("IsIntegrated", ref _isIntegrated, value);
            }
        }
        [NonPersistent]
        public bool WorkItemAttached
        {
            get
            {
                // False when there are no work orders; otherwise it checks each order's WorkItems
                // count until one is non-zero.
                return WorkOrders.Any(w => w.WorkItems.Count > 0);
            }
        }

        [DisplayName("CRM Number")]


        public string CRMNumber
        {
            get { return crmNumber; }
            set { SetPropertyValue("CRMNumber", ref crmNumber, value); }
        }
        [Size(255)]
        [DisplayName("Defect Address")]
        public string DefectAddress
        {
            get { return _defectAddress; }
            set { SetPropertyValue("DefectAddress", ref _defectAddress, value); }
        }

        [DisplayName("Account Number")]
        public string AccountNumber
        {
            get { return _accountNumber; }
            set { SetPropertyValue("AccountNumber", ref _accountNumber, value); }
        }

        [DisplayName("Cost Estimate")]
        public double CostEstimate
        {
            get { return _costEstimate; }
            set
            {
                SetPropertyValue("CostEstimate", ref _costEstimate, value);
            }
        }

        /// <summary>
        /// Fixed, so every customer request reports itself through IInspection as a reactive
        /// inspection.
        /// </summary>
        [DisplayName("Type")]
        [NonPersistent]
        public InspectionType Type
        {
            get
            {
                return InspectionType.Reactive;
            }
        }

        /// <summary>
        /// Not marked Aggregated, unlike Notifications, so XPO aggregation does not delete these
        /// comments with the request.
        /// </summary>
        [Association("CustomerRequestComments", typeof(WorkComments))]
        public XPCollection<WorkComments> WorkComments
        {
            get { return GetCollection<WorkComments>("WorkComments"); }
        }
        #endregion
        #region Methods
        /// <summary>
        /// This functions checks for changes in status. Using this function the integration stastus of customer request i.e IsIntegrated is updated. Also, 
        /// during creation
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        protected override void OnChanged(string propertyName, object oldValue, object newValue)
        {
            // Changes made while XPO fills the object from the database are ignored entirely,
            // including the base notification, so loading never moves the status or the
            // integration flag.
            if (IsLoading) return;
            base.OnChanged(propertyName, oldValue, newValue);
            // Runs before the new-object check, so new requests also move through the status
            // rules.
            UpdateCustomerRequestStatus(propertyName);
            Logger.Debug(string.Format("Property Name: {0} have been changed from Old Value: {1} to New Value: {2}",propertyName,oldValue,newValue));
            // For a new request every change sets IsIntegrated to true; that assignment re-enters
            // OnChanged, but once the value is already true SetPropertyValue raises no further
            // change, which ends the recursion.
            if (IsNewObject)
            {
                IsIntegrated = true;
                return;
            }       
            // Skipping IsIntegrated keeps the flag's own change from feeding back into
            // UpdateIntegrationStatus.
            if (propertyName != "IsIntegrated")
            {
                UpdateIntegrationStatus(propertyName, oldValue, newValue);
            }
        
        }
        /// <summary>
        /// This function updates the IsIntegrated state when InspectionDate, Status or ReactiveInspectionComments are modified.
        /// </summary>
        /// <param name="propertyName">The name of the property to be updated</param>
        /// <param name="oldValue"> The old value of the property to be updated</param>
        /// <param name="newValue"> The new value of the property to be updated</param>
        private void UpdateIntegrationStatus(string propertyName, object oldValue, object newValue)
        {
            // The optimistic-lock fields are XPO's concurrency bookkeeping, not request data, so
            // they never affect the flag.
            if (propertyName != "OptimisticLockField" && propertyName != "OptimisticLockFieldInDataLayer")
            {
                bool shouldUpdate=false;
                switch (propertyName)
                {
                    // Setting or changing the date clears IsIntegrated, because the validator
                    // returns true whenever the new value is non-null; clearing the date back to
                    // null sets it to true.
                    case "InspectionDate":
                        shouldUpdate= !ValidateInspectionDateFieldChange(oldValue, newValue);
                        IsIntegrated = shouldUpdate;
                        break;
                    case "Status":
                        // _previousStatus holds the old value while IsIntegrated is assigned, so
                        // the setter's guard can see a move out of Closed; afterwards it takes the
                        // new value for the next change.
                        _previousStatus = (WorkManagementProcessStatus)oldValue;
                        // Only a move from the enum default to CustomerRequestCreated sets
                        // IsIntegrated; every other status change tries to clear it.
                        shouldUpdate= !ValidateStatusFieldChange(oldValue, newValue);
                        IsIntegrated = shouldUpdate;
                        _previousStatus = (WorkManagementProcessStatus)newValue;
                        break;
                    // Same rule as InspectionDate: new non-null comments clear the flag, and
                    // removing them sets it.
                    case "ReactiveInspectionComments":
                        shouldUpdate = !ValidateCommentsFieldChange(oldValue, newValue);       
                        IsIntegrated = shouldUpdate;
                        break;

                }
            }
        }
        /// <summary>
        /// This function updates the status of Customer Request depending upon other properties and status modifications
        /// </summary>
        /// <param name="propertyName"></param>
        private void UpdateCustomerRequestStatus(string propertyName)
        {
            // Status is excluded because this method assigns Status itself; that assignment
            // re-enters OnChanged as "Status" and would otherwise loop back here.
            if (propertyName != "OptimisticLockField" && propertyName != "OptimisticLockFieldInDataLayer" && propertyName != "Status")
            {
                if (Status != WorkManagementProcessStatus.CustomerRequestClosed)
                {
                    switch (propertyName)
                    {
                      
                         case "InspectionDate":
                        case "ReactiveInspectionComments":
                        case "WorkOrders":
                        case "AssignedTo":
                            // The first edit of the inspection date, comments, work orders or
                            // assignee moves a Created request to in process; later edits change
                            // nothing.
                            if (Status == WorkManagementProcessStatus.CustomerRequestCreated) Status = WorkManagementProcessStatus.CustomerRequestInprocess;
                            break;
                        case "ActionNotRequired":
                            // Example: ticking ActionNotRequired on an in-process request sets
                            // Status to ActionNotRequired; unticking it returns the request to in
                            // process, not to Created.
                            if (ActionNotRequired&&(Status== WorkManagementProcessStatus.CustomerRequestCreated||Status==WorkManagementProcessStatus.CustomerRequestInprocess)) Status = WorkManagementProcessStatus.ActionNotRequired;
                            else if(!ActionNotRequired&&Status==WorkManagementProcessStatus.ActionNotRequired) Status=WorkManagementProcessStatus.CustomerRequestInprocess;
                            break;
                        case "Notifications":
                            // Added or changed notifications close the request once every one of
                            // them has a DateOfNotified.
                            if (IsClosed) Status = WorkManagementProcessStatus.CustomerRequestClosed;
                            break;                          
                    }
                }
                else
                {
                    switch (propertyName)
                    {
                        case "Notifications":
                            // On a closed request only notification changes matter, and one
                            // without a date reopens it; edits to other properties keep it closed.
                            if (!IsClosed) Status = WorkManagementProcessStatus.CustomerRequestReopen;
                            break;
                    }
                }
            }

        }

        private bool ValidateInspectionDateFieldChange(object oldValue, object newValue)
        {
            // Both branches need a non-null new value, so the result is true exactly when the new
            // value is non-null, whatever the old value was.
            if (oldValue == null && newValue != null) return true;
            else if (oldValue != null && newValue != null) return true;
            return false;
        }

        private bool ValidateStatusFieldChange(object oldValue, object newValue)
        {
            // The casts assume both values are WorkManagementProcessStatus, as they are for the
            // Status property; the result is false only for a change from the enum default to
            // CustomerRequestCreated.
            if (((WorkManagementProcessStatus)oldValue) == default(WorkManagementProcessStatus)&&((WorkManagementProcessStatus)newValue)==WorkManagementProcessStatus.CustomerRequestCreated) return false;
            return true;
        }
        private bool ValidateCommentsFieldChange(object oldValue, object newValue)
        {
            // Same test as ValidateInspectionDateFieldChange: true whenever the new comment is
            // non-null, including an empty string.
            if (oldValue == null && newValue != null) return true;
            else if (oldValue != null && newValue != null) return true;
            return false;
        }

        /// <summary>
        /// The explicit IInspection members forward to the object's own Save, Delete and
        /// UnitOfWork.
        /// </summary>
        void IInspection.Save()
        {
            Save();
        }

        void IInspection.Delete()
        {
            Delete();
        }

        UnitOfWork IInspection.UnitOfWork
        {
            get { return UnitOfWork; }
        }
        /// <summary>
        /// This event listens for changes in Work Orders <WorkOrders> collection and updates the Status of CR accordingly
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WorkOrders_CollectionChanged(object sender, XPCollectionChangedEventArgs e)
        {
            // Any kind of change, a removal included, counts as a WorkOrders edit and can move a
            // Created request to in process.
            UpdateCustomerRequestStatus("WorkOrders");
        }
        /// <summary>
        /// This event listens for changes in Notification <Notification> collection and updates Status of CR accordingly 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Notifications_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Deletions and resets are skipped, so removing a notification never re-evaluates
            // closing or reopening, while additions and item changes do; the change type is
            // compared by its enum name as text.
            if (e.ListChangedType.ToString() != "ItemDeleted" && e.ListChangedType.ToString() != "Reset") UpdateCustomerRequestStatus("Notifications");
        }
       
        #endregion
    }
}

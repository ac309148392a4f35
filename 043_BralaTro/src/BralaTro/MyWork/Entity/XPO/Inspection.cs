/*
 * Persists one inspection record for XPO and moves its workflow status on its own as the record is
 * edited. AfterConstruction gives a new record its creation time, the InspectionCreated status
 * and, when available, the current user's contact ID. OnChanged and the Assets collection handler
 * both pass into UpdateInspectionStatus, which moves Created to Inprocess, to Closed when
 * CloseTime is set, and from Closed to Reopen on other edits. Contact IDs are turned into names
 * and phones through the contact locator, and the data-exchange properties turn names back into
 * IDs. Self-validation methods report unresolved names and date pairs in the wrong order.
 */
namespace MyData.MyWork.Entity.XPO
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using DevExpress.Xpo;
    using MyData.Components.Component;
    using MyData.Components.AssetRegister.Data.Metadata;
    using MyData.MyWork.Toolkit;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using MyData.MyWork.Interfaces;
    using MyData.Components.Contact;

    /// <summary>
    /// Inspection - used to record an inspections history on an asset.
    /// </summary>
    [HasSelfValidation]
    public class Inspection : MyWorkBaseObject, IInspection
    {
        /// <summary>
        /// Backing field for Status; UpdateInspectionStatus writes it through the Status setter,
        /// and that setter's own change is ignored there.
        /// </summary>
        private WorkManagementProcessStatus _status;
        private string _inspectionName;
        private string _inspectionType;
        private DateTime? _scheduledStartDate;
        private DateTime? _scheduledDueDate;
        private DateTime? _inspectionStartDate;
        /// <summary>
        /// Contact ID of the inspector; InspectorName passes it to the contact locator as a string.
        /// </summary>
        private int? _inspector;
        /// <summary>
        /// Filled only as a side effect of reading InspectorName when a contact record is found.
        /// </summary>
        private string _inspectorContactNumber;
        private int? _createdBy;
        /// <summary>
        /// Filled or cleared only as a side effect of reading CreatedByName.
        /// </summary>
        private string _createdByContact;
        private DateTime _timeOfCreate;
        private DateTime? _closeTime;
        private string _specificInstructions;
        private string _inspectorComments;
        private Checklist _checklist;
        private string _reminderInfo;
        private string _weatherConditions;
        private string _equipmentUsed1;
        private string _equipmentUsed2;
        private string _equipmentUsed3;
        private string _assetCategory;
        private string _invoiceNumber;
        private string _purchaseOrderId;
        /// <summary>
        /// Cached category metadata, not persisted; the AssetCategory setter fills it through
        /// MyWorkManager and drops it when given null.
        /// </summary>
        private IAssetCategoryMetadata _metaData;

        //DATA EXCHANGE ATTRIBUTES
        private string _externalID;
        private string _externalType;

        /// <summary>
        /// Written directly by its setter without SetPropertyValue, so changing it raises no
        /// OnChanged and never affects Status.
        /// </summary>
        private int _recurrentParentInspectionGroupID;
        private bool _lastOfRecurrentGroup;

        /// <summary>
        /// Defaults for a new record are set in AfterConstruction, not here.
        /// </summary>
        public Inspection(UnitOfWork unitOfWork) : base(unitOfWork)
        {

        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // TimeOfCreate is stamped with local time when the object is created.
            this.TimeOfCreate = DateTime.Now;
            // UpdateInspectionStatus ignores changes named "Status", so this assignment does not
            // cause a further transition.
            this.Status = WorkManagementProcessStatus.InspectionCreated;//inspection created

            // A null or empty contact ID leaves CreatedBy null; a non-numeric one makes
            // Convert.ToInt32 throw.
            string currentUserId = MyWorkUtility.GetCurrentUserContactID();

            if (!string.IsNullOrEmpty(currentUserId))
            {
                this.CreatedBy = Convert.ToInt32(currentUserId);
            }
        }

        /// <summary>
        /// Read-only and not stored: it returns Proactive whatever the InspectionType string holds.
        /// </summary>
        [NonPersistent, DisplayName("Type")]
        public InspectionType Type
        {
            get
            {
                // Fully qualified because, inside this class, the simple name InspectionType
                // resolves to the string property below rather than the enum.
                return MyData.MyWork.Entity.XPO.InspectionType.Proactive;
            }
            
        }
        #region Asset Category

        /// <summary>
        /// Metadata of Asset Category
        /// </summary>
        [NonPersistent]
        public IAssetCategoryMetadata MetaData
        {
            get
            {
                return _metaData;
            }
            set
            {
                // The value is not stored here; its table name goes through AssetCategory, which
                // reloads the metadata, so the value must be non-null because its DataMetadata is
                // read.
                this.AssetCategory = value.DataMetadata.TableName;
               
            }
        }

        #endregion

        #region Asset/Location

        /// <summary>Asscoations assets and this inspection (a collection of InspectionAsset objects. </summary>
        [Association, Aggregated]
        public XPCollection<InspectionsAssets> Assets
        {
            get
            {
                // Aggregated marks the InspectionsAssets links as owned by this inspection;
                // OnLoaded subscribes to this collection's changes.
                return GetCollection<InspectionsAssets>("Assets");
            }
        }

        #endregion

        /// <summary> Joined Work Orders.</summary>
        [Association("InspectionWorkOrders", typeof(WorkOrder), UseAssociationNameAsIntermediateTableName = true)]
        public XPCollection<WorkOrder> WorkOrders
        {
            get
            {
                // Many-to-many link whose intermediate table is named after the association,
                // "InspectionWorkOrders".
                return GetCollection<WorkOrder>("WorkOrders");
            }
        }

        /// <summary> Inspection Identifier.</summary>
        [NonPersistent, DisplayName("Inspection ID")]
        public int InspectionID
        {
            get
            {
                // Exposes the base object's ID under an inspection-specific display name.
                return this.ID;
            }
        }

        #region Workflow ***

        /// <summary>
        /// Status of the inspection: created, in process, closed or reopened.
        /// </summary>
        [DisplayName("Status")]
        public WorkManagementProcessStatus Status
        {
            get
            {
                return _status;
            }
            set
            {
                // SetPropertyValue raises OnChanged with "Status", which UpdateInspectionStatus
                // skips, so setting Status from inside that method does not recurse.
                SetPropertyValue("Status", ref _status, value);
            }
        }
        #endregion

        #region Who raised the inspection***
        /// <summary>Identifier of the associated employee who raised the inspection, to be used to create audit trail.</summary>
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
        
        /// <summary>Name of the associated employee who raised the inspection, to be used to create audit trail.</summary>
        [NonPersistent, Delayed, DisplayName("Created By Name")]
        public string CreatedByName
        {
            get
            {
                // A null ID yields null without a lookup; otherwise an ID such as 42 is searched
                // as "42".
                if (CreatedBy == null)
                    return null;

                IContactRecord c = MyDataContactLocator.Instance.FindRecordById(CreatedBy.ToString());

                if (c != null)
                {
                    // Caches the business phone so that CreatedByContact returns it after this
                    // getter has run.
                    _createdByContact = c.BusinessPhone;
                    return c.FullName;
                }

                // Clears the cached phone so that CreatedByContact does not keep an earlier
                // contact's number.
                _createdByContact = null;
                return null;
            }
        }

        /// <summary>Business phone of the associated employee who raised the inspection, to be used to create audit trail.</summary>
        [NonPersistent, DisplayName("Created By Contact"), Delayed]
        public string CreatedByContact
        {
            get
            {
                // Returns whatever the last CreatedByName read cached, and null if CreatedByName
                // has not been read.
                return _createdByContact;
            }
        }
        #endregion Who raised the inspection

        #region Inspection Details***

        /// <summary>Short name of the inspection.</summary>
        [DisplayName("Inspection Name")]
        public string InspectionName
        {
            get
            {
                return _inspectionName;
            }
            set
            {
                SetPropertyValue("InspectionName", ref _inspectionName, value);
            }
        }

        /// <summary>Type of inspection.</summary>
        [DisplayName("Inspection Type")]
        public string InspectionType
        {
            get
            {
                return _inspectionType;
            }
            set
            {
                SetPropertyValue("InspectionType", ref _inspectionType, value);
            }
        }

        /// <summary>Inspection start date.</summary>
        [DisplayName("Inspection Start Date")]
        public DateTime? InspectionStartDate
        {
            get
            {
                return _inspectionStartDate;
            }
            set
            {
                SetPropertyValue("InspectionStartDate", ref _inspectionStartDate, value);
            }
        }

        /// <summary>Planned start date.</summary>
        [DisplayName("Scheduled Start Date")]
        public DateTime? ScheduledStartDate
        {
            get
            {
                return _scheduledStartDate;
            }
            set
            {
                SetPropertyValue("ScheduledStartDate", ref _scheduledStartDate, value);
            }
        }

        /// <summary>Planned finish date.</summary>
        [DisplayName("Scheduled Due Date")]
        public DateTime? ScheduledDueDate
        {
            get
            {
                return _scheduledDueDate;
            }
            set
            {
                SetPropertyValue("ScheduledDueDate", ref _scheduledDueDate, value);
            }
        }

        /// <summary>Identifier of the employee appointed to carry out the inspection.</summary>
        [DisplayName("Inspector ID")]
        public int? Inspector
        {
            get
            {
                return _inspector;
            }
            set
            {
                SetPropertyValue("Inspector", ref _inspector, value);
            }
        }

        /// <summary>Name of the employee appointed to carry out the inspection.</summary>
        [NonPersistent, DisplayName("Inspector Name"), Delayed]
        public string InspectorName
        {
            get
            {
                // Same lookup as CreatedByName, keyed on the inspector's contact ID.
                if (Inspector == null)
                    return null;

                IContactRecord c = MyDataContactLocator.Instance.FindRecordById(Inspector.ToString());

                if (c != null)
                    _inspectorContactNumber = c.BusinessPhone;
                
                if (c == null)
                    return null;
                return c.FullName;
            }
        }

        /// <summary>Contact number of the employee appointed to carry out the inspection.</summary>
        [NonPersistent, DisplayName("Inspector Contact Number"), Delayed]
        public string InspectorContactNumber
        {
            get
            {
                // Holds the phone cached by the last successful InspectorName read.
                return _inspectorContactNumber;
            }
        }

        /// <summary>Time of record creation.</summary>
        [DisplayName("Time Of Create")]
        public DateTime TimeOfCreate
        {
            get
            {
                return _timeOfCreate;
            }
            set
            {
                SetPropertyValue("TimeOfCreate", ref _timeOfCreate, value);
            }
        }

        /// <summary>Specific instructions regarding the inspection that need to be followed.</summary>
        [Size(SizeAttribute.Unlimited), DisplayName("Specific Instructions")]
        public string SpecificInstructions
        {
            get
            {
                return _specificInstructions;
            }
            set
            {
                SetPropertyValue("SpecificInstructions", ref _specificInstructions, value);
            }
        }

        /// <summary>General comments regarding the inspection.</summary>
        [Size(SizeAttribute.Unlimited), DisplayName("Inspector Comments")]
        public string InspectorComments
        {
            get
            {
                return _inspectorComments;
            }
            set
            {
                SetPropertyValue("InspectorComments", ref _inspectorComments, value);
            }
        }

        /// <summary>Full checklist information with datarows.</summary>
        public Checklist Checklist
        {
            get
            {
                return _checklist;
            }
            set
            {
                SetPropertyValue("Checklist", ref _checklist, value);
            }
        }

        /// <summary>Defines Inspection Type.This propert can be used for 3rd party integration purpose</summary>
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

        /// <summary>Defines Inspection identifier.This propert can be used for 3rd party integration purpose</summary>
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

        /// <summary>Invoice Number regarding to the inspection.</summary>
        [DisplayName("Inspection- Invoice Number")]
        public string InvoiceNumber
        {
            get
            {
                return _invoiceNumber;
            }
            set
            {
                SetPropertyValue("InvoiceNumber", ref _invoiceNumber, value);
            }
        }
        
        /// <summary>Purchase Order ID regarding to the inspection.</summary>
        [DisplayName("Purchase Order Id")]
        public string PurchaseOrderId
        {
            get
            {
                return _purchaseOrderId;
            }
            set
            {
                SetPropertyValue("PurchaseOrderId", ref _purchaseOrderId, value);
            }            
        }

        /// <summary>Lists the assets corresponding to the inspection.</summary>
        [NonPersistent, Delayed]
        public string EventLocation
        {
            get
            {
                // Builds one "[label] - [id] - [segment]; " entry per linked asset; two assets
                // give "[L] - [A1] - [S1]; [L] - [A2] - [S2]" once the trailing separator is
                // trimmed.
                StringBuilder strBuilder = new StringBuilder();

                foreach (InspectionsAssets jtem in Assets)
                {
                    WorkManagementAsset asset = jtem.Assets as WorkManagementAsset;

                    strBuilder.AppendFormat("[{0}] - [{1}] - [{2}]; ", 
                        asset.AssetCategoryLabel, asset.AssetID, asset.SegmentID);
                }

                // Trims the final "; " only when an entry was added, since an empty builder has no
                // two characters to remove; no assets give "".
                if (Assets.Count > 0)
                    strBuilder.Remove(strBuilder.Length - 2, 2);

                return strBuilder.ToString();
            }
        }

        /// <summary>
        /// To store the entire inspection reminder information
        /// </summary>
        [DisplayName("Reminder Info"), Size(SizeAttribute.Unlimited)]
        public string ReminderInfo
        {
            get
            {
                return _reminderInfo;
            }
            set
            {
                SetPropertyValue("ReminderInfo", ref _reminderInfo, value);
            }
        }

        /// <summary>
        /// To store the weather conditions.
        /// </summary> 
        [DisplayName("Weather Conditions")]
        public string WeatherConditions
        {
            get
            {
                return _weatherConditions;
            }
            set
            {
                SetPropertyValue("WeatherConditions", ref _weatherConditions, value);
            }
        }
        /// <summary>
        /// To store the equipment
        /// </summary>
        [DisplayName("Equipment Used-1")]
        public string EquipmentUsed1
        {
            get
            {
                return _equipmentUsed1;
            }
            set
            {
                SetPropertyValue("EquipmentUsed1", ref _equipmentUsed1, value);
            }
        }

        /// <summary>
        /// To store the more equipment
        /// </summary>
        [DisplayName("Equipment Used-2")]
        public string EquipmentUsed2
        {
            get
            {
                return _equipmentUsed2;
            }
            set
            {
                SetPropertyValue("EquipmentUsed2", ref _equipmentUsed2, value);
            }
        }

        /// <summary>
        /// To store the more equipment
        /// </summary>
        [DisplayName("Equipment Used-3")]
        public string EquipmentUsed3
        {
            get
            {
                return _equipmentUsed3;
            }
            set
            {
                SetPropertyValue("EquipmentUsed3", ref _equipmentUsed3, value);
            }
        }

        /// <summary>Time of closing.</summary>
        [DisplayName("Close Time")]
        public DateTime? CloseTime
        {
            get
            {
                return _closeTime;
            }
            set
            {
                SetPropertyValue("CloseTime", ref _closeTime, value);
            }
        }

        /// <summary> It says the last  inspection in the inspection chain.</summary>
        [DisplayName("Last Item of Recurrent Group")]
        public bool IsLastOfRecurrentGroup
        {
            get
            {
                return _lastOfRecurrentGroup;
            }
            set
            {
                SetPropertyValue("IsLastOfRecurrentGroup", ref _lastOfRecurrentGroup, value);
            }
        }

        /// <summary> Indicates whether the inspection has been closed.</summary>
        [DisplayName("Closed?"), NonPersistent]
        public bool IsClosed
        {
            get
            {
                // Derived only from CloseTime having a value, not from Status.
                return _closeTime.HasValue;
            }
        }

        /// <summary> Joined Defect Items.</summary>
        [Association("InspectionCheckItems", typeof(InspectionDefectItem), UseAssociationNameAsIntermediateTableName = true), Aggregated]
        public XPCollection<InspectionDefectItem> DefectItems
        {
            get
            {
                // Aggregated defect items owned by this inspection, linked through the
                // "InspectionCheckItems" intermediate table.
                return GetCollection<InspectionDefectItem>("DefectItems");
            }
        }

        [DisplayName("Asset Category")]
        public string AssetCategory
        {
            get
            {
                return _assetCategory;
            }
            set
            {
                // A null value only drops the cached metadata; the stored category string is left
                // as it was and no change is raised.
                if (value == null)
                {
                    _metaData = null;
                    return;
                }

                // The metadata is reloaded only when none is cached or the name differs, so
                // repeating the current name with metadata present does nothing.
                if (_metaData == null || _assetCategory != value)
                {
                    SetPropertyValue("AssetCategory", ref _assetCategory, value);
                    // The lookup uses the value just stored, so _metaData and _assetCategory stay
                    // paired.
                    _metaData = MyWorkManager.GetAssetByAssetName(_assetCategory);
                }
            }
        }

        /// <summary>
        /// Returns the AssetCategoryLabel.
        /// </summary>
        [DisplayName("Asset Category"), NonPersistent, Delayed]
        public string AssetCategoryLabel
        {
            get
            {
                // With no cached metadata, such as before any category is set, the label is null.
                if (_metaData == null)
                    return null;
                else
                    return _metaData.UIMetadata.DisplayName;
            }
        }

        [DisplayName("Recurrent Parent Group ID")]
        public int RecurrentParentInspectionGroupID
        {
            get
            {
                return _recurrentParentInspectionGroupID;
            }
            set
            {
                // Plain assignment: no change notification, so the status logic never sees this
                // property.
                _recurrentParentInspectionGroupID = value;
            }
        }
        
        #endregion

        protected override void OnLoaded()
        {
            base.OnLoaded();
            // Asset links added or removed after loading count as edits, so they can move the
            // status the same way a property change does.
            this.Assets.CollectionChanged += new XPCollectionChangedEventHandler(Assets_CollectionChanged);
        }

        protected override void OnChanged(string propertyName, object oldValue, object newValue)
        {
            base.OnChanged(propertyName, oldValue, newValue);
            // Field values set while the object is being loaded from storage must not look like
            // user edits that move Status.
            if (this.IsLoading) return;

            UpdateInspectionStatus(propertyName);
        }

        void Assets_CollectionChanged(object sender, XPCollectionChangedEventArgs e)
        {
            // "Assets" is not "CloseTime", so a collection change can turn Created into Inprocess
            // or Closed into Reopen.
            UpdateInspectionStatus("Assets");
        }

        private void UpdateInspectionStatus(string propertyName)
        {
            // Optimistic-lock updates happen on save and are not edits, and Status is skipped
            // because this method sets Status itself.
            if (propertyName != "OptimisticLockField" && 
                propertyName != "OptimisticLockFieldInDataLayer" && 
                    propertyName != "Status")
            {
                if (this.Status != WorkManagementProcessStatus.InspectionClosed)
                {
                    // The close check comes first: for a Created record, setting CloseTime gives
                    // Closed, while any other edit gives Inprocess; Inprocess and Reopen stay
                    // unchanged apart from closing.
                    if (propertyName == "CloseTime" && IsClosed)
                    {
                        this.Status = WorkManagementProcessStatus.InspectionClosed;
                        return;
                    }
                    else
                    {
                        if (this.Status == WorkManagementProcessStatus.InspectionCreated)
                        {
                            this.Status = WorkManagementProcessStatus.InspectionInprocess;
                            return;
                        }
                    }

                }
                else
                {
                    // InspectionClosed; any change other than CloseTime reopens it
                    if (propertyName != "CloseTime")
                    {
                        // Closed plus any other edit gives Reopen. Clearing CloseTime then
                        // re-enters this method as "CloseTime", but Status is now Reopen and
                        // IsClosed is false, so nothing further changes.
                        this.Status = WorkManagementProcessStatus.InspectionReopen;

                        // make sure CloseTime is cleared
                        this.CloseTime = null;
                    }
                }
            }
        }

        /// <summary>
        /// Registered under both field rulesets so that validating either date runs it; only the
        /// date parts are compared, so the same day at any times passes, and a missing date skips
        /// the check.
        /// </summary>
        [SelfValidation(Ruleset = "ScheduledDueDate")]
        [SelfValidation(Ruleset = "ScheduledStartDate")]
        protected void ValidateScheduledStartDate(ValidationResults results)
        {
            if (this.ScheduledStartDate.HasValue && 
                this.ScheduledDueDate.HasValue && 
                    this.ScheduledStartDate.Value.Date > this.ScheduledDueDate.Value.Date)
            {
                // The error is attached to ScheduledDueDate, whichever ruleset triggered it.
                results.AddResult(new ValidationResult("Scheduled due date should be later than scheduled start date.",
                    this, "ScheduledDueDate", string.Empty, null));
            }
        }

        /// <summary>
        /// Same date-part comparison for start and close; if either is empty the check is skipped,
        /// and the error lands on CloseTime.
        /// </summary>
        [SelfValidation(Ruleset = "CloseTime")]
        [SelfValidation(Ruleset = "InspectionStartDate")]
        protected void ValidateInspectionStartDate(ValidationResults results)
        {
            if (this.InspectionStartDate.HasValue && 
                this.CloseTime.HasValue && 
                    this.InspectionStartDate.Value.Date > this.CloseTime.Value.Date)
            {
                results.AddResult(new ValidationResult("Inspection close date should be later than inspection start date.",
                    this, "CloseTime", string.Empty, null));
            }
        }

        /// <summary>
        /// Data exchange attribute
        /// </summary>
        private string _createdByName;
        /// <summary>
        /// Takes a contact name from data exchange; the getter returns the name as supplied, not a
        /// looked-up one.
        /// </summary>
        [NonPersistent]
        public string CreatedByDataExchange
        {
            get
            {
                return _createdByName;

            }
            set
            {
                _createdByName = value;

                // The name is resolved to the contact's EntryID, which Convert.ToInt32 must be
                // able to parse; CreatedBy is written only when it differs.
                IContactRecord contact = MyDataContactLocator.Instance.FindRecordByContactName(value);
                if (contact != null)
                {
                    if (CreatedBy != Convert.ToInt32(contact.EntryID) || CreatedBy == null)
                    {
                        this.CreatedBy = Convert.ToInt32(contact.EntryID);
                    }
                }
                else
                {
                    // An unknown name clears CreatedBy, and ValidateCreatedByDataExchange then
                    // reports the supplied name as invalid.
                    this.CreatedBy = null; 
                }
            }
        }

        [SelfValidation(Ruleset = "CreatedByDataExchange")]
        protected void ValidateCreatedByDataExchange(ValidationResults results)
        {
            // Runs only when a name was supplied, so an empty name with a null CreatedBy passes.
            if (!string.IsNullOrEmpty(_createdByName))
            {
                if (!this.CreatedBy.HasValue)
                {
                    results.AddResult(new ValidationResult(
                        "Invalid Created By Name value",
                              this, "CreatedByDataExchange", string.Empty, null));
                }
            }
        }


        /// <summary>
        /// Data exchange attribute
        /// </summary>
        private string _inspectorName;
        /// <summary>
        /// Inspector counterpart of CreatedByDataExchange: the name resolves to an EntryID written
        /// to Inspector, and an unknown name clears it.
        /// </summary>
        [NonPersistent]
        public string InspectorDataExchange
        {
            get
            {
                return _inspectorName;

            }
            set
            {
                _inspectorName = value;

                IContactRecord contact = MyDataContactLocator.Instance.FindRecordByContactName(value);
                if (contact != null)
                {
                    if (Inspector != Convert.ToInt32(contact.EntryID) || Inspector == null)
                    {
                        this.Inspector = Convert.ToInt32(contact.EntryID);
                    }
                }
                else
                {
                    this.Inspector = null; 
                }
            }
        }

        [SelfValidation(Ruleset = "InspectorDataExchange")]
        protected void ValidateInspectorDataExchange(ValidationResults results)
        {
            // Reports a supplied inspector name that left Inspector null, which happens only when
            // the contact lookup failed.
            if (!string.IsNullOrEmpty(_inspectorName))
            {
                if (!this.Inspector.HasValue)
                {
                    results.AddResult(new ValidationResult(
                        "Invalid Inspector Name value",
                              this, "InspectorDataExchange", string.Empty, null));
                }
            }
        }

        #region IInspection

        /// <summary>
        /// Explicit interface member; this.Save() binds to the class's own Save, not back to this
        /// member, so no recursion occurs.
        /// </summary>
        void IInspection.Save()
        {
            this.Save();
        }

        /// <summary>
        /// Forwards to the object's own Delete for callers holding only IInspection.
        /// </summary>
        void IInspection.Delete()
        {
            this.Delete();
        }

        /// <summary>
        /// Exposes the unit of work the object was constructed with to IInspection callers.
        /// </summary>
        DevExpress.Xpo.UnitOfWork IInspection.UnitOfWork
        {
            get
            {
                return this.UnitOfWork;
            }
        }

        #endregion
    }
}

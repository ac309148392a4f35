/*
 * Holds one work item of a work order as a persisted DevExpress XPO object: planned and actual
 * activity, cost, location, timing, defect, contact and bill-of-quantity data. Non-persisted "data
 * exchange" properties take plain IDs and names and resolve them against the unit of work, the
 * database service or the contact locator. The resolved objects are written onto this item or onto
 * its work order. Self-validation methods, each in its own ruleset, then report inputs that did
 * not resolve. Changing AssetCategoryLabel reruns the asset, defect and activity lookups, because
 * they all filter by the category name it derives. Read-only calculated properties derive due
 * dates, response, rectify and interruption spans, and a cost trend from the stored fields.
 */
using System;
using System.Text;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using log4net;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using MyData.MyWork.Toolkit;
using MyData.Util;
using Cysalix.Data.Database;
using System.Data;
using MyData.Components.Contact;

namespace MyData.MyWork.Entity.XPO
{
    /// <summary>
    /// Enterprise Library runs the SelfValidation methods below only because the class carries
    /// HasSelfValidation. Each method belongs to a named ruleset, so a caller that validates with
    /// one ruleset gets only that check.
    /// </summary>
    [HasSelfValidation]
    public class WorkItem : MyWorkBaseObject
    {
        /// <summary>
        /// Many-to-one side of the WorkOrderWorkItems association. The WorkOrder ruleset requires
        /// the field to be non-null, and ObjectValidator also runs the referenced order's own
        /// validation rules.
        /// </summary>
        [Association("WorkOrderWorkItems")]
        [NotNullValidator(Ruleset = "WorkOrder")]
        [ObjectValidator(Ruleset = "WorkOrder")]
        public WorkOrder WorkOrder;

        /// <summary>
        /// Read only by AssignAssetID for the asset row lookup. It is set by the two-argument
        /// constructor or by AssignWorkOrderDataExchangeValue; with the one-argument constructor it
        /// stays null until one of those runs.
        /// </summary>
        private Cysalix.Data.Database.IDatabaseService databaseService;

        private string inspectionComments;
        private string workInstructions;
        private string fieldComments;
        private string qualityCheck;
        private DateTime? scheduledDate;
        private double? duration;
        private TimeSpan? responseTimeTimeSpan;
        private DateTime? dueDate;
        private DateTime? completeDate;
        private int? contact;
        private string contactName;
        private string contactNumber;
        private string contactCode;
        private WorkActivity plannedWorkActivity;
        private double? plannedQuantity;
        private double? estimatedCost;
        private WorkActivity actualWorkActivity;
        private double? actualQuantity;
        private double? actualCost;
        private string additionalServiceNumber;
        private string defectLoction;
        private InspectionDefectItem defectItem;
        private double? startChainage;
        private double? endChainage;
        private string actualLocation;
        private double? actualStartChainage;
        private double? actualEndChainage;
        private DateTime? inspectionDate;
        private bool? hasDefect;
        private string localPriorityFactor;
        private string cause;
        private BillOfQuantity plannedBOQ;
        private BillOfQuantity actualBOQ;
        private string reminderInfo;
        private string purchaseOrderID;
        /// <summary>
        /// Non-nullable, so PersonHour reads 0 until something is written.
        /// </summary>
        private double personHour;
        /// <summary>
        /// Set to true for new objects in AfterConstruction.
        /// </summary>
        private bool purchaseRequired;
        private double? gisCoordinateX;
        private double? gisCoordinateY;
        private string externalUrlLink;
        private DateTime? serviceInterruptionStart;
        private DateTime? serviceInterruptionEnd;
        private int? noOfAffectedServices;
        private double? meterReading;
        private double? plannedWARate;
        private double? actualWARate;
        private string externalID;
        private string externalType;
        private string quoteNumber;
        private string invoiceNumber;
        private DateTime? invoiceDate;
        private DateTime? startTimeOfJob;
        private DateTime? endTimeOfJob;
        private string failureCode;
        private string status;
        /// <summary>
        /// The fields from here down back the non-persisted exchange properties. They keep the raw
        /// input, so the validators can compare it with what the lookup resolved.
        /// </summary>
        private int? workOrderID;
        private string assetCategoryName;
        private string assetCategoryLabel;
        private string assetID;
        private string defectType;
        private int? inspectionID;
        private string plannedWorkActivityName;
        private string actualWorkActivityName;

        /// <summary>
        /// Chains to the unit-of-work constructor first, then keeps the database service that asset
        /// ID lookups need.
        /// </summary>
        public WorkItem(UnitOfWork unitOfWork, Cysalix.Data.Database.IDatabaseService databaseService)
            : this(unitOfWork)
        {
            this.databaseService = databaseService;
        }

        #region Data Exchange

        [NonPersistent]
        public int? WorkOrderID
        {
            get
            {
                if (this.WorkOrder != null)
                    return this.WorkOrder.ID;
                else
                    return workOrderID;
            }
            set
            {
                // Null becomes -1, which AssignWorkOrder treats as a request for a new order
                // rather than a lookup. Example: WorkOrderID = null stores -1 and attaches this
                // item to a freshly created WorkOrder.
                workOrderID = value ?? -1;
                AssignWorkOrder();
            }
        }
        /// <summary>
        /// Turns workOrderID into the WorkOrder association. When the order it finds has an asset,
        /// it copies that asset's category label, category name and asset ID into the exchange
        /// fields, so later lookups filter by that category.
        /// </summary>
        private void AssignWorkOrder()
        {
            // -1 is the marker the setter writes for a null input. Being equal to -1 already
            // implies HasValue.
            if (workOrderID == -1 && workOrderID.HasValue)
            {
                workOrderID = -1;
                // Adding this item to the new order's WorkItems collection sets its WorkOrder
                // reference through the XPO association, so nothing is assigned directly here.
                new WorkOrder(base.UnitOfWork).WorkItems.Add(this);
                return;
            }

            if (workOrderID.HasValue)
            {
                // Searches the same unit of work. A miss leaves WorkOrder null, and
                // ValidateWorkOrderID reports that because workOrderID still holds a value.
                CriteriaOperator criteriaOperator = CriteriaOperator.Parse("ID = ?", workOrderID);
                WorkOrder workOrder = base.UnitOfWork.FindObject<WorkOrder>(criteriaOperator);
                
                this.WorkOrder = workOrder;
                
                // The fields are written directly rather than through the AssetCategoryLabel
                // setter. OnChanged therefore does not fire, and the dependent lookups are not
                // rerun from here.
                if (workOrder != null && workOrder.Asset != null)
                {
                    assetCategoryLabel = workOrder.Asset.AssetCategoryLabel;
                    assetCategoryName = workOrder.Asset.AssetCategory;
                    assetID = this.WorkOrder.Asset.AssetID;
                }
            }
        }

        /// <summary>
        /// Does work only on a real change. It maps the label to a category name and raises
        /// OnChanged, whose override reruns every lookup that depends on the category. A label
        /// whose derived name is null counts as invalid in IsAssetCategoryLabelValid.
        /// </summary>
        [NonPersistent]
        public string AssetCategoryLabel
        {
            get { return assetCategoryLabel; }
            set
            {
                if (assetCategoryLabel != value)
                {
                    // The old value is captured before it is overwritten, so the change
                    // notification carries both the old and the new value.
                    string oldAssetCategory = assetCategoryLabel;
                    assetCategoryLabel = value;
                    assetCategoryName = MyWorkManager.GetAssetCategoryNameByLabel(assetCategoryLabel);
                    
                    //Trigger custom changed event
                    OnChanged("AssetCategoryLabel", oldAssetCategory, value);
                }
            }
        }

        /// <summary>
        /// Returns false only when a label is set but no category name was derived for it. No label
        /// at all counts as valid.
        /// </summary>
        [NonPersistent]
        public bool IsAssetCategoryLabelValid
        {
            get
            {
                if (assetCategoryLabel != null)
                {
                    if (assetCategoryName == null)
                        return false;
                }
                return true;
            }
            
        }

        [NonPersistent]
        public string AssetID
        {
            get { return assetID; }
            set
            {
                assetID = value;
                AssignAssetID();
            }
        }
        /// <summary>
        /// Finds the asset row by category name and ID through the database service, then turns the
        /// row's uniqueID column into the matching WorkManagementAsset and stores it on the work
        /// order. When no row is found, the order's asset is cleared. Without an attached order the
        /// result is dropped, and ValidateAssetID then reports the ID as invalid.
        /// </summary>
        private void AssignAssetID()
        {
            DataRow dataRow = MDUtilities.GetAssetDataRow(assetCategoryName, assetID, databaseService);

            if (dataRow != null)
            {
                // Convert.ToInt32 throws InvalidCastException on DBNull, so a row without a
                // uniqueID value ends the assignment with an exception.
                int uniqueID = Convert.ToInt32(dataRow["uniqueID"]);
                WorkManagementAsset workAsset = MyWorkUtility.GetWorkManagementAsset(base.UnitOfWork, assetCategoryName, uniqueID);
                if (this.WorkOrder != null)
                    this.WorkOrder.Asset = workAsset;
            }
            else
            {
                if (this.WorkOrder != null)
                    this.WorkOrder.Asset = null;
            }
        }

        [NonPersistent]
        public string ContactNameDataExchange
        {
            get { return contactName; }
            set 
            { 
                contactName = value;
                IContactRecord contactRecord = MyDataContactLocator.Instance.FindRecordByContactName(value);

                if (contactRecord != null)
                {
                    // Example: an entry ID that converts to 42, with Contact already 42, writes
                    // nothing. With Contact at 7 it writes 42.
                    int? contactID = Convert.ToInt32(contactRecord.EntryID);
                    if (this.Contact != contactID)
                        Contact = Convert.ToInt32(contactRecord.EntryID);
                }
                else 
                {
                    Contact = null;
                }
            }
        }

        [NonPersistent]
        public string DefectType
        {
            get { return defectType; }
            set
            {
                defectType = value;
                AssignDefectType();
            }
        }
        /// <summary>
        /// Searches ChecklistDefectItem by its defect group's checklist category and by name. A
        /// match builds a new InspectionDefectItem only when there is none yet or the existing one
        /// came from a different source defect, so repeating the same name keeps the current item.
        /// No match clears DefectItem.
        /// </summary>
        private void AssignDefectType()
        {
            CriteriaOperator criteriaOperator = CriteriaOperator.Parse("DefectGroup.Checklist.AssetCategory = ? && Name = ?", assetCategoryName, defectType);
            ChecklistDefectItem checklistDefectItem = base.UnitOfWork.FindObject<ChecklistDefectItem>(criteriaOperator);

            if (checklistDefectItem != null)
            {
                // Both branches do the same work. The split only keeps SourceDefectItem from being
                // read while DefectItem is null.
                if (this.DefectItem == null)
                {
                    // The order's checklist follows the checklist of the matched defect when an
                    // order is attached.
                    if (this.WorkOrder != null)
                        this.WorkOrder.Checklist = checklistDefectItem.DefectGroup.Checklist;
                    this.DefectItem = new InspectionDefectItem(base.UnitOfWork, checklistDefectItem);
                }
                else if (!this.DefectItem.SourceDefectItem.Equals(checklistDefectItem))
                {
                    if (this.WorkOrder != null)
                        this.WorkOrder.Checklist = checklistDefectItem.DefectGroup.Checklist;
                    this.DefectItem = new InspectionDefectItem(base.UnitOfWork, checklistDefectItem);
                }
            }
            else
            {
                // Clearing goes through the DefectItem setter, which also detaches the old defect
                // item from this work item.
                this.DefectItem = null;
            }
        }

        [NonPersistent]
        public int? InspectionID
        {
            get { return inspectionID; }
            set 
            { 
                inspectionID = value;
                CriteriaOperator criteriaOperator = CriteriaOperator.Parse("ID = ?", value);
                Inspection inspection = base.UnitOfWork.FindObject<Inspection>(criteriaOperator);

                if (inspection != null)
                {
                    if (this.WorkOrder != null)
                    {
                        // Comparing IDs avoids reassigning the same inspection and raising a
                        // needless change on the order.
                        if (this.WorkOrder.Inspection == null || this.WorkOrder.Inspection.ID != value)
                        {
                            this.WorkOrder.Inspection = inspection;
                        }
                    }
                }
                else
                {
                    // An unmatched ID clears the order's inspection when an order is attached.
                    if (this.WorkOrder != null)
                        this.WorkOrder.Inspection = null;
                }
            }
        }

        [NonPersistent]
        public string PlannedWorkActivityName
        {
            get { return plannedWorkActivityName; }
            set
            {
                plannedWorkActivityName = value;
                AssignPlannedWorkActivity();
            }
        }
        /// <summary>
        /// Matches on both asset category and activity name, so the same name under another
        /// category does not resolve. A different Oid replaces the planned activity, the same Oid
        /// leaves it untouched, and no match clears it.
        /// </summary>
        private void AssignPlannedWorkActivity()
        {
            CriteriaOperator criteriaOperator = CriteriaOperator.Parse("AssetCategory = ? AND WorkActivityName = ?", assetCategoryName, plannedWorkActivityName);
            WorkActivity workActivity = base.UnitOfWork.FindObject<WorkActivity>(criteriaOperator);

            if (workActivity != null)
            {
                if (this.PlannedWorkActivity == null || this.PlannedWorkActivity.Oid != workActivity.Oid)
                {
                    this.PlannedWorkActivity = workActivity;
                }
            }
            else
            {
                this.PlannedWorkActivity = null;
            }
        }

        [NonPersistent]
        public string ActualWorkActivityName
        {
            get { return actualWorkActivityName; }
            set
            {
                actualWorkActivityName = value;
                AssignActualWorkActivity();
            }
        }
        /// <summary>
        /// Same lookup and replace-or-clear rule as AssignPlannedWorkActivity, applied to
        /// ActualWorkActivity.
        /// </summary>
        private void AssignActualWorkActivity()
        {
            CriteriaOperator criteriaOperator = CriteriaOperator.Parse("AssetCategory = ? AND WorkActivityName = ?", assetCategoryName, actualWorkActivityName);
            WorkActivity workActivity = base.UnitOfWork.FindObject<WorkActivity>(criteriaOperator);

            if (workActivity != null)
            {
                if (this.ActualWorkActivity == null || this.ActualWorkActivity.Oid != workActivity.Oid)
                {
                    this.ActualWorkActivity = workActivity;
                }
            }
            else
            {
                this.ActualWorkActivity = null;
            }
        }

        /// <summary>
        /// Every property change passes through the base first. Only a change named
        /// AssetCategoryLabel, raised by that property's setter, then re-resolves the four lookups
        /// that filter by category name, using the name fields already stored. Values entered
        /// before the label are thereby rechecked against it.
        /// </summary>
        protected override void OnChanged(string propertyName, object oldValue, object newValue)
        {
            base.OnChanged(propertyName, oldValue, newValue);

            if (propertyName == "AssetCategoryLabel")
            {                
                AssignActualWorkActivity();
                AssignAssetID();
                AssignDefectType();
                AssignPlannedWorkActivity();
            }
        }

        /// <summary>
        /// Reports an ID that was written but found no order. A -1 from a null input gets a newly
        /// created order, so it passes.
        /// </summary>
        [SelfValidation(Ruleset = "WorkOrderID")]
        protected void ValidateWorkOrderID(ValidationResults results)
        { 
            if (workOrderID.HasValue && this.WorkOrder == null)
                results.AddResult(new ValidationResult("Invalid Work Ticket ID", this, "WorkOrderID", String.Empty, null));
        }

        /// <summary>
        /// Unlike IsAssetCategoryLabelValid, this asks MyWorkManager whether the label exists
        /// rather than checking the derived name. A null label passes.
        /// </summary>
        [SelfValidation(Ruleset="AssetCategoryLabel")]
        protected void ValidateAssetCategory(ValidationResults results)
        {
            if (assetCategoryLabel != null && !MyWorkManager.ContainsAssetCategoryLabel(assetCategoryLabel))
                results.AddResult(new ValidationResult("Invalid Asset Category Value", this, "AssetCategoryLabel", String.Empty, null));
        }

        /// <summary>
        /// Checks run in order and stop at the first failure: both blank, unknown label, label
        /// without ID, then an ID that matched no asset or that has no order to record it on.
        /// </summary>
        [SelfValidation(Ruleset = "AssetID")]
        protected void ValidateAssetID(ValidationResults results)
        {
            // Both blank is an error, so the AssetID ruleset needs at least a category label or an
            // ID.
            if (assetCategoryLabel == null && assetID == null)
            {
                results.AddResult(new ValidationResult("Asset Category can not be blank", this, "AssetID", String.Empty, null));
                return;
            }
            else if (assetCategoryLabel != null && !MyWorkManager.ContainsAssetCategoryLabel(assetCategoryLabel))
            {
                results.AddResult(new ValidationResult("Invalid Asset Category Value", this, "AssetID", String.Empty, null));
                return;
            }

            if ((assetCategoryLabel != null && assetID == null))
            {
                results.AddResult(new ValidationResult("Asset ID can not be blank", this, "AssetID", String.Empty, null));
                return;
            }
            // The resolved asset lives only on the work order, so a failed AssignAssetID lookup,
            // or a missing order, shows up here.
            if ((assetID != null && (this.WorkOrder == null || this.WorkOrder.Asset == null)))
            {
                results.AddResult(new ValidationResult("Invalid Asset ID value", this, "AssetID", String.Empty, null));
                return;
            }
        }

        /// <summary>
        /// A non-empty name whose lookup cleared Contact fails. An empty or null name passes even
        /// when Contact is null.
        /// </summary>
        [SelfValidation(Ruleset = "ContactNameDataExchange")]
        protected void ValidateContactNameDataExchange(ValidationResults results)
        {
            if (!string.IsNullOrEmpty(contactName) && !Contact.HasValue)
                results.AddResult(new ValidationResult("Invalid Contact Name value", this, "ContactNameDataExchange", String.Empty, null));
        }

        /// <summary>
        /// AssignDefectType clears DefectItem on a miss, so a non-empty type with no defect item
        /// means the name did not resolve in the current category.
        /// </summary>
        [SelfValidation(Ruleset = "DefectType")]
        protected void ValidateDefectType(ValidationResults results)
        {
            if (!string.IsNullOrEmpty(defectType) && this.DefectItem == null)
            {
                results.AddResult(new ValidationResult("Invalid Defect Type value", this, "DefectType", String.Empty, null));
            }
        }

        [SelfValidation(Ruleset = "InspectionID")]
        protected void ValidateInspectionID(ValidationResults results)
        {
            // An ID that matched no inspection, or on an item without an order to hold it, is
            // invalid.
            if (inspectionID.HasValue && (this.WorkOrder == null || this.WorkOrder.Inspection == null))
            {
                results.AddResult(new ValidationResult("Invalid Inspection ID value", this, "InspectionID", String.Empty, null));
            }
        }

        /// <summary>
        /// Null names pass. An empty string is checked like any other name, unlike the contact and
        /// defect checks, which use IsNullOrEmpty.
        /// </summary>
        [SelfValidation(Ruleset = "PlannedWorkActivityName")]
        protected void ValidatePlannedWorkActivityName(ValidationResults results)
        {
            if (plannedWorkActivityName != null && this.PlannedWorkActivity == null)
            {
                results.AddResult(new ValidationResult("Invalid Planned Work Activity Name", this, "PlannedWorkActivityName", String.Empty, null));
            }
        }

        /// <summary>
        /// Same rule as the planned check, applied to the actual activity.
        /// </summary>
        [SelfValidation(Ruleset = "ActualWorkActivityName")]
        protected void ValidateActualWorkActivityName(ValidationResults results)
        {
            if (actualWorkActivityName != null && this.ActualWorkActivity == null)
            {
                results.AddResult(new ValidationResult("Invalid Actual Work Activity Name", this, "ActualWorkActivityName", String.Empty, null));
            }
        }

        /// <summary>
        /// For a saved item that has an order, stores the database service and rewrites WorkOrderID
        /// with the order's own ID. That runs AssignWorkOrder, which refills the category label,
        /// category name and asset ID from the order's asset, so the exchange properties reflect
        /// the stored state. New objects and items without an order are left untouched.
        /// </summary>
        internal void AssignWorkOrderDataExchangeValue(Cysalix.Data.Database.IDatabaseService databaseService)
        {
            if (!base.UnitOfWork.IsNewObject(this) && this.WorkOrder != null)
            {
                this.databaseService = databaseService;
                WorkOrderID = this.WorkOrder.ID;
            }
        }

        #endregion
        /// <summary>
        /// One-argument constructor. The database service stays null on this path until
        /// AssignWorkOrderDataExchangeValue supplies it.
        /// </summary>
        public WorkItem(UnitOfWork unitOfWork) : base(unitOfWork) { }

        /// <summary>
        /// XPO calls AfterConstruction for newly created objects, not loaded ones, so only new
        /// items default to requiring a purchase order. The field is written without a change
        /// notification.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();

            purchaseRequired = true;

        }

        #region Persisted Fields
        /// <summary>
        /// Read-only alias for the base ID, exposed under its own name.
        /// </summary>
        [NonPersistent]
        public int WorkItemID
        {
            get { return this.ID; }
        }

        /// <summary>
        /// Size(-1) maps the column to unlimited text instead of the default string length.
        /// </summary>
        [Size(-1)]
        [DisplayName("Inspection Comments")]
        public string InspectionComments
        {
            get { return inspectionComments; }
            // SetPropertyValue stores the value and raises the change notification through the
            // OnChanged override above.
            set { SetPropertyValue<string>("InspectionComments", ref inspectionComments, value); }
        }

        [DisplayName("Work Instructions")]
        [Size(-1)]
        public string WorkInstructions
        {
            get { return workInstructions; }
            set { SetPropertyValue<string>("WorkInstructions", ref workInstructions, value); }
        }

        [DisplayName("Quality Check")]
        public string QualityCheck
        {
            get { return qualityCheck; }
            set { SetPropertyValue<string>("QualityCheck", ref qualityCheck, value); }
        }

        [DisplayName("Field Comments")]
        [Size(-1)]
        public string FieldComments
        {
            get { return fieldComments; }
            set { SetPropertyValue<string>("FieldComments", ref fieldComments, value); }
        }

        [DisplayName("Inspection Date")]
        public DateTime? InspectionDate
        {
            get 
            {
                return inspectionDate;
            }
            set { 
                SetPropertyValue<DateTime?>("InspectionDate", ref inspectionDate, value); 
            }
        }

        [DisplayName("Scheduled Start Date")]
        public DateTime? ScheduledDate
        {
            get { return scheduledDate; }
            set { SetPropertyValue<DateTime?>("ScheduledDate", ref scheduledDate, value); }
        }

        /// <summary>
        /// The Or composition passes when either validator passes. The negated NotNull passes for
        /// null, and the range passes for zero or more, so only a negative duration fails the
        /// Duration ruleset. Example: -2 fails both, null passes the first, and 0 passes the range.
        /// </summary>
        [RangeValidator(0.0, RangeBoundaryType.Inclusive, 1.7976931348623157E+308, RangeBoundaryType.Inclusive, MessageTemplate = "Range should be greater than 0", Ruleset = "Duration"), ValidatorComposition(CompositionType.Or, Ruleset = "Duration"), NotNullValidator(Negated = true, Ruleset = "Duration")]
        [DisplayName("Duration (hrs)")]
        public double? Duration
        {
            get { return duration; }
            set { SetPropertyValue<double?>("Duration", ref duration, value); }
        }

        /// <summary>
        /// Start plus duration in hours, null when either is missing. Example: a start at 08:00
        /// with Duration 2.5 gives 10:30 the same day.
        /// </summary>
        [DisplayName("Scheduled End Date")]
        [NonPersistent, Delayed]
        public DateTime? ScheduledEndDate
        {
            get
            {
                if (this.ScheduledDate == null)
                    return null;
                if (Duration == null)
                    return null;
                else
                    return ScheduledDate.Value.AddHours(Duration.Value);
            }
        }

        /// <summary>
        /// Stored allowed response span. DueDate adds it to the inspection date, and
        /// ResponseTimeString shows it as text.
        /// </summary>
        [DisplayName("Response Time")]
        public TimeSpan? ResponseTimeTimeSpan
        {
            get { return responseTimeTimeSpan; }
            set { SetPropertyValue<TimeSpan?>("ResponseTimeTimeSpan", ref responseTimeTimeSpan, value); }
        }

        #region Calculated
        /// <summary>
        /// Passes only whole days and the hours component, so minutes are dropped. Example: 1 day 5
        /// hours 30 minutes passes 1 and 5.
        /// </summary>
        [Delayed]
        [DisplayName("Response Time")]
        [NonPersistent]
        public string ResponseTimeString
        {
            get
            {
                if (ResponseTimeTimeSpan != null)
                {
                    TimeSpan time = ResponseTimeTimeSpan.Value;
                    return MyWorkUtility.GetTimeSpanDescription(time.Days, ResponseTimeTimeSpan.Value.Hours);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Span from the earliest of the order's creation time and its customer requests' received
        /// times, to the inspection date. It is null without an inspection date and zero when the
        /// inspection is not later than that start.
        /// </summary>
        [Delayed]
        [NonPersistent]
        public TimeSpan? ResponseTime
        {
            get
            {
                DateTime dtInspection;

                if (InspectionDate == null)
                    return null;
                else
                    dtInspection = InspectionDate.Value;
                
                DateTime dtTimeCreate = this.WorkOrder.TimeOfCreate;
                // Each request received before the current earliest time moves the start back.
                // Example: order created at 10:00, a request received at 08:30, inspection at
                // 11:00 gives 2 hours 30 minutes.
                if (this.WorkOrder.CustomerRequests.Count > 0)
                {
                    foreach (CustomerRequest request in this.WorkOrder.CustomerRequests)
                    {
                        if (request.TimeOfReceived < dtTimeCreate)
                        {
                            dtTimeCreate = request.TimeOfReceived;
                        }
                    }
                }

                // Clamped at zero, so an inspection recorded before the start never yields a
                // negative span.
                if (dtInspection <= dtTimeCreate)
                    return new TimeSpan(0);
                else
                {
                    return dtInspection - dtTimeCreate;
                }
            }
        }

        /// <summary>
        /// A null response time reports 0 minutes instead of null, so a missing inspection date
        /// reads the same as an immediate response.
        /// </summary>
        [DisplayName("Response Time (min)")]
        [NonPersistent]
        [Delayed("ResponseTime")]
        public double? ResponseTimeMinutes
        {
            get
            {
                if (ResponseTime == null)
                    return new Nullable<double>(0.0);
                else
                    return ResponseTime.Value.TotalMinutes;
            }
        }
        #endregion

        /// <summary>
        /// A stored due date wins. Otherwise the date is inspection date plus response span, and a
        /// missing date, a missing span or a zero span gives null. Example: inspection at 09:00
        /// plus a 36-hour span gives 21:00 the next day.
        /// </summary>
        [DisplayName("Due Date")]
        public DateTime? DueDate
        {
            get
            {
                if (dueDate.HasValue)
                    return dueDate;

                if (InspectionDate == null || ResponseTimeTimeSpan == null || ResponseTimeTimeSpan == TimeSpan.Zero)
                    return null;
                else
                {
                    DateTime dt = InspectionDate.Value.Add(ResponseTimeTimeSpan.Value);
                    // The computed value is returned without being stored, so later reads follow
                    // changes to the inspection date and response time.
                    return dt;
                }
            }
            set { SetPropertyValue<DateTime?>("DueDate", ref dueDate, value); }
        }

        /// <summary>
        /// Compares the full due timestamp, stored or computed, with the local clock. No due date
        /// is never overdue, and completion is not considered.
        /// </summary>
        [NonPersistent]
        public bool IsOverDue
        {
            get 
            {
                if (DueDate == null)
                    return false;

                return (DueDate.Value < DateTime.Now);
            }
        }

        [DisplayName("Has Defect")]
        public bool? HasDefect
        {
            get { return hasDefect; }
            set { SetPropertyValue<bool?>("HasDefect", ref hasDefect, value); }
        }

        [DisplayName("Local Priority Factor")]
        public string LocalPriorityFactor
        {
            get { return localPriorityFactor; }
            set { SetPropertyValue<string>("Local Priority Factor", ref localPriorityFactor, value); }
        }

        [DisplayName("Cause")]
        public string Cause
        {
            get { return cause; }
            set { SetPropertyValue<string>("Cause", ref cause, value); }
        }

        [DisplayName("Complete Date")]
        public DateTime? CompleteDate
        {
            get { return completeDate; }
            set { 
                SetPropertyValue<DateTime?>("CompleteDate", ref completeDate, value);
            }
        }
        
        /// <summary>
        /// Completion is defined only by a complete date being set. Status plays no part.
        /// </summary>
        [DisplayName("Completed")]
        [NonPersistent]
        public bool IsCompleted
        {
            get
            {
                return completeDate.HasValue;
            }
        }

        /// <summary>
        /// Holds the contact entry ID as an int. ContactNameDataExchange writes it, and ContactName
        /// reads the record back from it.
        /// </summary>
        [DisplayName("Contact ID")]
        public int? Contact
        {
            get { return contact; }
            set { SetPropertyValue<int?>("Contact", ref contact, value); }
        }

        /// <summary>
        /// Set by AssignPlannedWorkActivity or directly. CalculateEstimateCost does nothing while
        /// this is null.
        /// </summary>
        [DisplayName("Work Activity ID (Planned)")]
        public WorkActivity PlannedWorkActivity
        {
            get { return plannedWorkActivity; }
            set { SetPropertyValue<WorkActivity>("PlannedWorkActivity", ref plannedWorkActivity, value); }
        }

        [DisplayName("Rate (Planned)")]
        public double? PlannedRate
        {
            get { return plannedWARate; }
            set { SetPropertyValue<double?>("PlannedRate", ref plannedWARate, value); }
        }

        /// <summary>
        /// Unit comes from the planned activity and is null without one.
        /// </summary>
        [DisplayName("Unit (Planned)")]
        [NonPersistent]
        public string PlannedUnit
        {
            get 
            {
                if (PlannedWorkActivity == null)
                    return null;
                else
                    return PlannedWorkActivity.MeasurementUnit;
            }
        }

        [DisplayName("Quantity (Planned)")]
        public double? PlannedQuantity
        {
            get { return plannedQuantity; }
            set { SetPropertyValue<double?>("PlannedQuantity", ref plannedQuantity, value); }
        }
        
        /// <summary>
        /// Written by CalculateEstimateCost as rate times quantity. Trend compares it with
        /// ActualCost.
        /// </summary>
        [DisplayName("Estimated Cost")]
        public double? EstimatedCost
        {
            get { return estimatedCost; }
            set { SetPropertyValue<double?>("EstimatedCost", ref estimatedCost, value); }
        }

        /// <summary>
        /// Set by AssignActualWorkActivity or directly. The actual-cost calculations do nothing
        /// while this is null.
        /// </summary>
        [DisplayName("Work Activity ID (Actual)")]
        public WorkActivity ActualWorkActivity
        {
            get { return actualWorkActivity; }
            set { SetPropertyValue<WorkActivity>("ActualWorkActivity", ref actualWorkActivity, value); }
        }

        [DisplayName("Rate (Actual)")]
        public double? ActualRate
        {
            get { return actualWARate; }
            set { SetPropertyValue<double?>("ActualRate", ref actualWARate, value); }
        }

        [DisplayName("Unit (Actual)")]
        [NonPersistent]
        public string ActualUnit
        {
            get
            {
                if (ActualWorkActivity == null)
                    return null;
                else
                    return ActualWorkActivity.MeasurementUnit;
            }
        }

        [DisplayName("Quantity (Actual)")]
        public double? ActualQuantity
        {
            get { return actualQuantity; }
            set { SetPropertyValue<double?>("ActualQuantity", ref actualQuantity, value); }
        }

        /// <summary>
        /// Written by CalculateActualCost or CalculateActualCostOnLoad, and compared with
        /// EstimatedCost in Trend.
        /// </summary>
        [DisplayName("Actual Cost")]
        public double? ActualCost
        {
            get { return actualCost; }
            set { SetPropertyValue<double?>("ActualCost", ref actualCost, value); }
        }

        #region Field Measured

        [DisplayName("Additional Service No.")]
        public string AdditionalServiceNumber
        {
            get { return additionalServiceNumber; }
            set { SetPropertyValue<string>("AdditionalServiceNumber", ref additionalServiceNumber, value); }
        }

        [DisplayName("Defect Location (Planned)")]
        [Size(-1)]
        public string DefectLocation
        {
            get { return defectLoction; }
            set { SetPropertyValue<string>("DefectLocation", ref defectLoction, value); }
        }

        /// <summary>
        /// Keeps the one-to-one link with the defect item consistent by hand. A value with the same
        /// Oid is ignored. Otherwise the field is replaced and, outside loading, the old item is
        /// detached if it pointed here and the new one is pointed at this item before the change is
        /// raised.
        /// </summary>
        [DisplayName("Defect Item")]
        public InspectionDefectItem DefectItem
        {
            get
            {
                return defectItem;                
            }
            set
            {
                if (defectItem != null && value != null && defectItem.Oid == value.Oid)
                    return;

                InspectionDefectItem old = defectItem;
                defectItem = value;

                // While XPO is loading the object, only the field is set, so loading does not
                // rewrite the defect items or raise a change.
                if (IsLoading)
                    return;

                // Only an old item still pointing at this work item is cleared. One that already
                // points elsewhere is left alone.
                if (old != null && old.WorkItem.Oid == this.Oid)
                    old.WorkItem = null;
                if (defectItem != null)
                    defectItem.WorkItem = this;
                OnChanged("DefectItem");                
            }
        }

        /// <summary>
        /// Read through from the defect item, null without one; DefectGroupName below follows the
        /// same rule.
        /// </summary>
        [DisplayName("Defect Name")]
        [NonPersistent]
        public string DefectName
        {
            get
            {
                if (defectItem != null)
                    return defectItem.DefectName;
                return null;
            }
        }

        [DisplayName("Defect Group Name")]
        [NonPersistent]
        public string DefectGroupName
        {
            get
            {
                if (defectItem != null)
                    return defectItem.DefectGroupName;
                return null;
            }
        }

        [DisplayName("Start Ch. (Planned)")]
        public double? StartChainage
        {
            get { return startChainage; }
            set { SetPropertyValue<double?>("StartChainage", ref startChainage, value); }
        }

        [DisplayName("End Ch. (Planned)")]
        public double? EndChainage
        {
            get { return endChainage; }
            set { SetPropertyValue<double?>("EndChainage", ref endChainage, value); }
        }

        [DisplayName("Location (Actual)")]
        [Size(-1)]
        public string ActualLocation
        {
            get { return actualLocation; }
            set { SetPropertyValue<string>("ActualLocation", ref actualLocation, value); }
        }

        [DisplayName("Start Ch. (Actual)")]
        public double? ActualStartChainage
        {
            get { return actualStartChainage; }
            set { SetPropertyValue<double?>("ActualStartChainage", ref actualStartChainage, value); }
        }

        [DisplayName("End Ch. (Actual)")]
        public double? ActualEndChainage
        {
            get { return actualEndChainage; }
            set { SetPropertyValue<double?>("ActualEndChainage", ref actualEndChainage, value); }
        }

        [DisplayName("External Type")]
        public string ExternalType
        {
            get { return externalType; }
            set { SetPropertyValue<string>("ExternalType", ref externalType, value); }
        }

        [DisplayName("External ID")]
        public string ExternalID
        {
            get { return externalID; }
            set { SetPropertyValue<string>("ExternalID", ref externalID, value); }
        }
        #endregion

        /// <summary>
        /// Read straight from the work order, so the checklist follows whatever AssignDefectType
        /// last set there.
        /// </summary>
        [NonPersistent]
        public Checklist Checklist
        {
            get { return WorkOrder.Checklist; }
        }

        [NonPersistent]
        [DisplayName("Checklist Name")]
        public string ChecklistName
        {
            get 
            {
                if (Checklist != null)
                    return Checklist.Name;
                return null;
            }
        }

        /// <summary>
        /// The asset is held by the work order, not by the item, so this is null when either is
        /// missing.
        /// </summary>
        [NonPersistent]
        public WorkManagementAsset AttachedAsset
        {
            get 
            {
                if (this.WorkOrder != null && this.WorkOrder.Asset != null)
                    return this.WorkOrder.Asset;
                return null;   
            }
        }

        /// <summary>
        /// Hierarchy text of the attached asset, null when there is none.
        /// </summary>
        [NonPersistent]
        public string Hierarchy
        {
            get
            {
                if (AttachedAsset != null)
                    return AttachedAsset.Hierarchy;
                return null;
            }
        }

        /// <summary>
        /// Looks the contact up by the stored ID on every read. As a side effect it stores the
        /// business phone and code in contactNumber and contactCode, which ContactNumber and
        /// ContactCode only return. With no Contact, both are cleared and null is returned.
        /// </summary>
        [DisplayName("Assign To")]
        [NonPersistent]
        public string ContactName
        {
            get
            {
                if (Contact == null)
                {
                    contactNumber = null;
                    contactCode = null;
                    return null;
                }

                IContactRecord contactRecord = MyDataContactLocator.Instance.FindRecordById(Contact.ToString());

                if (contactRecord != null)
                {
                    contactNumber = contactRecord.BusinessPhone;
                    contactCode = contactRecord.Code;
                    return contactRecord.FullName;
                }
                contactNumber = null;
                return null;
            }
        }

        /// <summary>
        /// Returns the phone stored by the last ContactName read, and null before any read.
        /// </summary>
        [DisplayName("Assign To Number")]
        [NonPersistent, Delayed]
        public string ContactNumber
        {
            get
            {
                return contactNumber;
            }
        }

        /// <summary>
        /// Returns the code stored by the last ContactName read.
        /// </summary>
        [DisplayName("Assign To Code")]
        [NonPersistent, Delayed]
        public string ContactCode
        {
            get
            {
                return contactCode;
            }
        }

        /// <summary>
        /// When first set, a BOQ that has no owner is claimed by this item before the value is
        /// stored. Replacing an existing BOQ, or passing one that another item owns, leaves its
        /// WorkItem unchanged.
        /// </summary>
        [DisplayName("Planned BOQ")]
        public BillOfQuantity PlannedBOQ
        {
            get
            {
                return plannedBOQ;
            }
            set
            {
                if (plannedBOQ == null && value != null)
                {
                    if (value.WorkItem == null)
                        value.WorkItem = this;
                }
                SetPropertyValue<BillOfQuantity>("PlannedBOQ", ref plannedBOQ, value);
            }
        }

        /// <summary>
        /// Same ownership rule as PlannedBOQ.
        /// </summary>
        [DisplayName("Actual BOQ")]
        public BillOfQuantity ActualBOQ
        {
            get
            {
                return actualBOQ;
            }
            set
            {
                if (actualBOQ == null && value != null)
                {
                    if (value.WorkItem == null)
                        value.WorkItem = this;
                }
                SetPropertyValue<BillOfQuantity>("ActualBOQ", ref actualBOQ, value);
            }
        }

        [DisplayName("Reminder Info")]
        [Size(-1)]
        public string ReminderInfo
        {
            get { return reminderInfo; }
            set { SetPropertyValue<string>("ReminderInfo", ref reminderInfo, value); }
        }

        [DisplayName("Purchase Order ID")]
        public string PurchaseOrderID
        {
            get { return purchaseOrderID; }
            set { SetPropertyValue<string>("PurchaseOrderID", ref purchaseOrderID, value); }
        }

        [DisplayName("Purchase Order Required")]
        public bool PurchaseRequired
        {
            get { return purchaseRequired; }
            set { SetPropertyValue<bool>("PurchaseRequired", ref purchaseRequired, value); }
        }

        [DisplayName("Person Hour")]
        public double PersonHour
        {
            get { return personHour; }
            set { SetPropertyValue<double>("PersonHour", ref personHour, value); }
        }

        [DisplayName("GIS Coordinate X")]
        public double? GisCoordinateX
        {
            get { return gisCoordinateX; }
            set { SetPropertyValue<double?>("GisCoordinateX", ref gisCoordinateX, value);  }
        }

        [DisplayName("GIS Coordinate Y")]
        public double? GisCoordinateY
        {
            get { return gisCoordinateY; }
            set { SetPropertyValue<double?>("GisCoordinateY", ref gisCoordinateY, value); }
        }

        [DisplayName("External Link")]
        public string ExternalUrlLink
        {
            get { return externalUrlLink; }
            set { SetPropertyValue<string>("ExternalUrlLink", ref externalUrlLink, value); }
        }

        [DisplayName("Service Interruption Start")]
        public DateTime? ServiceInterruptionStart
        {
            get { return serviceInterruptionStart; }
            set { SetPropertyValue<DateTime?>("ServiceInterruptionStart", ref serviceInterruptionStart, value); }
        }

        [DisplayName("Service Interruption End")]
        public DateTime? ServiceInterruptionEnd
        {
            get { return serviceInterruptionEnd; }
            set { SetPropertyValue<DateTime?>("ServiceInterruptionEnd", ref serviceInterruptionEnd, value); }
        }

        /// <summary>
        /// Time of day only, with the date dropped. Example: 14:45 on any day gives 14:45:00.
        /// </summary>
        [NonPersistent, Delayed]
        public TimeSpan? ServiceInterruptionStartTimeComponent
        {
            get
            {
                if (ServiceInterruptionStart == null)
                    return null;

                return ServiceInterruptionStart.Value.TimeOfDay;
            }
        }

        /// <summary>
        /// Same as the start component, for the interruption end.
        /// </summary>
        [NonPersistent, Delayed]
        public TimeSpan? ServiceInterruptionEndTimeComponent
        {
            get
            {
                if (ServiceInterruptionEnd == null)
                    return null;

                return ServiceInterruptionEnd.Value.TimeOfDay;
            }
        }

        [DisplayName("No. of AffectedServices")]
        public int? NoOfAffectedServices
        {
            get { return noOfAffectedServices; }
            set { SetPropertyValue<int?>("NoOfAffectedServices", ref noOfAffectedServices, value); }
        }
                
        [DisplayName("Meter Reading")]
        public double? MeterReading
        {
            get { return meterReading; }
            set { SetPropertyValue<double?>("MeterReading", ref meterReading, value); }
        }

        [DisplayName("Quote Number")]
        public string QuoteNumber
        {
            get { return quoteNumber; }
            set { SetPropertyValue<string>("QuoteNumber", ref quoteNumber, value); }
        }

        [DisplayName("Invoice Number")]
        public string InvoiceNumber
        {
            get { return invoiceNumber; }
            set { SetPropertyValue<string>("InvoiceNumber", ref invoiceNumber, value); }
        }

        [DisplayName("Invoice Received Date")]
        public DateTime? InvoiceDate
        {
            get { return invoiceDate; }
            set { SetPropertyValue<DateTime?>("InvoiceDate", ref invoiceDate, value); }
        }

        [DisplayName("Start Time Of Job")]
        public DateTime? StartTimeOfJob
        {
            get { return startTimeOfJob; }
            set { SetPropertyValue<DateTime?>("StartTimeOfJob", ref startTimeOfJob, value); }
        }

        [DisplayName("End Time Of Job")]
        public DateTime? EndTimeOfJob
        {
            get { return endTimeOfJob; }
            set { SetPropertyValue<DateTime?>("EndTimeOfJob", ref endTimeOfJob, value); }
        }

        [DisplayName("Failure Code")]
        public string FailureCode
        {
            get { return failureCode; }
            set { SetPropertyValue<string>("FailureCode", ref failureCode, value); }
        }

        [DisplayName("Status")]
        public string Status
        {
            get { return status; }
            set { SetPropertyValue<string>("Status", ref status, value); }
        }
        #endregion

        #region Calculated
        /// <summary>
        /// Complete date minus inspection date, null if either is missing. It is negative when
        /// completion precedes inspection.
        /// </summary>
        [Delayed]
        [NonPersistent]
        public TimeSpan? ActualReactiveTime
        {
            get
            {
                if (InspectionDate != null &&
                    CompleteDate != null)
                {
                    return CompleteDate.Value - InspectionDate.Value;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Computes the same span as ActualReactiveTime, with the null cases checked one at a time.
        /// </summary>
        [Delayed]
        [NonPersistent]
        public TimeSpan? RectifyTime
        {
            get
            {
                if (CompleteDate == null)
                    return null;

                if (InspectionDate == null)
                    return null;
                
                if (CompleteDate != null && InspectionDate != null)
                    return CompleteDate.Value - InspectionDate.Value;
                return null;
            }
        }

        /// <summary>
        /// Gives 0 instead of null when a date is missing. Example: 1 day 6 hours gives 1800
        /// minutes.
        /// </summary>
        [DisplayName("Rectify Time (min)")]
        [NonPersistent]
        [Delayed("RectifyTime")]
        public double RectifyTimeMinutes
        {
            get
            {
                if (RectifyTime == null)
                    return 0.0;
                else
                    return RectifyTime.Value.TotalMinutes;
            }
        }

        
        /// <summary>
        /// The same span in hours, so the 1 day 6 hours example gives 30.
        /// </summary>
        [DisplayName("Rectify Time (hrs)")]
        [NonPersistent]
        [Delayed("RectifyTime")]
        public double RectifyTimeHours
        {
            get
            {
                if (RectifyTime == null)
                    return 0.0;
                else
                    return RectifyTime.Value.TotalHours;
            }
        }

        /// <summary>
        /// 1 when actual cost exceeds the estimate, -1 when it is below, and 0 when they are equal
        /// or either is missing. Example: estimate 100 and actual 120 give 1.
        /// </summary>
        [NonPersistent, Delayed]
        public int Trend
        {
            get
            {
                if (ActualCost == null || EstimatedCost == null)
                    return 0;

                if (ActualCost.Value > EstimatedCost.Value)
                    return 1;
                if (ActualCost.Value < EstimatedCost.Value)
                    return -1;
                return 0;
            }
        }

        /// <summary>
        /// Null until completed or without a due date. Otherwise only calendar dates are compared,
        /// so finishing at any time on the due day counts as achieved. Example: due at 09:00,
        /// completed at 22:00 the same day gives true.
        /// </summary>
        [NonPersistent, Delayed]
        public bool? PerformanceAchieved
        {
            get
            {
                if (IsCompleted == false)
                    return null;
                if (DueDate == null)
                    return null;
                // CompleteDate is known to hold a value here, because IsCompleted was checked
                // first.
                if (DueDate.Value.Date >= CompleteDate.Value.Date)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// End minus start, null unless both are set. An end before the start gives a negative
        /// span.
        /// </summary>
        [Delayed]
        [NonPersistent]
        public TimeSpan? InterruptionTime
        {
            get
            {
                if (ServiceInterruptionStart == null || ServiceInterruptionEnd == null)
                    return null;
                else
                    return ServiceInterruptionEnd.Value - ServiceInterruptionStart.Value;
            }
        }


        /// <summary>
        /// Example: a 90-minute interruption gives 1.5.
        /// </summary>
        [NonPersistent]
        [Delayed("InterruptionTime")]
        public double? InterruptionTimeHours
        {
            get
            {
                if (InterruptionTime == null)
                    return null;
                else
                    return InterruptionTime.Value.TotalHours;
            }
        }

        /// <summary>
        /// Unlike RectifyTimeMinutes, a missing span stays null here instead of becoming 0.
        /// </summary>
        [Delayed]
        [NonPersistent]
        public double? InterruptionTimeMinutes
        {
            get
            {
                if (InterruptionTime == null)
                    return null;
                else
                    return InterruptionTime.Value.TotalMinutes;
            }
        }

        /// <summary>
        /// Formats the order's asset category label and asset ID in brackets, as in "[label] -
        /// [id]". Without an order or asset it logs a warning and returns an empty string rather
        /// than null.
        /// </summary>
        [Delayed, NonPersistent]
        public string EventLocation
        {
            get
            {
                StringBuilder stringBuilder = new StringBuilder();
                if (this.WorkOrder != null && WorkOrder.Asset != null)
                {
                    stringBuilder.AppendFormat("[{0}] - [{1}]", WorkOrder.AssetCategoryLabel, WorkOrder.AssetID);
                }
                else
                {
                    logger.WarnFormat("Work Item {0} does not link with any work ticket", this.ID);
                }

                return stringBuilder.ToString();
            }
        }
        #endregion

        #region Custom (Temporary Use)
        
        /// <summary>
        /// Shared log4net logger for the class; EventLocation is the only member that writes to it.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(WorkItem));

        /// <summary>
        /// Compares calendar dates only, so completion on the inspection day passes. An error on
        /// the first check returns at once, so the future-date check is not reported as well.
        /// </summary>
        [SelfValidation(Ruleset="CompleteDate")]
        protected void ValidateCompleteDate( ValidationResults results)
        { 
            //Validate Completed Date
            if (this.CompleteDate != null && this.InspectionDate != null)
            {
                if (this.CompleteDate.Value.Date < this.InspectionDate.Value.Date)
                {
                    results.AddResult(new ValidationResult("Complete date value should be later than inspection date.", this, "CompleteDate", String.Empty, null));
                    return;
                }
            }

            //Validate Complete Date is not in the future

            if (this.CompleteDate != null)
            {
                // Uses the local clock's date, so a complete date later today still passes.
                if (this.CompleteDate.Value.Date > DateTime.Now.Date)
                {
                    results.AddResult(new ValidationResult("Complete date value should not be later than today's date.", this, "CompleteDate", String.Empty, null));
                }
            }
        }

        /// <summary>
        /// Does nothing without a planned activity. Otherwise a missing rate or quantity counts as
        /// 0. Example: rate 12.5 and quantity 4 give 50, and a missing rate gives 0, overwriting
        /// any earlier estimate.
        /// </summary>
        public void CalculateEstimateCost()
        {
            if (this.PlannedWorkActivity == null)
                return;

            double rate = PlannedRate == null ? 0.0 : PlannedRate.Value;
            double quantity = PlannedQuantity == null ? 0.0 : PlannedQuantity.Value;
            EstimatedCost = rate * quantity;
        }

        /// <summary>
        /// Same rule as CalculateEstimateCost, applied to the actual activity, rate and quantity.
        /// </summary>
        public void CalculateActualCost()
        {
            if (this.ActualWorkActivity == null)
                return ;

            double rate = ActualRate == null ? 0.0 : ActualRate.Value;
            double quantity = ActualQuantity == null ? 0.0 : ActualQuantity.Value;
            ActualCost = rate * quantity;
        }

        /// <summary>
        /// Unlike CalculateActualCost, a missing or zero quantity leaves ActualCost as stored, so a
        /// cost entered without a quantity is kept. Example: quantity 0 with a stored cost of 80
        /// keeps 80, while quantity 2 at rate 40 writes 80.
        /// </summary>
        public void CalculateActualCostOnLoad()
        {
            if (this.ActualWorkActivity == null)
                return;

            double rate = ActualRate == null ? 0.0 : ActualRate.Value;

            if(ActualQuantity == null || ActualQuantity == 0)
                return;

            double quantity = ActualQuantity == null ? 0.0 : ActualQuantity.Value;
            ActualCost = rate * quantity;
        }

        #endregion

    }
}

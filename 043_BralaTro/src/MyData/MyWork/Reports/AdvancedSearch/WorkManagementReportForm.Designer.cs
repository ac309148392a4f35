namespace MyData.MyWork.Reports.AdvancedSearch
{
    partial class WorkManagementReportForm
    {
        
        private System.ComponentModel.IContainer components;
        
        
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkManagementReportForm));
            this.crNotificationsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.notificationCustomerGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.notificationCustomerNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.notificationBusNumberGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.notificationHomeNumberGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.notificationMobileNumberGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.notificationFaxNumberGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.notificationEmail1GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.notificationEmail2GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.notificationHomeStreetNumberGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.notificationHomeStreetNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.notificationHomeSuburbGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.notificationHomeStateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.notificationHomePostGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.notificationBusStreetNumGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.notificationBusStreetNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.notificationBusSuburbGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.notificationBusStateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.notificationBusPostCodeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCRID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCrTimeOfReceived = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotificationCrCreatedByName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotificationCrReqeustType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotificationCrSourceType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotificationCrFileNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotificationCrDefectAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotificationCrDefectLocation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotificationCrRequestDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotificationCrInspectionDueDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotificationCrInspectionDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotificationCrActionNotRequired = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotificationCrResolutionDueTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCrAssignToContact = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAcknowledgementLetterSentDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAcknowledgementLetterSentByName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colResolutionLetterSentDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colResolutionLetterSentByName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDateOfNotified = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotifiedByName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSystemStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRequestSubType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExternalID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExternalType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotificationCrAccountNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotificationCrCostEstimate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.searchResultGridControl = new DevExpress.XtraGrid.GridControl();
            this.customerRequestStatusItemImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.statusImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.workOrderStatusItemImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.standardedCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.inspectionTypeImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.inspectionStatusItemImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.workOrderStatusImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.inspectionGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colInInspectionID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInInspectionType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTimeOfCreate1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInAssetCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionAssetAssetID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionAssetName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionAssetHierarchy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionAssetSuburb = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionAssetLocality = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionAssetClass = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionAssetSubClass = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionAssetType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionAssetSubType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionFinancialClass = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionFinancialSubClass = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionAssetSegment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionAssetZone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInRoadNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInRoadName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInLink = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colScheduledStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colScheduledDueDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInInspectionDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInInspectionPurchaseOrderID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSpecificInstructions = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectorName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectorContactNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectorComments = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEquipmentUsed1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEquipmentUsed2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEquipmentUsed3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCloseTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionAssetInspectionDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionAssetQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionEstimatedCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionFurtherWorkRequired = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionActualQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionActualCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionWeatherCondition = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionItemInvoiceNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionComments = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionAssetCreatedByName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionAssetCreatedByContact = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionInvoiceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQualityCheck = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionCheckListName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionExternalID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionGID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.billOfQuantityEntryGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn34 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn35 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn31 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn32 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn33 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEntryDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBOQType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMeasurementUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBoqAssetCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBoqAssetID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBoqSegment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBoqZone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBoqAssetName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBoqWorkItemID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBoqRoadName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBoqRoadNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColBoqAssetLink = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBoqAssetSuburb = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBoqAssetLocality = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBoqAssetClass = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBoqAssetSubClass = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBoqAssetFinancialClass = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBoqAssetFinancialSubClass = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBoqAssetType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBoqAssetSubType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBoqGLNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBoqJobNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBoqAssetHierarchy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.workActivityGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWaAssetCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWaWorkActivityName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWaUnitRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWaMeasurementUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWaDataGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWaCostCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGeneralLedger = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWaAnnualLOE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWaInventoryQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAveDailyProduction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCrewDays = new DevExpress.XtraGrid.Columns.GridColumn();
            this.workOrderGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWorkOrderID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTimeOfCreate2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAssetCategoryLable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWoAssetName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWoAssetID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContactName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWoHierarchy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWoZone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWoSegmentId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWoRoadName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWoRoadNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWoLink = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWoStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWoDueDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWoScheduledDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWoCompleteDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWoWorkDetails = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQAOfficer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWTExternalType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWTExternalID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWTChecklistName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWTCreatedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWTCreatedByContact = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWTInvoiceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWTCRMNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWOCustomStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWTCRID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWTgeneralLedgerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWOGID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.customerRequestGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCustomerRequestID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatusGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTimeOfCall = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRequestType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCrDefectLocation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAssignToContactName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAssignToContactNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRequestDescriptions = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCrInspectionDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReactiveInspectionComments = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCrCreateByName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCrActionNotRequired = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCrSourceType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFileNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCRMNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDefectAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.workItemGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWorkItemID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWIRoadName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWIRoadNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWILink = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWIAssetSuburb = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWIAssetLocality = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWIAssetClass = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWIAssetSubClass = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWIAssetType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWIAssetSubType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWIAssetFinancialClass = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWIAssetFinancialSubClass = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWOAuthorized = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWIInspectionID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContactName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkInstructions1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFieldComments1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colScheduledDate1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colScheduledEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colResponseTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDueDate1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLocalPriorityFactor1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCause = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCompleteDate1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsCompleted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlannedRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlannedUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlannedQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEstimatedCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActualRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActualUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActualQuantity1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWICostCodeActual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWICostCodePlanned = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWIGeneralLedgerActual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWIGnernalLedgerPlanned = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWIDataGroupActual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWIDataGroupPlanned = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActualCost1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuoteNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFailureCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJobStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJobEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAdditionalServiceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDefectLocation1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartChainage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEndChainage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActualLocation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActualStartChainage1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActualEndChainage1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPurchaseOrderID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPersonHour = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colwoCreateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colwiAssetAllocation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkTicketDetails = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCoordinateX = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCoordinateY = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWIExternalType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWIExternalID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWIMeterReading = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDuration = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWICreatedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWICreatedByContact = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWIQualityCheck = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWIChecklistName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWIInvoiceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWICRID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWICRMNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWIGeneralLedgerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWIWTCustomStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActualBOQ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlannedBOQ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.unitOfWork = new DevExpress.Xpo.UnitOfWork(this.components);
            this.workManagmenetReportFormLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.showNonAssetRecordCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.mainMenuBar = new DevExpress.XtraBars.Bar();
            this.profileListBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.profileListComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.loadProfileButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.removeProfileButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.profileNameEditItem = new DevExpress.XtraBars.BarEditItem();
            this.profileNameTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.saveProfileButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.fullScreenViewCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.statusBarItem = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.exportToDropDownButton1 = new Cysalix.Controls.GridControlExport.ExportToDropDownButton();
            this.chartGeneralOptionsButton1 = new Cysalix.Controls.PivotTableChartIntegration.ChartGeneralOptionsButton();
            this.reportDescriptionMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.generateReportButton = new DevExpress.XtraEditors.SimpleButton();
            this.columnCustomizationSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.selectNoneButton = new DevExpress.XtraEditors.SimpleButton();
            this.selectAllButton = new DevExpress.XtraEditors.SimpleButton();
            this.searchSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.applyFilterButton = new DevExpress.XtraEditors.SimpleButton();
            this.assetCategoryCheckedListBoxControl = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.gridControlFilterControl = new DevExpress.XtraEditors.FilterControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.selectAssetCategoryControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.showNonAssetRecordsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.setFilterControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.reportDescriptionLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciExportAndPreview = new DevExpress.XtraLayout.LayoutControlItem();
            this.generateReportLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPivotReport = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciApplyFilter = new DevExpress.XtraLayout.LayoutControlItem();
            this.xpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.crNotificationsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchResultGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerRequestStatusItemImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.workOrderStatusItemImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.standardedCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectionTypeImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectionStatusItemImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.workOrderStatusImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectionGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.billOfQuantityEntryGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.workActivityGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.workOrderGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerRequestGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.workItemGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitOfWork)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.workManagmenetReportFormLayoutControl)).BeginInit();
            this.workManagmenetReportFormLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.showNonAssetRecordCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.profileListComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.profileNameTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportDescriptionMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetCategoryCheckedListBoxControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectAssetCategoryControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.showNonAssetRecordsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.setFilterControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportDescriptionLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciExportAndPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.generateReportLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPivotReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciApplyFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // crNotificationsGridView
            // 
            this.crNotificationsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.notificationCustomerGridColumn,
            this.notificationCustomerNameGridColumn,
            this.notificationBusNumberGridColumn,
            this.notificationHomeNumberGridColumn,
            this.notificationMobileNumberGridColumn,
            this.notificationFaxNumberGridColumn,
            this.notificationEmail1GridColumn,
            this.notificationEmail2GridColumn,
            this.notificationHomeStreetNumberGridColumn,
            this.notificationHomeStreetNameGridColumn,
            this.notificationHomeSuburbGridColumn,
            this.notificationHomeStateGridColumn,
            this.notificationHomePostGridColumn,
            this.notificationBusStreetNumGridColumn,
            this.notificationBusStreetNameGridColumn,
            this.notificationBusSuburbGridColumn,
            this.notificationBusStateGridColumn,
            this.notificationBusPostCodeGridColumn,
            this.colCRID,
            this.colCrTimeOfReceived,
            this.colNotificationCrCreatedByName,
            this.colNotificationCrReqeustType,
            this.colNotificationCrSourceType,
            this.colNotificationCrFileNumber,
            this.colNotificationCrDefectAddress,
            this.colNotificationCrDefectLocation,
            this.colNotificationCrRequestDescription,
            this.colNotificationCrInspectionDueDate,
            this.colNotificationCrInspectionDate,
            this.colNotificationCrActionNotRequired,
            this.colNotificationCrResolutionDueTime,
            this.colCrAssignToContact,
            this.colAcknowledgementLetterSentDateTime,
            this.colAcknowledgementLetterSentByName,
            this.colResolutionLetterSentDateTime,
            this.colResolutionLetterSentByName,
            this.colDateOfNotified,
            this.colNotifiedByName,
            this.colSystemStatus,
            this.colCustomStatus,
            this.colRequestSubType,
            this.colExternalID,
            this.colExternalType,
            this.gridColumn6,
            this.colNotificationCrAccountNumber,
            this.colNotificationCrCostEstimate});
            this.crNotificationsGridView.GridControl = this.searchResultGridControl;
            this.crNotificationsGridView.Name = "crNotificationsGridView";
            this.crNotificationsGridView.OptionsBehavior.Editable = false;
            this.crNotificationsGridView.OptionsDetail.EnableMasterViewMode = false;
            this.crNotificationsGridView.OptionsView.ColumnAutoWidth = false;
            // 
            // notificationCustomerGridColumn
            // 
            this.notificationCustomerGridColumn.Caption = "Customer ID";
            this.notificationCustomerGridColumn.FieldName = "Customer.ID";
            this.notificationCustomerGridColumn.Name = "notificationCustomerGridColumn";
            this.notificationCustomerGridColumn.OptionsColumn.AllowEdit = false;
            // 
            // notificationCustomerNameGridColumn
            // 
            this.notificationCustomerNameGridColumn.Caption = "Customer Name";
            this.notificationCustomerNameGridColumn.FieldName = "Customer.Name";
            this.notificationCustomerNameGridColumn.Name = "notificationCustomerNameGridColumn";
            this.notificationCustomerNameGridColumn.Visible = true;
            this.notificationCustomerNameGridColumn.VisibleIndex = 0;
            // 
            // notificationBusNumberGridColumn
            // 
            this.notificationBusNumberGridColumn.Caption = "Business Number";
            this.notificationBusNumberGridColumn.FieldName = "Customer.BusinessNumber";
            this.notificationBusNumberGridColumn.Name = "notificationBusNumberGridColumn";
            // 
            // notificationHomeNumberGridColumn
            // 
            this.notificationHomeNumberGridColumn.Caption = "Home Number";
            this.notificationHomeNumberGridColumn.FieldName = "Customer.HomeNumber";
            this.notificationHomeNumberGridColumn.Name = "notificationHomeNumberGridColumn";
            // 
            // notificationMobileNumberGridColumn
            // 
            this.notificationMobileNumberGridColumn.Caption = "Mobile Number";
            this.notificationMobileNumberGridColumn.FieldName = "Customer.MobileNumber";
            this.notificationMobileNumberGridColumn.Name = "notificationMobileNumberGridColumn";
            // 
            // notificationFaxNumberGridColumn
            // 
            this.notificationFaxNumberGridColumn.Caption = "Fax Number";
            this.notificationFaxNumberGridColumn.FieldName = "Customer.FaxNumber";
            this.notificationFaxNumberGridColumn.Name = "notificationFaxNumberGridColumn";
            // 
            // notificationEmail1GridColumn
            // 
            this.notificationEmail1GridColumn.Caption = "Email Address 1";
            this.notificationEmail1GridColumn.FieldName = "Customer.EmailAddress1";
            this.notificationEmail1GridColumn.Name = "notificationEmail1GridColumn";
            this.notificationEmail1GridColumn.Visible = true;
            this.notificationEmail1GridColumn.VisibleIndex = 1;
            // 
            // notificationEmail2GridColumn
            // 
            this.notificationEmail2GridColumn.Caption = "Email Address 2";
            this.notificationEmail2GridColumn.FieldName = "Customer.EmailAddress2";
            this.notificationEmail2GridColumn.Name = "notificationEmail2GridColumn";
            // 
            // notificationHomeStreetNumberGridColumn
            // 
            this.notificationHomeStreetNumberGridColumn.Caption = "Home Street Number";
            this.notificationHomeStreetNumberGridColumn.FieldName = "Customer.HomeStreetNumber";
            this.notificationHomeStreetNumberGridColumn.Name = "notificationHomeStreetNumberGridColumn";
            // 
            // notificationHomeStreetNameGridColumn
            // 
            this.notificationHomeStreetNameGridColumn.Caption = "Home Street Name";
            this.notificationHomeStreetNameGridColumn.FieldName = "Customer.HomeStreetName";
            this.notificationHomeStreetNameGridColumn.Name = "notificationHomeStreetNameGridColumn";
            // 
            // notificationHomeSuburbGridColumn
            // 
            this.notificationHomeSuburbGridColumn.Caption = "Home Suburb";
            this.notificationHomeSuburbGridColumn.FieldName = "Customer.HomeSuburb";
            this.notificationHomeSuburbGridColumn.Name = "notificationHomeSuburbGridColumn";
            // 
            // notificationHomeStateGridColumn
            // 
            this.notificationHomeStateGridColumn.Caption = "Home State";
            this.notificationHomeStateGridColumn.FieldName = "Customer.HomeState";
            this.notificationHomeStateGridColumn.Name = "notificationHomeStateGridColumn";
            // 
            // notificationHomePostGridColumn
            // 
            this.notificationHomePostGridColumn.Caption = "Home Post Code";
            this.notificationHomePostGridColumn.FieldName = "Customer.HomePostCode";
            this.notificationHomePostGridColumn.Name = "notificationHomePostGridColumn";
            // 
            // notificationBusStreetNumGridColumn
            // 
            this.notificationBusStreetNumGridColumn.Caption = "Business Street Number";
            this.notificationBusStreetNumGridColumn.FieldName = "Customer.BusinessStreetNumber";
            this.notificationBusStreetNumGridColumn.Name = "notificationBusStreetNumGridColumn";
            // 
            // notificationBusStreetNameGridColumn
            // 
            this.notificationBusStreetNameGridColumn.Caption = "Business Street Name";
            this.notificationBusStreetNameGridColumn.FieldName = "Customer.BusinessStreetName";
            this.notificationBusStreetNameGridColumn.Name = "notificationBusStreetNameGridColumn";
            // 
            // notificationBusSuburbGridColumn
            // 
            this.notificationBusSuburbGridColumn.Caption = "Business Suburb";
            this.notificationBusSuburbGridColumn.FieldName = "Customer.BusinessSuburb";
            this.notificationBusSuburbGridColumn.Name = "notificationBusSuburbGridColumn";
            // 
            // notificationBusStateGridColumn
            // 
            this.notificationBusStateGridColumn.Caption = "Business State";
            this.notificationBusStateGridColumn.FieldName = "Customer.BusinessState";
            this.notificationBusStateGridColumn.Name = "notificationBusStateGridColumn";
            // 
            // notificationBusPostCodeGridColumn
            // 
            this.notificationBusPostCodeGridColumn.Caption = "Business Post Code";
            this.notificationBusPostCodeGridColumn.FieldName = "Customer.BusinessPostCode";
            this.notificationBusPostCodeGridColumn.Name = "notificationBusPostCodeGridColumn";
            // 
            // colCRID
            // 
            this.colCRID.Caption = "Customer Request ID";
            this.colCRID.FieldName = "CustomerRequest.ID";
            this.colCRID.Name = "colCRID";
            this.colCRID.Visible = true;
            this.colCRID.VisibleIndex = 8;
            // 
            // colCrTimeOfReceived
            // 
            this.colCrTimeOfReceived.Caption = "Time of Received";
            this.colCrTimeOfReceived.FieldName = "CustomerRequest.TimeOfReceived";
            this.colCrTimeOfReceived.Name = "colCrTimeOfReceived";
            this.colCrTimeOfReceived.Visible = true;
            this.colCrTimeOfReceived.VisibleIndex = 9;
            // 
            // colNotificationCrCreatedByName
            // 
            this.colNotificationCrCreatedByName.Caption = "Created By";
            this.colNotificationCrCreatedByName.FieldName = "CustomerRequest.CreatedByName";
            this.colNotificationCrCreatedByName.Name = "colNotificationCrCreatedByName";
            this.colNotificationCrCreatedByName.Visible = true;
            this.colNotificationCrCreatedByName.VisibleIndex = 11;
            // 
            // colNotificationCrReqeustType
            // 
            this.colNotificationCrReqeustType.Caption = "Request Type";
            this.colNotificationCrReqeustType.FieldName = "CustomerRequest.RequestType";
            this.colNotificationCrReqeustType.Name = "colNotificationCrReqeustType";
            this.colNotificationCrReqeustType.Visible = true;
            this.colNotificationCrReqeustType.VisibleIndex = 12;
            // 
            // colNotificationCrSourceType
            // 
            this.colNotificationCrSourceType.Caption = "Source Type";
            this.colNotificationCrSourceType.FieldName = "CustomerRequest.SourceType";
            this.colNotificationCrSourceType.Name = "colNotificationCrSourceType";
            this.colNotificationCrSourceType.Visible = true;
            this.colNotificationCrSourceType.VisibleIndex = 13;
            // 
            // colNotificationCrFileNumber
            // 
            this.colNotificationCrFileNumber.Caption = "File Number";
            this.colNotificationCrFileNumber.FieldName = "CustomerRequest.FileNumber";
            this.colNotificationCrFileNumber.Name = "colNotificationCrFileNumber";
            this.colNotificationCrFileNumber.Visible = true;
            this.colNotificationCrFileNumber.VisibleIndex = 15;
            // 
            // colNotificationCrDefectAddress
            // 
            this.colNotificationCrDefectAddress.Caption = "Defect Address";
            this.colNotificationCrDefectAddress.FieldName = "CustomerRequest.DefectAddress";
            this.colNotificationCrDefectAddress.Name = "colNotificationCrDefectAddress";
            this.colNotificationCrDefectAddress.Visible = true;
            this.colNotificationCrDefectAddress.VisibleIndex = 14;
            // 
            // colNotificationCrDefectLocation
            // 
            this.colNotificationCrDefectLocation.Caption = "Defect Location";
            this.colNotificationCrDefectLocation.FieldName = "CustomerRequest.DefectLocation";
            this.colNotificationCrDefectLocation.Name = "colNotificationCrDefectLocation";
            this.colNotificationCrDefectLocation.Visible = true;
            this.colNotificationCrDefectLocation.VisibleIndex = 16;
            // 
            // colNotificationCrRequestDescription
            // 
            this.colNotificationCrRequestDescription.Caption = "Request Description";
            this.colNotificationCrRequestDescription.FieldName = "CustomerRequest.RequestDescription";
            this.colNotificationCrRequestDescription.Name = "colNotificationCrRequestDescription";
            this.colNotificationCrRequestDescription.Visible = true;
            this.colNotificationCrRequestDescription.VisibleIndex = 17;
            // 
            // colNotificationCrInspectionDueDate
            // 
            this.colNotificationCrInspectionDueDate.Caption = "Inspection Due Date";
            this.colNotificationCrInspectionDueDate.FieldName = "CustomerRequest.InspectionDueTime";
            this.colNotificationCrInspectionDueDate.Name = "colNotificationCrInspectionDueDate";
            // 
            // colNotificationCrInspectionDate
            // 
            this.colNotificationCrInspectionDate.Caption = "Inspection Date";
            this.colNotificationCrInspectionDate.FieldName = "CustomerRequest.InspectionDate";
            this.colNotificationCrInspectionDate.Name = "colNotificationCrInspectionDate";
            // 
            // colNotificationCrActionNotRequired
            // 
            this.colNotificationCrActionNotRequired.Caption = "Action Not Required";
            this.colNotificationCrActionNotRequired.FieldName = "CustomerRequest.ActionNotRequired";
            this.colNotificationCrActionNotRequired.Name = "colNotificationCrActionNotRequired";
            // 
            // colNotificationCrResolutionDueTime
            // 
            this.colNotificationCrResolutionDueTime.Caption = "Resolution Due Date";
            this.colNotificationCrResolutionDueTime.FieldName = "CustomerRequest.ResolutionDueTime";
            this.colNotificationCrResolutionDueTime.Name = "colNotificationCrResolutionDueTime";
            // 
            // colCrAssignToContact
            // 
            this.colCrAssignToContact.Caption = "Assign to Contact";
            this.colCrAssignToContact.FieldName = "CustomerRequest.ContactName";
            this.colCrAssignToContact.Name = "colCrAssignToContact";
            this.colCrAssignToContact.Visible = true;
            this.colCrAssignToContact.VisibleIndex = 10;
            // 
            // colAcknowledgementLetterSentDateTime
            // 
            this.colAcknowledgementLetterSentDateTime.Caption = "Acknowledgement Letter Sent Date Time";
            this.colAcknowledgementLetterSentDateTime.FieldName = "AcknowledgementLetterSentDateTime";
            this.colAcknowledgementLetterSentDateTime.Name = "colAcknowledgementLetterSentDateTime";
            this.colAcknowledgementLetterSentDateTime.Visible = true;
            this.colAcknowledgementLetterSentDateTime.VisibleIndex = 2;
            // 
            // colAcknowledgementLetterSentByName
            // 
            this.colAcknowledgementLetterSentByName.Caption = "Acknowledgement Letter Sent By";
            this.colAcknowledgementLetterSentByName.FieldName = "AcknowledgementLetterSentByName";
            this.colAcknowledgementLetterSentByName.Name = "colAcknowledgementLetterSentByName";
            this.colAcknowledgementLetterSentByName.Visible = true;
            this.colAcknowledgementLetterSentByName.VisibleIndex = 3;
            // 
            // colResolutionLetterSentDateTime
            // 
            this.colResolutionLetterSentDateTime.Caption = "Resolution Letter Sent Date Time";
            this.colResolutionLetterSentDateTime.FieldName = "ResolutionLetterSentDateTime";
            this.colResolutionLetterSentDateTime.Name = "colResolutionLetterSentDateTime";
            this.colResolutionLetterSentDateTime.Visible = true;
            this.colResolutionLetterSentDateTime.VisibleIndex = 4;
            // 
            // colResolutionLetterSentByName
            // 
            this.colResolutionLetterSentByName.Caption = "Resolution Letter Sent By Name";
            this.colResolutionLetterSentByName.FieldName = "ResolutionLetterSentByName";
            this.colResolutionLetterSentByName.Name = "colResolutionLetterSentByName";
            this.colResolutionLetterSentByName.Visible = true;
            this.colResolutionLetterSentByName.VisibleIndex = 5;
            // 
            // colDateOfNotified
            // 
            this.colDateOfNotified.Caption = "Date Of Closed";
            this.colDateOfNotified.FieldName = "DateOfNotified";
            this.colDateOfNotified.Name = "colDateOfNotified";
            this.colDateOfNotified.Visible = true;
            this.colDateOfNotified.VisibleIndex = 6;
            // 
            // colNotifiedByName
            // 
            this.colNotifiedByName.Caption = "Closed By Name";
            this.colNotifiedByName.FieldName = "NotifiedByName";
            this.colNotifiedByName.Name = "colNotifiedByName";
            this.colNotifiedByName.Visible = true;
            this.colNotifiedByName.VisibleIndex = 7;
            // 
            // colSystemStatus
            // 
            this.colSystemStatus.Caption = "System Status";
            this.colSystemStatus.FieldName = "CustomerRequest.Status";
            this.colSystemStatus.Name = "colSystemStatus";
            // 
            // colCustomStatus
            // 
            this.colCustomStatus.Caption = "Status";
            this.colCustomStatus.FieldName = "CustomerRequest.CustomStatus";
            this.colCustomStatus.Name = "colCustomStatus";
            // 
            // colRequestSubType
            // 
            this.colRequestSubType.Caption = "Request Sub-type";
            this.colRequestSubType.CustomizationCaption = "Request Sub-type";
            this.colRequestSubType.FieldName = "CustomerRequest.RequestSubType";
            this.colRequestSubType.Name = "colRequestSubType";
            // 
            // colExternalID
            // 
            this.colExternalID.Caption = "External ID";
            this.colExternalID.CustomizationCaption = "External ID";
            this.colExternalID.FieldName = "ExternalID";
            this.colExternalID.Name = "colExternalID";
            this.colExternalID.OptionsColumn.AllowEdit = false;
            this.colExternalID.OptionsColumn.ReadOnly = true;
            // 
            // colExternalType
            // 
            this.colExternalType.Caption = "External Type";
            this.colExternalType.CustomizationCaption = "External Type";
            this.colExternalType.FieldName = "ExternalType";
            this.colExternalType.Name = "colExternalType";
            this.colExternalType.OptionsColumn.AllowEdit = false;
            this.colExternalType.OptionsColumn.ReadOnly = true;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "CRM Number";
            this.gridColumn6.FieldName = "CustomerRequest.CRMNumber";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // colNotificationCrAccountNumber
            // 
            this.colNotificationCrAccountNumber.Caption = "Account Number";
            this.colNotificationCrAccountNumber.FieldName = "CustomerRequest.AccountNumber";
            this.colNotificationCrAccountNumber.Name = "colNotificationCrAccountNumber";
            // 
            // colNotificationCrCostEstimate
            // 
            this.colNotificationCrCostEstimate.Caption = "Cost Estimate";
            this.colNotificationCrCostEstimate.FieldName = "CustomerRequest.CostEstimate";
            this.colNotificationCrCostEstimate.Name = "colNotificationCrCostEstimate";
            // 
            // searchResultGridControl
            // 
            this.searchResultGridControl.Location = new System.Drawing.Point(224, 212);
            this.searchResultGridControl.MainView = this.crNotificationsGridView;
            this.searchResultGridControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.searchResultGridControl.Name = "searchResultGridControl";
            this.searchResultGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.customerRequestStatusItemImageComboBox,
            this.workOrderStatusItemImageComboBox,
            this.standardedCheckEdit,
            this.inspectionTypeImageComboBox,
            this.inspectionStatusItemImageComboBox,
            this.workOrderStatusImageComboBox,
            this.repositoryItemCheckEdit1});
            this.searchResultGridControl.Size = new System.Drawing.Size(826, 332);
            this.searchResultGridControl.TabIndex = 5;
            this.searchResultGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.crNotificationsGridView,
            this.inspectionGridView,
            this.billOfQuantityEntryGridView,
            this.workActivityGridView,
            this.workOrderGridView,
            this.customerRequestGridView,
            this.workItemGridView});
            // 
            // customerRequestStatusItemImageComboBox
            // 
            this.customerRequestStatusItemImageComboBox.AutoHeight = false;
            this.customerRequestStatusItemImageComboBox.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Created", WorkManagementProcessStatus.CustomerRequestCreated, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("In Process", WorkManagementProcessStatus.CustomerRequestInprocess, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Closed", WorkManagementProcessStatus.CustomerRequestClosed, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Reopen", WorkManagementProcessStatus.CustomerRequestReopen, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Action Not Required", WorkManagementProcessStatus.ActionInspectionPlanned, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Inspection Planned", WorkManagementProcessStatus.InspectionInprocess, 1)});
            this.customerRequestStatusItemImageComboBox.Name = "customerRequestStatusItemImageComboBox";
            this.customerRequestStatusItemImageComboBox.SmallImages = this.statusImageCollection;
            // 
            // statusImageCollection
            // 
            this.statusImageCollection.ImageSize = new System.Drawing.Size(12, 12);
            this.statusImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("statusImageCollection.ImageStream")));
            // 
            // workOrderStatusItemImageComboBox
            // 
            this.workOrderStatusItemImageComboBox.AutoHeight = false;
            this.workOrderStatusItemImageComboBox.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("In Process", WorkManagementProcessStatus.WorkItemInProcess, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Overdue", WorkManagementProcessStatus.WorkItemOverdue, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Completed", WorkManagementProcessStatus.WorkItemCompleted, 1)});
            this.workOrderStatusItemImageComboBox.Name = "workOrderStatusItemImageComboBox";
            this.workOrderStatusItemImageComboBox.SmallImages = this.statusImageCollection;
            // 
            // standardedCheckEdit
            // 
            this.standardedCheckEdit.AutoHeight = false;
            this.standardedCheckEdit.Caption = "Check";
            this.standardedCheckEdit.Name = "standardedCheckEdit";
            this.standardedCheckEdit.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // inspectionTypeImageComboBox
            // 
            this.inspectionTypeImageComboBox.AutoHeight = false;
            this.inspectionTypeImageComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.inspectionTypeImageComboBox.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Proactive", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Reactive", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Other", 99, -1)});
            this.inspectionTypeImageComboBox.Name = "inspectionTypeImageComboBox";
            // 
            // inspectionStatusItemImageComboBox
            // 
            this.inspectionStatusItemImageComboBox.AutoHeight = false;
            this.inspectionStatusItemImageComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.inspectionStatusItemImageComboBox.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Created", WorkManagementProcessStatus.InspectionCreated, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("In Process", WorkManagementProcessStatus.InspectionInprocess, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Reopen", WorkManagementProcessStatus.InspectionReopen, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Closed", WorkManagementProcessStatus.InspectionClosed, 2)});
            this.inspectionStatusItemImageComboBox.Name = "inspectionStatusItemImageComboBox";
            this.inspectionStatusItemImageComboBox.SmallImages = this.statusImageCollection;
            // 
            // workOrderStatusImageComboBox
            // 
            this.workOrderStatusImageComboBox.AutoHeight = false;
            this.workOrderStatusImageComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.workOrderStatusImageComboBox.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Created", WorkManagementProcessStatus.WorkOrderCreated, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("In Process", WorkManagementProcessStatus.WorkOrderInprocess, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Completed", WorkManagementProcessStatus.WorkOrderClosed, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Reopen", WorkManagementProcessStatus.WorkOrderReopen, 1)});
            this.workOrderStatusImageComboBox.Name = "workOrderStatusImageComboBox";
            this.workOrderStatusImageComboBox.SmallImages = this.statusImageCollection;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Caption = "Check";
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // inspectionGridView
            // 
            this.inspectionGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInInspectionID,
            this.colInspectionName,
            this.colInInspectionType,
            this.colInStatus,
            this.colTimeOfCreate1,
            this.colInAssetCategory,
            this.colInspectionAssetAssetID,
            this.colInspectionAssetName,
            this.colInspectionAssetHierarchy,
            this.colInspectionAssetSuburb,
            this.colInspectionAssetLocality,
            this.colInspectionAssetClass,
            this.colInspectionAssetSubClass,
            this.colInspectionAssetType,
            this.colInspectionAssetSubType,
            this.colInspectionFinancialClass,
            this.colInspectionFinancialSubClass,
            this.colInspectionAssetSegment,
            this.colInspectionAssetZone,
            this.colInRoadNumber,
            this.colInRoadName,
            this.colInLink,
            this.colScheduledStartDate,
            this.colScheduledDueDate,
            this.colInInspectionDate,
            this.colInInspectionPurchaseOrderID,
            this.colSpecificInstructions,
            this.colInspectorName,
            this.colInspectorContactNumber,
            this.colInspectorComments,
            this.colEquipmentUsed1,
            this.colEquipmentUsed2,
            this.colEquipmentUsed3,
            this.colCloseTime,
            this.colInspectionAssetInspectionDate,
            this.colInspectionAssetQuantity,
            this.colInspectionEstimatedCost,
            this.colInspectionFurtherWorkRequired,
            this.colInspectionActualQuantity,
            this.colInspectionActualCost,
            this.colInspectionWeatherCondition,
            this.colInspectionItemInvoiceNo,
            this.colInspectionComments,
            this.colInspectionAssetCreatedByName,
            this.colInspectionAssetCreatedByContact,
            this.colInspectionInvoiceNumber,
            this.colQualityCheck,
            this.colInspectionCheckListName,
            this.colInspectionExternalID,
            this.colInspectionGID});
            this.inspectionGridView.GridControl = this.searchResultGridControl;
            this.inspectionGridView.Name = "inspectionGridView";
            this.inspectionGridView.OptionsDetail.EnableMasterViewMode = false;
            this.inspectionGridView.OptionsView.ColumnAutoWidth = false;
            this.inspectionGridView.OptionsView.ShowIndicator = false;
            // 
            // colInInspectionID
            // 
            this.colInInspectionID.Caption = "Inspection ID";
            this.colInInspectionID.FieldName = "Inspections.ID";
            this.colInInspectionID.Name = "colInInspectionID";
            this.colInInspectionID.OptionsColumn.AllowEdit = false;
            this.colInInspectionID.Visible = true;
            this.colInInspectionID.VisibleIndex = 0;
            // 
            // colInspectionName
            // 
            this.colInspectionName.Caption = "Inspection Name";
            this.colInspectionName.FieldName = "Inspections.InspectionName";
            this.colInspectionName.Name = "colInspectionName";
            this.colInspectionName.Visible = true;
            this.colInspectionName.VisibleIndex = 1;
            // 
            // colInInspectionType
            // 
            this.colInInspectionType.Caption = "Inspection Type";
            this.colInInspectionType.FieldName = "Inspections.InspectionType";
            this.colInInspectionType.Name = "colInInspectionType";
            this.colInInspectionType.Visible = true;
            this.colInInspectionType.VisibleIndex = 2;
            this.colInInspectionType.Width = 89;
            // 
            // colInStatus
            // 
            this.colInStatus.Caption = "Status";
            this.colInStatus.ColumnEdit = this.inspectionStatusItemImageComboBox;
            this.colInStatus.FieldName = "Inspections.Status";
            this.colInStatus.Name = "colInStatus";
            this.colInStatus.OptionsColumn.AllowEdit = false;
            this.colInStatus.Visible = true;
            this.colInStatus.VisibleIndex = 3;
            this.colInStatus.Width = 43;
            // 
            // colTimeOfCreate1
            // 
            this.colTimeOfCreate1.Caption = "Time Of Create";
            this.colTimeOfCreate1.FieldName = "Inspections.TimeOfCreate";
            this.colTimeOfCreate1.Name = "colTimeOfCreate1";
            this.colTimeOfCreate1.Visible = true;
            this.colTimeOfCreate1.VisibleIndex = 4;
            // 
            // colInAssetCategory
            // 
            this.colInAssetCategory.Caption = "Asset Category";
            this.colInAssetCategory.FieldName = "Assets.AssetCategoryLabel";
            this.colInAssetCategory.Name = "colInAssetCategory";
            this.colInAssetCategory.OptionsColumn.AllowEdit = false;
            this.colInAssetCategory.Visible = true;
            this.colInAssetCategory.VisibleIndex = 5;
            // 
            // colInspectionAssetAssetID
            // 
            this.colInspectionAssetAssetID.Caption = "Asset ID";
            this.colInspectionAssetAssetID.FieldName = "Assets.AssetID";
            this.colInspectionAssetAssetID.Name = "colInspectionAssetAssetID";
            this.colInspectionAssetAssetID.Visible = true;
            this.colInspectionAssetAssetID.VisibleIndex = 6;
            // 
            // colInspectionAssetName
            // 
            this.colInspectionAssetName.Caption = "Asset Name";
            this.colInspectionAssetName.FieldName = "Assets.AssetName";
            this.colInspectionAssetName.Name = "colInspectionAssetName";
            this.colInspectionAssetName.Visible = true;
            this.colInspectionAssetName.VisibleIndex = 7;
            // 
            // colInspectionAssetHierarchy
            // 
            this.colInspectionAssetHierarchy.Caption = "Asset Hierarchy";
            this.colInspectionAssetHierarchy.FieldName = "Assets.Hierarchy";
            this.colInspectionAssetHierarchy.Name = "colInspectionAssetHierarchy";
            // 
            // colInspectionAssetSuburb
            // 
            this.colInspectionAssetSuburb.Caption = "Asset Suburb";
            this.colInspectionAssetSuburb.FieldName = "Assets.Suburb";
            this.colInspectionAssetSuburb.Name = "colInspectionAssetSuburb";
            // 
            // colInspectionAssetLocality
            // 
            this.colInspectionAssetLocality.Caption = "Asset Locality";
            this.colInspectionAssetLocality.FieldName = "Assets.Locality";
            this.colInspectionAssetLocality.Name = "colInspectionAssetLocality";
            // 
            // colInspectionAssetClass
            // 
            this.colInspectionAssetClass.Caption = "Asset Class";
            this.colInspectionAssetClass.FieldName = "Assets.AssetClass";
            this.colInspectionAssetClass.Name = "colInspectionAssetClass";
            // 
            // colInspectionAssetSubClass
            // 
            this.colInspectionAssetSubClass.Caption = "Asset Sub Class";
            this.colInspectionAssetSubClass.FieldName = "Assets.AssetSubClass";
            this.colInspectionAssetSubClass.Name = "colInspectionAssetSubClass";
            // 
            // colInspectionAssetType
            // 
            this.colInspectionAssetType.Caption = "Asset Type";
            this.colInspectionAssetType.FieldName = "Assets.AssetType";
            this.colInspectionAssetType.Name = "colInspectionAssetType";
            // 
            // colInspectionAssetSubType
            // 
            this.colInspectionAssetSubType.Caption = "Asset Sub Type";
            this.colInspectionAssetSubType.FieldName = "Assets.AssetSubType";
            this.colInspectionAssetSubType.Name = "colInspectionAssetSubType";
            // 
            // colInspectionFinancialClass
            // 
            this.colInspectionFinancialClass.Caption = "Financial Class";
            this.colInspectionFinancialClass.FieldName = "Assets.FinancialClass";
            this.colInspectionFinancialClass.Name = "colInspectionFinancialClass";
            // 
            // colInspectionFinancialSubClass
            // 
            this.colInspectionFinancialSubClass.Caption = "Financial Sub Class";
            this.colInspectionFinancialSubClass.FieldName = "Assets.FinancialSubClass";
            this.colInspectionFinancialSubClass.Name = "colInspectionFinancialSubClass";
            // 
            // colInspectionAssetSegment
            // 
            this.colInspectionAssetSegment.Caption = "Segment / Amenity";
            this.colInspectionAssetSegment.FieldName = "Assets.SegmentID";
            this.colInspectionAssetSegment.Name = "colInspectionAssetSegment";
            // 
            // colInspectionAssetZone
            // 
            this.colInspectionAssetZone.Caption = "Asset Zone";
            this.colInspectionAssetZone.FieldName = "Assets.Zone";
            this.colInspectionAssetZone.Name = "colInspectionAssetZone";
            // 
            // colInRoadNumber
            // 
            this.colInRoadNumber.Caption = "Road Number";
            this.colInRoadNumber.FieldName = "Assets.RoadNumber";
            this.colInRoadNumber.Name = "colInRoadNumber";
            this.colInRoadNumber.Visible = true;
            this.colInRoadNumber.VisibleIndex = 8;
            // 
            // colInRoadName
            // 
            this.colInRoadName.Caption = "Road Name";
            this.colInRoadName.FieldName = "Assets.RoadName";
            this.colInRoadName.Name = "colInRoadName";
            this.colInRoadName.Visible = true;
            this.colInRoadName.VisibleIndex = 9;
            // 
            // colInLink
            // 
            this.colInLink.Caption = "Link";
            this.colInLink.FieldName = "Assets.Link";
            this.colInLink.Name = "colInLink";
            this.colInLink.Visible = true;
            this.colInLink.VisibleIndex = 10;
            // 
            // colScheduledStartDate
            // 
            this.colScheduledStartDate.Caption = "Scheduled Start Date";
            this.colScheduledStartDate.FieldName = "Inspections.ScheduledStartDate";
            this.colScheduledStartDate.Name = "colScheduledStartDate";
            this.colScheduledStartDate.Visible = true;
            this.colScheduledStartDate.VisibleIndex = 11;
            // 
            // colScheduledDueDate
            // 
            this.colScheduledDueDate.Caption = "Scheduled Due Date";
            this.colScheduledDueDate.FieldName = "Inspections.ScheduledDueDate";
            this.colScheduledDueDate.Name = "colScheduledDueDate";
            this.colScheduledDueDate.Visible = true;
            this.colScheduledDueDate.VisibleIndex = 12;
            // 
            // colInInspectionDate
            // 
            this.colInInspectionDate.Caption = "Inspection Start Date";
            this.colInInspectionDate.FieldName = "Inspections.InspectionStartDate";
            this.colInInspectionDate.Name = "colInInspectionDate";
            this.colInInspectionDate.Width = 88;
            // 
            // colInInspectionPurchaseOrderID
            // 
            this.colInInspectionPurchaseOrderID.Caption = "Purchase Order ID";
            this.colInInspectionPurchaseOrderID.FieldName = "Inspections.PurchaseOrderId";
            this.colInInspectionPurchaseOrderID.Name = "colInInspectionPurchaseOrderID";
            // 
            // colSpecificInstructions
            // 
            this.colSpecificInstructions.Caption = "Specific Instructions";
            this.colSpecificInstructions.FieldName = "Inspections.SpecificInstructions";
            this.colSpecificInstructions.Name = "colSpecificInstructions";
            // 
            // colInspectorName
            // 
            this.colInspectorName.Caption = "Inspector Name";
            this.colInspectorName.FieldName = "Inspections.InspectorName";
            this.colInspectorName.Name = "colInspectorName";
            this.colInspectorName.Visible = true;
            this.colInspectorName.VisibleIndex = 13;
            // 
            // colInspectorContactNumber
            // 
            this.colInspectorContactNumber.Caption = "Inspector Contact Number";
            this.colInspectorContactNumber.FieldName = "Inspections.InspectorContactNumber";
            this.colInspectorContactNumber.Name = "colInspectorContactNumber";
            this.colInspectorContactNumber.Visible = true;
            this.colInspectorContactNumber.VisibleIndex = 14;
            // 
            // colInspectorComments
            // 
            this.colInspectorComments.Caption = "Inspector Comments";
            this.colInspectorComments.FieldName = "Inspections.InspectorComments";
            this.colInspectorComments.Name = "colInspectorComments";
            // 
            // colEquipmentUsed1
            // 
            this.colEquipmentUsed1.Caption = "Equipment Used1";
            this.colEquipmentUsed1.FieldName = "Inspections.EquipmentUsed1";
            this.colEquipmentUsed1.Name = "colEquipmentUsed1";
            // 
            // colEquipmentUsed2
            // 
            this.colEquipmentUsed2.Caption = "Equipment Used2";
            this.colEquipmentUsed2.FieldName = "Inspections.EquipmentUsed2";
            this.colEquipmentUsed2.Name = "colEquipmentUsed2";
            // 
            // colEquipmentUsed3
            // 
            this.colEquipmentUsed3.Caption = "Equipment Used3";
            this.colEquipmentUsed3.FieldName = "Inspections.EquipmentUsed3";
            this.colEquipmentUsed3.Name = "colEquipmentUsed3";
            // 
            // colCloseTime
            // 
            this.colCloseTime.Caption = "Close Time";
            this.colCloseTime.FieldName = "Inspections.CloseTime";
            this.colCloseTime.Name = "colCloseTime";
            // 
            // colInspectionAssetInspectionDate
            // 
            this.colInspectionAssetInspectionDate.Caption = "Inspection Date";
            this.colInspectionAssetInspectionDate.FieldName = "InspectionDate";
            this.colInspectionAssetInspectionDate.Name = "colInspectionAssetInspectionDate";
            this.colInspectionAssetInspectionDate.Visible = true;
            this.colInspectionAssetInspectionDate.VisibleIndex = 15;
            // 
            // colInspectionAssetQuantity
            // 
            this.colInspectionAssetQuantity.Caption = "Estimated Quantity";
            this.colInspectionAssetQuantity.FieldName = "Quantity";
            this.colInspectionAssetQuantity.Name = "colInspectionAssetQuantity";
            this.colInspectionAssetQuantity.Visible = true;
            this.colInspectionAssetQuantity.VisibleIndex = 16;
            // 
            // colInspectionEstimatedCost
            // 
            this.colInspectionEstimatedCost.Caption = "Estimated Cost";
            this.colInspectionEstimatedCost.DisplayFormat.FormatString = "c2";
            this.colInspectionEstimatedCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInspectionEstimatedCost.FieldName = "EstimatedCost";
            this.colInspectionEstimatedCost.Name = "colInspectionEstimatedCost";
            this.colInspectionEstimatedCost.Visible = true;
            this.colInspectionEstimatedCost.VisibleIndex = 17;
            // 
            // colInspectionFurtherWorkRequired
            // 
            this.colInspectionFurtherWorkRequired.Caption = "Work Required?";
            this.colInspectionFurtherWorkRequired.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colInspectionFurtherWorkRequired.FieldName = "IsFurtherWorkRequired";
            this.colInspectionFurtherWorkRequired.Name = "colInspectionFurtherWorkRequired";
            this.colInspectionFurtherWorkRequired.Visible = true;
            this.colInspectionFurtherWorkRequired.VisibleIndex = 22;
            // 
            // colInspectionActualQuantity
            // 
            this.colInspectionActualQuantity.Caption = "Actual Quantity";
            this.colInspectionActualQuantity.FieldName = "ActualQuantity";
            this.colInspectionActualQuantity.Name = "colInspectionActualQuantity";
            this.colInspectionActualQuantity.Visible = true;
            this.colInspectionActualQuantity.VisibleIndex = 18;
            // 
            // colInspectionActualCost
            // 
            this.colInspectionActualCost.Caption = "Actual Cost";
            this.colInspectionActualCost.DisplayFormat.FormatString = "c2";
            this.colInspectionActualCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInspectionActualCost.FieldName = "ActualCost";
            this.colInspectionActualCost.Name = "colInspectionActualCost";
            this.colInspectionActualCost.Visible = true;
            this.colInspectionActualCost.VisibleIndex = 19;
            // 
            // colInspectionWeatherCondition
            // 
            this.colInspectionWeatherCondition.Caption = "Weather Condition";
            this.colInspectionWeatherCondition.FieldName = "WeatherCondition";
            this.colInspectionWeatherCondition.Name = "colInspectionWeatherCondition";
            this.colInspectionWeatherCondition.Visible = true;
            this.colInspectionWeatherCondition.VisibleIndex = 20;
            // 
            // colInspectionItemInvoiceNo
            // 
            this.colInspectionItemInvoiceNo.Caption = "Inspection Item- Invoice No";
            this.colInspectionItemInvoiceNo.FieldName = "InvoiceNumber";
            this.colInspectionItemInvoiceNo.Name = "colInspectionItemInvoiceNo";
            // 
            // colInspectionComments
            // 
            this.colInspectionComments.Caption = "Comments";
            this.colInspectionComments.FieldName = "Comments";
            this.colInspectionComments.Name = "colInspectionComments";
            this.colInspectionComments.Visible = true;
            this.colInspectionComments.VisibleIndex = 21;
            // 
            // colInspectionAssetCreatedByName
            // 
            this.colInspectionAssetCreatedByName.Caption = "Created By";
            this.colInspectionAssetCreatedByName.FieldName = "Inspections.CreatedByName";
            this.colInspectionAssetCreatedByName.Name = "colInspectionAssetCreatedByName";
            // 
            // colInspectionAssetCreatedByContact
            // 
            this.colInspectionAssetCreatedByContact.Caption = "Created By (Contact)";
            this.colInspectionAssetCreatedByContact.FieldName = "Inspections.CreatedByContact";
            this.colInspectionAssetCreatedByContact.Name = "colInspectionAssetCreatedByContact";
            // 
            // colInspectionInvoiceNumber
            // 
            this.colInspectionInvoiceNumber.Caption = "Inspection - Invoice No";
            this.colInspectionInvoiceNumber.FieldName = "Inspections.InvoiceNumber";
            this.colInspectionInvoiceNumber.Name = "colInspectionInvoiceNumber";
            // 
            // colQualityCheck
            // 
            this.colQualityCheck.Caption = "Quality Check";
            this.colQualityCheck.FieldName = "QualityCheck";
            this.colQualityCheck.Name = "colQualityCheck";
            // 
            // colInspectionCheckListName
            // 
            this.colInspectionCheckListName.Caption = "Checklist Name";
            this.colInspectionCheckListName.FieldName = "Inspections.Checklist.Name";
            this.colInspectionCheckListName.Name = "colInspectionCheckListName";
            // 
            // colInspectionExternalID
            // 
            this.colInspectionExternalID.Caption = "External ID";
            this.colInspectionExternalID.FieldName = "Inspections.ExternalID";
            this.colInspectionExternalID.Name = "colInspectionExternalID";
            // 
            // colInspectionGID
            // 
            this.colInspectionGID.Caption = "GID";
            this.colInspectionGID.FieldName = "Assets.GID";
            this.colInspectionGID.Name = "colInspectionGID";
            // 
            // billOfQuantityEntryGridView
            // 
            this.billOfQuantityEntryGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn34,
            this.gridColumn35,
            this.gridColumn31,
            this.gridColumn32,
            this.gridColumn33,
            this.colType,
            this.colDescription,
            this.colEntryDate,
            this.colBOQType,
            this.colUnitRate,
            this.colQuantity,
            this.colCode,
            this.colMeasurementUnit,
            this.colTotalCost,
            this.colBoqAssetCategory,
            this.colBoqAssetID,
            this.colBoqSegment,
            this.colBoqZone,
            this.colBoqAssetName,
            this.colBoqWorkItemID,
            this.colBoqRoadName,
            this.colBoqRoadNumber,
            this.ColBoqAssetLink,
            this.colBoqAssetSuburb,
            this.colBoqAssetLocality,
            this.colBoqAssetClass,
            this.colBoqAssetSubClass,
            this.colBoqAssetFinancialClass,
            this.colBoqAssetFinancialSubClass,
            this.colBoqAssetType,
            this.colBoqAssetSubType,
            this.colBoqGLNumber,
            this.colBoqJobNumber,
            this.colBoqAssetHierarchy});
            this.billOfQuantityEntryGridView.GridControl = this.searchResultGridControl;
            this.billOfQuantityEntryGridView.Name = "billOfQuantityEntryGridView";
            this.billOfQuantityEntryGridView.OptionsDetail.EnableMasterViewMode = false;
            // 
            // gridColumn34
            // 
            this.gridColumn34.Caption = "Work Ticket ID";
            this.gridColumn34.FieldName = "BillOfQuantity.WorkItem.WorkOrder.ID";
            this.gridColumn34.Name = "gridColumn34";
            this.gridColumn34.OptionsColumn.AllowEdit = false;
            this.gridColumn34.Visible = true;
            this.gridColumn34.VisibleIndex = 0;
            // 
            // gridColumn35
            // 
            this.gridColumn35.Caption = "Additional Service Number";
            this.gridColumn35.FieldName = "BillOfQuantity.WorkItem.AdditionalServiceNumber";
            this.gridColumn35.Name = "gridColumn35";
            this.gridColumn35.Visible = true;
            this.gridColumn35.VisibleIndex = 1;
            // 
            // gridColumn31
            // 
            this.gridColumn31.Caption = "Boq ID";
            this.gridColumn31.FieldName = "BillOfQuantity.ID";
            this.gridColumn31.Name = "gridColumn31";
            this.gridColumn31.OptionsColumn.AllowEdit = false;
            this.gridColumn31.Visible = true;
            this.gridColumn31.VisibleIndex = 2;
            // 
            // gridColumn32
            // 
            this.gridColumn32.Caption = "Work Complete Date";
            this.gridColumn32.FieldName = "BillOfQuantity.WorkItem.CompleteDate";
            this.gridColumn32.Name = "gridColumn32";
            this.gridColumn32.Visible = true;
            this.gridColumn32.VisibleIndex = 3;
            // 
            // gridColumn33
            // 
            this.gridColumn33.Caption = "Work Activity";
            this.gridColumn33.FieldName = "BillOfQuantity.WorkItem.ActualWorkActivity.WorkActivityName";
            this.gridColumn33.Name = "gridColumn33";
            this.gridColumn33.OptionsColumn.AllowEdit = false;
            this.gridColumn33.Visible = true;
            this.gridColumn33.VisibleIndex = 4;
            // 
            // colType
            // 
            this.colType.Caption = "Type";
            this.colType.FieldName = "Type";
            this.colType.Name = "colType";
            this.colType.Visible = true;
            this.colType.VisibleIndex = 5;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 6;
            // 
            // colEntryDate
            // 
            this.colEntryDate.Caption = "Entry Date";
            this.colEntryDate.FieldName = "EntryDate";
            this.colEntryDate.Name = "colEntryDate";
            this.colEntryDate.Visible = true;
            this.colEntryDate.VisibleIndex = 7;
            // 
            // colBOQType
            // 
            this.colBOQType.Caption = "BOQ Type";
            this.colBOQType.FieldName = "BillOfQuantity.BoqType";
            this.colBOQType.Name = "colBOQType";
            this.colBOQType.Visible = true;
            this.colBOQType.VisibleIndex = 8;
            // 
            // colUnitRate
            // 
            this.colUnitRate.Caption = "Unit Rate";
            this.colUnitRate.FieldName = "UnitRate";
            this.colUnitRate.Name = "colUnitRate";
            this.colUnitRate.Visible = true;
            this.colUnitRate.VisibleIndex = 9;
            // 
            // colQuantity
            // 
            this.colQuantity.Caption = "Quantity";
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 10;
            // 
            // colCode
            // 
            this.colCode.Caption = "Code";
            this.colCode.FieldName = "BOQFinancialItem.Code";
            this.colCode.Name = "colCode";
            this.colCode.Visible = true;
            this.colCode.VisibleIndex = 11;
            // 
            // colMeasurementUnit
            // 
            this.colMeasurementUnit.Caption = "Measurement Unit";
            this.colMeasurementUnit.FieldName = "MeasurementUnit";
            this.colMeasurementUnit.Name = "colMeasurementUnit";
            this.colMeasurementUnit.Visible = true;
            this.colMeasurementUnit.VisibleIndex = 12;
            // 
            // colTotalCost
            // 
            this.colTotalCost.Caption = "Total Cost";
            this.colTotalCost.FieldName = "TotalCost";
            this.colTotalCost.Name = "colTotalCost";
            this.colTotalCost.Visible = true;
            this.colTotalCost.VisibleIndex = 13;
            // 
            // colBoqAssetCategory
            // 
            this.colBoqAssetCategory.Caption = "Asset Category";
            this.colBoqAssetCategory.FieldName = "BillOfQuantity.WorkItem.WorkOrder.Asset.AssetCategoryLabel";
            this.colBoqAssetCategory.Name = "colBoqAssetCategory";
            // 
            // colBoqAssetID
            // 
            this.colBoqAssetID.Caption = "Asset ID";
            this.colBoqAssetID.FieldName = "BillOfQuantity.WorkItem.WorkOrder.Asset.AssetID";
            this.colBoqAssetID.Name = "colBoqAssetID";
            // 
            // colBoqSegment
            // 
            this.colBoqSegment.Caption = "Segment / Amenity";
            this.colBoqSegment.FieldName = "BillOfQuantity.WorkItem.WorkOrder.Asset.SegmentID";
            this.colBoqSegment.Name = "colBoqSegment";
            // 
            // colBoqZone
            // 
            this.colBoqZone.Caption = "Zone";
            this.colBoqZone.FieldName = "BillOfQuantity.WorkItem.WorkOrder.Asset.Zone";
            this.colBoqZone.Name = "colBoqZone";
            // 
            // colBoqAssetName
            // 
            this.colBoqAssetName.Caption = "Asset Name";
            this.colBoqAssetName.FieldName = "BillOfQuantity.WorkItem.WorkOrder.Asset.AssetName";
            this.colBoqAssetName.Name = "colBoqAssetName";
            // 
            // colBoqWorkItemID
            // 
            this.colBoqWorkItemID.Caption = "Work Item ID";
            this.colBoqWorkItemID.FieldName = "BillOfQuantity.WorkItem.ID";
            this.colBoqWorkItemID.Name = "colBoqWorkItemID";
            // 
            // colBoqRoadName
            // 
            this.colBoqRoadName.Caption = "Road Name";
            this.colBoqRoadName.FieldName = "BillOfQuantity.WorkItem.WorkOrder.Asset.RoadName";
            this.colBoqRoadName.Name = "colBoqRoadName";
            // 
            // colBoqRoadNumber
            // 
            this.colBoqRoadNumber.Caption = "Road Number";
            this.colBoqRoadNumber.FieldName = "BillOfQuantity.WorkItem.WorkOrder.Asset.RoadNumber";
            this.colBoqRoadNumber.Name = "colBoqRoadNumber";
            // 
            // ColBoqAssetLink
            // 
            this.ColBoqAssetLink.Caption = "Link";
            this.ColBoqAssetLink.FieldName = "BillOfQuantity.WorkItem.WorkOrder.Asset.Link";
            this.ColBoqAssetLink.Name = "ColBoqAssetLink";
            // 
            // colBoqAssetSuburb
            // 
            this.colBoqAssetSuburb.Caption = "Suburb";
            this.colBoqAssetSuburb.FieldName = "BillOfQuantity.WorkItem.WorkOrder.Asset.Suburb";
            this.colBoqAssetSuburb.Name = "colBoqAssetSuburb";
            // 
            // colBoqAssetLocality
            // 
            this.colBoqAssetLocality.Caption = "Locality";
            this.colBoqAssetLocality.FieldName = "BillOfQuantity.WorkItem.WorkOrder.Asset.Locality";
            this.colBoqAssetLocality.Name = "colBoqAssetLocality";
            // 
            // colBoqAssetClass
            // 
            this.colBoqAssetClass.Caption = "Asset Class";
            this.colBoqAssetClass.FieldName = "BillOfQuantity.WorkItem.WorkOrder.Asset.AssetClass";
            this.colBoqAssetClass.Name = "colBoqAssetClass";
            // 
            // colBoqAssetSubClass
            // 
            this.colBoqAssetSubClass.Caption = "Asset SubClass";
            this.colBoqAssetSubClass.FieldName = "BillOfQuantity.WorkItem.WorkOrder.Asset.AssetSubClass";
            this.colBoqAssetSubClass.Name = "colBoqAssetSubClass";
            // 
            // colBoqAssetFinancialClass
            // 
            this.colBoqAssetFinancialClass.Caption = "Asset Financial Class";
            this.colBoqAssetFinancialClass.FieldName = "BillOfQuantity.WorkItem.WorkOrder.Asset.FinancialClass";
            this.colBoqAssetFinancialClass.Name = "colBoqAssetFinancialClass";
            // 
            // colBoqAssetFinancialSubClass
            // 
            this.colBoqAssetFinancialSubClass.Caption = "Asset Financial SubClass";
            this.colBoqAssetFinancialSubClass.FieldName = "BillOfQuantity.WorkItem.WorkOrder.Asset.FinancialSubClass";
            this.colBoqAssetFinancialSubClass.Name = "colBoqAssetFinancialSubClass";
            // 
            // colBoqAssetType
            // 
            this.colBoqAssetType.Caption = "Asset Type";
            this.colBoqAssetType.FieldName = "BillOfQuantity.WorkItem.WorkOrder.Asset.AssetType";
            this.colBoqAssetType.Name = "colBoqAssetType";
            // 
            // colBoqAssetSubType
            // 
            this.colBoqAssetSubType.Caption = "Asset SubType";
            this.colBoqAssetSubType.FieldName = "BillOfQuantity.WorkItem.WorkOrder.Asset.AssetSubType";
            this.colBoqAssetSubType.Name = "colBoqAssetSubType";
            // 
            // colBoqGLNumber
            // 
            this.colBoqGLNumber.Caption = "GL Number";
            this.colBoqGLNumber.FieldName = "BillOfQuantity.WorkItem.WorkOrder.Asset.CostCode";
            this.colBoqGLNumber.Name = "colBoqGLNumber";
            // 
            // colBoqJobNumber
            // 
            this.colBoqJobNumber.Caption = "Job Number";
            this.colBoqJobNumber.FieldName = "BillOfQuantity.WorkItem.WorkOrder.Asset.JobNumber";
            this.colBoqJobNumber.Name = "colBoqJobNumber";
            // 
            // colBoqAssetHierarchy
            // 
            this.colBoqAssetHierarchy.Caption = "Hierarchy";
            this.colBoqAssetHierarchy.FieldName = "BillOfQuantity.WorkItem.WorkOrder.Asset.Hierarchy";
            this.colBoqAssetHierarchy.Name = "colBoqAssetHierarchy";
            // 
            // workActivityGridView
            // 
            this.workActivityGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID,
            this.colWaAssetCategory,
            this.colWaWorkActivityName,
            this.colWaUnitRate,
            this.colWaMeasurementUnit,
            this.colWaDataGroup,
            this.colWaCostCode,
            this.colGeneralLedger,
            this.colWaAnnualLOE,
            this.colWaInventoryQuantity,
            this.colAveDailyProduction,
            this.colCrewDays});
            this.workActivityGridView.GridControl = this.searchResultGridControl;
            this.workActivityGridView.Name = "workActivityGridView";
            this.workActivityGridView.OptionsDetail.EnableMasterViewMode = false;
            this.workActivityGridView.OptionsView.ColumnAutoWidth = false;
            this.workActivityGridView.OptionsView.ShowIndicator = false;
            // 
            // colID
            // 
            this.colID.Caption = "ID";
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            this.colID.OptionsColumn.AllowEdit = false;
            this.colID.Visible = true;
            this.colID.VisibleIndex = 0;
            // 
            // colWaAssetCategory
            // 
            this.colWaAssetCategory.Caption = "Category";
            this.colWaAssetCategory.FieldName = "AssetCategoryDisplayName";
            this.colWaAssetCategory.Name = "colWaAssetCategory";
            this.colWaAssetCategory.OptionsColumn.AllowEdit = false;
            this.colWaAssetCategory.Visible = true;
            this.colWaAssetCategory.VisibleIndex = 1;
            // 
            // colWaWorkActivityName
            // 
            this.colWaWorkActivityName.Caption = "Name";
            this.colWaWorkActivityName.FieldName = "WorkActivityName";
            this.colWaWorkActivityName.Name = "colWaWorkActivityName";
            this.colWaWorkActivityName.Visible = true;
            this.colWaWorkActivityName.VisibleIndex = 2;
            this.colWaWorkActivityName.Width = 141;
            // 
            // colWaUnitRate
            // 
            this.colWaUnitRate.Caption = "Rate";
            this.colWaUnitRate.FieldName = "StandardUnitRate";
            this.colWaUnitRate.Name = "colWaUnitRate";
            this.colWaUnitRate.Visible = true;
            this.colWaUnitRate.VisibleIndex = 3;
            // 
            // colWaMeasurementUnit
            // 
            this.colWaMeasurementUnit.Caption = "Unit";
            this.colWaMeasurementUnit.FieldName = "MeasurementUnit";
            this.colWaMeasurementUnit.Name = "colWaMeasurementUnit";
            this.colWaMeasurementUnit.Visible = true;
            this.colWaMeasurementUnit.VisibleIndex = 4;
            this.colWaMeasurementUnit.Width = 59;
            // 
            // colWaDataGroup
            // 
            this.colWaDataGroup.Caption = "Data Group";
            this.colWaDataGroup.FieldName = "DataGroup";
            this.colWaDataGroup.Name = "colWaDataGroup";
            this.colWaDataGroup.Visible = true;
            this.colWaDataGroup.VisibleIndex = 5;
            // 
            // colWaCostCode
            // 
            this.colWaCostCode.Caption = "Cost Code";
            this.colWaCostCode.FieldName = "CostCode";
            this.colWaCostCode.Name = "colWaCostCode";
            this.colWaCostCode.Visible = true;
            this.colWaCostCode.VisibleIndex = 6;
            // 
            // colGeneralLedger
            // 
            this.colGeneralLedger.Caption = "General Ledger";
            this.colGeneralLedger.FieldName = "GeneralLedger";
            this.colGeneralLedger.Name = "colGeneralLedger";
            this.colGeneralLedger.Visible = true;
            this.colGeneralLedger.VisibleIndex = 7;
            // 
            // colWaAnnualLOE
            // 
            this.colWaAnnualLOE.Caption = "Network Ratio";
            this.colWaAnnualLOE.FieldName = "AnnualLOE";
            this.colWaAnnualLOE.Name = "colWaAnnualLOE";
            this.colWaAnnualLOE.Visible = true;
            this.colWaAnnualLOE.VisibleIndex = 8;
            this.colWaAnnualLOE.Width = 113;
            // 
            // colWaInventoryQuantity
            // 
            this.colWaInventoryQuantity.Caption = "Inventory Quantity";
            this.colWaInventoryQuantity.FieldName = "InventoryQuantity";
            this.colWaInventoryQuantity.Name = "colWaInventoryQuantity";
            this.colWaInventoryQuantity.Visible = true;
            this.colWaInventoryQuantity.VisibleIndex = 9;
            this.colWaInventoryQuantity.Width = 115;
            // 
            // colAveDailyProduction
            // 
            this.colAveDailyProduction.Caption = "Ave. Daily Production";
            this.colAveDailyProduction.FieldName = "AverageDailyProduction";
            this.colAveDailyProduction.Name = "colAveDailyProduction";
            this.colAveDailyProduction.Visible = true;
            this.colAveDailyProduction.VisibleIndex = 10;
            this.colAveDailyProduction.Width = 112;
            // 
            // colCrewDays
            // 
            this.colCrewDays.Caption = "Crew Days";
            this.colCrewDays.DisplayFormat.FormatString = "N2";
            this.colCrewDays.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCrewDays.FieldName = "CrewDays";
            this.colCrewDays.Name = "colCrewDays";
            this.colCrewDays.OptionsColumn.AllowEdit = false;
            this.colCrewDays.OptionsColumn.ReadOnly = true;
            this.colCrewDays.Visible = true;
            this.colCrewDays.VisibleIndex = 11;
            // 
            // workOrderGridView
            // 
            this.workOrderGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWorkOrderID,
            this.colTimeOfCreate2,
            this.colAssetCategoryLable,
            this.colWoAssetName,
            this.colWoAssetID,
            this.colContactName2,
            this.colWoHierarchy,
            this.colWoZone,
            this.colWoSegmentId,
            this.colWoRoadName,
            this.colWoRoadNumber,
            this.colWoLink,
            this.gridColumn23,
            this.colWoStatus,
            this.colWoDueDate,
            this.colWoScheduledDate,
            this.colWoCompleteDate,
            this.colWoWorkDetails,
            this.colQAOfficer,
            this.colWTExternalType,
            this.colWTExternalID,
            this.colWTChecklistName,
            this.colWTCreatedBy,
            this.colWTCreatedByContact,
            this.colWTInvoiceNumber,
            this.colWTCRMNumber,
            this.colWOCustomStatus,
            this.colWTCRID,
            this.colWTgeneralLedgerCode,
            this.colWOGID});
            this.workOrderGridView.GridControl = this.searchResultGridControl;
            this.workOrderGridView.Name = "workOrderGridView";
            this.workOrderGridView.OptionsDetail.EnableMasterViewMode = false;
            this.workOrderGridView.OptionsView.ColumnAutoWidth = false;
            this.workOrderGridView.OptionsView.ShowIndicator = false;
            // 
            // colWorkOrderID
            // 
            this.colWorkOrderID.Caption = "Work Ticket ID";
            this.colWorkOrderID.FieldName = "WorkOrderID";
            this.colWorkOrderID.Name = "colWorkOrderID";
            this.colWorkOrderID.OptionsColumn.AllowEdit = false;
            this.colWorkOrderID.Visible = true;
            this.colWorkOrderID.VisibleIndex = 0;
            // 
            // colTimeOfCreate2
            // 
            this.colTimeOfCreate2.Caption = "TimeOfCreate";
            this.colTimeOfCreate2.FieldName = "TimeOfCreate";
            this.colTimeOfCreate2.Name = "colTimeOfCreate2";
            // 
            // colAssetCategoryLable
            // 
            this.colAssetCategoryLable.Caption = "Asset Category";
            this.colAssetCategoryLable.FieldName = "AssetCategoryLabel";
            this.colAssetCategoryLable.Name = "colAssetCategoryLable";
            this.colAssetCategoryLable.OptionsColumn.AllowEdit = false;
            this.colAssetCategoryLable.Visible = true;
            this.colAssetCategoryLable.VisibleIndex = 1;
            // 
            // colWoAssetName
            // 
            this.colWoAssetName.Caption = "Asset Name";
            this.colWoAssetName.FieldName = "Asset.AssetName";
            this.colWoAssetName.Name = "colWoAssetName";
            // 
            // colWoAssetID
            // 
            this.colWoAssetID.Caption = "Asset ID";
            this.colWoAssetID.FieldName = "Asset.AssetID";
            this.colWoAssetID.Name = "colWoAssetID";
            this.colWoAssetID.Visible = true;
            this.colWoAssetID.VisibleIndex = 3;
            // 
            // colContactName2
            // 
            this.colContactName2.Caption = "Authorized Officer";
            this.colContactName2.FieldName = "AuthorizedOfficerName";
            this.colContactName2.Name = "colContactName2";
            this.colContactName2.Visible = true;
            this.colContactName2.VisibleIndex = 4;
            // 
            // colWoHierarchy
            // 
            this.colWoHierarchy.Caption = "Hierarchy";
            this.colWoHierarchy.FieldName = "Asset.Hierarchy";
            this.colWoHierarchy.Name = "colWoHierarchy";
            // 
            // colWoZone
            // 
            this.colWoZone.Caption = "Zone";
            this.colWoZone.FieldName = "Asset.Zone";
            this.colWoZone.Name = "colWoZone";
            // 
            // colWoSegmentId
            // 
            this.colWoSegmentId.Caption = "Segment/Amenity";
            this.colWoSegmentId.FieldName = "Asset.SegmentID";
            this.colWoSegmentId.Name = "colWoSegmentId";
            // 
            // colWoRoadName
            // 
            this.colWoRoadName.Caption = "Road Name";
            this.colWoRoadName.FieldName = "Asset.RoadName";
            this.colWoRoadName.Name = "colWoRoadName";
            this.colWoRoadName.Visible = true;
            this.colWoRoadName.VisibleIndex = 8;
            // 
            // colWoRoadNumber
            // 
            this.colWoRoadNumber.Caption = "Road Number";
            this.colWoRoadNumber.FieldName = "Asset.RoadNumber";
            this.colWoRoadNumber.Name = "colWoRoadNumber";
            this.colWoRoadNumber.Visible = true;
            this.colWoRoadNumber.VisibleIndex = 9;
            // 
            // colWoLink
            // 
            this.colWoLink.Caption = "Link";
            this.colWoLink.FieldName = "Asset.Link";
            this.colWoLink.Name = "colWoLink";
            this.colWoLink.Visible = true;
            this.colWoLink.VisibleIndex = 7;
            // 
            // gridColumn23
            // 
            this.gridColumn23.Caption = "Inspection ID";
            this.gridColumn23.FieldName = "Inspection.ID";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.OptionsColumn.AllowEdit = false;
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 2;
            // 
            // colWoStatus
            // 
            this.colWoStatus.Caption = "Status";
            this.colWoStatus.ColumnEdit = this.workOrderStatusImageComboBox;
            this.colWoStatus.FieldName = "Status";
            this.colWoStatus.Name = "colWoStatus";
            this.colWoStatus.OptionsColumn.AllowEdit = false;
            // 
            // colWoDueDate
            // 
            this.colWoDueDate.Caption = "Next Due Date";
            this.colWoDueDate.FieldName = "NextDueDate";
            this.colWoDueDate.Name = "colWoDueDate";
            // 
            // colWoScheduledDate
            // 
            this.colWoScheduledDate.Caption = "Next ScheduledDate";
            this.colWoScheduledDate.FieldName = "NextScheduledDate";
            this.colWoScheduledDate.Name = "colWoScheduledDate";
            // 
            // colWoCompleteDate
            // 
            this.colWoCompleteDate.Caption = "Complete Date";
            this.colWoCompleteDate.FieldName = "CompleteDate";
            this.colWoCompleteDate.Name = "colWoCompleteDate";
            this.colWoCompleteDate.Visible = true;
            this.colWoCompleteDate.VisibleIndex = 5;
            // 
            // colWoWorkDetails
            // 
            this.colWoWorkDetails.Caption = "Work Details";
            this.colWoWorkDetails.FieldName = "WorkDetails";
            this.colWoWorkDetails.Name = "colWoWorkDetails";
            // 
            // colQAOfficer
            // 
            this.colQAOfficer.Caption = "QA Officer";
            this.colQAOfficer.FieldName = "QAOfficerName";
            this.colQAOfficer.Name = "colQAOfficer";
            this.colQAOfficer.Visible = true;
            this.colQAOfficer.VisibleIndex = 6;
            // 
            // colWTExternalType
            // 
            this.colWTExternalType.Caption = "External Type";
            this.colWTExternalType.FieldName = "ExternalType";
            this.colWTExternalType.Name = "colWTExternalType";
            // 
            // colWTExternalID
            // 
            this.colWTExternalID.Caption = "External ID";
            this.colWTExternalID.FieldName = "ExternalID";
            this.colWTExternalID.Name = "colWTExternalID";
            // 
            // colWTChecklistName
            // 
            this.colWTChecklistName.Caption = "Checklist Name";
            this.colWTChecklistName.FieldName = "Checklist.Name";
            this.colWTChecklistName.Name = "colWTChecklistName";
            this.colWTChecklistName.Visible = true;
            this.colWTChecklistName.VisibleIndex = 10;
            // 
            // colWTCreatedBy
            // 
            this.colWTCreatedBy.Caption = "Created By";
            this.colWTCreatedBy.FieldName = "CreatedByName";
            this.colWTCreatedBy.Name = "colWTCreatedBy";
            // 
            // colWTCreatedByContact
            // 
            this.colWTCreatedByContact.Caption = "Created By (Contact)";
            this.colWTCreatedByContact.FieldName = "CreatedByContact";
            this.colWTCreatedByContact.Name = "colWTCreatedByContact";
            // 
            // colWTInvoiceNumber
            // 
            this.colWTInvoiceNumber.Caption = "Invoice Number";
            this.colWTInvoiceNumber.FieldName = "InvoiceNumber";
            this.colWTInvoiceNumber.Name = "colWTInvoiceNumber";
            // 
            // colWTCRMNumber
            // 
            this.colWTCRMNumber.Caption = "CRM Number";
            this.colWTCRMNumber.FieldName = "CRMNumber";
            this.colWTCRMNumber.Name = "colWTCRMNumber";
            // 
            // colWOCustomStatus
            // 
            this.colWOCustomStatus.Caption = "Custom Status";
            this.colWOCustomStatus.CustomizationCaption = "Custom Status";
            this.colWOCustomStatus.FieldName = "CustomStatus";
            this.colWOCustomStatus.Name = "colWOCustomStatus";
            this.colWOCustomStatus.OptionsColumn.AllowEdit = false;
            // 
            // colWTCRID
            // 
            this.colWTCRID.Caption = "Customer Request ID";
            this.colWTCRID.FieldName = "CustomerRequestID";
            this.colWTCRID.Name = "colWTCRID";
            // 
            // colWTgeneralLedgerCode
            // 
            this.colWTgeneralLedgerCode.Caption = "GL Code";
            this.colWTgeneralLedgerCode.FieldName = "GeneralLedgerCode";
            this.colWTgeneralLedgerCode.Name = "colWTgeneralLedgerCode";
            // 
            // colWOGID
            // 
            this.colWOGID.Caption = "GID";
            this.colWOGID.FieldName = "Asset.GID";
            this.colWOGID.Name = "colWOGID";
            this.colWOGID.OptionsColumn.AllowEdit = false;
            this.colWOGID.OptionsColumn.ReadOnly = true;
            // 
            // customerRequestGridView
            // 
            this.customerRequestGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCustomerRequestID,
            this.colStatusGridColumn,
            this.colTimeOfCall,
            this.colRequestType,
            this.colCrDefectLocation,
            this.colAssignToContactName,
            this.colAssignToContactNumber,
            this.colRequestDescriptions,
            this.colCrInspectionDate,
            this.colReactiveInspectionComments,
            this.colCrCreateByName,
            this.colCrActionNotRequired,
            this.colCrSourceType,
            this.colFileNumber,
            this.colCRMNumber,
            this.colDefectAddress});
            this.customerRequestGridView.CustomizationFormBounds = new System.Drawing.Rectangle(658, 421, 216, 179);
            this.customerRequestGridView.GridControl = this.searchResultGridControl;
            this.customerRequestGridView.Name = "customerRequestGridView";
            this.customerRequestGridView.OptionsDetail.EnableMasterViewMode = false;
            this.customerRequestGridView.OptionsView.ColumnAutoWidth = false;
            this.customerRequestGridView.OptionsView.ShowIndicator = false;
            // 
            // colCustomerRequestID
            // 
            this.colCustomerRequestID.Caption = "Customer Request ID";
            this.colCustomerRequestID.FieldName = "ID";
            this.colCustomerRequestID.Name = "colCustomerRequestID";
            this.colCustomerRequestID.OptionsColumn.AllowEdit = false;
            this.colCustomerRequestID.Visible = true;
            this.colCustomerRequestID.VisibleIndex = 0;
            this.colCustomerRequestID.Width = 31;
            // 
            // colStatusGridColumn
            // 
            this.colStatusGridColumn.Caption = "Status";
            this.colStatusGridColumn.ColumnEdit = this.customerRequestStatusItemImageComboBox;
            this.colStatusGridColumn.FieldName = "Status";
            this.colStatusGridColumn.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colStatusGridColumn.Name = "colStatusGridColumn";
            this.colStatusGridColumn.OptionsColumn.AllowEdit = false;
            this.colStatusGridColumn.OptionsColumn.ReadOnly = true;
            this.colStatusGridColumn.Visible = true;
            this.colStatusGridColumn.VisibleIndex = 1;
            // 
            // colTimeOfCall
            // 
            this.colTimeOfCall.Caption = "Time Of Call";
            this.colTimeOfCall.FieldName = "TimeOfReceived";
            this.colTimeOfCall.Name = "colTimeOfCall";
            this.colTimeOfCall.Visible = true;
            this.colTimeOfCall.VisibleIndex = 2;
            this.colTimeOfCall.Width = 79;
            // 
            // colRequestType
            // 
            this.colRequestType.Caption = "Request Type";
            this.colRequestType.FieldName = "RequestType";
            this.colRequestType.Name = "colRequestType";
            this.colRequestType.Visible = true;
            this.colRequestType.VisibleIndex = 3;
            this.colRequestType.Width = 89;
            // 
            // colCrDefectLocation
            // 
            this.colCrDefectLocation.Caption = "Defect Location";
            this.colCrDefectLocation.FieldName = "DefectLocation";
            this.colCrDefectLocation.Name = "colCrDefectLocation";
            this.colCrDefectLocation.Visible = true;
            this.colCrDefectLocation.VisibleIndex = 4;
            // 
            // colAssignToContactName
            // 
            this.colAssignToContactName.Caption = "Contact Name";
            this.colAssignToContactName.FieldName = "ContactName";
            this.colAssignToContactName.Name = "colAssignToContactName";
            this.colAssignToContactName.Visible = true;
            this.colAssignToContactName.VisibleIndex = 5;
            // 
            // colAssignToContactNumber
            // 
            this.colAssignToContactNumber.Caption = "Contact Number";
            this.colAssignToContactNumber.FieldName = "ContactNumber";
            this.colAssignToContactNumber.Name = "colAssignToContactNumber";
            this.colAssignToContactNumber.Visible = true;
            this.colAssignToContactNumber.VisibleIndex = 6;
            // 
            // colRequestDescriptions
            // 
            this.colRequestDescriptions.Caption = "Request Descriptions";
            this.colRequestDescriptions.FieldName = "RequestDescription";
            this.colRequestDescriptions.Name = "colRequestDescriptions";
            this.colRequestDescriptions.Visible = true;
            this.colRequestDescriptions.VisibleIndex = 7;
            this.colRequestDescriptions.Width = 123;
            // 
            // colCrInspectionDate
            // 
            this.colCrInspectionDate.Caption = "Inspection Date";
            this.colCrInspectionDate.FieldName = "InspectionDate";
            this.colCrInspectionDate.Name = "colCrInspectionDate";
            this.colCrInspectionDate.Visible = true;
            this.colCrInspectionDate.VisibleIndex = 8;
            // 
            // colReactiveInspectionComments
            // 
            this.colReactiveInspectionComments.Caption = "Reactive Inspection Comments";
            this.colReactiveInspectionComments.FieldName = "ReactiveInspectionComments";
            this.colReactiveInspectionComments.Name = "colReactiveInspectionComments";
            this.colReactiveInspectionComments.Visible = true;
            this.colReactiveInspectionComments.VisibleIndex = 9;
            // 
            // colCrCreateByName
            // 
            this.colCrCreateByName.Caption = "Created By";
            this.colCrCreateByName.FieldName = "CreatedByName";
            this.colCrCreateByName.Name = "colCrCreateByName";
            this.colCrCreateByName.Visible = true;
            this.colCrCreateByName.VisibleIndex = 10;
            // 
            // colCrActionNotRequired
            // 
            this.colCrActionNotRequired.Caption = "Action Not Required";
            this.colCrActionNotRequired.FieldName = "ActionNotRequired";
            this.colCrActionNotRequired.Name = "colCrActionNotRequired";
            this.colCrActionNotRequired.Visible = true;
            this.colCrActionNotRequired.VisibleIndex = 11;
            // 
            // colCrSourceType
            // 
            this.colCrSourceType.Caption = "Source Type";
            this.colCrSourceType.FieldName = "SourceType";
            this.colCrSourceType.Name = "colCrSourceType";
            // 
            // colFileNumber
            // 
            this.colFileNumber.Caption = "File Number";
            this.colFileNumber.FieldName = "FileNumber";
            this.colFileNumber.Name = "colFileNumber";
            // 
            // colCRMNumber
            // 
            this.colCRMNumber.Caption = "CRM Number";
            this.colCRMNumber.FieldName = "CRMNumber";
            this.colCRMNumber.Name = "colCRMNumber";
            // 
            // colDefectAddress
            // 
            this.colDefectAddress.Caption = "Defect Address";
            this.colDefectAddress.FieldName = "DefectAddress";
            this.colDefectAddress.Name = "colDefectAddress";
            // 
            // workItemGridView
            // 
            this.workItemGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWorkItemID,
            this.gridColumn1,
            this.gridColumn17,
            this.gridColumn18,
            this.gridColumn19,
            this.gridColumn20,
            this.gridColumn21,
            this.colWIRoadName,
            this.colWIRoadNumber,
            this.colWILink,
            this.colWIAssetSuburb,
            this.colWIAssetLocality,
            this.colWIAssetClass,
            this.colWIAssetSubClass,
            this.colWIAssetType,
            this.colWIAssetSubType,
            this.colWIAssetFinancialClass,
            this.colWIAssetFinancialSubClass,
            this.gridColumn2,
            this.colWOAuthorized,
            this.colWIInspectionID,
            this.colContactName,
            this.colWorkInstructions1,
            this.colFieldComments1,
            this.colInspectionDate,
            this.colScheduledDate1,
            this.colScheduledEndDate,
            this.colResponseTime,
            this.colDueDate1,
            this.colLocalPriorityFactor1,
            this.colCause,
            this.colCompleteDate1,
            this.colIsCompleted,
            this.gridColumn3,
            this.colPlannedRate,
            this.colPlannedUnit,
            this.colPlannedQuantity,
            this.colEstimatedCost,
            this.gridColumn5,
            this.colActualRate,
            this.colActualUnit,
            this.colActualQuantity1,
            this.colWICostCodeActual,
            this.colWICostCodePlanned,
            this.colWIGeneralLedgerActual,
            this.colWIGnernalLedgerPlanned,
            this.colWIDataGroupActual,
            this.colWIDataGroupPlanned,
            this.colActualCost1,
            this.colInvoiceNumber,
            this.colInvoiceDate,
            this.colQuoteNumber,
            this.colFailureCode,
            this.colStatus,
            this.colJobStartDate,
            this.colJobEndDate,
            this.colAdditionalServiceNumber,
            this.colDefectLocation1,
            this.gridColumn4,
            this.gridColumn7,
            this.colStartChainage,
            this.colEndChainage,
            this.colActualLocation,
            this.colActualStartChainage1,
            this.colActualEndChainage1,
            this.colPurchaseOrderID,
            this.colPersonHour,
            this.colwoCreateTime,
            this.colwiAssetAllocation,
            this.colWorkTicketDetails,
            this.colCoordinateX,
            this.colCoordinateY,
            this.colWIExternalType,
            this.colWIExternalID,
            this.colWIMeterReading,
            this.colDuration,
            this.colWICreatedBy,
            this.colWICreatedByContact,
            this.colWIQualityCheck,
            this.colWIChecklistName,
            this.colWIInvoiceNumber,
            this.colWICRID,
            this.colWICRMNumber,
            this.colWIGeneralLedgerCode,
            this.colWIWTCustomStatus,
            this.colActualBOQ,
            this.colPlannedBOQ,
            this.colGID});
            this.workItemGridView.GridControl = this.searchResultGridControl;
            this.workItemGridView.Name = "workItemGridView";
            this.workItemGridView.OptionsDetail.EnableMasterViewMode = false;
            this.workItemGridView.OptionsView.ColumnAutoWidth = false;
            this.workItemGridView.OptionsView.ShowIndicator = false;
            // 
            // colWorkItemID
            // 
            this.colWorkItemID.Caption = "Work Item ID";
            this.colWorkItemID.FieldName = "WorkItemID";
            this.colWorkItemID.Name = "colWorkItemID";
            this.colWorkItemID.OptionsColumn.AllowEdit = false;
            this.colWorkItemID.OptionsColumn.ReadOnly = true;
            this.colWorkItemID.Visible = true;
            this.colWorkItemID.VisibleIndex = 0;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Category";
            this.gridColumn1.FieldName = "WorkOrder.Asset.AssetCategoryLabel";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "Asset ID";
            this.gridColumn17.FieldName = "AttachedAsset.AssetID";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 2;
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "Asset Name";
            this.gridColumn18.FieldName = "AttachedAsset.AssetName";
            this.gridColumn18.Name = "gridColumn18";
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "Hierarchy";
            this.gridColumn19.FieldName = "AttachedAsset.Hierarchy";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 5;
            // 
            // gridColumn20
            // 
            this.gridColumn20.Caption = "Segment/Amenity";
            this.gridColumn20.FieldName = "AttachedAsset.SegmentID";
            this.gridColumn20.Name = "gridColumn20";
            // 
            // gridColumn21
            // 
            this.gridColumn21.Caption = "Zone";
            this.gridColumn21.FieldName = "AttachedAsset.Zone";
            this.gridColumn21.Name = "gridColumn21";
            // 
            // colWIRoadName
            // 
            this.colWIRoadName.Caption = "Road Name";
            this.colWIRoadName.FieldName = "AttachedAsset.RoadName";
            this.colWIRoadName.Name = "colWIRoadName";
            this.colWIRoadName.Visible = true;
            this.colWIRoadName.VisibleIndex = 7;
            // 
            // colWIRoadNumber
            // 
            this.colWIRoadNumber.Caption = "Road Number";
            this.colWIRoadNumber.FieldName = "AttachedAsset.RoadNumber";
            this.colWIRoadNumber.Name = "colWIRoadNumber";
            this.colWIRoadNumber.Visible = true;
            this.colWIRoadNumber.VisibleIndex = 8;
            // 
            // colWILink
            // 
            this.colWILink.Caption = "Link";
            this.colWILink.FieldName = "AttachedAsset.Link";
            this.colWILink.Name = "colWILink";
            this.colWILink.Visible = true;
            this.colWILink.VisibleIndex = 9;
            // 
            // colWIAssetSuburb
            // 
            this.colWIAssetSuburb.Caption = "Suburb";
            this.colWIAssetSuburb.FieldName = "AttachedAsset.Suburb";
            this.colWIAssetSuburb.Name = "colWIAssetSuburb";
            // 
            // colWIAssetLocality
            // 
            this.colWIAssetLocality.Caption = "Locality";
            this.colWIAssetLocality.FieldName = "AttachedAsset.Locality";
            this.colWIAssetLocality.Name = "colWIAssetLocality";
            // 
            // colWIAssetClass
            // 
            this.colWIAssetClass.Caption = "Asset Class";
            this.colWIAssetClass.FieldName = "AttachedAsset.AssetClass";
            this.colWIAssetClass.Name = "colWIAssetClass";
            // 
            // colWIAssetSubClass
            // 
            this.colWIAssetSubClass.Caption = "Asset Sub Class";
            this.colWIAssetSubClass.FieldName = "AttachedAsset.AssetSubClass";
            this.colWIAssetSubClass.Name = "colWIAssetSubClass";
            // 
            // colWIAssetType
            // 
            this.colWIAssetType.Caption = "Asset Type";
            this.colWIAssetType.FieldName = "AttachedAsset.AssetType";
            this.colWIAssetType.Name = "colWIAssetType";
            // 
            // colWIAssetSubType
            // 
            this.colWIAssetSubType.Caption = "Asset Sub Type";
            this.colWIAssetSubType.FieldName = "AttachedAsset.AssetSubType";
            this.colWIAssetSubType.Name = "colWIAssetSubType";
            // 
            // colWIAssetFinancialClass
            // 
            this.colWIAssetFinancialClass.Caption = "Financial Class";
            this.colWIAssetFinancialClass.FieldName = "AttachedAsset.FinancialClass";
            this.colWIAssetFinancialClass.Name = "colWIAssetFinancialClass";
            // 
            // colWIAssetFinancialSubClass
            // 
            this.colWIAssetFinancialSubClass.Caption = "Financial Sub Class";
            this.colWIAssetFinancialSubClass.FieldName = "AttachedAsset.FinancialSubClass";
            this.colWIAssetFinancialSubClass.Name = "colWIAssetFinancialSubClass";
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Work Ticket ID";
            this.gridColumn2.FieldName = "WorkOrder.ID";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 3;
            // 
            // colWOAuthorized
            // 
            this.colWOAuthorized.Caption = "Authorized Officer Name";
            this.colWOAuthorized.FieldName = "WorkOrder.AuthorizedOfficerName";
            this.colWOAuthorized.Name = "colWOAuthorized";
            // 
            // colWIInspectionID
            // 
            this.colWIInspectionID.Caption = "Inspection ID";
            this.colWIInspectionID.FieldName = "WorkOrder.Inspection.InspectionID";
            this.colWIInspectionID.Name = "colWIInspectionID";
            // 
            // colContactName
            // 
            this.colContactName.Caption = "Assign To";
            this.colContactName.FieldName = "ContactName";
            this.colContactName.Name = "colContactName";
            this.colContactName.OptionsColumn.ReadOnly = true;
            this.colContactName.Visible = true;
            this.colContactName.VisibleIndex = 4;
            // 
            // colWorkInstructions1
            // 
            this.colWorkInstructions1.Caption = "Work Instructions";
            this.colWorkInstructions1.FieldName = "WorkInstructions";
            this.colWorkInstructions1.Name = "colWorkInstructions1";
            // 
            // colFieldComments1
            // 
            this.colFieldComments1.Caption = "Field Comments";
            this.colFieldComments1.FieldName = "FieldComments";
            this.colFieldComments1.Name = "colFieldComments1";
            // 
            // colInspectionDate
            // 
            this.colInspectionDate.Caption = "Inspection Date";
            this.colInspectionDate.DisplayFormat.FormatString = "dd/MM/yyyy hh:mm:ss tt";
            this.colInspectionDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colInspectionDate.FieldName = "InspectionDate";
            this.colInspectionDate.Name = "colInspectionDate";
            // 
            // colScheduledDate1
            // 
            this.colScheduledDate1.Caption = "Scheduled Start Date";
            this.colScheduledDate1.DisplayFormat.FormatString = "g";
            this.colScheduledDate1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colScheduledDate1.FieldName = "ScheduledDate";
            this.colScheduledDate1.Name = "colScheduledDate1";
            this.colScheduledDate1.Visible = true;
            this.colScheduledDate1.VisibleIndex = 10;
            // 
            // colScheduledEndDate
            // 
            this.colScheduledEndDate.Caption = "Scheduled End Date";
            this.colScheduledEndDate.DisplayFormat.FormatString = "g";
            this.colScheduledEndDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colScheduledEndDate.FieldName = "ScheduledEndDate";
            this.colScheduledEndDate.Name = "colScheduledEndDate";
            this.colScheduledEndDate.Visible = true;
            this.colScheduledEndDate.VisibleIndex = 11;
            // 
            // colResponseTime
            // 
            this.colResponseTime.Caption = "Response Time";
            this.colResponseTime.FieldName = "ResponseTimeString";
            this.colResponseTime.Name = "colResponseTime";
            this.colResponseTime.Visible = true;
            this.colResponseTime.VisibleIndex = 12;
            // 
            // colDueDate1
            // 
            this.colDueDate1.Caption = "Due Date";
            this.colDueDate1.FieldName = "DueDate";
            this.colDueDate1.Name = "colDueDate1";
            this.colDueDate1.Visible = true;
            this.colDueDate1.VisibleIndex = 13;
            // 
            // colLocalPriorityFactor1
            // 
            this.colLocalPriorityFactor1.Caption = "Local Priority Factor";
            this.colLocalPriorityFactor1.FieldName = "LocalPriorityFactor";
            this.colLocalPriorityFactor1.Name = "colLocalPriorityFactor1";
            this.colLocalPriorityFactor1.Visible = true;
            this.colLocalPriorityFactor1.VisibleIndex = 14;
            // 
            // colCause
            // 
            this.colCause.Caption = "Cause";
            this.colCause.FieldName = "Cause";
            this.colCause.Name = "colCause";
            this.colCause.Visible = true;
            this.colCause.VisibleIndex = 22;
            // 
            // colCompleteDate1
            // 
            this.colCompleteDate1.Caption = "Complete Date";
            this.colCompleteDate1.FieldName = "CompleteDate";
            this.colCompleteDate1.Name = "colCompleteDate1";
            // 
            // colIsCompleted
            // 
            this.colIsCompleted.Caption = "Completed";
            this.colIsCompleted.FieldName = "IsCompleted";
            this.colIsCompleted.Name = "colIsCompleted";
            this.colIsCompleted.OptionsColumn.ReadOnly = true;
            this.colIsCompleted.Visible = true;
            this.colIsCompleted.VisibleIndex = 6;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Work Activity Name (Planned)";
            this.gridColumn3.FieldName = "PlannedWorkActivity.WorkActivityName";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // colPlannedRate
            // 
            this.colPlannedRate.Caption = "Rate (Planned)";
            this.colPlannedRate.FieldName = "PlannedRate";
            this.colPlannedRate.Name = "colPlannedRate";
            this.colPlannedRate.OptionsColumn.ReadOnly = true;
            // 
            // colPlannedUnit
            // 
            this.colPlannedUnit.Caption = "Unit (Planned)";
            this.colPlannedUnit.FieldName = "PlannedUnit";
            this.colPlannedUnit.Name = "colPlannedUnit";
            this.colPlannedUnit.OptionsColumn.ReadOnly = true;
            // 
            // colPlannedQuantity
            // 
            this.colPlannedQuantity.Caption = "Quantity (Planned)";
            this.colPlannedQuantity.FieldName = "PlannedQuantity";
            this.colPlannedQuantity.Name = "colPlannedQuantity";
            // 
            // colEstimatedCost
            // 
            this.colEstimatedCost.Caption = "Estimated Cost";
            this.colEstimatedCost.FieldName = "EstimatedCost";
            this.colEstimatedCost.Name = "colEstimatedCost";
            this.colEstimatedCost.Visible = true;
            this.colEstimatedCost.VisibleIndex = 16;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Work Activity Name (Actual)";
            this.gridColumn5.FieldName = "ActualWorkActivity.WorkActivityName";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 17;
            // 
            // colActualRate
            // 
            this.colActualRate.Caption = "Rate (Actual)";
            this.colActualRate.FieldName = "ActualRate";
            this.colActualRate.Name = "colActualRate";
            this.colActualRate.OptionsColumn.ReadOnly = true;
            this.colActualRate.Visible = true;
            this.colActualRate.VisibleIndex = 18;
            // 
            // colActualUnit
            // 
            this.colActualUnit.Caption = "Unit (Actual)";
            this.colActualUnit.FieldName = "ActualUnit";
            this.colActualUnit.Name = "colActualUnit";
            this.colActualUnit.OptionsColumn.ReadOnly = true;
            this.colActualUnit.Visible = true;
            this.colActualUnit.VisibleIndex = 19;
            // 
            // colActualQuantity1
            // 
            this.colActualQuantity1.Caption = "Quantity (Actual)";
            this.colActualQuantity1.FieldName = "ActualQuantity";
            this.colActualQuantity1.Name = "colActualQuantity1";
            this.colActualQuantity1.Visible = true;
            this.colActualQuantity1.VisibleIndex = 20;
            // 
            // colWICostCodeActual
            // 
            this.colWICostCodeActual.Caption = "Cost Code (Actual)";
            this.colWICostCodeActual.FieldName = "ActualWorkActivity.CostCode";
            this.colWICostCodeActual.Name = "colWICostCodeActual";
            // 
            // colWICostCodePlanned
            // 
            this.colWICostCodePlanned.Caption = "Cost Code (Planned)";
            this.colWICostCodePlanned.FieldName = "PlannedWorkActivity.CostCode";
            this.colWICostCodePlanned.Name = "colWICostCodePlanned";
            // 
            // colWIGeneralLedgerActual
            // 
            this.colWIGeneralLedgerActual.Caption = "General Ledger (Actual)";
            this.colWIGeneralLedgerActual.FieldName = "ActualWorkActivity.GeneralLedger";
            this.colWIGeneralLedgerActual.Name = "colWIGeneralLedgerActual";
            // 
            // colWIGnernalLedgerPlanned
            // 
            this.colWIGnernalLedgerPlanned.Caption = "General Ledger (Planned)";
            this.colWIGnernalLedgerPlanned.FieldName = "PlannedWorkActivity.GeneralLedger";
            this.colWIGnernalLedgerPlanned.Name = "colWIGnernalLedgerPlanned";
            // 
            // colWIDataGroupActual
            // 
            this.colWIDataGroupActual.Caption = "Data Group (Actual)";
            this.colWIDataGroupActual.FieldName = "ActualWorkActivity.DataGroup";
            this.colWIDataGroupActual.Name = "colWIDataGroupActual";
            // 
            // colWIDataGroupPlanned
            // 
            this.colWIDataGroupPlanned.Caption = "Data Group (Planned)";
            this.colWIDataGroupPlanned.FieldName = "PlannedWorkActivity.DataGroup";
            this.colWIDataGroupPlanned.Name = "colWIDataGroupPlanned";
            // 
            // colActualCost1
            // 
            this.colActualCost1.Caption = "Actual Cost";
            this.colActualCost1.FieldName = "ActualCost";
            this.colActualCost1.Name = "colActualCost1";
            this.colActualCost1.Visible = true;
            this.colActualCost1.VisibleIndex = 21;
            // 
            // colInvoiceNumber
            // 
            this.colInvoiceNumber.Caption = "Invoice Number";
            this.colInvoiceNumber.FieldName = "InvoiceNumber";
            this.colInvoiceNumber.Name = "colInvoiceNumber";
            // 
            // colInvoiceDate
            // 
            this.colInvoiceDate.Caption = "Invoice Received Date";
            this.colInvoiceDate.FieldName = "InvoiceDate";
            this.colInvoiceDate.Name = "colInvoiceDate";
            // 
            // colQuoteNumber
            // 
            this.colQuoteNumber.Caption = "Quote Number";
            this.colQuoteNumber.FieldName = "QuoteNumber";
            this.colQuoteNumber.Name = "colQuoteNumber";
            // 
            // colFailureCode
            // 
            this.colFailureCode.Caption = "Failure Code";
            this.colFailureCode.FieldName = "FailureCode";
            this.colFailureCode.Name = "colFailureCode";
            this.colFailureCode.OptionsColumn.ReadOnly = true;
            // 
            // colStatus
            // 
            this.colStatus.Caption = "Status";
            this.colStatus.FieldName = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.OptionsColumn.ReadOnly = true;
            // 
            // colJobStartDate
            // 
            this.colJobStartDate.Caption = "Start Time of Job";
            this.colJobStartDate.DisplayFormat.FormatString = "dd/MM/yyyy hh:mm:ss tt";
            this.colJobStartDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colJobStartDate.FieldName = "StartTimeOfJob";
            this.colJobStartDate.Name = "colJobStartDate";
            this.colJobStartDate.OptionsColumn.ReadOnly = true;
            // 
            // colJobEndDate
            // 
            this.colJobEndDate.Caption = "End Time of Job";
            this.colJobEndDate.DisplayFormat.FormatString = "dd/MM/yyyy hh:mm:ss tt";
            this.colJobEndDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colJobEndDate.FieldName = "EndTimeOfJob";
            this.colJobEndDate.Name = "colJobEndDate";
            this.colJobEndDate.OptionsColumn.ReadOnly = true;
            // 
            // colAdditionalServiceNumber
            // 
            this.colAdditionalServiceNumber.Caption = "Additional Service No.";
            this.colAdditionalServiceNumber.FieldName = "AdditionalServiceNumber";
            this.colAdditionalServiceNumber.Name = "colAdditionalServiceNumber";
            // 
            // colDefectLocation1
            // 
            this.colDefectLocation1.Caption = "Defect Location (Planned)";
            this.colDefectLocation1.FieldName = "DefectLocation";
            this.colDefectLocation1.Name = "colDefectLocation1";
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Defect Group";
            this.gridColumn4.FieldName = "DefectItem.DefectGroupName";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 15;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Defect Type";
            this.gridColumn7.FieldName = "DefectItem.DefectName";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 23;
            // 
            // colStartChainage
            // 
            this.colStartChainage.Caption = "Start Ch. (Planned)";
            this.colStartChainage.DisplayFormat.FormatString = "n3";
            this.colStartChainage.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colStartChainage.FieldName = "StartChainage";
            this.colStartChainage.Name = "colStartChainage";
            // 
            // colEndChainage
            // 
            this.colEndChainage.Caption = "End Ch. (Planned)";
            this.colEndChainage.DisplayFormat.FormatString = "n3";
            this.colEndChainage.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colEndChainage.FieldName = "EndChainage";
            this.colEndChainage.Name = "colEndChainage";
            // 
            // colActualLocation
            // 
            this.colActualLocation.Caption = "Location (Actual)";
            this.colActualLocation.FieldName = "ActualLocation";
            this.colActualLocation.Name = "colActualLocation";
            this.colActualLocation.Visible = true;
            this.colActualLocation.VisibleIndex = 24;
            // 
            // colActualStartChainage1
            // 
            this.colActualStartChainage1.Caption = "Start Ch. (Actual)";
            this.colActualStartChainage1.FieldName = "ActualStartChainage";
            this.colActualStartChainage1.Name = "colActualStartChainage1";
            this.colActualStartChainage1.Visible = true;
            this.colActualStartChainage1.VisibleIndex = 25;
            // 
            // colActualEndChainage1
            // 
            this.colActualEndChainage1.Caption = "End Ch. (Actual)";
            this.colActualEndChainage1.FieldName = "ActualEndChainage";
            this.colActualEndChainage1.Name = "colActualEndChainage1";
            this.colActualEndChainage1.Visible = true;
            this.colActualEndChainage1.VisibleIndex = 26;
            // 
            // colPurchaseOrderID
            // 
            this.colPurchaseOrderID.Caption = "Purchase Order ID";
            this.colPurchaseOrderID.FieldName = "PurchaseOrderID";
            this.colPurchaseOrderID.Name = "colPurchaseOrderID";
            // 
            // colPersonHour
            // 
            this.colPersonHour.Caption = "Person Hour";
            this.colPersonHour.FieldName = "PersonHour";
            this.colPersonHour.Name = "colPersonHour";
            // 
            // colwoCreateTime
            // 
            this.colwoCreateTime.Caption = "Work Ticket Create Time";
            this.colwoCreateTime.FieldName = "WorkOrder.TimeOfCreate";
            this.colwoCreateTime.Name = "colwoCreateTime";
            // 
            // colwiAssetAllocation
            // 
            this.colwiAssetAllocation.Caption = "Allocation";
            this.colwiAssetAllocation.FieldName = "AttachedAsset.Allocation";
            this.colwiAssetAllocation.Name = "colwiAssetAllocation";
            // 
            // colWorkTicketDetails
            // 
            this.colWorkTicketDetails.Caption = "Work Details";
            this.colWorkTicketDetails.FieldName = "WorkOrder.WorkDetails";
            this.colWorkTicketDetails.Name = "colWorkTicketDetails";
            // 
            // colCoordinateX
            // 
            this.colCoordinateX.Caption = "GIS Coordinate X";
            this.colCoordinateX.FieldName = "GisCoordinateX";
            this.colCoordinateX.Name = "colCoordinateX";
            // 
            // colCoordinateY
            // 
            this.colCoordinateY.Caption = "GIS Coordinate Y";
            this.colCoordinateY.FieldName = "GisCoordinateY";
            this.colCoordinateY.Name = "colCoordinateY";
            // 
            // colWIExternalType
            // 
            this.colWIExternalType.Caption = "External Type";
            this.colWIExternalType.FieldName = "ExternalType";
            this.colWIExternalType.Name = "colWIExternalType";
            // 
            // colWIExternalID
            // 
            this.colWIExternalID.Caption = "External ID";
            this.colWIExternalID.FieldName = "ExternalID";
            this.colWIExternalID.Name = "colWIExternalID";
            // 
            // colWIMeterReading
            // 
            this.colWIMeterReading.Caption = "Meter Reading";
            this.colWIMeterReading.FieldName = "MeterReading";
            this.colWIMeterReading.Name = "colWIMeterReading";
            // 
            // colDuration
            // 
            this.colDuration.Caption = "Duration";
            this.colDuration.FieldName = "Duration";
            this.colDuration.Name = "colDuration";
            // 
            // colWICreatedBy
            // 
            this.colWICreatedBy.Caption = "Created By";
            this.colWICreatedBy.FieldName = "WorkOrder.CreatedByName";
            this.colWICreatedBy.Name = "colWICreatedBy";
            // 
            // colWICreatedByContact
            // 
            this.colWICreatedByContact.Caption = "Created By (Contact)";
            this.colWICreatedByContact.FieldName = "WorkOrder.CreatedByContact";
            this.colWICreatedByContact.Name = "colWICreatedByContact";
            // 
            // colWIQualityCheck
            // 
            this.colWIQualityCheck.Caption = "Quality Check";
            this.colWIQualityCheck.FieldName = "QualityCheck";
            this.colWIQualityCheck.Name = "colWIQualityCheck";
            // 
            // colWIChecklistName
            // 
            this.colWIChecklistName.Caption = "Checklist Name";
            this.colWIChecklistName.FieldName = "DefectItem.ChecklistName";
            this.colWIChecklistName.Name = "colWIChecklistName";
            // 
            // colWIInvoiceNumber
            // 
            this.colWIInvoiceNumber.Caption = "Work Ticket Invoice Number";
            this.colWIInvoiceNumber.FieldName = "WorkOrder.InvoiceNumber";
            this.colWIInvoiceNumber.Name = "colWIInvoiceNumber";
            // 
            // colWICRID
            // 
            this.colWICRID.Caption = "Customer Request ID";
            this.colWICRID.FieldName = "WorkOrder.CustomerRequestID";
            this.colWICRID.Name = "colWICRID";
            // 
            // colWICRMNumber
            // 
            this.colWICRMNumber.Caption = "CRM Number";
            this.colWICRMNumber.FieldName = "WorkOrder.CRMNumber";
            this.colWICRMNumber.Name = "colWICRMNumber";
            // 
            // colWIGeneralLedgerCode
            // 
            this.colWIGeneralLedgerCode.Caption = "Work Ticket GL Code";
            this.colWIGeneralLedgerCode.FieldName = "WorkOrder.GeneralLedgerCode";
            this.colWIGeneralLedgerCode.Name = "colWIGeneralLedgerCode";
            // 
            // colWIWTCustomStatus
            // 
            this.colWIWTCustomStatus.Caption = "Work Ticket Custom Status";
            this.colWIWTCustomStatus.FieldName = "WorkOrder.CustomStatus";
            this.colWIWTCustomStatus.Name = "colWIWTCustomStatus";
            // 
            // colActualBOQ
            // 
            this.colActualBOQ.Caption = "Actual BOQ";
            this.colActualBOQ.FieldName = "ActualBOQ.TotalCost";
            this.colActualBOQ.Name = "colActualBOQ";
            // 
            // colPlannedBOQ
            // 
            this.colPlannedBOQ.Caption = "Planned BOQ";
            this.colPlannedBOQ.FieldName = "PlannedBOQ.TotalCost";
            this.colPlannedBOQ.Name = "colPlannedBOQ";
            // 
            // colGID
            // 
            this.colGID.Caption = "GID";
            this.colGID.FieldName = "AttachedAsset.GID";
            this.colGID.Name = "colGID";
            // 
            // unitOfWork
            // 
            this.unitOfWork.IsObjectModifiedOnNonPersistentPropertyChange = null;
            this.unitOfWork.TrackPropertiesModifications = false;
            // 
            // workManagmenetReportFormLayoutControl
            // 
            this.workManagmenetReportFormLayoutControl.AllowCustomization = false;
            this.workManagmenetReportFormLayoutControl.Controls.Add(this.showNonAssetRecordCheckEdit);
            this.workManagmenetReportFormLayoutControl.Controls.Add(this.exportToDropDownButton1);
            this.workManagmenetReportFormLayoutControl.Controls.Add(this.chartGeneralOptionsButton1);
            this.workManagmenetReportFormLayoutControl.Controls.Add(this.reportDescriptionMemoEdit);
            this.workManagmenetReportFormLayoutControl.Controls.Add(this.generateReportButton);
            this.workManagmenetReportFormLayoutControl.Controls.Add(this.columnCustomizationSimpleButton);
            this.workManagmenetReportFormLayoutControl.Controls.Add(this.selectNoneButton);
            this.workManagmenetReportFormLayoutControl.Controls.Add(this.selectAllButton);
            this.workManagmenetReportFormLayoutControl.Controls.Add(this.searchSimpleButton);
            this.workManagmenetReportFormLayoutControl.Controls.Add(this.applyFilterButton);
            this.workManagmenetReportFormLayoutControl.Controls.Add(this.searchResultGridControl);
            this.workManagmenetReportFormLayoutControl.Controls.Add(this.assetCategoryCheckedListBoxControl);
            this.workManagmenetReportFormLayoutControl.Controls.Add(this.gridControlFilterControl);
            this.workManagmenetReportFormLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.workManagmenetReportFormLayoutControl.Location = new System.Drawing.Point(0, 22);
            this.workManagmenetReportFormLayoutControl.Name = "workManagmenetReportFormLayoutControl";
            this.workManagmenetReportFormLayoutControl.Root = this.layoutControlGroup1;
            this.workManagmenetReportFormLayoutControl.Size = new System.Drawing.Size(1059, 579);
            this.workManagmenetReportFormLayoutControl.TabIndex = 0;
            this.workManagmenetReportFormLayoutControl.Text = "layoutControl1";
            // 
            // showNonAssetRecordCheckEdit
            // 
            this.showNonAssetRecordCheckEdit.Location = new System.Drawing.Point(9, 525);
            this.showNonAssetRecordCheckEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.showNonAssetRecordCheckEdit.MenuManager = this.barManager;
            this.showNonAssetRecordCheckEdit.Name = "showNonAssetRecordCheckEdit";
            this.showNonAssetRecordCheckEdit.Properties.Caption = "Show Non-Asset Records";
            this.showNonAssetRecordCheckEdit.Size = new System.Drawing.Size(205, 19);
            this.showNonAssetRecordCheckEdit.StyleController = this.workManagmenetReportFormLayoutControl;
            this.showNonAssetRecordCheckEdit.TabIndex = 18;
            this.showNonAssetRecordCheckEdit.CheckedChanged += new System.EventHandler(this.showNonAssetRecordCheckEdit_CheckedChanged);
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mainMenuBar,
            this.bar1});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.profileListBarEditItem,
            this.loadProfileButtonItem,
            this.profileNameEditItem,
            this.saveProfileButtonItem,
            this.removeProfileButtonItem,
            this.fullScreenViewCheckItem,
            this.statusBarItem});
            this.barManager.MainMenu = this.mainMenuBar;
            this.barManager.MaxItemId = 22;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.profileListComboBox,
            this.profileNameTextEdit});
            this.barManager.StatusBar = this.bar1;
            // 
            // mainMenuBar
            // 
            this.mainMenuBar.BarName = "Main menu";
            this.mainMenuBar.DockCol = 0;
            this.mainMenuBar.DockRow = 0;
            this.mainMenuBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mainMenuBar.FloatLocation = new System.Drawing.Point(98, 161);
            this.mainMenuBar.FloatSize = new System.Drawing.Size(216, 26);
            this.mainMenuBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.profileListBarEditItem, "", true, true, true, 161),
            new DevExpress.XtraBars.LinkPersistInfo(this.loadProfileButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.removeProfileButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.profileNameEditItem, "", true, true, true, 129),
            new DevExpress.XtraBars.LinkPersistInfo(this.saveProfileButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.fullScreenViewCheckItem, true)});
            this.mainMenuBar.OptionsBar.DisableCustomization = true;
            this.mainMenuBar.OptionsBar.DrawSizeGrip = true;
            this.mainMenuBar.OptionsBar.MultiLine = true;
            this.mainMenuBar.OptionsBar.UseWholeRow = true;
            this.mainMenuBar.Text = "Main menu";
            // 
            // profileListBarEditItem
            // 
            this.profileListBarEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.profileListBarEditItem.Caption = "Profile";
            this.profileListBarEditItem.Edit = this.profileListComboBox;
            this.profileListBarEditItem.EditWidth = 144;
            this.profileListBarEditItem.Id = 12;
            this.profileListBarEditItem.Name = "profileListBarEditItem";
            this.profileListBarEditItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // profileListComboBox
            // 
            this.profileListComboBox.AutoHeight = false;
            this.profileListComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.profileListComboBox.Name = "profileListComboBox";
            this.profileListComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.profileListComboBox.EditValueChanged += new System.EventHandler(this.profileListComboBox_EditValueChanged);
            // 
            // loadProfileButtonItem
            // 
            this.loadProfileButtonItem.Caption = "Load";
            this.loadProfileButtonItem.Enabled = false;
            this.loadProfileButtonItem.Id = 14;
            this.loadProfileButtonItem.Name = "loadProfileButtonItem";
            this.loadProfileButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.loadProfileButtonItem_ItemClick);
            // 
            // removeProfileButtonItem
            // 
            this.removeProfileButtonItem.Caption = "Remove";
            this.removeProfileButtonItem.Enabled = false;
            this.removeProfileButtonItem.Id = 17;
            this.removeProfileButtonItem.Name = "removeProfileButtonItem";
            this.removeProfileButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.removeProfileButtonItem_ItemClick);
            // 
            // profileNameEditItem
            // 
            this.profileNameEditItem.Edit = this.profileNameTextEdit;
            this.profileNameEditItem.EditWidth = 116;
            this.profileNameEditItem.Id = 15;
            this.profileNameEditItem.Name = "profileNameEditItem";
            // 
            // profileNameTextEdit
            // 
            this.profileNameTextEdit.AutoHeight = false;
            this.profileNameTextEdit.Name = "profileNameTextEdit";
            // 
            // saveProfileButtonItem
            // 
            this.saveProfileButtonItem.Caption = "Save";
            this.saveProfileButtonItem.Id = 16;
            this.saveProfileButtonItem.Name = "saveProfileButtonItem";
            this.saveProfileButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.saveProfileButtonItem_ItemClick);
            // 
            // fullScreenViewCheckItem
            // 
            this.fullScreenViewCheckItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.fullScreenViewCheckItem.Caption = "Full Screen View";
            this.fullScreenViewCheckItem.Id = 19;
            this.fullScreenViewCheckItem.Name = "fullScreenViewCheckItem";
            this.fullScreenViewCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.fullScreenViewCheckItem_CheckedChanged);
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 3";
            this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.statusBarItem)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Custom 3";
            // 
            // statusBarItem
            // 
            this.statusBarItem.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.statusBarItem.Id = 21;
            this.statusBarItem.Name = "statusBarItem";
            this.statusBarItem.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1059, 22);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 601);
            this.barDockControlBottom.Size = new System.Drawing.Size(1059, 25);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 22);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 579);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1059, 22);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 579);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Load";
            this.barButtonItem1.Id = 11;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // exportToDropDownButton1
            // 
            this.exportToDropDownButton1.GridControl = this.searchResultGridControl;
            this.exportToDropDownButton1.Location = new System.Drawing.Point(359, 548);
            this.exportToDropDownButton1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.exportToDropDownButton1.MenuManager = this.barManager;
            this.exportToDropDownButton1.Name = "exportToDropDownButton1";
            this.exportToDropDownButton1.Orientation = false;
            this.exportToDropDownButton1.Size = new System.Drawing.Size(131, 22);
            this.exportToDropDownButton1.StyleController = this.workManagmenetReportFormLayoutControl;
            this.exportToDropDownButton1.TabIndex = 17;
            this.exportToDropDownButton1.Text = "Export and Preview...";
            this.exportToDropDownButton1.UseNativeFormat = false;
            // 
            // chartGeneralOptionsButton1
            // 
            this.chartGeneralOptionsButton1.GridControl = this.searchResultGridControl;
            this.chartGeneralOptionsButton1.LayoutPrefixPath = null;
            this.chartGeneralOptionsButton1.Location = new System.Drawing.Point(958, 548);
            this.chartGeneralOptionsButton1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chartGeneralOptionsButton1.Name = "chartGeneralOptionsButton1";
            this.chartGeneralOptionsButton1.Size = new System.Drawing.Size(92, 22);
            this.chartGeneralOptionsButton1.StyleController = this.workManagmenetReportFormLayoutControl;
            this.chartGeneralOptionsButton1.TabIndex = 16;
            this.chartGeneralOptionsButton1.Text = "Pivot Report";
            // 
            // reportDescriptionMemoEdit
            // 
            this.reportDescriptionMemoEdit.Location = new System.Drawing.Point(6, 6);
            this.reportDescriptionMemoEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.reportDescriptionMemoEdit.Name = "reportDescriptionMemoEdit";
            this.reportDescriptionMemoEdit.Properties.AllowFocused = false;
            this.reportDescriptionMemoEdit.Properties.ReadOnly = true;
            this.reportDescriptionMemoEdit.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.reportDescriptionMemoEdit.Size = new System.Drawing.Size(1047, 36);
            this.reportDescriptionMemoEdit.StyleController = this.workManagmenetReportFormLayoutControl;
            this.reportDescriptionMemoEdit.TabIndex = 15;
            this.reportDescriptionMemoEdit.TabStop = false;
            // 
            // generateReportButton
            // 
            this.generateReportButton.Location = new System.Drawing.Point(862, 548);
            this.generateReportButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.generateReportButton.Name = "generateReportButton";
            this.generateReportButton.Size = new System.Drawing.Size(92, 22);
            this.generateReportButton.StyleController = this.workManagmenetReportFormLayoutControl;
            this.generateReportButton.TabIndex = 14;
            this.generateReportButton.Text = "Generate Report";
            this.generateReportButton.Click += new System.EventHandler(this.generateReportButton_Click);
            // 
            // columnCustomizationSimpleButton
            // 
            this.columnCustomizationSimpleButton.Location = new System.Drawing.Point(224, 548);
            this.columnCustomizationSimpleButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.columnCustomizationSimpleButton.Name = "columnCustomizationSimpleButton";
            this.columnCustomizationSimpleButton.Size = new System.Drawing.Size(131, 22);
            this.columnCustomizationSimpleButton.StyleController = this.workManagmenetReportFormLayoutControl;
            this.columnCustomizationSimpleButton.TabIndex = 11;
            this.columnCustomizationSimpleButton.Text = "Column Customisation";
            this.columnCustomizationSimpleButton.Click += new System.EventHandler(this.columnCustomizationSimpleButton_Click);
            // 
            // selectNoneButton
            // 
            this.selectNoneButton.Location = new System.Drawing.Point(59, 548);
            this.selectNoneButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.selectNoneButton.Name = "selectNoneButton";
            this.selectNoneButton.Size = new System.Drawing.Size(46, 22);
            this.selectNoneButton.StyleController = this.workManagmenetReportFormLayoutControl;
            this.selectNoneButton.TabIndex = 10;
            this.selectNoneButton.Text = "None";
            this.selectNoneButton.Click += new System.EventHandler(this.selectNoneButton_Click);
            // 
            // selectAllButton
            // 
            this.selectAllButton.Location = new System.Drawing.Point(9, 548);
            this.selectAllButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.selectAllButton.Name = "selectAllButton";
            this.selectAllButton.Size = new System.Drawing.Size(46, 22);
            this.selectAllButton.StyleController = this.workManagmenetReportFormLayoutControl;
            this.selectAllButton.TabIndex = 9;
            this.selectAllButton.Text = "All";
            this.selectAllButton.Click += new System.EventHandler(this.selectAllButton_Click);
            // 
            // searchSimpleButton
            // 
            this.searchSimpleButton.Location = new System.Drawing.Point(961, 165);
            this.searchSimpleButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.searchSimpleButton.Name = "searchSimpleButton";
            this.searchSimpleButton.Size = new System.Drawing.Size(92, 22);
            this.searchSimpleButton.StyleController = this.workManagmenetReportFormLayoutControl;
            this.searchSimpleButton.TabIndex = 8;
            this.searchSimpleButton.Text = "Search";
            this.searchSimpleButton.Click += new System.EventHandler(this.searchSimpleButton_Click);
            // 
            // applyFilterButton
            // 
            this.applyFilterButton.Location = new System.Drawing.Point(865, 165);
            this.applyFilterButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.applyFilterButton.Name = "applyFilterButton";
            this.applyFilterButton.Size = new System.Drawing.Size(92, 22);
            this.applyFilterButton.StyleController = this.workManagmenetReportFormLayoutControl;
            this.applyFilterButton.TabIndex = 7;
            this.applyFilterButton.Text = "Apply Filter";
            this.applyFilterButton.Click += new System.EventHandler(this.applyFilterButton_Click);
            // 
            // assetCategoryCheckedListBoxControl
            // 
            this.assetCategoryCheckedListBoxControl.CheckOnClick = true;
            this.assetCategoryCheckedListBoxControl.DisplayMember = "UIMetadata.DisplayName";
            this.assetCategoryCheckedListBoxControl.Location = new System.Drawing.Point(9, 67);
            this.assetCategoryCheckedListBoxControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.assetCategoryCheckedListBoxControl.Name = "assetCategoryCheckedListBoxControl";
            this.assetCategoryCheckedListBoxControl.Size = new System.Drawing.Size(205, 454);
            this.assetCategoryCheckedListBoxControl.StyleController = this.workManagmenetReportFormLayoutControl;
            this.assetCategoryCheckedListBoxControl.TabIndex = 4;
            this.assetCategoryCheckedListBoxControl.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.assetCategoryCheckedListBoxControl_ItemCheck);
            // 
            // gridControlFilterControl
            // 
            this.gridControlFilterControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.gridControlFilterControl.Location = new System.Drawing.Point(224, 67);
            this.gridControlFilterControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlFilterControl.Name = "gridControlFilterControl";
            this.gridControlFilterControl.ShowOperandTypeIcon = true;
            this.gridControlFilterControl.Size = new System.Drawing.Size(826, 91);
            this.gridControlFilterControl.SourceControl = this.searchResultGridControl;
            this.gridControlFilterControl.TabIndex = 6;
            this.gridControlFilterControl.Text = "Filter Control";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.selectAssetCategoryControlGroup,
            this.setFilterControlGroup,
            this.reportDescriptionLayoutControlItem,
            this.layoutControlGroup4,
            this.emptySpaceItem5,
            this.layoutControlItem5,
            this.lciApplyFilter});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1059, 579);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // selectAssetCategoryControlGroup
            // 
            this.selectAssetCategoryControlGroup.CustomizationFormText = "Select Asset Categories";
            this.selectAssetCategoryControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem2,
            this.layoutControlItem1,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.showNonAssetRecordsLayoutControlItem});
            this.selectAssetCategoryControlGroup.Location = new System.Drawing.Point(0, 40);
            this.selectAssetCategoryControlGroup.Name = "selectAssetCategoryControlGroup";
            this.selectAssetCategoryControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.selectAssetCategoryControlGroup.Size = new System.Drawing.Size(215, 531);
            this.selectAssetCategoryControlGroup.Text = "Select Asset Categories";
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(100, 481);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(109, 26);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.assetCategoryCheckedListBoxControl;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(209, 458);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.selectAllButton;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 481);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(50, 26);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(50, 26);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(50, 26);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.selectNoneButton;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(50, 481);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(50, 26);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(50, 26);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(50, 26);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // showNonAssetRecordsLayoutControlItem
            // 
            this.showNonAssetRecordsLayoutControlItem.Control = this.showNonAssetRecordCheckEdit;
            this.showNonAssetRecordsLayoutControlItem.CustomizationFormText = "showNonAssetRecordsLayoutControlItem";
            this.showNonAssetRecordsLayoutControlItem.Location = new System.Drawing.Point(0, 458);
            this.showNonAssetRecordsLayoutControlItem.Name = "showNonAssetRecordsLayoutControlItem";
            this.showNonAssetRecordsLayoutControlItem.Size = new System.Drawing.Size(209, 23);
            this.showNonAssetRecordsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.showNonAssetRecordsLayoutControlItem.TextVisible = false;
            this.showNonAssetRecordsLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // setFilterControlGroup
            // 
            this.setFilterControlGroup.CustomizationFormText = "Set Filter";
            this.setFilterControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.setFilterControlGroup.Location = new System.Drawing.Point(215, 40);
            this.setFilterControlGroup.Name = "setFilterControlGroup";
            this.setFilterControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.setFilterControlGroup.Size = new System.Drawing.Size(836, 119);
            this.setFilterControlGroup.Text = "Set Filter";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.gridControlFilterControl;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(830, 95);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // reportDescriptionLayoutControlItem
            // 
            this.reportDescriptionLayoutControlItem.Control = this.reportDescriptionMemoEdit;
            this.reportDescriptionLayoutControlItem.CustomizationFormText = "reportDescriptionLayoutControlItem";
            this.reportDescriptionLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.reportDescriptionLayoutControlItem.Name = "reportDescriptionLayoutControlItem";
            this.reportDescriptionLayoutControlItem.Size = new System.Drawing.Size(1051, 40);
            this.reportDescriptionLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.reportDescriptionLayoutControlItem.TextVisible = false;
            this.reportDescriptionLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "Search Result";
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.emptySpaceItem6,
            this.layoutControlItem8,
            this.lciExportAndPreview,
            this.generateReportLayoutControlItem,
            this.lciPivotReport});
            this.layoutControlGroup4.Location = new System.Drawing.Point(215, 185);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(836, 386);
            this.layoutControlGroup4.Text = "Search Result";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.searchResultGridControl;
            this.layoutControlItem2.CustomizationFormText = "Search Result";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(830, 336);
            this.layoutControlItem2.Text = "Search Result";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem6.Location = new System.Drawing.Point(270, 336);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(368, 26);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.columnCustomizationSimpleButton;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 336);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(135, 26);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(135, 26);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(135, 26);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // lciExportAndPreview
            // 
            this.lciExportAndPreview.Control = this.exportToDropDownButton1;
            this.lciExportAndPreview.CustomizationFormText = "layoutControlItem11";
            this.lciExportAndPreview.Location = new System.Drawing.Point(135, 336);
            this.lciExportAndPreview.MaxSize = new System.Drawing.Size(135, 26);
            this.lciExportAndPreview.MinSize = new System.Drawing.Size(135, 26);
            this.lciExportAndPreview.Name = "lciExportAndPreview";
            this.lciExportAndPreview.Size = new System.Drawing.Size(135, 26);
            this.lciExportAndPreview.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciExportAndPreview.TextSize = new System.Drawing.Size(0, 0);
            this.lciExportAndPreview.TextVisible = false;
            // 
            // generateReportLayoutControlItem
            // 
            this.generateReportLayoutControlItem.Control = this.generateReportButton;
            this.generateReportLayoutControlItem.CustomizationFormText = "generateReportLayoutControlItem";
            this.generateReportLayoutControlItem.Location = new System.Drawing.Point(638, 336);
            this.generateReportLayoutControlItem.MaxSize = new System.Drawing.Size(96, 26);
            this.generateReportLayoutControlItem.MinSize = new System.Drawing.Size(96, 26);
            this.generateReportLayoutControlItem.Name = "generateReportLayoutControlItem";
            this.generateReportLayoutControlItem.Size = new System.Drawing.Size(96, 26);
            this.generateReportLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.generateReportLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.generateReportLayoutControlItem.TextVisible = false;
            this.generateReportLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciPivotReport
            // 
            this.lciPivotReport.Control = this.chartGeneralOptionsButton1;
            this.lciPivotReport.CustomizationFormText = "layoutControlItem9";
            this.lciPivotReport.Location = new System.Drawing.Point(734, 336);
            this.lciPivotReport.MaxSize = new System.Drawing.Size(96, 26);
            this.lciPivotReport.MinSize = new System.Drawing.Size(96, 26);
            this.lciPivotReport.Name = "lciPivotReport";
            this.lciPivotReport.Size = new System.Drawing.Size(96, 26);
            this.lciPivotReport.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciPivotReport.TextSize = new System.Drawing.Size(0, 0);
            this.lciPivotReport.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(215, 159);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(644, 26);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.searchSimpleButton;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(955, 159);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(96, 26);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(96, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(96, 26);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // lciApplyFilter
            // 
            this.lciApplyFilter.Control = this.applyFilterButton;
            this.lciApplyFilter.CustomizationFormText = "layoutControlItem4";
            this.lciApplyFilter.Location = new System.Drawing.Point(859, 159);
            this.lciApplyFilter.MaxSize = new System.Drawing.Size(96, 26);
            this.lciApplyFilter.MinSize = new System.Drawing.Size(96, 26);
            this.lciApplyFilter.Name = "lciApplyFilter";
            this.lciApplyFilter.Size = new System.Drawing.Size(96, 26);
            this.lciApplyFilter.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciApplyFilter.TextSize = new System.Drawing.Size(0, 0);
            this.lciApplyFilter.TextVisible = false;
            // 
            // xpCollection
            // 
            this.xpCollection.Session = this.unitOfWork;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(135, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(195, 26);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // WorkManagementReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1059, 626);
            this.Controls.Add(this.workManagmenetReportFormLayoutControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "WorkManagementReportForm";
            this.Text = "Strategic Maintenance Planning Report Form";
            this.Load += new System.EventHandler(this.WorkManagementReportForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.crNotificationsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchResultGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerRequestStatusItemImageComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.workOrderStatusItemImageComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.standardedCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectionTypeImageComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectionStatusItemImageComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.workOrderStatusImageComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectionGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.billOfQuantityEntryGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.workActivityGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.workOrderGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerRequestGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.workItemGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitOfWork)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.workManagmenetReportFormLayoutControl)).EndInit();
            this.workManagmenetReportFormLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.showNonAssetRecordCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.profileListComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.profileNameTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportDescriptionMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetCategoryCheckedListBoxControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectAssetCategoryControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.showNonAssetRecordsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.setFilterControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportDescriptionLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciExportAndPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.generateReportLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPivotReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciApplyFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

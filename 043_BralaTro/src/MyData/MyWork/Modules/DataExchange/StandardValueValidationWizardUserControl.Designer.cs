namespace MyData.MyWork.Modules.DataExchange
{
    partial class StandardValueValidationWizardUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.removeRowButton = new DevExpress.XtraEditors.SimpleButton();
            this.nextErrorButton = new DevExpress.XtraEditors.SimpleButton();
            this.prevErrorButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.dataPreviewGridControl = new DevExpress.XtraGrid.GridControl();
            this.dataPreviewGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWorkItemID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.idRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colWorkOrderID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAssetCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAssetID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDefectType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDefectLocationPlanned = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartChainagePlanned = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEndChainagePlanned = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEstimatedCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDefectLocationActual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartChainageActual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEndChainageActual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActualCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuoteNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPurchaseOrderID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLocalPriorityFactor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAuthorizedOfficerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContactName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkInstructions = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkDetails = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFieldComments = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkActivityPlanned = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantityPlanned = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkActivityActual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantityActual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colScheduledDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCompleteDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPersonHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGISCoordinateX = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGISCoordinateY = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExternalUrlLink = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExternalType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExternalID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMeterReading = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFailureCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartTimeJob = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEndTimeJob = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGeneralLedgerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.errorManager1 = new Cysalix.Controls.Validation.ErrorManager.ErrorManager(this.components);
            this.errorProvider1 = new Cysalix.Controls.Validation.ErrorManager.ErrorProvider.ErrorProvider(this.components);
            this.colCreatedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataPreviewGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataPreviewGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.idRepositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.removeRowButton);
            this.panelControl1.Controls.Add(this.nextErrorButton);
            this.panelControl1.Controls.Add(this.prevErrorButton1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 486);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(698, 31);
            this.panelControl1.TabIndex = 0;
            // 
            // removeRowButton
            // 
            this.removeRowButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.removeRowButton.Enabled = false;
            this.removeRowButton.Location = new System.Drawing.Point(591, 4);
            this.removeRowButton.Name = "removeRowButton";
            this.removeRowButton.Size = new System.Drawing.Size(102, 23);
            this.removeRowButton.TabIndex = 0;
            this.removeRowButton.Text = "Remove";
            this.removeRowButton.Click += new System.EventHandler(this.removeRowButton_Click);
            // 
            // nextErrorButton
            // 
            this.nextErrorButton.Location = new System.Drawing.Point(113, 3);
            this.nextErrorButton.Name = "nextErrorButton";
            this.nextErrorButton.Size = new System.Drawing.Size(102, 23);
            this.nextErrorButton.TabIndex = 0;
            this.nextErrorButton.Text = "Next Error";
            this.nextErrorButton.Click += new System.EventHandler(this.nextErrorButton_Click);
            // 
            // prevErrorButton1
            // 
            this.prevErrorButton1.Location = new System.Drawing.Point(5, 3);
            this.prevErrorButton1.Name = "prevErrorButton1";
            this.prevErrorButton1.Size = new System.Drawing.Size(102, 23);
            this.prevErrorButton1.TabIndex = 0;
            this.prevErrorButton1.Text = "Prev Error";
            this.prevErrorButton1.Click += new System.EventHandler(this.prevErrorButton1_Click);
            // 
            // dataPreviewGridControl
            // 
            this.dataPreviewGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataPreviewGridControl.Location = new System.Drawing.Point(0, 0);
            this.dataPreviewGridControl.MainView = this.dataPreviewGridView;
            this.dataPreviewGridControl.Name = "dataPreviewGridControl";
            this.dataPreviewGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.idRepositoryItemTextEdit});
            this.dataPreviewGridControl.Size = new System.Drawing.Size(698, 486);
            this.dataPreviewGridControl.TabIndex = 0;
            this.dataPreviewGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dataPreviewGridView});
            // 
            // dataPreviewGridView
            // 
            this.dataPreviewGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWorkItemID,
            this.colWorkOrderID,
            this.colAssetCategory,
            this.colAssetID,
            this.colDefectType,
            this.colDefectLocationPlanned,
            this.colStartChainagePlanned,
            this.colEndChainagePlanned,
            this.colEstimatedCost,
            this.colDefectLocationActual,
            this.colStartChainageActual,
            this.colEndChainageActual,
            this.colActualCost,
            this.colInvoiceNumber,
            this.colInvoiceDate,
            this.colQuoteNumber,
            this.colInspectionID,
            this.colPurchaseOrderID,
            this.colLocalPriorityFactor,
            this.colInspectionDate,
            this.colAuthorizedOfficerName,
            this.colContactName,
            this.colWorkInstructions,
            this.colWorkDetails,
            this.colFieldComments,
            this.colWorkActivityPlanned,
            this.colQuantityPlanned,
            this.colWorkActivityActual,
            this.colQuantityActual,
            this.colScheduledDate,
            this.colCompleteDate,
            this.colPersonHours,
            this.colGISCoordinateX,
            this.colGISCoordinateY,
            this.colExternalUrlLink,
            this.colExternalType,
            this.colExternalID,
            this.colMeterReading,
            this.colStatus,
            this.colFailureCode,
            this.colStartTimeJob,
            this.colEndTimeJob,
            this.colGeneralLedgerCode,
            this.colCreatedBy});
            this.dataPreviewGridView.GridControl = this.dataPreviewGridControl;
            this.dataPreviewGridView.Name = "dataPreviewGridView";
            this.dataPreviewGridView.OptionsDetail.EnableMasterViewMode = false;
            this.dataPreviewGridView.OptionsSelection.MultiSelect = true;
            this.dataPreviewGridView.OptionsView.ColumnAutoWidth = false;
            this.dataPreviewGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.dataPreviewGridView_SelectionChanged);
            this.dataPreviewGridView.DataSourceChanged += new System.EventHandler(this.dataPreviewGridView_DataSourceChanged);
            // 
            // colWorkItemID
            // 
            this.colWorkItemID.Caption = "Work Item ID";
            this.colWorkItemID.ColumnEdit = this.idRepositoryItemTextEdit;
            this.colWorkItemID.FieldName = "WorkItemID";
            this.colWorkItemID.Name = "colWorkItemID";
            this.colWorkItemID.OptionsColumn.AllowEdit = false;
            this.colWorkItemID.Visible = true;
            this.colWorkItemID.VisibleIndex = 0;
            // 
            // idRepositoryItemTextEdit
            // 
            this.idRepositoryItemTextEdit.AutoHeight = false;
            this.idRepositoryItemTextEdit.Name = "idRepositoryItemTextEdit";
            this.idRepositoryItemTextEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.idRepositoryItemTextEdit_CustomDisplayText);
            // 
            // colWorkOrderID
            // 
            this.colWorkOrderID.Caption = "Work Ticket ID";
            this.colWorkOrderID.ColumnEdit = this.idRepositoryItemTextEdit;
            this.colWorkOrderID.FieldName = "WorkOrderID";
            this.colWorkOrderID.Name = "colWorkOrderID";
            this.colWorkOrderID.Visible = true;
            this.colWorkOrderID.VisibleIndex = 1;
            // 
            // colAssetCategory
            // 
            this.colAssetCategory.Caption = "Asset Category";
            this.colAssetCategory.FieldName = "AssetCategoryLabel";
            this.colAssetCategory.Name = "colAssetCategory";
            this.colAssetCategory.Visible = true;
            this.colAssetCategory.VisibleIndex = 2;
            // 
            // colAssetID
            // 
            this.colAssetID.Caption = "Asset ID";
            this.colAssetID.FieldName = "AssetID";
            this.colAssetID.Name = "colAssetID";
            this.colAssetID.Visible = true;
            this.colAssetID.VisibleIndex = 3;
            // 
            // colDefectType
            // 
            this.colDefectType.Caption = "Defect Type";
            this.colDefectType.FieldName = "DefectType";
            this.colDefectType.Name = "colDefectType";
            this.colDefectType.Visible = true;
            this.colDefectType.VisibleIndex = 4;
            // 
            // colDefectLocationPlanned
            // 
            this.colDefectLocationPlanned.Caption = "Defect Location";
            this.colDefectLocationPlanned.FieldName = "DefectLocation";
            this.colDefectLocationPlanned.Name = "colDefectLocationPlanned";
            this.colDefectLocationPlanned.Visible = true;
            this.colDefectLocationPlanned.VisibleIndex = 5;
            // 
            // colStartChainagePlanned
            // 
            this.colStartChainagePlanned.Caption = "Start Chainage (Planned)";
            this.colStartChainagePlanned.FieldName = "PlannedStartChainage";
            this.colStartChainagePlanned.Name = "colStartChainagePlanned";
            this.colStartChainagePlanned.Visible = true;
            this.colStartChainagePlanned.VisibleIndex = 6;
            // 
            // colEndChainagePlanned
            // 
            this.colEndChainagePlanned.Caption = "End Chainage (Planned)";
            this.colEndChainagePlanned.FieldName = "PlannedEndChainage";
            this.colEndChainagePlanned.Name = "colEndChainagePlanned";
            this.colEndChainagePlanned.Visible = true;
            this.colEndChainagePlanned.VisibleIndex = 7;
            // 
            // colEstimatedCost
            // 
            this.colEstimatedCost.Caption = "Estimated Cost";
            this.colEstimatedCost.FieldName = "EstimatedCost";
            this.colEstimatedCost.Name = "colEstimatedCost";
            this.colEstimatedCost.Visible = true;
            this.colEstimatedCost.VisibleIndex = 8;
            // 
            // colDefectLocationActual
            // 
            this.colDefectLocationActual.Caption = "Defect Location (Actual)";
            this.colDefectLocationActual.FieldName = "ActualDefectLocation";
            this.colDefectLocationActual.Name = "colDefectLocationActual";
            this.colDefectLocationActual.Visible = true;
            this.colDefectLocationActual.VisibleIndex = 9;
            // 
            // colStartChainageActual
            // 
            this.colStartChainageActual.Caption = "Start Chainage (Actual)";
            this.colStartChainageActual.FieldName = "ActualStartChainage";
            this.colStartChainageActual.Name = "colStartChainageActual";
            this.colStartChainageActual.Visible = true;
            this.colStartChainageActual.VisibleIndex = 10;
            // 
            // colEndChainageActual
            // 
            this.colEndChainageActual.Caption = "End Chainage (Actual)";
            this.colEndChainageActual.FieldName = "ActualEndChainage";
            this.colEndChainageActual.Name = "colEndChainageActual";
            this.colEndChainageActual.Visible = true;
            this.colEndChainageActual.VisibleIndex = 11;
            // 
            // colActualCost
            // 
            this.colActualCost.Caption = "Actual Cost";
            this.colActualCost.FieldName = "ActualCost";
            this.colActualCost.Name = "colActualCost";
            this.colActualCost.Visible = true;
            this.colActualCost.VisibleIndex = 12;
            // 
            // colInvoiceNumber
            // 
            this.colInvoiceNumber.Caption = "Invoice Number";
            this.colInvoiceNumber.FieldName = "InvoiceNumber";
            this.colInvoiceNumber.Name = "colInvoiceNumber";
            this.colInvoiceNumber.Visible = true;
            this.colInvoiceNumber.VisibleIndex = 13;
            // 
            // colInvoiceDate
            // 
            this.colInvoiceDate.Caption = "Invoice Received Date";
            this.colInvoiceDate.FieldName = "InvoiceDate";
            this.colInvoiceDate.Name = "colInvoiceDate";
            this.colInvoiceDate.Visible = true;
            this.colInvoiceDate.VisibleIndex = 14;
            // 
            // colQuoteNumber
            // 
            this.colQuoteNumber.Caption = "Quote Number";
            this.colQuoteNumber.FieldName = "QuoteNumber";
            this.colQuoteNumber.Name = "colQuoteNumber";
            this.colQuoteNumber.Visible = true;
            this.colQuoteNumber.VisibleIndex = 15;
            // 
            // colInspectionID
            // 
            this.colInspectionID.Caption = "Inspection ID";
            this.colInspectionID.FieldName = "InspectionID";
            this.colInspectionID.Name = "colInspectionID";
            this.colInspectionID.Visible = true;
            this.colInspectionID.VisibleIndex = 16;
            // 
            // colPurchaseOrderID
            // 
            this.colPurchaseOrderID.Caption = "Purchase Order ID";
            this.colPurchaseOrderID.FieldName = "PurchaseOrderID";
            this.colPurchaseOrderID.Name = "colPurchaseOrderID";
            this.colPurchaseOrderID.Visible = true;
            this.colPurchaseOrderID.VisibleIndex = 17;
            // 
            // colLocalPriorityFactor
            // 
            this.colLocalPriorityFactor.Caption = "Local Priority Factor";
            this.colLocalPriorityFactor.FieldName = "LocalPriorityFactor";
            this.colLocalPriorityFactor.Name = "colLocalPriorityFactor";
            this.colLocalPriorityFactor.Visible = true;
            this.colLocalPriorityFactor.VisibleIndex = 18;
            // 
            // colInspectionDate
            // 
            this.colInspectionDate.Caption = "Inspection Date";
            this.colInspectionDate.FieldName = "InspectionDate";
            this.colInspectionDate.Name = "colInspectionDate";
            this.colInspectionDate.Visible = true;
            this.colInspectionDate.VisibleIndex = 19;
            // 
            // colAuthorizedOfficerName
            // 
            this.colAuthorizedOfficerName.Caption = "Authorized Officer";
            this.colAuthorizedOfficerName.FieldName = "WorkOrder.AuthorizedOfficerDataExchange";
            this.colAuthorizedOfficerName.Name = "colAuthorizedOfficerName";
            this.colAuthorizedOfficerName.Visible = true;
            this.colAuthorizedOfficerName.VisibleIndex = 20;
            // 
            // colContactName
            // 
            this.colContactName.Caption = "Contact Name";
            this.colContactName.FieldName = "ContactNameDataExchange";
            this.colContactName.Name = "colContactName";
            this.colContactName.Visible = true;
            this.colContactName.VisibleIndex = 21;
            // 
            // colWorkInstructions
            // 
            this.colWorkInstructions.Caption = "Work Instructions";
            this.colWorkInstructions.FieldName = "WorkInstructions";
            this.colWorkInstructions.Name = "colWorkInstructions";
            this.colWorkInstructions.Visible = true;
            this.colWorkInstructions.VisibleIndex = 22;
            // 
            // colWorkDetails
            // 
            this.colWorkDetails.Caption = "Work Details";
            this.colWorkDetails.FieldName = "WorkDetails";
            this.colWorkDetails.Name = "colWorkDetails";
            this.colWorkDetails.Visible = true;
            this.colWorkDetails.VisibleIndex = 23;
            // 
            // colFieldComments
            // 
            this.colFieldComments.Caption = "Field Comments";
            this.colFieldComments.FieldName = "FieldComments";
            this.colFieldComments.Name = "colFieldComments";
            this.colFieldComments.Visible = true;
            this.colFieldComments.VisibleIndex = 24;
            // 
            // colWorkActivityPlanned
            // 
            this.colWorkActivityPlanned.Caption = "Work Activity (Planned)";
            this.colWorkActivityPlanned.FieldName = "PlannedWorkActivityName";
            this.colWorkActivityPlanned.Name = "colWorkActivityPlanned";
            this.colWorkActivityPlanned.Visible = true;
            this.colWorkActivityPlanned.VisibleIndex = 25;
            // 
            // colQuantityPlanned
            // 
            this.colQuantityPlanned.Caption = "Quantity (Planned)";
            this.colQuantityPlanned.FieldName = "PlannedQuantity";
            this.colQuantityPlanned.Name = "colQuantityPlanned";
            this.colQuantityPlanned.Visible = true;
            this.colQuantityPlanned.VisibleIndex = 26;
            // 
            // colWorkActivityActual
            // 
            this.colWorkActivityActual.Caption = "Work Activity (Actual)";
            this.colWorkActivityActual.FieldName = "ActualWorkActivityName";
            this.colWorkActivityActual.Name = "colWorkActivityActual";
            this.colWorkActivityActual.Visible = true;
            this.colWorkActivityActual.VisibleIndex = 27;
            // 
            // colQuantityActual
            // 
            this.colQuantityActual.Caption = "Quantity (Actual)";
            this.colQuantityActual.FieldName = "ActualQuantity";
            this.colQuantityActual.Name = "colQuantityActual";
            this.colQuantityActual.Visible = true;
            this.colQuantityActual.VisibleIndex = 28;
            // 
            // colScheduledDate
            // 
            this.colScheduledDate.Caption = "Scheduled Date";
            this.colScheduledDate.FieldName = "ScheduledDate";
            this.colScheduledDate.Name = "colScheduledDate";
            this.colScheduledDate.Visible = true;
            this.colScheduledDate.VisibleIndex = 29;
            // 
            // colCompleteDate
            // 
            this.colCompleteDate.Caption = "Complete Date";
            this.colCompleteDate.FieldName = "CompleteDate";
            this.colCompleteDate.Name = "colCompleteDate";
            this.colCompleteDate.Visible = true;
            this.colCompleteDate.VisibleIndex = 30;
            // 
            // colPersonHours
            // 
            this.colPersonHours.Caption = "Person Hours";
            this.colPersonHours.FieldName = "PersonHours";
            this.colPersonHours.Name = "colPersonHours";
            this.colPersonHours.Visible = true;
            this.colPersonHours.VisibleIndex = 37;
            // 
            // colGISCoordinateX
            // 
            this.colGISCoordinateX.Caption = "GIS Coordinate X";
            this.colGISCoordinateX.FieldName = "GISCoordinateX";
            this.colGISCoordinateX.Name = "colGISCoordinateX";
            this.colGISCoordinateX.Visible = true;
            this.colGISCoordinateX.VisibleIndex = 31;
            // 
            // colGISCoordinateY
            // 
            this.colGISCoordinateY.Caption = "GIS Coordinate Y";
            this.colGISCoordinateY.FieldName = "GISCoordinateY";
            this.colGISCoordinateY.Name = "colGISCoordinateY";
            this.colGISCoordinateY.Visible = true;
            this.colGISCoordinateY.VisibleIndex = 32;
            // 
            // colExternalUrlLink
            // 
            this.colExternalUrlLink.Caption = "External Url Link";
            this.colExternalUrlLink.FieldName = "ExternalUrlLink";
            this.colExternalUrlLink.Name = "colExternalUrlLink";
            this.colExternalUrlLink.Visible = true;
            this.colExternalUrlLink.VisibleIndex = 33;
            // 
            // colExternalType
            // 
            this.colExternalType.Caption = "External Type";
            this.colExternalType.FieldName = "ExternalType";
            this.colExternalType.Name = "colExternalType";
            this.colExternalType.Visible = true;
            this.colExternalType.VisibleIndex = 34;
            // 
            // colExternalID
            // 
            this.colExternalID.Caption = "External ID";
            this.colExternalID.FieldName = "ExternalID";
            this.colExternalID.Name = "colExternalID";
            this.colExternalID.Visible = true;
            this.colExternalID.VisibleIndex = 35;
            // 
            // colMeterReading
            // 
            this.colMeterReading.Caption = "Meter Reading";
            this.colMeterReading.FieldName = "MeterReading";
            this.colMeterReading.Name = "colMeterReading";
            this.colMeterReading.Visible = true;
            this.colMeterReading.VisibleIndex = 36;
            // 
            // colStatus
            // 
            this.colStatus.Caption = "Status";
            this.colStatus.FieldName = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 38;
            // 
            // colFailureCode
            // 
            this.colFailureCode.Caption = "Failure Code";
            this.colFailureCode.FieldName = "FailureCode";
            this.colFailureCode.Name = "colFailureCode";
            this.colFailureCode.Visible = true;
            this.colFailureCode.VisibleIndex = 39;
            // 
            // colStartTimeJob
            // 
            this.colStartTimeJob.Caption = "Start Time of Job";
            this.colStartTimeJob.FieldName = "StartTimeOfJob";
            this.colStartTimeJob.Name = "colStartTimeJob";
            this.colStartTimeJob.Visible = true;
            this.colStartTimeJob.VisibleIndex = 40;
            // 
            // colEndTimeJob
            // 
            this.colEndTimeJob.Caption = "End Time of Job";
            this.colEndTimeJob.FieldName = "EndTimeOfJob";
            this.colEndTimeJob.Name = "colEndTimeJob";
            this.colEndTimeJob.Visible = true;
            this.colEndTimeJob.VisibleIndex = 41;
            // 
            // colGeneralLedgerCode
            // 
            this.colGeneralLedgerCode.Caption = "General Ledger Code";
            this.colGeneralLedgerCode.FieldName = "WorkOrder.GeneralLedgerCode";
            this.colGeneralLedgerCode.Name = "colGeneralLedgerCode";
            this.colGeneralLedgerCode.Visible = true;
            this.colGeneralLedgerCode.VisibleIndex = 42;
            // 
            // errorManager1
            // 
            this.errorManager1.ParentContainer = this;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // colCreatedBy
            // 
            this.colCreatedBy.Caption = "Created By";
            this.colCreatedBy.FieldName = "WorkOrder.CreatedByDataExchange";
            this.colCreatedBy.Name = "colCreatedBy";
            this.colCreatedBy.Visible = true;
            this.colCreatedBy.VisibleIndex = 43;
            // 
            // StandardValueValidationWizardUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataPreviewGridControl);
            this.Controls.Add(this.panelControl1);
            this.Name = "StandardValueValidationWizardUserControl";
            this.Size = new System.Drawing.Size(698, 517);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataPreviewGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataPreviewGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.idRepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraGrid.GridControl dataPreviewGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView dataPreviewGridView;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkItemID;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit idRepositoryItemTextEdit;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkOrderID;
        private DevExpress.XtraGrid.Columns.GridColumn colAssetCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colAssetID;
        private Cysalix.Controls.Validation.ErrorManager.ErrorManager errorManager1;
        private Cysalix.Controls.Validation.ErrorManager.ErrorProvider.ErrorProvider errorProvider1;
        private DevExpress.XtraEditors.SimpleButton removeRowButton;
        private DevExpress.XtraEditors.SimpleButton nextErrorButton;
        private DevExpress.XtraEditors.SimpleButton prevErrorButton1;
        private DevExpress.XtraGrid.Columns.GridColumn colDefectType;
        private DevExpress.XtraGrid.Columns.GridColumn colDefectLocationPlanned;
        private DevExpress.XtraGrid.Columns.GridColumn colStartChainagePlanned;
        private DevExpress.XtraGrid.Columns.GridColumn colEndChainagePlanned;
        private DevExpress.XtraGrid.Columns.GridColumn colDefectLocationActual;
        private DevExpress.XtraGrid.Columns.GridColumn colStartChainageActual;
        private DevExpress.XtraGrid.Columns.GridColumn colEndChainageActual;
        private DevExpress.XtraGrid.Columns.GridColumn colInspectionID;
        private DevExpress.XtraGrid.Columns.GridColumn colPurchaseOrderID;
        private DevExpress.XtraGrid.Columns.GridColumn colLocalPriorityFactor;
        private DevExpress.XtraGrid.Columns.GridColumn colInspectionDate;
        private DevExpress.XtraGrid.Columns.GridColumn colContactName;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkInstructions;
        private DevExpress.XtraGrid.Columns.GridColumn colFieldComments;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkActivityPlanned;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantityPlanned;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkActivityActual;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantityActual;
        private DevExpress.XtraGrid.Columns.GridColumn colScheduledDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCompleteDate;
        private DevExpress.XtraGrid.Columns.GridColumn colEstimatedCost;
        private DevExpress.XtraGrid.Columns.GridColumn colActualCost;
        private DevExpress.XtraGrid.Columns.GridColumn colAuthorizedOfficerName;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkDetails;
        private DevExpress.XtraGrid.Columns.GridColumn colGISCoordinateX;
        private DevExpress.XtraGrid.Columns.GridColumn colGISCoordinateY;
        private DevExpress.XtraGrid.Columns.GridColumn colExternalUrlLink;
        private DevExpress.XtraGrid.Columns.GridColumn colExternalType;
        private DevExpress.XtraGrid.Columns.GridColumn colExternalID;
        private DevExpress.XtraGrid.Columns.GridColumn colMeterReading;
        private DevExpress.XtraGrid.Columns.GridColumn colPersonHours;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceDate;
        private DevExpress.XtraGrid.Columns.GridColumn colQuoteNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colFailureCode;
        private DevExpress.XtraGrid.Columns.GridColumn colStartTimeJob;
        private DevExpress.XtraGrid.Columns.GridColumn colEndTimeJob;
        private DevExpress.XtraGrid.Columns.GridColumn colGeneralLedgerCode;
        private DevExpress.XtraGrid.Columns.GridColumn colCreatedBy;
    }
}

namespace MyData.MyWork.Controls
{
    partial class InspectionListViewUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InspectionListViewUserControl));
            this.colInspectionUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colScheduledStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspector = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSpecificInstructions = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCloseTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colScheduledDueDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectorContactNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAssetCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTimeOfCreate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreatedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExternalType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExternalID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChecklistName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRecurrentParentInspectionGroupID = new DevExpress.XtraGrid.Columns.GridColumn();
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInspectionUID,
            this.colTimeOfCreate,
            this.colStatus,
            this.colCreatedBy,
            this.colInspectionName,
            this.colInspectionType,
            this.colAssetCategory,
            this.colScheduledStartDate,
            this.colScheduledDueDate,
            this.colInspector,
            this.colInspectorContactNumber,
            this.colSpecificInstructions,
            this.colInspectionDate,
            this.colCloseTime,
            this.colExternalType,
            this.colExternalID,
            this.colInvoiceNumber,
            this.colChecklistName,
            this.colRecurrentParentInspectionGroupID});
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsDetail.EnableMasterViewMode = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowIndicator = false;
            // 
            // colInspectionUID
            // 
            this.colInspectionUID.Caption = "Inspection ID";
            this.colInspectionUID.FieldName = "InspectionID";
            this.colInspectionUID.Name = "colInspectionUID";
            this.colInspectionUID.Visible = true;
            this.colInspectionUID.VisibleIndex = 0;
            // 
            // colStatus
            // 
            this.colStatus.Caption = "Status";
            this.colStatus.ColumnEdit = this.statusRepositoryItemImageComboBox;
            this.colStatus.FieldName = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 1;
            // 
            // colInspectionType
            // 
            this.colInspectionType.Caption = "Inspection Type";
            this.colInspectionType.FieldName = "InspectionType";
            this.colInspectionType.Name = "colInspectionType";
            this.colInspectionType.Visible = true;
            this.colInspectionType.VisibleIndex = 2;
            // 
            // colInspectionDate
            // 
            this.colInspectionDate.Caption = "Inspection Date";
            this.colInspectionDate.FieldName = "InspectionStartDate";
            this.colInspectionDate.Name = "colInspectionDate";
            this.colInspectionDate.Visible = true;
            this.colInspectionDate.VisibleIndex = 10;
            // 
            // colScheduledStartDate
            // 
            this.colScheduledStartDate.Caption = "Scheduled Start Date";
            this.colScheduledStartDate.FieldName = "ScheduledStartDate";
            this.colScheduledStartDate.Name = "colScheduledStartDate";
            this.colScheduledStartDate.Visible = true;
            this.colScheduledStartDate.VisibleIndex = 6;
            // 
            // colInspector
            // 
            this.colInspector.Caption = "Inspector";
            this.colInspector.FieldName = "InspectorName";
            this.colInspector.Name = "colInspector";
            this.colInspector.Visible = true;
            this.colInspector.VisibleIndex = 8;
            // 
            // colSpecificInstructions
            // 
            this.colSpecificInstructions.Caption = "Specific Instructions";
            this.colSpecificInstructions.FieldName = "SpecificInstructions";
            this.colSpecificInstructions.Name = "colSpecificInstructions";
            this.colSpecificInstructions.Visible = true;
            this.colSpecificInstructions.VisibleIndex = 9;
            // 
            // colCloseTime
            // 
            this.colCloseTime.Caption = "Close Time";
            this.colCloseTime.FieldName = "CloseTime";
            this.colCloseTime.Name = "colCloseTime";
            this.colCloseTime.Visible = true;
            this.colCloseTime.VisibleIndex = 11;
            // 
            // colScheduledDueDate
            // 
            this.colScheduledDueDate.Caption = "Scheduled Due Date";
            this.colScheduledDueDate.FieldName = "ScheduledDueDate";
            this.colScheduledDueDate.Name = "colScheduledDueDate";
            this.colScheduledDueDate.Visible = true;
            this.colScheduledDueDate.VisibleIndex = 7;
            // 
            // colInspectorContactNumber
            // 
            this.colInspectorContactNumber.Caption = "Inspector Contact Number";
            this.colInspectorContactNumber.FieldName = "InspectorContactNumber";
            this.colInspectorContactNumber.Name = "colInspectorContactNumber";
            // 
            // colAssetCategory
            // 
            this.colAssetCategory.Caption = "Asset Category";
            this.colAssetCategory.FieldName = "AssetCategoryLabel";
            this.colAssetCategory.Name = "colAssetCategory";
            this.colAssetCategory.Visible = true;
            this.colAssetCategory.VisibleIndex = 5;
            // 
            // colTimeOfCreate
            // 
            this.colTimeOfCreate.Caption = "Time Of Create";
            this.colTimeOfCreate.FieldName = "TimeOfCreate";
            this.colTimeOfCreate.Name = "colTimeOfCreate";
            // 
            // colCreatedBy
            // 
            this.colCreatedBy.Caption = "Created By";
            this.colCreatedBy.FieldName = "CreatedByName";
            this.colCreatedBy.Name = "colCreatedBy";
            this.colCreatedBy.Visible = true;
            this.colCreatedBy.VisibleIndex = 3;
            // 
            // colInspectionName
            // 
            this.colInspectionName.Caption = "Inspection Name";
            this.colInspectionName.FieldName = "InspectionName";
            this.colInspectionName.Name = "colInspectionName";
            this.colInspectionName.Visible = true;
            this.colInspectionName.VisibleIndex = 4;
            // 
            // colExternalType
            // 
            this.colExternalType.Caption = "External Type";
            this.colExternalType.FieldName = "ExternalType";
            this.colExternalType.Name = "colExternalType";
            // 
            // colExternalID
            // 
            this.colExternalID.Caption = "External ID";
            this.colExternalID.FieldName = "ExternalID";
            this.colExternalID.Name = "colExternalID";
            // 
            // colInvoiceNumber
            // 
            this.colInvoiceNumber.Caption = "Invoice No";
            this.colInvoiceNumber.FieldName = "InvoiceNumber";
            this.colInvoiceNumber.Name = "colInvoiceNumber";
            // 
            // colChecklistName
            // 
            this.colChecklistName.Caption = "Checklist Name";
            this.colChecklistName.FieldName = "Checklist.Name";
            this.colChecklistName.Name = "colChecklistName";
            // 
            // colRecurrentParentInspectionGroupID
            // 
            this.colRecurrentParentInspectionGroupID.Caption = "Recurrent Group";
            this.colRecurrentParentInspectionGroupID.FieldName = "RecurrentParentInspectionGroupID";
            this.colRecurrentParentInspectionGroupID.Name = "colRecurrentParentInspectionGroupID";
            // 
            // InspectionListViewUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "InspectionListViewUserControl";
            this.Size = new System.Drawing.Size(917, 507);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.Columns.GridColumn colInspectionUID;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colInspectionType;
        private DevExpress.XtraGrid.Columns.GridColumn colInspectionDate;
        private DevExpress.XtraGrid.Columns.GridColumn colScheduledStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn colInspector;
        private DevExpress.XtraGrid.Columns.GridColumn colSpecificInstructions;
        private DevExpress.XtraGrid.Columns.GridColumn colCloseTime;
        private DevExpress.XtraGrid.Columns.GridColumn colScheduledDueDate;
        private DevExpress.XtraGrid.Columns.GridColumn colInspectorContactNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colTimeOfCreate;
        private DevExpress.XtraGrid.Columns.GridColumn colAssetCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colCreatedBy;
        private DevExpress.XtraGrid.Columns.GridColumn colInspectionName;
        private DevExpress.XtraGrid.Columns.GridColumn colExternalType;
        private DevExpress.XtraGrid.Columns.GridColumn colExternalID;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colChecklistName;
        private DevExpress.XtraGrid.Columns.GridColumn colRecurrentParentInspectionGroupID;
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Cysalix.Controls.Utilities;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;
using MyData.Components;
using MyData.Components.ApplicationCustomization;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Terminology;
using MyData.MyWork.Toolkit;

namespace MyData.MyWork.Controls
{
    partial class CustomerRequestListViewUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private GridColumn colCustomerRequestID;
        private GridColumn colTimeOfReceived;
        private GridColumn colAssignedTo;
        private GridColumn colRequestType;
        private GridColumn colRequestSubType;
        private GridColumn colRequestDescription;
        private GridColumn colStatus;
        private GridColumn colReactiveInspectionComments;
        private GridColumn colAssignToNumber;

        private GridColumn colDefectLocation;
        private GridColumn colInspectionDate;

        private GridColumn colCreatedBy;
        private GridView assetsGridView;
        private GridColumn colAssetCategory;
        private GridColumn colAssetName;
        private GridColumn colAssetID;
        private GridColumn colRoadName;
        private GridColumn colLink;
        private GridColumn colSourceType;
        private GridColumn colFileNumber;
        private GridColumn colCustomStatus;
        private GridColumn colExternalID;
        private GridColumn colExternalType;
        private GridColumn colDefectAddress;
        private GridColumn colCRMNumber;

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
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.assetsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAssetCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAssetName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAssetID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRoadName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLink = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerRequestID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTimeOfReceived = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAssignedTo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRequestType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRequestSubType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExternalID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExternalType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRequestDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReactiveInspectionComments = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDefectLocation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAssignToNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreatedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSourceType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFileNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDefectAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCRMNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.assetsGridView)).BeginInit();
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCustomerRequestID,
            this.colTimeOfReceived,
            this.colCreatedBy,
            this.colStatus,
            this.colAssignedTo,
            this.colAssignToNumber,
            this.colRequestType,
            this.colRequestSubType,
            this.colDefectLocation,
            this.colDefectAddress,
            this.colRequestDescription,
            this.colInspectionDate,
            this.colReactiveInspectionComments,
            this.colSourceType,
            this.colFileNumber,
            this.colCustomStatus,
            this.colCRMNumber,
            this.colExternalID,
            this.colExternalType});
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsDetail.EnableMasterViewMode = false;
            this.gridView.OptionsDetail.ShowDetailTabs = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowIndicator = false;
            // 
            // gridControl
            // 
            gridLevelNode1.LevelTemplate = this.assetsGridView;
            gridLevelNode1.RelationName = "Assets";
            this.gridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl.ShowOnlyPredefinedDetails = true;
            this.gridControl.Size = new System.Drawing.Size(570, 395);
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.assetsGridView});
            // 
            // assetsGridView
            // 
            this.assetsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAssetCategory,
            this.colAssetName,
            this.colAssetID,
            this.colRoadName,
            this.colLink});
            this.assetsGridView.GridControl = this.gridControl;
            this.assetsGridView.Name = "assetsGridView";
            this.assetsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.assetsGridView.OptionsView.ShowDetailButtons = false;
            this.assetsGridView.OptionsView.ShowGroupPanel = false;
            this.assetsGridView.OptionsView.ShowIndicator = false;
            // 
            // colAssetCategory
            // 
            this.colAssetCategory.Caption = "Asset Category";
            this.colAssetCategory.FieldName = "AssetCategoryLabel";
            this.colAssetCategory.Name = "colAssetCategory";
            this.colAssetCategory.Visible = true;
            this.colAssetCategory.VisibleIndex = 0;
            // 
            // colAssetName
            // 
            this.colAssetName.Caption = "Asset Name";
            this.colAssetName.FieldName = "AssetName";
            this.colAssetName.Name = "colAssetName";
            this.colAssetName.Visible = true;
            this.colAssetName.VisibleIndex = 1;
            // 
            // colAssetID
            // 
            this.colAssetID.Caption = "Asset ID";
            this.colAssetID.FieldName = "AssetID";
            this.colAssetID.Name = "colAssetID";
            this.colAssetID.Visible = true;
            this.colAssetID.VisibleIndex = 2;
            // 
            // colRoadName
            // 
            this.colRoadName.Caption = "Road Name";
            this.colRoadName.FieldName = "RoadName";
            this.colRoadName.Name = "colRoadName";
            this.colRoadName.Visible = true;
            this.colRoadName.VisibleIndex = 4;
            // 
            // colLink
            // 
            this.colLink.Caption = "Link";
            this.colLink.FieldName = "Link";
            this.colLink.Name = "colLink";
            this.colLink.Visible = true;
            this.colLink.VisibleIndex = 3;
            // 
            // colCustomerRequestID
            // 
            this.colCustomerRequestID.Caption = "ID";
            this.colCustomerRequestID.FieldName = "CustomerRequestID";
            this.colCustomerRequestID.Name = "colCustomerRequestID";
            this.colCustomerRequestID.OptionsColumn.ReadOnly = true;
            this.colCustomerRequestID.Visible = true;
            this.colCustomerRequestID.VisibleIndex = 0;
            this.colCustomerRequestID.Width = 23;
            // 
            // colTimeOfReceived
            // 
            this.colTimeOfReceived.Caption = "Time of Received";
            this.colTimeOfReceived.FieldName = "TimeOfReceived";
            this.colTimeOfReceived.Name = "colTimeOfReceived";
            this.colTimeOfReceived.Visible = true;
            this.colTimeOfReceived.VisibleIndex = 1;
            this.colTimeOfReceived.Width = 162;
            // 
            // colAssignedTo
            // 
            this.colAssignedTo.Caption = "Assigned to";
            this.colAssignedTo.FieldName = "ContactName";
            this.colAssignedTo.Name = "colAssignedTo";
            this.colAssignedTo.Visible = true;
            this.colAssignedTo.VisibleIndex = 3;
            this.colAssignedTo.Width = 162;
            // 
            // colRequestType
            // 
            this.colRequestType.Caption = "Request Type";
            this.colRequestType.FieldName = "RequestType";
            this.colRequestType.Name = "colRequestType";
            this.colRequestType.Visible = true;
            this.colRequestType.VisibleIndex = 4;
            this.colRequestType.Width = 162;
            //
            // colRequestSubType
            //
            this.colRequestSubType.Caption = "Request Sub-type";
            this.colRequestSubType.FieldName = "RequestSubType";
            this.colRequestSubType.Name = "colRequestSubType";
            this.colRequestSubType.Visible = true;
            this.colRequestSubType.VisibleIndex = 5;
            this.colRequestSubType.Width = 162;
            // 
            // colRequestDescription
            // 
            this.colRequestDescription.Caption = "Request Description";
            this.colRequestDescription.FieldName = "RequestDescription";
            this.colRequestDescription.Name = "colRequestDescription";
            this.colRequestDescription.Visible = true;
            this.colRequestDescription.VisibleIndex = 6;
            this.colRequestDescription.Width = 162;
            // 
            // colStatus
            // 
            this.colStatus.Caption = "System Status";
            this.colStatus.ColumnEdit = this.statusRepositoryItemImageComboBox;
            this.colStatus.FieldName = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 2;
            this.colStatus.Width = 162;
            // 
            // colReactiveInspectionComments
            // 
            this.colReactiveInspectionComments.Caption = "Reactive Inspection Comments";
            this.colReactiveInspectionComments.FieldName = "ReactiveInspectionComments";
            this.colReactiveInspectionComments.Name = "colReactiveInspectionComments";
            this.colReactiveInspectionComments.Width = 84;
            // 
            // colInspectionDate
            // 
            this.colInspectionDate.Caption = "Inspection Date";
            this.colInspectionDate.FieldName = "InspectionDate";
            this.colInspectionDate.Name = "colInspectionDate";
            this.colInspectionDate.Visible = true;
            this.colInspectionDate.VisibleIndex = 9;
            this.colInspectionDate.Width = 181;
            // 
            // colDefectLocation
            // 
            this.colDefectLocation.Caption = "Defect Location";
            this.colDefectLocation.FieldName = "DefectLocation";
            this.colDefectLocation.Name = "colDefectLocation";
            this.colDefectLocation.Visible = true;
            this.colDefectLocation.VisibleIndex = 7;
            this.colDefectLocation.Width = 170;
            // 
            // colDefectAddress
            // 
            this.colDefectAddress.Caption = "Defect Address";
            this.colDefectAddress.FieldName = "DefectAddress";
            this.colDefectAddress.Name = "colDefectAddress";
            this.colDefectAddress.Visible = true;
            this.colDefectAddress.VisibleIndex = 8;
            this.colDefectAddress.Width = 170;
            // 
            // colAssignToNumber
            // 
            this.colAssignToNumber.Caption = "Contact Number";
            this.colAssignToNumber.FieldName = "ContactNumber";
            this.colAssignToNumber.Name = "colAssignToNumber";
            // 
            // colCreatedBy
            // 
            this.colCreatedBy.Caption = "Created By";
            this.colCreatedBy.FieldName = "CreatedByName";
            this.colCreatedBy.Name = "colCreatedBy";
            // 
            // colSourceType
            // 
            this.colSourceType.Caption = "Source Type";
            this.colSourceType.FieldName = "SourceType";
            this.colSourceType.Name = "colSourceType";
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
            // colCustomStatus
            // 
            this.colCustomStatus.Caption = "Status";
            this.colCustomStatus.FieldName = "CustomStatus";
            this.colCustomStatus.Name = "colCustomStatus";
            // 
            // colExternalID
            // 
            this.colExternalID.Caption = "External ID";
            this.colExternalID.FieldName = "ExternalID";
            this.colExternalID.Name = "colExternalID";
            // 
            // colExternalType
            // 
            this.colExternalType.Caption = "External Type";
            this.colExternalType.FieldName = "ExternalType";
            this.colExternalType.Name = "colExternalType";
            // 
            // CustomerRequestListViewUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CustomerRequestListViewUserControl";
            this.Size = new System.Drawing.Size(917, 507);
            ((System.ComponentModel.ISupportInitialize)(this.assetsGridView)).EndInit();
        }
        #endregion
    }
}

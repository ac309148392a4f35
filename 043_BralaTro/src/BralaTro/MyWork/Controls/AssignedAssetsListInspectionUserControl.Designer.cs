namespace MyData.MyWork.Controls
{
    partial class AssignedAssetsListInspectionUserControl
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
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.photosButton = new DevExpress.XtraEditors.SimpleButton();
            this.gotoAssetButton = new DevExpress.XtraEditors.SimpleButton();
            this.updateButton = new DevExpress.XtraEditors.SimpleButton();
            this.removeButton = new DevExpress.XtraEditors.SimpleButton();
            this.assignButton = new DevExpress.XtraEditors.SimpleButton();
            this.assetListGridControl = new DevExpress.XtraGrid.GridControl();
            this.assetListGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAssetCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAssetID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAssetName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSegment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEstimatedCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActualQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActualCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQualityCheck = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFurtherWorkRequired = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colWeatherCondition = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionItemInvoiceNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectionComments = new DevExpress.XtraGrid.Columns.GridColumn();
            this.documentsButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.assetListGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetListGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.documentsButton);
            this.panelControl1.Controls.Add(this.photosButton);
            this.panelControl1.Controls.Add(this.gotoAssetButton);
            this.panelControl1.Controls.Add(this.updateButton);
            this.panelControl1.Controls.Add(this.removeButton);
            this.panelControl1.Controls.Add(this.assignButton);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 170);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(762, 34);
            this.panelControl1.TabIndex = 0;
            // 
            // photosButton
            // 
            this.photosButton.Location = new System.Drawing.Point(248, 5);
            this.photosButton.Name = "photosButton";
            this.photosButton.Size = new System.Drawing.Size(75, 23);
            this.photosButton.TabIndex = 4;
            this.photosButton.Text = "Photos";
            this.photosButton.Visible = false;
            this.photosButton.Click += new System.EventHandler(this.photosButton_Click);
            // 
            // gotoAssetButton
            // 
            this.gotoAssetButton.Location = new System.Drawing.Point(167, 5);
            this.gotoAssetButton.Name = "gotoAssetButton";
            this.gotoAssetButton.Size = new System.Drawing.Size(75, 23);
            this.gotoAssetButton.TabIndex = 3;
            this.gotoAssetButton.Text = "Go To";
            this.gotoAssetButton.Visible = false;
            this.gotoAssetButton.Click += new System.EventHandler(this.gotoAssetButton_Click);
            // 
            // updateButton
            // 
            this.updateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.updateButton.Location = new System.Drawing.Point(680, 6);
            this.updateButton.Name = "updateButton";
            this.updateButton.Size = new System.Drawing.Size(77, 23);
            this.updateButton.TabIndex = 2;
            this.updateButton.Text = "Update";
            this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
            // 
            // removeButton
            // 
            this.removeButton.Location = new System.Drawing.Point(86, 5);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(75, 23);
            this.removeButton.TabIndex = 1;
            this.removeButton.Text = "Remove";
            this.removeButton.Visible = false;
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // assignButton
            // 
            this.assignButton.Location = new System.Drawing.Point(5, 5);
            this.assignButton.Name = "assignButton";
            this.assignButton.Size = new System.Drawing.Size(75, 23);
            this.assignButton.TabIndex = 0;
            this.assignButton.Text = "Assign";
            this.assignButton.Visible = false;
            this.assignButton.Click += new System.EventHandler(this.assignButton_Click);
            // 
            // assetListGridControl
            // 
            this.assetListGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.assetListGridControl.Location = new System.Drawing.Point(0, 0);
            this.assetListGridControl.MainView = this.assetListGridView;
            this.assetListGridControl.Name = "assetListGridControl";
            this.assetListGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.assetListGridControl.Size = new System.Drawing.Size(762, 170);
            this.assetListGridControl.TabIndex = 1;
            this.assetListGridControl.TabStop = false;
            this.assetListGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.assetListGridView});
            // 
            // assetListGridView
            // 
            this.assetListGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAssetCategory,
            this.colAssetID,
            this.colAssetName,
            this.colSegment,
            this.colZone,
            this.colInspectionDate,
            this.colQuantity,
            this.colEstimatedCost,
            this.colActualQuantity,
            this.colActualCost,
            this.colQualityCheck,
            this.colFurtherWorkRequired,
            this.colWeatherCondition,
            this.colInspectionItemInvoiceNo,
            this.colInspectionComments});
            this.assetListGridView.GridControl = this.assetListGridControl;
            this.assetListGridView.GroupCount = 1;
            this.assetListGridView.Name = "assetListGridView";
            this.assetListGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.assetListGridView.OptionsBehavior.Editable = false;
            this.assetListGridView.OptionsDetail.EnableMasterViewMode = false;
            this.assetListGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.assetListGridView.OptionsSelection.MultiSelect = true;
            this.assetListGridView.OptionsView.ColumnAutoWidth = false;
            this.assetListGridView.OptionsView.ShowGroupPanel = false;
            this.assetListGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colAssetCategory, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.assetListGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.assetListGridView_SelectionChanged);
            this.assetListGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.assetListGridView_FocusedRowChanged);
            this.assetListGridView.RowCountChanged += new System.EventHandler(this.assetListGridView_RowCountChanged);
            // 
            // colAssetCategory
            // 
            this.colAssetCategory.Caption = "Asset Category";
            this.colAssetCategory.FieldName = "Assets.AssetCategoryLabel";
            this.colAssetCategory.Name = "colAssetCategory";
            // 
            // colAssetID
            // 
            this.colAssetID.Caption = "Asset ID";
            this.colAssetID.FieldName = "Assets.AssetID";
            this.colAssetID.Name = "colAssetID";
            this.colAssetID.Visible = true;
            this.colAssetID.VisibleIndex = 1;
            // 
            // colAssetName
            // 
            this.colAssetName.Caption = "Asset Name";
            this.colAssetName.FieldName = "Assets.AssetName";
            this.colAssetName.Name = "colAssetName";
            this.colAssetName.OptionsColumn.ReadOnly = true;
            this.colAssetName.Visible = true;
            this.colAssetName.VisibleIndex = 0;
            // 
            // colSegment
            // 
            this.colSegment.Caption = "Segment/Amenity";
            this.colSegment.FieldName = "Assets.SegmentID";
            this.colSegment.Name = "colSegment";
            this.colSegment.Visible = true;
            this.colSegment.VisibleIndex = 2;
            // 
            // colZone
            // 
            this.colZone.Caption = "Zone";
            this.colZone.FieldName = "Assets.Zone";
            this.colZone.Name = "colZone";
            this.colZone.Visible = true;
            this.colZone.VisibleIndex = 3;
            // 
            // colInspectionDate
            // 
            this.colInspectionDate.Caption = "Inspection Date";
            this.colInspectionDate.FieldName = "InspectionDate";
            this.colInspectionDate.Name = "colInspectionDate";
            this.colInspectionDate.Visible = true;
            this.colInspectionDate.VisibleIndex = 6;
            // 
            // colQuantity
            // 
            this.colQuantity.Caption = "Estimated Quantity";
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 4;
            // 
            // colEstimatedCost
            // 
            this.colEstimatedCost.Caption = "Estimated Cost";
            this.colEstimatedCost.DisplayFormat.FormatString = "c2";
            this.colEstimatedCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colEstimatedCost.FieldName = "EstimatedCost";
            this.colEstimatedCost.Name = "colEstimatedCost";
            this.colEstimatedCost.Visible = true;
            this.colEstimatedCost.VisibleIndex = 5;
            // 
            // colActualQuantity
            // 
            this.colActualQuantity.Caption = "Actual Quantity";
            this.colActualQuantity.FieldName = "ActualQuantity";
            this.colActualQuantity.Name = "colActualQuantity";
            this.colActualQuantity.Visible = true;
            this.colActualQuantity.VisibleIndex = 7;
            // 
            // colActualCost
            // 
            this.colActualCost.Caption = "Actual Cost";
            this.colActualCost.DisplayFormat.FormatString = "c2";
            this.colActualCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colActualCost.FieldName = "ActualCost";
            this.colActualCost.Name = "colActualCost";
            this.colActualCost.Visible = true;
            this.colActualCost.VisibleIndex = 8;
            // 
            // colQualityCheck
            // 
            this.colQualityCheck.Caption = "Quality Check";
            this.colQualityCheck.FieldName = "QualityCheck";
            this.colQualityCheck.Name = "colQualityCheck";
            this.colQualityCheck.Visible = true;
            this.colQualityCheck.VisibleIndex = 10;
            // 
            // colFurtherWorkRequired
            // 
            this.colFurtherWorkRequired.Caption = "Work Required";
            this.colFurtherWorkRequired.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colFurtherWorkRequired.FieldName = "IsFurtherWorkRequired";
            this.colFurtherWorkRequired.Name = "colFurtherWorkRequired";
            this.colFurtherWorkRequired.OptionsColumn.AllowEdit = false;
            this.colFurtherWorkRequired.Visible = true;
            this.colFurtherWorkRequired.VisibleIndex = 11;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // colWeatherCondition
            // 
            this.colWeatherCondition.Caption = "Weather Condition";
            this.colWeatherCondition.FieldName = "WeatherCondition";
            this.colWeatherCondition.Name = "colWeatherCondition";
            this.colWeatherCondition.Visible = true;
            this.colWeatherCondition.VisibleIndex = 9;
            // 
            // colInspectionItemInvoiceNo
            // 
            this.colInspectionItemInvoiceNo.Caption = "Inspection Item - Invoice No";
            this.colInspectionItemInvoiceNo.FieldName = "InvoiceNumber";
            this.colInspectionItemInvoiceNo.Name = "colInspectionItemInvoiceNo";
            this.colInspectionItemInvoiceNo.Visible = true;
            this.colInspectionItemInvoiceNo.VisibleIndex = 12;
            // 
            // colInspectionComments
            // 
            this.colInspectionComments.Caption = "Comments";
            this.colInspectionComments.FieldName = "Comments";
            this.colInspectionComments.Name = "colInspectionComments";
            this.colInspectionComments.Visible = true;
            this.colInspectionComments.VisibleIndex = 13;
            // 
            // documentsButton
            // 
            this.documentsButton.Location = new System.Drawing.Point(329, 5);
            this.documentsButton.Name = "documentsButton";
            this.documentsButton.Size = new System.Drawing.Size(75, 23);
            this.documentsButton.TabIndex = 5;
            this.documentsButton.Text = "Documents";
            this.documentsButton.Visible = false;
            this.documentsButton.Click += new System.EventHandler(this.documentsButton_Click);
            // 
            // AssignedAssetsListInspectionUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.assetListGridControl);
            this.Controls.Add(this.panelControl1);
            this.Name = "AssignedAssetsListInspectionUserControl";
            this.Size = new System.Drawing.Size(762, 204);
            this.Load += new System.EventHandler(this.AssignedAssetsListUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.assetListGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetListGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraGrid.GridControl assetListGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView assetListGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colAssetCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colAssetName;
        private DevExpress.XtraGrid.Columns.GridColumn colAssetID;
        private DevExpress.XtraGrid.Columns.GridColumn colSegment;
        private DevExpress.XtraGrid.Columns.GridColumn colZone;
        private DevExpress.XtraGrid.Columns.GridColumn colInspectionDate;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraEditors.SimpleButton updateButton;
        private DevExpress.XtraEditors.SimpleButton removeButton;
        private DevExpress.XtraEditors.SimpleButton assignButton;
        private DevExpress.XtraGrid.Columns.GridColumn colEstimatedCost;
        private DevExpress.XtraGrid.Columns.GridColumn colWeatherCondition;
        private DevExpress.XtraGrid.Columns.GridColumn colInspectionComments;
        private DevExpress.XtraGrid.Columns.GridColumn colActualQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colActualCost;
        private DevExpress.XtraGrid.Columns.GridColumn colFurtherWorkRequired;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.SimpleButton gotoAssetButton;
        private DevExpress.XtraGrid.Columns.GridColumn colQualityCheck;
        private DevExpress.XtraGrid.Columns.GridColumn colInspectionItemInvoiceNo;
        private DevExpress.XtraEditors.SimpleButton photosButton;
        private DevExpress.XtraEditors.SimpleButton documentsButton;
    }
}

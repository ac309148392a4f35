namespace MyData.SustainabilityModule.Controls
{
    partial class BaseEnergyActivityRawDataGridControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.Columns.GridColumn colAssetCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colActivityDate;
        private DevExpress.XtraGrid.Columns.GridColumn colAssetID;
        private DevExpress.XtraGrid.Columns.GridColumn colFacility;
        private DevExpress.XtraGrid.Columns.GridColumn colEnergyActivity;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colUnit;
        private DevExpress.XtraGrid.Columns.GridColumn colPeriodType;
        private DevExpress.XtraGrid.Columns.GridColumn colStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn colEndDate;   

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

        private void InitializeComponent()
        {
            this.colAssetCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAssetID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActivityDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFacility = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEnergyActivity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPeriodType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView
            // 
            this.gridView.Appearance.Preview.Options.UseTextOptions = true;
            this.gridView.Appearance.Preview.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
            this.gridView.Appearance.Preview.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridView.AppearancePrint.Preview.Options.UseTextOptions = true;
            this.gridView.AppearancePrint.Preview.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colActivityDate,
            this.colAssetCategory,
            this.colAssetID,
            this.colFacility,
            this.colEnergyActivity,
            this.colAmount,
            this.colUnit,
            this.colPeriodType,
            this.colStartDate,
            this.colEndDate});
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsDetail.EnableMasterViewMode = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.PreviewFieldName = "Description";
            // 
            // colAssetCategory
            // 
            this.colAssetCategory.Caption = "Asset Category";
            this.colAssetCategory.FieldName = "AssetCategoryLabel";
            this.colAssetCategory.Name = "colAssetCategory";
            this.colAssetCategory.Visible = true;
            this.colAssetCategory.VisibleIndex = 1;
            // 
            // colAssetID
            // 
            this.colAssetID.Caption = "Asset ID";
            this.colAssetID.FieldName = "AssetID";
            this.colAssetID.Name = "colAssetID";
            this.colAssetID.Visible = true;
            this.colAssetID.VisibleIndex = 2;
            // 
            // colActivityDate
            // 
            this.colActivityDate.Caption = "Activity Date";
            this.colActivityDate.FieldName = "ActivityDate";
            this.colActivityDate.Name = "colActivityDate";
            this.colActivityDate.Visible = true;
            this.colActivityDate.VisibleIndex = 0;
            // 
            // colFacility
            // 
            this.colFacility.Caption = "Facility (Zone)";
            this.colFacility.FieldName = "Facility";
            this.colFacility.Name = "colFacility";
            this.colFacility.Visible = true;
            this.colFacility.VisibleIndex = 3;
            // 
            // colEnergyActivity
            // 
            this.colEnergyActivity.Caption = "Energy Activity";
            this.colEnergyActivity.FieldName = "EnergyActivity";
            this.colEnergyActivity.Name = "colEnergyActivity";
            this.colEnergyActivity.Visible = true;
            this.colEnergyActivity.VisibleIndex = 4;
            // 
            // colAmount
            // 
            this.colAmount.Caption = "Quantity";
            this.colAmount.FieldName = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 5;
            // 
            // colUnit
            // 
            this.colUnit.Caption = "Unit";
            this.colUnit.FieldName = "Unit";
            this.colUnit.Name = "colUnit";
            this.colUnit.Visible = true;
            this.colUnit.VisibleIndex = 6;
            // 
            // colPeriodType
            // 
            this.colPeriodType.Caption = "Period Type";
            this.colPeriodType.FieldName = "PeriodType";
            this.colPeriodType.Name = "colPeriodType";
            this.colPeriodType.Visible = true;
            this.colPeriodType.VisibleIndex = 7;
            // 
            // colStartDate
            // 
            this.colStartDate.Caption = "Start Date";
            this.colStartDate.FieldName = "StartDate";
            this.colStartDate.Name = "colStartDate";
            // 
            // colEndDate
            // 
            this.colEndDate.Caption = "End Date";
            this.colEndDate.FieldName = "EndDate";
            this.colEndDate.Name = "colEndDate";
            // 
            // BaseEnergyActivityRawDataGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "BaseEnergyActivityRawDataGridControl";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);

        }        
    }

    partial class EnergyActivityRawDataGridControlAssetRegister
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

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // EnergyActivityRawDataGridControlAssetRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "EnergyActivityRawDataGridControlAssetRegister";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

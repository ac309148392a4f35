namespace MyData.MyWork.Modules.StartPage
{
    partial class WorkManagementAllReportsUserControl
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.activityBasedCostingHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.outstandingInspectionAssetsHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.outstandingWorksHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.boqAdditionalServiceNoHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.boqWorkActivityHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.performanceReportHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.inspectionAdvancedReportHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.boqGeneralReportHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.draladexG9HyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.workOrderAdvancedReportHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.customerRequestAdvancedReportHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.workPlanningHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.draladexG8HyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.workItemAdvancedReportHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.overdueBacklogHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.draladexG7HyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.draladexG2HyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.draladexG6HyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.workSchedulingHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.draladexReportsLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.activityBasedCostingHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outstandingInspectionAssetsHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outstandingWorksHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.boqAdditionalServiceNoHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.boqWorkActivityHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.performanceReportHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectionAdvancedReportHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.boqGeneralReportHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.draladexG9HyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.workOrderAdvancedReportHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerRequestAdvancedReportHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.workPlanningHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.draladexG8HyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.workItemAdvancedReportHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.overdueBacklogHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.draladexG7HyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.draladexG2HyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.draladexG6HyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.workSchedulingHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.draladexReportsLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.activityBasedCostingHyperLinkEdit);
            this.layoutControl1.Controls.Add(this.outstandingInspectionAssetsHyperLinkEdit);
            this.layoutControl1.Controls.Add(this.outstandingWorksHyperLinkEdit);
            this.layoutControl1.Controls.Add(this.boqAdditionalServiceNoHyperLinkEdit);
            this.layoutControl1.Controls.Add(this.boqWorkActivityHyperLinkEdit);
            this.layoutControl1.Controls.Add(this.performanceReportHyperLinkEdit);
            this.layoutControl1.Controls.Add(this.inspectionAdvancedReportHyperLinkEdit);
            this.layoutControl1.Controls.Add(this.boqGeneralReportHyperLinkEdit);
            this.layoutControl1.Controls.Add(this.draladexG9HyperLinkEdit);
            this.layoutControl1.Controls.Add(this.workOrderAdvancedReportHyperLinkEdit);
            this.layoutControl1.Controls.Add(this.customerRequestAdvancedReportHyperLinkEdit);
            this.layoutControl1.Controls.Add(this.workPlanningHyperLinkEdit);
            this.layoutControl1.Controls.Add(this.draladexG8HyperLinkEdit);
            this.layoutControl1.Controls.Add(this.workItemAdvancedReportHyperLinkEdit);
            this.layoutControl1.Controls.Add(this.overdueBacklogHyperLinkEdit);
            this.layoutControl1.Controls.Add(this.draladexG7HyperLinkEdit);
            this.layoutControl1.Controls.Add(this.draladexG2HyperLinkEdit);
            this.layoutControl1.Controls.Add(this.draladexG6HyperLinkEdit);
            this.layoutControl1.Controls.Add(this.workSchedulingHyperLinkEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(818, 192, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(862, 600);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // activityBasedCostingHyperLinkEdit
            // 
            this.activityBasedCostingHyperLinkEdit.EditValue = "Activity Based Costing";
            this.activityBasedCostingHyperLinkEdit.Location = new System.Drawing.Point(24, 352);
            this.activityBasedCostingHyperLinkEdit.Name = "activityBasedCostingHyperLinkEdit";
            this.activityBasedCostingHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.activityBasedCostingHyperLinkEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.activityBasedCostingHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.activityBasedCostingHyperLinkEdit.Properties.Appearance.Options.UseFont = true;
            this.activityBasedCostingHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.activityBasedCostingHyperLinkEdit.Size = new System.Drawing.Size(366, 24);
            this.activityBasedCostingHyperLinkEdit.StyleController = this.layoutControl1;
            this.activityBasedCostingHyperLinkEdit.TabIndex = 7;
            this.activityBasedCostingHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.activityBasedCostingHyperLinkEdit_OpenLink);
            // 
            // outstandingInspectionAssetsHyperLinkEdit
            // 
            this.outstandingInspectionAssetsHyperLinkEdit.EditValue = "Outstanding Inspection Assets Report";
            this.outstandingInspectionAssetsHyperLinkEdit.Location = new System.Drawing.Point(418, 64);
            this.outstandingInspectionAssetsHyperLinkEdit.Name = "outstandingInspectionAssetsHyperLinkEdit";
            this.outstandingInspectionAssetsHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.outstandingInspectionAssetsHyperLinkEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.outstandingInspectionAssetsHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.outstandingInspectionAssetsHyperLinkEdit.Properties.Appearance.Options.UseFont = true;
            this.outstandingInspectionAssetsHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.outstandingInspectionAssetsHyperLinkEdit.Size = new System.Drawing.Size(311, 24);
            this.outstandingInspectionAssetsHyperLinkEdit.StyleController = this.layoutControl1;
            this.outstandingInspectionAssetsHyperLinkEdit.TabIndex = 6;
            this.outstandingInspectionAssetsHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.outstandingInspectionAssetsHyperLinkEdit_OpenLink);
            // 
            // outstandingWorksHyperLinkEdit
            // 
            this.outstandingWorksHyperLinkEdit.EditValue = "Outstanding Works";
            this.outstandingWorksHyperLinkEdit.Location = new System.Drawing.Point(24, 64);
            this.outstandingWorksHyperLinkEdit.Name = "outstandingWorksHyperLinkEdit";
            this.outstandingWorksHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.outstandingWorksHyperLinkEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.outstandingWorksHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.outstandingWorksHyperLinkEdit.Properties.Appearance.Options.UseFont = true;
            this.outstandingWorksHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.outstandingWorksHyperLinkEdit.Size = new System.Drawing.Size(366, 24);
            this.outstandingWorksHyperLinkEdit.StyleController = this.layoutControl1;
            this.outstandingWorksHyperLinkEdit.TabIndex = 5;
            this.outstandingWorksHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.outstandingWorksHyperLinkEdit_OpenLink);
            // 
            // boqAdditionalServiceNoHyperLinkEdit
            // 
            this.boqAdditionalServiceNoHyperLinkEdit.EditValue = "Bill of Quantity - Additional Service No. Report";
            this.boqAdditionalServiceNoHyperLinkEdit.Location = new System.Drawing.Point(24, 296);
            this.boqAdditionalServiceNoHyperLinkEdit.Name = "boqAdditionalServiceNoHyperLinkEdit";
            this.boqAdditionalServiceNoHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.boqAdditionalServiceNoHyperLinkEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.boqAdditionalServiceNoHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.boqAdditionalServiceNoHyperLinkEdit.Properties.Appearance.Options.UseFont = true;
            this.boqAdditionalServiceNoHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.boqAdditionalServiceNoHyperLinkEdit.Size = new System.Drawing.Size(366, 24);
            this.boqAdditionalServiceNoHyperLinkEdit.StyleController = this.layoutControl1;
            this.boqAdditionalServiceNoHyperLinkEdit.TabIndex = 5;
            this.boqAdditionalServiceNoHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.boqAdditionalServiceNoHyperLinkEdit_OpenLink);
            // 
            // boqWorkActivityHyperLinkEdit
            // 
            this.boqWorkActivityHyperLinkEdit.EditValue = "Bill of Quantity - Work Activity Report";
            this.boqWorkActivityHyperLinkEdit.Location = new System.Drawing.Point(24, 324);
            this.boqWorkActivityHyperLinkEdit.Name = "boqWorkActivityHyperLinkEdit";
            this.boqWorkActivityHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.boqWorkActivityHyperLinkEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.boqWorkActivityHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.boqWorkActivityHyperLinkEdit.Properties.Appearance.Options.UseFont = true;
            this.boqWorkActivityHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.boqWorkActivityHyperLinkEdit.Size = new System.Drawing.Size(366, 24);
            this.boqWorkActivityHyperLinkEdit.StyleController = this.layoutControl1;
            this.boqWorkActivityHyperLinkEdit.TabIndex = 5;
            this.boqWorkActivityHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.boqWorkActivityHyperLinkEdit_OpenLink);
            // 
            // performanceReportHyperLinkEdit
            // 
            this.performanceReportHyperLinkEdit.EditValue = "Performance Report";
            this.performanceReportHyperLinkEdit.Location = new System.Drawing.Point(24, 92);
            this.performanceReportHyperLinkEdit.Name = "performanceReportHyperLinkEdit";
            this.performanceReportHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.performanceReportHyperLinkEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.performanceReportHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.performanceReportHyperLinkEdit.Properties.Appearance.Options.UseFont = true;
            this.performanceReportHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.performanceReportHyperLinkEdit.Size = new System.Drawing.Size(366, 24);
            this.performanceReportHyperLinkEdit.StyleController = this.layoutControl1;
            this.performanceReportHyperLinkEdit.TabIndex = 5;
            this.performanceReportHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.performanceReportHyperLinkEdit_OpenLink);
            // 
            // inspectionAdvancedReportHyperLinkEdit
            // 
            this.inspectionAdvancedReportHyperLinkEdit.EditValue = "Inspection Assets Advanced Report";
            this.inspectionAdvancedReportHyperLinkEdit.Location = new System.Drawing.Point(24, 472);
            this.inspectionAdvancedReportHyperLinkEdit.Name = "inspectionAdvancedReportHyperLinkEdit";
            this.inspectionAdvancedReportHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.inspectionAdvancedReportHyperLinkEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.inspectionAdvancedReportHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.inspectionAdvancedReportHyperLinkEdit.Properties.Appearance.Options.UseFont = true;
            this.inspectionAdvancedReportHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.inspectionAdvancedReportHyperLinkEdit.Size = new System.Drawing.Size(366, 24);
            this.inspectionAdvancedReportHyperLinkEdit.StyleController = this.layoutControl1;
            this.inspectionAdvancedReportHyperLinkEdit.TabIndex = 5;
            this.inspectionAdvancedReportHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.inspectionAdvancedReportHyperLinkEdit_OpenLink);
            // 
            // boqGeneralReportHyperLinkEdit
            // 
            this.boqGeneralReportHyperLinkEdit.EditValue = "Bill of Quantity - General Report";
            this.boqGeneralReportHyperLinkEdit.Location = new System.Drawing.Point(24, 268);
            this.boqGeneralReportHyperLinkEdit.Name = "boqGeneralReportHyperLinkEdit";
            this.boqGeneralReportHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.boqGeneralReportHyperLinkEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.boqGeneralReportHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.boqGeneralReportHyperLinkEdit.Properties.Appearance.Options.UseFont = true;
            this.boqGeneralReportHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.boqGeneralReportHyperLinkEdit.Size = new System.Drawing.Size(366, 24);
            this.boqGeneralReportHyperLinkEdit.StyleController = this.layoutControl1;
            this.boqGeneralReportHyperLinkEdit.TabIndex = 5;
            this.boqGeneralReportHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.boqGeneralReportHyperLinkEdit_OpenLink);
            // 
            // draladexG9HyperLinkEdit
            // 
            this.draladexG9HyperLinkEdit.EditValue = "M2 (G.9) Maintenance Defects Register Report";
            this.draladexG9HyperLinkEdit.Location = new System.Drawing.Point(418, 268);
            this.draladexG9HyperLinkEdit.Name = "draladexG9HyperLinkEdit";
            this.draladexG9HyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.draladexG9HyperLinkEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.draladexG9HyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.draladexG9HyperLinkEdit.Properties.Appearance.Options.UseFont = true;
            this.draladexG9HyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.draladexG9HyperLinkEdit.Size = new System.Drawing.Size(311, 24);
            this.draladexG9HyperLinkEdit.StyleController = this.layoutControl1;
            this.draladexG9HyperLinkEdit.TabIndex = 5;
            this.draladexG9HyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.draladexG9HyperLinkEdit_OpenLink);
            // 
            // workOrderAdvancedReportHyperLinkEdit
            // 
            this.workOrderAdvancedReportHyperLinkEdit.EditValue = "Work Ticket Advanced Report";
            this.workOrderAdvancedReportHyperLinkEdit.Location = new System.Drawing.Point(24, 500);
            this.workOrderAdvancedReportHyperLinkEdit.Name = "workOrderAdvancedReportHyperLinkEdit";
            this.workOrderAdvancedReportHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.workOrderAdvancedReportHyperLinkEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.workOrderAdvancedReportHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.workOrderAdvancedReportHyperLinkEdit.Properties.Appearance.Options.UseFont = true;
            this.workOrderAdvancedReportHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.workOrderAdvancedReportHyperLinkEdit.Size = new System.Drawing.Size(366, 24);
            this.workOrderAdvancedReportHyperLinkEdit.StyleController = this.layoutControl1;
            this.workOrderAdvancedReportHyperLinkEdit.TabIndex = 5;
            this.workOrderAdvancedReportHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.workOrderAdvancedReportHyperLinkEdit_OpenLink);
            // 
            // customerRequestAdvancedReportHyperLinkEdit
            // 
            this.customerRequestAdvancedReportHyperLinkEdit.EditValue = "Customer Request Notifications Advanced Report";
            this.customerRequestAdvancedReportHyperLinkEdit.Location = new System.Drawing.Point(24, 444);
            this.customerRequestAdvancedReportHyperLinkEdit.Name = "customerRequestAdvancedReportHyperLinkEdit";
            this.customerRequestAdvancedReportHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.customerRequestAdvancedReportHyperLinkEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.customerRequestAdvancedReportHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.customerRequestAdvancedReportHyperLinkEdit.Properties.Appearance.Options.UseFont = true;
            this.customerRequestAdvancedReportHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.customerRequestAdvancedReportHyperLinkEdit.Size = new System.Drawing.Size(366, 24);
            this.customerRequestAdvancedReportHyperLinkEdit.StyleController = this.layoutControl1;
            this.customerRequestAdvancedReportHyperLinkEdit.TabIndex = 5;
            this.customerRequestAdvancedReportHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.customerRequestAdvancedReportHyperLinkEdit_OpenLink);
            // 
            // workPlanningHyperLinkEdit
            // 
            this.workPlanningHyperLinkEdit.EditValue = "Work Planning";
            this.workPlanningHyperLinkEdit.Location = new System.Drawing.Point(24, 120);
            this.workPlanningHyperLinkEdit.Name = "workPlanningHyperLinkEdit";
            this.workPlanningHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.workPlanningHyperLinkEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.workPlanningHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.workPlanningHyperLinkEdit.Properties.Appearance.Options.UseFont = true;
            this.workPlanningHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.workPlanningHyperLinkEdit.Size = new System.Drawing.Size(366, 24);
            this.workPlanningHyperLinkEdit.StyleController = this.layoutControl1;
            this.workPlanningHyperLinkEdit.TabIndex = 5;
            this.workPlanningHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.workPlanningHyperLinkEdit_OpenLink);
            // 
            // draladexG8HyperLinkEdit
            // 
            this.draladexG8HyperLinkEdit.EditValue = "M2 (G.8) Routine Services Cost Report";
            this.draladexG8HyperLinkEdit.Location = new System.Drawing.Point(418, 240);
            this.draladexG8HyperLinkEdit.Name = "draladexG8HyperLinkEdit";
            this.draladexG8HyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.draladexG8HyperLinkEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.draladexG8HyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.draladexG8HyperLinkEdit.Properties.Appearance.Options.UseFont = true;
            this.draladexG8HyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.draladexG8HyperLinkEdit.Size = new System.Drawing.Size(311, 24);
            this.draladexG8HyperLinkEdit.StyleController = this.layoutControl1;
            this.draladexG8HyperLinkEdit.TabIndex = 5;
            this.draladexG8HyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.draladexG8HyperLinkEdit_OpenLink);
            // 
            // workItemAdvancedReportHyperLinkEdit
            // 
            this.workItemAdvancedReportHyperLinkEdit.EditValue = "Work Item Advanced Report";
            this.workItemAdvancedReportHyperLinkEdit.Location = new System.Drawing.Point(24, 528);
            this.workItemAdvancedReportHyperLinkEdit.Name = "workItemAdvancedReportHyperLinkEdit";
            this.workItemAdvancedReportHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.workItemAdvancedReportHyperLinkEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.workItemAdvancedReportHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.workItemAdvancedReportHyperLinkEdit.Properties.Appearance.Options.UseFont = true;
            this.workItemAdvancedReportHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.workItemAdvancedReportHyperLinkEdit.Size = new System.Drawing.Size(366, 24);
            this.workItemAdvancedReportHyperLinkEdit.StyleController = this.layoutControl1;
            this.workItemAdvancedReportHyperLinkEdit.TabIndex = 5;
            this.workItemAdvancedReportHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.workItemAdvancedReportHyperLinkEdit_OpenLink);
            // 
            // overdueBacklogHyperLinkEdit
            // 
            this.overdueBacklogHyperLinkEdit.EditValue = "Overdue Backlog";
            this.overdueBacklogHyperLinkEdit.Location = new System.Drawing.Point(24, 148);
            this.overdueBacklogHyperLinkEdit.Name = "overdueBacklogHyperLinkEdit";
            this.overdueBacklogHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.overdueBacklogHyperLinkEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.overdueBacklogHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.overdueBacklogHyperLinkEdit.Properties.Appearance.Options.UseFont = true;
            this.overdueBacklogHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.overdueBacklogHyperLinkEdit.Size = new System.Drawing.Size(366, 24);
            this.overdueBacklogHyperLinkEdit.StyleController = this.layoutControl1;
            this.overdueBacklogHyperLinkEdit.TabIndex = 5;
            this.overdueBacklogHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.overdueBacklogHyperLinkEdit_OpenLink_1);
            // 
            // draladexG7HyperLinkEdit
            // 
            this.draladexG7HyperLinkEdit.EditValue = "M2 (G.7) Detailed Accomplishement Report";
            this.draladexG7HyperLinkEdit.Location = new System.Drawing.Point(418, 212);
            this.draladexG7HyperLinkEdit.Name = "draladexG7HyperLinkEdit";
            this.draladexG7HyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.draladexG7HyperLinkEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.draladexG7HyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.draladexG7HyperLinkEdit.Properties.Appearance.Options.UseFont = true;
            this.draladexG7HyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.draladexG7HyperLinkEdit.Size = new System.Drawing.Size(311, 24);
            this.draladexG7HyperLinkEdit.StyleController = this.layoutControl1;
            this.draladexG7HyperLinkEdit.TabIndex = 5;
            this.draladexG7HyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.draladexG7HyperLinkEdit_OpenLink);
            // 
            // draladexG2HyperLinkEdit
            // 
            this.draladexG2HyperLinkEdit.EditValue = "M2 (G.2) RMAP - Routine Services";
            this.draladexG2HyperLinkEdit.Location = new System.Drawing.Point(418, 156);
            this.draladexG2HyperLinkEdit.Name = "draladexG2HyperLinkEdit";
            this.draladexG2HyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.draladexG2HyperLinkEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.draladexG2HyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.draladexG2HyperLinkEdit.Properties.Appearance.Options.UseFont = true;
            this.draladexG2HyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.draladexG2HyperLinkEdit.Size = new System.Drawing.Size(311, 24);
            this.draladexG2HyperLinkEdit.StyleController = this.layoutControl1;
            this.draladexG2HyperLinkEdit.TabIndex = 5;
            this.draladexG2HyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.draladexG2HyperLinkEdit_OpenLink);
            // 
            // draladexG6HyperLinkEdit
            // 
            this.draladexG6HyperLinkEdit.EditValue = "M2 (G.6) Simple Accomplishment Report";
            this.draladexG6HyperLinkEdit.Location = new System.Drawing.Point(418, 184);
            this.draladexG6HyperLinkEdit.Name = "draladexG6HyperLinkEdit";
            this.draladexG6HyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.draladexG6HyperLinkEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.draladexG6HyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.draladexG6HyperLinkEdit.Properties.Appearance.Options.UseFont = true;
            this.draladexG6HyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.draladexG6HyperLinkEdit.Size = new System.Drawing.Size(311, 24);
            this.draladexG6HyperLinkEdit.StyleController = this.layoutControl1;
            this.draladexG6HyperLinkEdit.TabIndex = 5;
            this.draladexG6HyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.draladexG6HyperLinkEdit_OpenLink);
            // 
            // workSchedulingHyperLinkEdit
            // 
            this.workSchedulingHyperLinkEdit.EditValue = "Work Scheduling";
            this.workSchedulingHyperLinkEdit.Location = new System.Drawing.Point(24, 176);
            this.workSchedulingHyperLinkEdit.Name = "workSchedulingHyperLinkEdit";
            this.workSchedulingHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.workSchedulingHyperLinkEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.workSchedulingHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.workSchedulingHyperLinkEdit.Properties.Appearance.Options.UseFont = true;
            this.workSchedulingHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.workSchedulingHyperLinkEdit.Size = new System.Drawing.Size(366, 24);
            this.workSchedulingHyperLinkEdit.StyleController = this.layoutControl1;
            this.workSchedulingHyperLinkEdit.TabIndex = 5;
            this.workSchedulingHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.workSchedulingHyperLinkEdit_OpenLink);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem7,
            this.draladexReportsLayoutControlGroup,
            this.layoutControlGroup3,
            this.layoutControlGroup4,
            this.layoutControlGroup5,
            this.layoutControlGroup2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(862, 600);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.CustomizationFormText = "emptySpaceItem7";
            this.emptySpaceItem7.Location = new System.Drawing.Point(733, 0);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.ShowInCustomizationForm = false;
            this.emptySpaceItem7.Size = new System.Drawing.Size(109, 580);
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // draladexReportsLayoutControlGroup
            // 
            this.draladexReportsLayoutControlGroup.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 21F);
            this.draladexReportsLayoutControlGroup.AppearanceGroup.Options.UseFont = true;
            this.draladexReportsLayoutControlGroup.CustomizationFormText = "DRALADEX Reports";
            this.draladexReportsLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.emptySpaceItem2});
            this.draladexReportsLayoutControlGroup.Location = new System.Drawing.Point(394, 92);
            this.draladexReportsLayoutControlGroup.Name = "draladexReportsLayoutControlGroup";
            this.draladexReportsLayoutControlGroup.Size = new System.Drawing.Size(339, 488);
            this.draladexReportsLayoutControlGroup.Text = "DRALADEX Reports";
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.draladexG7HyperLinkEdit;
            this.layoutControlItem15.CustomizationFormText = "layoutControlItem15";
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.ShowInCustomizationForm = false;
            this.layoutControlItem15.Size = new System.Drawing.Size(315, 28);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.draladexG8HyperLinkEdit;
            this.layoutControlItem16.CustomizationFormText = "layoutControlItem16";
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.ShowInCustomizationForm = false;
            this.layoutControlItem16.Size = new System.Drawing.Size(315, 28);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.draladexG9HyperLinkEdit;
            this.layoutControlItem17.CustomizationFormText = "layoutControlItem17";
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 112);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.ShowInCustomizationForm = false;
            this.layoutControlItem17.Size = new System.Drawing.Size(315, 28);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.draladexG2HyperLinkEdit;
            this.layoutControlItem13.CustomizationFormText = "layoutControlItem13";
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.ShowInCustomizationForm = false;
            this.layoutControlItem13.Size = new System.Drawing.Size(315, 28);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.draladexG6HyperLinkEdit;
            this.layoutControlItem14.CustomizationFormText = "layoutControlItem14";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.ShowInCustomizationForm = false;
            this.layoutControlItem14.Size = new System.Drawing.Size(315, 28);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 140);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.ShowInCustomizationForm = false;
            this.emptySpaceItem2.Size = new System.Drawing.Size(315, 284);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 21F);
            this.layoutControlGroup3.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup3.CustomizationFormText = "Work Reports";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem18,
            this.layoutControlItem21,
            this.layoutControlItem20,
            this.layoutControlItem2,
            this.layoutControlItem19});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(394, 204);
            this.layoutControlGroup3.Text = "Work Reports";
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.performanceReportHyperLinkEdit;
            this.layoutControlItem18.CustomizationFormText = "layoutControlItem18";
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.ShowInCustomizationForm = false;
            this.layoutControlItem18.Size = new System.Drawing.Size(370, 28);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.workSchedulingHyperLinkEdit;
            this.layoutControlItem21.CustomizationFormText = "layoutControlItem21";
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 112);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.ShowInCustomizationForm = false;
            this.layoutControlItem21.Size = new System.Drawing.Size(370, 28);
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.overdueBacklogHyperLinkEdit;
            this.layoutControlItem20.CustomizationFormText = "layoutControlItem20";
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.ShowInCustomizationForm = false;
            this.layoutControlItem20.Size = new System.Drawing.Size(370, 28);
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.outstandingWorksHyperLinkEdit;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.ShowInCustomizationForm = false;
            this.layoutControlItem2.Size = new System.Drawing.Size(370, 28);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.workPlanningHyperLinkEdit;
            this.layoutControlItem19.CustomizationFormText = "layoutControlItem19";
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.ShowInCustomizationForm = false;
            this.layoutControlItem19.Size = new System.Drawing.Size(370, 28);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 21F);
            this.layoutControlGroup4.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup4.CustomizationFormText = "Finance Integration";
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem4,
            this.layoutControlItem3,
            this.layoutControlItem9});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 204);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(394, 176);
            this.layoutControlGroup4.Text = "Finance Integration";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.boqWorkActivityHyperLinkEdit;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.ShowInCustomizationForm = false;
            this.layoutControlItem5.Size = new System.Drawing.Size(370, 28);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.boqAdditionalServiceNoHyperLinkEdit;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.ShowInCustomizationForm = false;
            this.layoutControlItem4.Size = new System.Drawing.Size(370, 28);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.boqGeneralReportHyperLinkEdit;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.ShowInCustomizationForm = false;
            this.layoutControlItem3.Size = new System.Drawing.Size(370, 28);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.activityBasedCostingHyperLinkEdit;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(370, 28);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 21F);
            this.layoutControlGroup5.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup5.CustomizationFormText = "Advanced Search / Reports";
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem10,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.emptySpaceItem1});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 380);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(394, 200);
            this.layoutControlGroup5.Text = "Advanced Search / Reports";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.inspectionAdvancedReportHyperLinkEdit;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.ShowInCustomizationForm = false;
            this.layoutControlItem6.Size = new System.Drawing.Size(370, 28);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.customerRequestAdvancedReportHyperLinkEdit;
            this.layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.ShowInCustomizationForm = false;
            this.layoutControlItem10.Size = new System.Drawing.Size(370, 28);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.workOrderAdvancedReportHyperLinkEdit;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.ShowInCustomizationForm = false;
            this.layoutControlItem7.Size = new System.Drawing.Size(370, 28);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.workItemAdvancedReportHyperLinkEdit;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.ShowInCustomizationForm = false;
            this.layoutControlItem8.Size = new System.Drawing.Size(370, 28);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 112);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.ShowInCustomizationForm = false;
            this.emptySpaceItem1.Size = new System.Drawing.Size(370, 24);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 21F);
            this.layoutControlGroup2.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup2.CustomizationFormText = "Inspection Reports";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup2.Location = new System.Drawing.Point(394, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(339, 92);
            this.layoutControlGroup2.Text = "Inspection Reports";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.outstandingInspectionAssetsHyperLinkEdit;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.ShowInCustomizationForm = false;
            this.layoutControlItem1.Size = new System.Drawing.Size(315, 28);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // WorkManagementAllReportsUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "WorkManagementAllReportsUserControl";
            this.Size = new System.Drawing.Size(862, 600);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.activityBasedCostingHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outstandingInspectionAssetsHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outstandingWorksHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.boqAdditionalServiceNoHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.boqWorkActivityHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.performanceReportHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectionAdvancedReportHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.boqGeneralReportHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.draladexG9HyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.workOrderAdvancedReportHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerRequestAdvancedReportHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.workPlanningHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.draladexG8HyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.workItemAdvancedReportHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.overdueBacklogHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.draladexG7HyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.draladexG2HyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.draladexG6HyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.workSchedulingHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.draladexReportsLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.HyperLinkEdit outstandingWorksHyperLinkEdit;
        private DevExpress.XtraEditors.HyperLinkEdit boqAdditionalServiceNoHyperLinkEdit;
        private DevExpress.XtraEditors.HyperLinkEdit boqWorkActivityHyperLinkEdit;
        private DevExpress.XtraEditors.HyperLinkEdit inspectionAdvancedReportHyperLinkEdit;
        private DevExpress.XtraEditors.HyperLinkEdit workOrderAdvancedReportHyperLinkEdit;
        private DevExpress.XtraEditors.HyperLinkEdit workItemAdvancedReportHyperLinkEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.HyperLinkEdit draladexG9HyperLinkEdit;
        private DevExpress.XtraEditors.HyperLinkEdit customerRequestAdvancedReportHyperLinkEdit;
        private DevExpress.XtraEditors.HyperLinkEdit draladexG8HyperLinkEdit;
        private DevExpress.XtraEditors.HyperLinkEdit draladexG7HyperLinkEdit;
        private DevExpress.XtraEditors.HyperLinkEdit draladexG2HyperLinkEdit;
        private DevExpress.XtraEditors.HyperLinkEdit draladexG6HyperLinkEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraEditors.HyperLinkEdit performanceReportHyperLinkEdit;
        private DevExpress.XtraEditors.HyperLinkEdit workPlanningHyperLinkEdit;
        private DevExpress.XtraEditors.HyperLinkEdit overdueBacklogHyperLinkEdit;
        private DevExpress.XtraEditors.HyperLinkEdit workSchedulingHyperLinkEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlGroup draladexReportsLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraEditors.HyperLinkEdit outstandingInspectionAssetsHyperLinkEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.HyperLinkEdit boqGeneralReportHyperLinkEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.HyperLinkEdit activityBasedCostingHyperLinkEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
    }
}

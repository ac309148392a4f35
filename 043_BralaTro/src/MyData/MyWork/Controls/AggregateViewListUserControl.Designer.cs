namespace MyData.MyWork.Controls
{
    partial class AggregateViewListUserControl
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.customerRequestXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.customerRequestListViewUserControl = new MyData.MyWork.Controls.CustomerRequestListViewUserControl();
            this.inspectionXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.inspectionListViewUserControl = new MyData.MyWork.Controls.InspectionListViewUserControl();
            this.workOrderXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.workOrderListViewUserControl = new MyData.MyWork.Controls.WorkOrderListViewUserControl();
            this.historyXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.workItemListViewUserControl = new MyData.MyWork.Controls.WorkItemListViewUserControl();
            this.inspectionAssetsxtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.inspectionAssetsListViewUserControl = new MyData.MyWork.Controls.InspectionAssetsListViewUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.customerRequestXtraTabPage.SuspendLayout();
            this.inspectionXtraTabPage.SuspendLayout();
            this.workOrderXtraTabPage.SuspendLayout();
            this.historyXtraTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.customerRequestXtraTabPage;
            this.xtraTabControl1.Size = new System.Drawing.Size(725, 580);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.customerRequestXtraTabPage,
            this.inspectionXtraTabPage,
            this.inspectionAssetsxtraTabPage,
            this.workOrderXtraTabPage,
            this.historyXtraTabPage});
            // 
            // customerRequestXtraTabPage
            // 
            this.customerRequestXtraTabPage.Controls.Add(this.customerRequestListViewUserControl);
            this.customerRequestXtraTabPage.Name = "customerRequestXtraTabPage";
            this.customerRequestXtraTabPage.Size = new System.Drawing.Size(719, 552);
            this.customerRequestXtraTabPage.Text = "Customer Request";
            // 
            // customerRequestListViewUserControl
            // 
            this.customerRequestListViewUserControl.AddNewButtonVisible = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.customerRequestListViewUserControl.AssetModeEnabled = false;
            this.customerRequestListViewUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customerRequestListViewUserControl.EditButtonVisible = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.customerRequestListViewUserControl.FilterControlPanelVisible = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.customerRequestListViewUserControl.Location = new System.Drawing.Point(0, 0);
            this.customerRequestListViewUserControl.MainViewGroupPanelVisible = true;
            this.customerRequestListViewUserControl.Name = "customerRequestListViewUserControl";
            this.customerRequestListViewUserControl.RemoveButtonVisible = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.customerRequestListViewUserControl.Size = new System.Drawing.Size(719, 552);
            this.customerRequestListViewUserControl.TabIndex = 0;
            this.customerRequestListViewUserControl.TopPanelControlVisible = true;
            // 
            // inspectionXtraTabPage
            // 
            this.inspectionXtraTabPage.Controls.Add(this.inspectionListViewUserControl);
            this.inspectionXtraTabPage.Name = "inspectionXtraTabPage";
            this.inspectionXtraTabPage.Size = new System.Drawing.Size(719, 552);
            this.inspectionXtraTabPage.Text = "Inspections";
            // 
            // inspectionListViewUserControl
            // 
            this.inspectionListViewUserControl.AddNewButtonVisible = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.inspectionListViewUserControl.AssetModeEnabled = false;
            this.inspectionListViewUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inspectionListViewUserControl.EditButtonVisible = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.inspectionListViewUserControl.FilterControlPanelVisible = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.inspectionListViewUserControl.Location = new System.Drawing.Point(0, 0);
            this.inspectionListViewUserControl.MainViewGroupPanelVisible = true;
            this.inspectionListViewUserControl.Name = "inspectionListViewUserControl";
            this.inspectionListViewUserControl.RemoveButtonVisible = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.inspectionListViewUserControl.Size = new System.Drawing.Size(719, 552);
            this.inspectionListViewUserControl.TabIndex = 0;
            this.inspectionListViewUserControl.TopPanelControlVisible = true;
            // 
            // workOrderXtraTabPage
            // 
            this.workOrderXtraTabPage.Controls.Add(this.workOrderListViewUserControl);
            this.workOrderXtraTabPage.Name = "workOrderXtraTabPage";
            this.workOrderXtraTabPage.Size = new System.Drawing.Size(719, 552);
            this.workOrderXtraTabPage.Text = "Work Ticket";
            // 
            // workOrderListViewUserControl
            // 
            this.workOrderListViewUserControl.AddNewButtonVisible = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.workOrderListViewUserControl.AssetModeEnabled = false;
            this.workOrderListViewUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.workOrderListViewUserControl.EditButtonVisible = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.workOrderListViewUserControl.FilterControlPanelVisible = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.workOrderListViewUserControl.GridViewViewCaption = "Work Order Grid View";
            this.workOrderListViewUserControl.ListViewType = MyData.MyWork.Controls.WorkOrderListViewType.WorkOrder;
            this.workOrderListViewUserControl.Location = new System.Drawing.Point(0, 0);
            this.workOrderListViewUserControl.MainViewGroupPanelVisible = true;
            this.workOrderListViewUserControl.Name = "workOrderListViewUserControl";
            this.workOrderListViewUserControl.RemoveButtonVisible = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.workOrderListViewUserControl.Size = new System.Drawing.Size(719, 552);
            this.workOrderListViewUserControl.TabIndex = 0;
            this.workOrderListViewUserControl.TopPanelControlVisible = true;
            // 
            // historyXtraTabPage
            // 
            this.historyXtraTabPage.Controls.Add(this.workItemListViewUserControl);
            this.historyXtraTabPage.Name = "historyXtraTabPage";
            this.historyXtraTabPage.PageVisible = false;
            this.historyXtraTabPage.Size = new System.Drawing.Size(719, 552);
            this.historyXtraTabPage.Text = "Work Item";
            // 
            // workItemListViewUserControl
            // 
            this.workItemListViewUserControl.AddNewButtonVisible = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.workItemListViewUserControl.AssetModeEnabled = false;
            this.workItemListViewUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.workItemListViewUserControl.EditButtonVisible = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.workItemListViewUserControl.FilterControlPanelVisible = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.workItemListViewUserControl.Location = new System.Drawing.Point(0, 0);
            this.workItemListViewUserControl.MainViewGroupPanelVisible = false;
            this.workItemListViewUserControl.Name = "workItemListViewUserControl";
            this.workItemListViewUserControl.RemoveButtonVisible = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.workItemListViewUserControl.Size = new System.Drawing.Size(719, 552);
            this.workItemListViewUserControl.TabIndex = 0;
            this.workItemListViewUserControl.TopPanelControlVisible = true;
            // 
            // inspectionAssetsxtraTabPage
            // 
            this.inspectionAssetsxtraTabPage.Controls.Add(this.inspectionAssetsListViewUserControl);
            this.inspectionAssetsxtraTabPage.Name = "inspectionAssetsxtraTabPage";
            this.inspectionAssetsxtraTabPage.Size = new System.Drawing.Size(719, 552);
            this.inspectionAssetsxtraTabPage.Text = "Inspection Assets";
            this.inspectionAssetsxtraTabPage.PageVisible = false;
            // 
            // inspectionAssetsListViewUserControl
            // 
            this.inspectionAssetsListViewUserControl.AddNewButtonVisible = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.inspectionAssetsListViewUserControl.AssetModeEnabled = false;
            this.inspectionAssetsListViewUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inspectionAssetsListViewUserControl.EditButtonVisible = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.inspectionAssetsListViewUserControl.FilterControlPanelVisible = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.inspectionAssetsListViewUserControl.Location = new System.Drawing.Point(0, 0);
            this.inspectionAssetsListViewUserControl.MainViewGroupPanelVisible = false;
            this.inspectionAssetsListViewUserControl.Name = "inspectionAssetsListViewUserControl";
            this.inspectionAssetsListViewUserControl.RemoveButtonVisible = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.inspectionAssetsListViewUserControl.Size = new System.Drawing.Size(719, 552);
            this.inspectionAssetsListViewUserControl.TabIndex = 0;
            this.inspectionAssetsListViewUserControl.TopPanelControlVisible = true;
            // 
            // AggregateViewListUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl1);
            this.Name = "AggregateViewListUserControl";
            this.Size = new System.Drawing.Size(725, 580);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.customerRequestXtraTabPage.ResumeLayout(false);
            this.inspectionXtraTabPage.ResumeLayout(false);
            this.workOrderXtraTabPage.ResumeLayout(false);
            this.historyXtraTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage customerRequestXtraTabPage;
        private DevExpress.XtraTab.XtraTabPage inspectionXtraTabPage;
        private DevExpress.XtraTab.XtraTabPage workOrderXtraTabPage;
        private CustomerRequestListViewUserControl customerRequestListViewUserControl;
        private InspectionListViewUserControl inspectionListViewUserControl;
        private WorkOrderListViewUserControl workOrderListViewUserControl;
        private DevExpress.XtraTab.XtraTabPage historyXtraTabPage;
        private WorkItemListViewUserControl workItemListViewUserControl;
        private DevExpress.XtraTab.XtraTabPage inspectionAssetsxtraTabPage;
        private InspectionAssetsListViewUserControl inspectionAssetsListViewUserControl;
    }
}

/*
 * Shows customer requests in a dialog that wraps a single CustomerRequestListViewUserControl
 * filling the whole client area. The constructor hands the injected services straight to that
 * control, and every other member forwards to it, so the list logic lives in the control. A caller
 * can load every request or a criteria-filtered set. For work-order assignment, a caller attaches
 * a handler, which also enables the assign button, and later detaches the same handler instance.
 */
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.Data.Filtering;
using MyData.Components.GIS;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Controls
{
    public class CustomerRequestListViewForm : Components.Control.MyDataBaseForm
    {
        private System.ComponentModel.IContainer components = null;
        private CustomerRequestListViewUserControl customerRequestListViewUserControl;

        public CustomerRequestListViewForm(IAssetRegisterService assetRegisterService, IAssetSearchService assetSearchService, IGisProductLocator gisProductLocator, IVariableManagerService variableManagerService, IDatabaseService databaseService)
        {
            // The child control only exists once InitializeComponent has run, so the service
            // assignments below must come after this call.
            InitializeComponent();

            customerRequestListViewUserControl.AssetRegisterService = assetRegisterService;
            customerRequestListViewUserControl.AssetSearchService = assetSearchService;
            customerRequestListViewUserControl.GisProductLocator = gisProductLocator;
            customerRequestListViewUserControl.VariableManagerService = variableManagerService;
            customerRequestListViewUserControl.DatabaseService = databaseService;
        }

        internal void LoadCustomerRequests()
        {
            customerRequestListViewUserControl.LoadCustomerRequests();
        }

        internal void LoadCustomerRequests(CriteriaOperator co)
        {
            customerRequestListViewUserControl.LoadCustomerRequests(co);
        }

        internal void SetWorkOrderAssignCustomerRequestEvent(WorkManagementListViewBaseUserControl.CustomerRequestAssignHandler workOrderCustomerRequestAssigned)
        {
            customerRequestListViewUserControl.EnableAssignCustomerRequestButton();
            // Subscribing the handler's Invoke method creates a delegate bound to that handler
            // object. Delegates compare equal when their target and method match, so the detach
            // method below removes this subscription only when it is given the same handler
            // instance.
            customerRequestListViewUserControl.CustomerRequestAssigned += workOrderCustomerRequestAssigned.Invoke;
        }

        internal void DetachWorkOrderAssignCustomerRequestEvent(WorkManagementListViewBaseUserControl.CustomerRequestAssignHandler workOrderCustomerRequestAssigned)
        {
            customerRequestListViewUserControl.CustomerRequestAssigned -= workOrderCustomerRequestAssigned.Invoke;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The child control sits in Controls and
            // is disposed by the base Control.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.customerRequestListViewUserControl = new MyData.MyWork.Controls.CustomerRequestListViewUserControl();
            this.SuspendLayout();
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
            this.customerRequestListViewUserControl.Size = new System.Drawing.Size(559, 541);
            this.customerRequestListViewUserControl.TabIndex = 0;
            this.customerRequestListViewUserControl.TopPanelControlVisible = false;
            // 
            // CustomerRequestListViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(559, 541);
            this.Controls.Add(this.customerRequestListViewUserControl);
            this.Name = "CustomerRequestListViewForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Customer Request List View";
            this.ResumeLayout(false);
        }

        #endregion
    }
}

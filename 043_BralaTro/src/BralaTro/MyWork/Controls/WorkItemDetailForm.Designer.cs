namespace MyData.MyWork.Controls
{
    using System.Windows.Forms;

    public class WorkItemDetailForm : MyData.Components.Control.MyDataBaseForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The work items user control.
        /// </summary>
        private WorkItemDetailUserControl workItemDetailUserControl;

        private WorkItemDetailForm(
                    MyData.Components.Services.IAssetRegisterService assetRegisterService,
                    MyData.Components.Search.IAssetSearchService assetSearchService,
                    MyData.Components.GIS.IGisProductLocator gisProductLocator,
                    Cysalix.Data.Database.IDatabaseService databaseService,
                    MyData.Components.Services.IVariableManagerService variableManagerService)
        {
            this.InitializeComponent();

            this.Text = string.Format("{0} Detail", MyData.MyWork.Terminology.SMPTerminologyProvider.TerminologySource.WorkItem);

            var accessControlManager =
                MyData.Util.AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") as
                MyData.Components.Security.AccessControlManager;

            this.workItemDetailUserControl.AssetRegisterService = assetRegisterService;
            this.workItemDetailUserControl.AssetSearchService = assetSearchService;
            this.workItemDetailUserControl.GisProductLocator = gisProductLocator;
            this.workItemDetailUserControl.DatabaseService = databaseService;
            this.workItemDetailUserControl.VariableManagerService = variableManagerService;
            this.workItemDetailUserControl.AccessControlManager = accessControlManager;

            if (accessControlManager != null)
            {
                if (!accessControlManager.CurrentUser.CheckPermission(
                    "StrategicMaintenancePlanning",
                    MyData.Components.ApplicationCustomization.ApplicationIdentities.CustomerRequestDescriptor.Identifier,
                    MyData.Components.Security.AccessRight.Write))
                {
                    this.workItemDetailUserControl.SetReadOnly();
                }

                if (!accessControlManager.CurrentUser.CheckPermission(
                            "StrategicMaintenancePlanning",
                            MyData.Components.ApplicationCustomization.ApplicationIdentities.SMPLayoutControlCustomizationDescriptor.Identifier,
                            MyData.Components.Security.AccessRight.Full))
                {
                    this.workItemDetailUserControl.SetLayoutControlCustomizationDisabled();
                }
            }
        }

        internal WorkItemDetailForm(
                    MyData.Components.Services.IAssetRegisterService assetRegisterService,
                    MyData.Components.Search.IAssetSearchService assetSearchService,
                    MyData.Components.GIS.IGisProductLocator gisProductLocator,
                    Cysalix.Data.Database.IDatabaseService databaseService,
                    MyData.MyWork.Entity.XPO.WorkItem workItem,
                    MyData.Components.Services.IVariableManagerService variableManagerService)
            : this(
                assetRegisterService, assetSearchService, gisProductLocator, databaseService, variableManagerService)
        {
            MyData.MyWork.Entity.XPO.WorkItem outputWorkItems;

            var uow = new DevExpress.Xpo.UnitOfWork();
            if (workItem == null)
            {
                outputWorkItems = new MyData.MyWork.Entity.XPO.WorkItem(uow);
            }
            else
            {
                outputWorkItems = workItem.Session.IsNewObject(workItem) ? workItem : uow.GetObjectByKey<MyData.MyWork.Entity.XPO.WorkItem>(workItem.Oid);   
            }

            this.workItemDetailUserControl.AssignWorkItem(outputWorkItems);
        }

        internal void SetToReadonly()
        {
            this.workItemDetailUserControl.SetReadOnly();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.workItemDetailUserControl = new MyData.MyWork.Controls.WorkItemDetailUserControl();
            this.SuspendLayout();
            //
            // workItemDetailUserControl
            //
            this.workItemDetailUserControl.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.workItemDetailUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.workItemDetailUserControl.Location = new System.Drawing.Point(0, 0);
            this.workItemDetailUserControl.Name = "workItemDetailUserControl";
            this.workItemDetailUserControl.Size = new System.Drawing.Size(781, 530);
            this.workItemDetailUserControl.TabIndex = 0;
            //
            // WorkItemDetailForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(781, 530);
            this.Controls.Add(this.workItemDetailUserControl);
            this.Name = "WorkItemDetailForm";
            this.Text = "Work Item Detail";
            this.ResumeLayout(false);
        }
    }
}

/*
 * Builds a start-page panel of six hyperlinks, with one under a "Tools" group and five under
 * "Configuration", each opening a work-management screen. The constructor lays out the controls,
 * relabels the bulk link with the current terminology, resolves the work manager and
 * access-control components, and disables links the current user lacks rights for. Five link
 * handlers forward to the work manager and do nothing when it was not found. The response-time
 * handler opens a modal form with whatever asset register service was assigned through the
 * property, or null if none was.
 */
using MyData.Components.ApplicationCustomization;
using MyData.Components.Security;
using MyData.Components.Services;
using MyData.MyWork.Controls;
using MyData.Util;

namespace MyData.MyWork.Modules.StartPage
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;

    public class WorkManagementToolsAndConfigurationUserControl : XtraUserControl
    {
        private readonly MyWorkManager myWorkManager;
        private readonly AccessControlManager accessControlManager;
        private IAssetRegisterService _assetRegisterService;

        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private HyperLinkEdit workManagementBulkCreateUpdateHyperLinkEdit;
        private HyperLinkEdit activityBasedCostingHyperLinkEdit;
        private HyperLinkEdit boqConfigurationHyperLinkEdit;
        private HyperLinkEdit checklistCustomizationHyperLinkEdit;
        private HyperLinkEdit responseTimeHyperLinkEdit;
        private HyperLinkEdit programmedMaintenanceHyperLinkEdit;
        private EmptySpaceItem emptySpaceItem1;
        private EmptySpaceItem emptySpaceItem2;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlGroup layoutControlGroup3;

        /// <summary>
        /// Write-only; must be set before the response-time link is clicked for the form to receive
        /// a service.
        /// </summary>
        internal IAssetRegisterService AssetRegisterService
        {
            set { _assetRegisterService = value; }
        }

        public WorkManagementToolsAndConfigurationUserControl()
        {
            this.InitializeComponent();

            // Runs after InitializeComponent so it replaces the fixed "Work Item" text set there.
            this.workManagementBulkCreateUpdateHyperLinkEdit.EditValue = string.Format("Bulk Create / Update {0}", Terminology.SMPTerminologyProvider.TerminologySource.WorkItem);
            
            // The as cast yields null if the component is absent or of another type; the link
            // handlers test for that.
            this.myWorkManager = AppToolKit.GetInstance().GetComponent("MyData.MyWork.MyWorkManager") as MyWorkManager;
            this.accessControlManager = AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") as AccessControlManager;

            // When no access-control component is found, no checks run and every link stays
            // enabled.
            if (accessControlManager != null)
            {
                // The link stays enabled only if the user holds both Full and Modify rights on
                // work tickets; lacking either one disables it.
                if (!(accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning", ApplicationIdentities.WorkTicketDescriptor.Identifier, AccessRight.Full) && accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning", ApplicationIdentities.WorkTicketDescriptor.Identifier, AccessRight.Modify)))
                {
                    this.workManagementBulkCreateUpdateHyperLinkEdit.Enabled = false;
                }

                // Needs only the Add right on programmed maintenance.
                if (!accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning", ApplicationIdentities.ProgrammedMaintenanceDescriptor.Identifier, AccessRight.Add))
                {
                    programmedMaintenanceHyperLinkEdit.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Like the other manager-backed handlers, silently ignores the click when the manager
        /// lookup returned null.
        /// </summary>
        private void workManagementBulkCreateUpdateHyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            if (this.myWorkManager != null)
            {
                this.myWorkManager.OpenWorkManagementDataExchangeFrom();
            }
        }

        private void activityBasedCostingHyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            if (this.myWorkManager != null)
            {
                this.myWorkManager.OpenWorkActivityForm();
            }
        }

        private void boqConfigurationHyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            if (this.myWorkManager != null)
            {
                this.myWorkManager.OpenBillOfQuantityForm();
            }
        }

        private void checklistCustomizationHyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            if (this.myWorkManager != null)
            {
                this.myWorkManager.OpenChecklistForm();
            }
        }

        private void responseTimeHyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // Unlike the other handlers, this one does not depend on the work manager.
            var serviceLevelConfigurationForm = new ServiceLevelConfigurationForm(_assetRegisterService);
            serviceLevelConfigurationForm.ShowDialog(this);
        }

        private void programmedMaintenanceHyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            if (this.myWorkManager != null)
            {
                this.myWorkManager.OpenProgrammedMaintenanceConfigForm();
            }
        }

        /// <summary>
        /// Disposes the designer container, if any, before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gives each link the same look: borderless, transparent, 12pt Tahoma, 355x24 at x = 24,
        /// with top as the y coordinate inside the layout control. The layout items later decide
        /// the final positions.
        /// </summary>
        private static void SetupLink(HyperLinkEdit link, LayoutControl styleController, string text, string name, int top)
        {
            link.EditValue = text;
            link.Location = new Point(24, top);
            link.Name = name;
            link.Properties.Appearance.BackColor = Color.Transparent;
            link.Properties.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            link.Properties.Appearance.Options.UseBackColor = true;
            link.Properties.Appearance.Options.UseFont = true;
            link.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            link.Size = new Size(355, 24);
            link.StyleController = styleController;
            link.TabIndex = 5;
        }

        /// <summary>
        /// Hosts a control in a 359x28 layout cell with its caption hidden, so only the link shows.
        /// Top is the offset within the group, so successive rows step by the 28-pixel cell height:
        /// 0, 28, 56, 84, 112.
        /// </summary>
        private static void SetupLinkItem(LayoutControlItem item, Control control, string name, int top)
        {
            item.Control = control;
            item.CustomizationFormText = name;
            item.Location = new Point(0, top);
            item.Name = name;
            item.ShowInCustomizationForm = false;
            item.Size = new Size(359, 28);
            item.Text = name;
            item.TextSize = new Size(0, 0);
            item.TextToControlDistance = 0;
            item.TextVisible = false;
        }

        /// <summary>
        /// Builds the layout between BeginInit/SuspendLayout and EndInit/ResumeLayout so it is
        /// applied once. The 92-pixel Tools group sits at y = 0 and the 204-pixel Configuration
        /// group sits below it at y = 92. Empty space fills the rest below, from y = 296 (92 +
        /// 204), and to the right, from x = 383.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.workManagementBulkCreateUpdateHyperLinkEdit = new HyperLinkEdit();
            this.activityBasedCostingHyperLinkEdit = new HyperLinkEdit();
            this.boqConfigurationHyperLinkEdit = new HyperLinkEdit();
            this.checklistCustomizationHyperLinkEdit = new HyperLinkEdit();
            this.responseTimeHyperLinkEdit = new HyperLinkEdit();
            this.programmedMaintenanceHyperLinkEdit = new HyperLinkEdit();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.layoutControlGroup2 = new LayoutControlGroup();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlGroup3 = new LayoutControlGroup();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem8 = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.workManagementBulkCreateUpdateHyperLinkEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.activityBasedCostingHyperLinkEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.boqConfigurationHyperLinkEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.checklistCustomizationHyperLinkEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.responseTimeHyperLinkEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.programmedMaintenanceHyperLinkEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.workManagementBulkCreateUpdateHyperLinkEdit);
            this.layoutControl1.Controls.Add(this.activityBasedCostingHyperLinkEdit);
            this.layoutControl1.Controls.Add(this.boqConfigurationHyperLinkEdit);
            this.layoutControl1.Controls.Add(this.checklistCustomizationHyperLinkEdit);
            this.layoutControl1.Controls.Add(this.responseTimeHyperLinkEdit);
            this.layoutControl1.Controls.Add(this.programmedMaintenanceHyperLinkEdit);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(804, 291, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(682, 535);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // hyperlinks
            // 
            SetupLink(this.workManagementBulkCreateUpdateHyperLinkEdit, this.layoutControl1, "Bulk Create / Update Work Item", "workManagementBulkCreateUpdateHyperLinkEdit", 64);
            this.workManagementBulkCreateUpdateHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.workManagementBulkCreateUpdateHyperLinkEdit_OpenLink);
            SetupLink(this.activityBasedCostingHyperLinkEdit, this.layoutControl1, "Activity Based Costing", "activityBasedCostingHyperLinkEdit", 156);
            this.activityBasedCostingHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.activityBasedCostingHyperLinkEdit_OpenLink);
            SetupLink(this.boqConfigurationHyperLinkEdit, this.layoutControl1, "Bill of Quantity Configuration", "boqConfigurationHyperLinkEdit", 184);
            this.boqConfigurationHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.boqConfigurationHyperLinkEdit_OpenLink);
            SetupLink(this.checklistCustomizationHyperLinkEdit, this.layoutControl1, "Checklist Customisation", "checklistCustomizationHyperLinkEdit", 212);
            this.checklistCustomizationHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.checklistCustomizationHyperLinkEdit_OpenLink);
            SetupLink(this.responseTimeHyperLinkEdit, this.layoutControl1, "Service Level Response Time Configuration", "responseTimeHyperLinkEdit", 240);
            this.responseTimeHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.responseTimeHyperLinkEdit_OpenLink);
            SetupLink(this.programmedMaintenanceHyperLinkEdit, this.layoutControl1, "Programmed Maintenance Configuration", "programmedMaintenanceHyperLinkEdit", 268);
            this.programmedMaintenanceHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.programmedMaintenanceHyperLinkEdit_OpenLink);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.layoutControlGroup2,
            this.layoutControlGroup3});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new Size(682, 535);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new Point(0, 296);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.ShowInCustomizationForm = false;
            this.emptySpaceItem1.Size = new Size(383, 219);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new Point(383, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.ShowInCustomizationForm = false;
            this.emptySpaceItem2.Size = new Size(279, 515);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new Size(0, 0);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AppearanceGroup.Font = new Font("Tahoma", 21F);
            this.layoutControlGroup2.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup2.CustomizationFormText = "Tools";
            this.layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup2.Location = new Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new Size(383, 92);
            this.layoutControlGroup2.Text = "Tools";
            // 
            // layoutControlItem2
            // 
            SetupLinkItem(this.layoutControlItem2, this.workManagementBulkCreateUpdateHyperLinkEdit, "layoutControlItem2", 0);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.AppearanceGroup.Font = new Font("Tahoma", 21F);
            this.layoutControlGroup3.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup3.CustomizationFormText = "Configuration";
            this.layoutControlGroup3.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem7,
            this.layoutControlItem6,
            this.layoutControlItem8});
            this.layoutControlGroup3.Location = new Point(0, 92);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new Size(383, 204);
            this.layoutControlGroup3.Text = "Configuration";
            // 
            // configuration items
            // 
            SetupLinkItem(this.layoutControlItem4, this.activityBasedCostingHyperLinkEdit, "layoutControlItem4", 0);
            SetupLinkItem(this.layoutControlItem5, this.boqConfigurationHyperLinkEdit, "layoutControlItem5", 28);
            SetupLinkItem(this.layoutControlItem7, this.responseTimeHyperLinkEdit, "layoutControlItem7", 84);
            SetupLinkItem(this.layoutControlItem6, this.checklistCustomizationHyperLinkEdit, "layoutControlItem6", 56);
            SetupLinkItem(this.layoutControlItem8, this.programmedMaintenanceHyperLinkEdit, "layoutControlItem8", 112);
            // 
            // WorkManagementToolsAndConfigurationUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "WorkManagementToolsAndConfigurationUserControl";
            this.Size = new Size(682, 535);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.workManagementBulkCreateUpdateHyperLinkEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.activityBasedCostingHyperLinkEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.boqConfigurationHyperLinkEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.checklistCustomizationHyperLinkEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.responseTimeHyperLinkEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.programmedMaintenanceHyperLinkEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem8)).EndInit();
            this.ResumeLayout(false);
        }
    }


}

/*
 * Builds a tabbed start page that hosts the summary, reports, programmed maintenance, tools,
 * inspection and work ticket controls. The private constructor lays out the tabs and sets the
 * title, and the public constructor chains to it before doing its own work. That work either fills
 * the inner programmed maintenance tab control with one page per asset category or drops that
 * outer tab. It then hands the injected services to the summary, reports and tools controls.
 * SelectComponentTab lets callers switch the visible outer tab afterwards.
 */
using MyData.Components.Services;
using MyData.MyWork.Modules.ProgrammedMaintenance;
using MyData.MyWork.Terminology;

namespace MyData.MyWork.Modules.StartPage
{
    using System;
    using System.ComponentModel;
    using DevExpress.XtraEditors;
    using Cysalix.Data.Database;
    using Components.ApplicationCustomization;
    using Components.GIS;
    using Components.Search;
    using Util;

    public class StartPageForm : XtraForm
    {
        /// <summary>
        /// Taken from the manager at construction; when null, the programmed maintenance tab is
        /// removed and this field is not used again.
        /// </summary>
        private readonly ProgrammedMaintenanceManager _programmedMaintenanceManager;

        private StartPageForm()
        {
            InitializeComponent();
            // The descriptor is set by its field initializer, which runs before this body, so the
            // check sees the looked-up value; when it is null the designer title set in
            // InitializeComponent is kept.
            if (_applicationDescriptor != null)
            {
                Text = String.Format("{0} - Start Page", SMPTerminologyProvider.TerminologySource.StrategicMaintenancePlanning);
            }
        }

        public StartPageForm(MyWorkManager manager, IAssetRegisterService assetRegisterService, IAssetSearchService assetSearchService,  IGisProductLocator gisProductLocator, IDatabaseService databaseService, IVariableManagerService variableManagerService) : this()
        {
            _programmedMaintenanceManager = manager.ProgrammedMaintenanceManager;
            // A null manager means the programmed maintenance feature is absent, so the outer tab
            // is removed rather than left empty.
            if (_programmedMaintenanceManager != null)
            {
                LoadProgrammedMaintenanceTabs(assetRegisterService);
            }
            else
            {
                startPageXtraTabControl.TabPages.Remove(programMaintenanceXtraTabPage);
            }
            

            workManagementAllReportsUserControl1.AssetRegisterService = assetRegisterService;
            workManagementAllReportsUserControl1.VariableManagerService = variableManagerService;
            workManagementToolsAndConfigurationUserControl1.AssetRegisterService = assetRegisterService;
            // The summary control takes all five services through one call, while the reports and
            // tools controls receive theirs as properties; the inspection and work ticket controls
            // are given no services here.
            workManagementSummaryUserControl1.InitialiseServices(assetRegisterService, assetSearchService, gisProductLocator, variableManagerService, databaseService);
            
        }

        private void LoadProgrammedMaintenanceTabs(IAssetRegisterService assetProvider)
        {
            // BeginUpdate and EndUpdate batch the page additions so the control redraws once at
            // the end.
            programmedMaintenanceXtraTabControl.BeginUpdate();
            
            foreach(var assetCategory in assetProvider.GetAllAssetCategories())
            {
                // Each category is used as a key into the manager's mappings, so every category
                // returned must have a page there; pages appear in the order the categories are
                // returned.
                programmedMaintenanceXtraTabControl.TabPages.Add(_programmedMaintenanceManager.AssetTabPageMappings[assetCategory]);
            }

            programmedMaintenanceXtraTabControl.EndUpdate();
        }


        internal void SelectComponentTab(WorkManagementComponent component)
        {
            // Enum values with no case below leave the current selection unchanged.
            switch(component)
            {
                case WorkManagementComponent.HomeSummary:
                    startPageXtraTabControl.SelectedTabPage = xtraTabPage1;
                    break;
                case WorkManagementComponent.ProgrammeMaintenance:
                    startPageXtraTabControl.SelectedTabPage = programMaintenanceXtraTabPage;
                    break;
                case WorkManagementComponent.AllReports:
                    startPageXtraTabControl.SelectedTabPage = allWorkManagementReportsXtraTabPage;
                    break;
                case WorkManagementComponent.ToolsConfiguration:
                    startPageXtraTabControl.SelectedTabPage = toolsAndConfigurationXtraTabPage;
                    break;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The check guards against components being null, which it stays unless something
            // assigns it.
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
            this.startPageXtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.workManagementSummaryUserControl1 = new WorkManagementSummaryUserControl();
            this.allWorkManagementReportsXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.workManagementAllReportsUserControl1 = new WorkManagementAllReportsUserControl();
            this.programMaintenanceXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.programmedMaintenanceXtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.toolsAndConfigurationXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.workManagementToolsAndConfigurationUserControl1 = new WorkManagementToolsAndConfigurationUserControl();
            this.inspectionSummary = new DevExpress.XtraTab.XtraTabPage();
            this.workManagementInspectionSummaryUserControl1 = new WorkManagementInspectionSummaryUserControl();
            this.workTicketSummary = new DevExpress.XtraTab.XtraTabPage();
            this.workManagementWorkTicketSummaryUserControl1 = new WorkManagementWorkTicketSummaryUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.startPageXtraTabControl)).BeginInit();
            this.startPageXtraTabControl.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.allWorkManagementReportsXtraTabPage.SuspendLayout();
            this.programMaintenanceXtraTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.programmedMaintenanceXtraTabControl)).BeginInit();
            this.toolsAndConfigurationXtraTabPage.SuspendLayout();
            this.inspectionSummary.SuspendLayout();
            this.workTicketSummary.SuspendLayout();
            this.SuspendLayout();
            // 
            // startPageXtraTabControl
            // 
            this.startPageXtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.startPageXtraTabControl.Location = new System.Drawing.Point(0, 0);
            this.startPageXtraTabControl.Name = "startPageXtraTabControl";
            this.startPageXtraTabControl.SelectedTabPage = this.xtraTabPage1;
            this.startPageXtraTabControl.Size = new System.Drawing.Size(812, 558);
            this.startPageXtraTabControl.TabIndex = 0;
            this.startPageXtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.allWorkManagementReportsXtraTabPage,
            this.programMaintenanceXtraTabPage,
            this.toolsAndConfigurationXtraTabPage,
            this.xtraTabPage1,
            this.inspectionSummary,
            this.workTicketSummary});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.workManagementSummaryUserControl1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(806, 530);
            this.xtraTabPage1.Text = "Customer Request Summary";
            // 
            // workManagementSummaryUserControl1
            // 
            this.workManagementSummaryUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.workManagementSummaryUserControl1.Location = new System.Drawing.Point(0, 0);
            this.workManagementSummaryUserControl1.Name = "workManagementSummaryUserControl1";
            this.workManagementSummaryUserControl1.Size = new System.Drawing.Size(806, 530);
            this.workManagementSummaryUserControl1.TabIndex = 0;
            // 
            // allWorkManagementReportsXtraTabPage
            // 
            this.allWorkManagementReportsXtraTabPage.Controls.Add(this.workManagementAllReportsUserControl1);
            this.allWorkManagementReportsXtraTabPage.Name = "allWorkManagementReportsXtraTabPage";
            this.allWorkManagementReportsXtraTabPage.Size = new System.Drawing.Size(806, 530);
            this.allWorkManagementReportsXtraTabPage.Text = "Maintenance Planning Reports";
            // 
            // workManagementAllReportsUserControl1
            // 
            this.workManagementAllReportsUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.workManagementAllReportsUserControl1.Location = new System.Drawing.Point(0, 0);
            this.workManagementAllReportsUserControl1.Name = "workManagementAllReportsUserControl1";
            this.workManagementAllReportsUserControl1.Size = new System.Drawing.Size(806, 530);
            this.workManagementAllReportsUserControl1.TabIndex = 0;
            // 
            // programMaintenanceXtraTabPage
            // 
            this.programMaintenanceXtraTabPage.Controls.Add(this.programmedMaintenanceXtraTabControl);
            this.programMaintenanceXtraTabPage.Name = "programMaintenanceXtraTabPage";
            this.programMaintenanceXtraTabPage.Size = new System.Drawing.Size(806, 530);
            this.programMaintenanceXtraTabPage.Text = "Programmed Maintenance";
            // 
            // programmedMaintenanceXtraTabControl
            // 
            this.programmedMaintenanceXtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.programmedMaintenanceXtraTabControl.Location = new System.Drawing.Point(0, 0);
            this.programmedMaintenanceXtraTabControl.Name = "programmedMaintenanceXtraTabControl";
            this.programmedMaintenanceXtraTabControl.Size = new System.Drawing.Size(806, 530);
            this.programmedMaintenanceXtraTabControl.TabIndex = 0;
            // 
            // toolsAndConfigurationXtraTabPage
            // 
            this.toolsAndConfigurationXtraTabPage.Controls.Add(this.workManagementToolsAndConfigurationUserControl1);
            this.toolsAndConfigurationXtraTabPage.Name = "toolsAndConfigurationXtraTabPage";
            this.toolsAndConfigurationXtraTabPage.Size = new System.Drawing.Size(806, 530);
            this.toolsAndConfigurationXtraTabPage.Text = "Tools And Configuration";
            // 
            // workManagementToolsAndConfigurationUserControl1
            // 
            this.workManagementToolsAndConfigurationUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.workManagementToolsAndConfigurationUserControl1.Location = new System.Drawing.Point(0, 0);
            this.workManagementToolsAndConfigurationUserControl1.Name = "workManagementToolsAndConfigurationUserControl1";
            this.workManagementToolsAndConfigurationUserControl1.Size = new System.Drawing.Size(806, 530);
            this.workManagementToolsAndConfigurationUserControl1.TabIndex = 0;
            // 
            // inspectionSummary
            // 
            this.inspectionSummary.Controls.Add(this.workManagementInspectionSummaryUserControl1);
            this.inspectionSummary.Name = "inspectionSummary";
            this.inspectionSummary.Size = new System.Drawing.Size(806, 530);
            this.inspectionSummary.Text = "Inspection Summary";
            // 
            // workManagementInspectionSummaryUserControl1
            // 
            this.workManagementInspectionSummaryUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.workManagementInspectionSummaryUserControl1.Location = new System.Drawing.Point(0, 0);
            this.workManagementInspectionSummaryUserControl1.Name = "workManagementInspectionSummaryUserControl1";
            this.workManagementInspectionSummaryUserControl1.Size = new System.Drawing.Size(806, 530);
            this.workManagementInspectionSummaryUserControl1.TabIndex = 0;
            // 
            // workTicketSummary
            // 
            this.workTicketSummary.Controls.Add(this.workManagementWorkTicketSummaryUserControl1);
            this.workTicketSummary.Name = "workTicketSummary";
            this.workTicketSummary.Size = new System.Drawing.Size(806, 530);
            this.workTicketSummary.Text = "Work Ticket Summary";
            // 
            // workManagementWorkTicketSummaryUserControl1
            // 
            this.workManagementWorkTicketSummaryUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.workManagementWorkTicketSummaryUserControl1.Location = new System.Drawing.Point(0, 0);
            this.workManagementWorkTicketSummaryUserControl1.Name = "workManagementWorkTicketSummaryUserControl1";
            this.workManagementWorkTicketSummaryUserControl1.Size = new System.Drawing.Size(806, 530);
            this.workManagementWorkTicketSummaryUserControl1.TabIndex = 0;
            // 
            // StartPageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(812, 558);
            this.Controls.Add(this.startPageXtraTabControl);
            this.Name = "StartPageForm";
            this.Text = "Strategic Maintenance Planning - Start Page";
            ((System.ComponentModel.ISupportInitialize)(this.startPageXtraTabControl)).EndInit();
            this.startPageXtraTabControl.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.allWorkManagementReportsXtraTabPage.ResumeLayout(false);
            this.programMaintenanceXtraTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.programmedMaintenanceXtraTabControl)).EndInit();
            this.toolsAndConfigurationXtraTabPage.ResumeLayout(false);
            this.inspectionSummary.ResumeLayout(false);
            this.workTicketSummary.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Looked up by string key from the toolkit; the as cast yields null when the component is
        /// missing or of another type.
        /// </summary>
        private readonly IMyDataPackageDescriptor _applicationDescriptor = AppToolKit.GetInstance().GetComponent("MyData.ApplicationCustomization.IMyDataPackageDescriptor") as IMyDataPackageDescriptor;
        private IContainer components;
        private DevExpress.XtraTab.XtraTabControl startPageXtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private WorkManagementSummaryUserControl workManagementSummaryUserControl1;
        private DevExpress.XtraTab.XtraTabPage programMaintenanceXtraTabPage;
        private DevExpress.XtraTab.XtraTabControl programmedMaintenanceXtraTabControl;
        private DevExpress.XtraTab.XtraTabPage allWorkManagementReportsXtraTabPage;
        private DevExpress.XtraTab.XtraTabPage toolsAndConfigurationXtraTabPage;
        private WorkManagementAllReportsUserControl workManagementAllReportsUserControl1;
        private WorkManagementToolsAndConfigurationUserControl workManagementToolsAndConfigurationUserControl1;
        private DevExpress.XtraTab.XtraTabPage inspectionSummary;
        private WorkManagementInspectionSummaryUserControl workManagementInspectionSummaryUserControl1;
        private DevExpress.XtraTab.XtraTabPage workTicketSummary;
        private WorkManagementWorkTicketSummaryUserControl workManagementWorkTicketSummaryUserControl1;
    }
}

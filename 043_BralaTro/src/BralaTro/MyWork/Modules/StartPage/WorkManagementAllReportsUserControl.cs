/*
 * Builds a start page of report links in five groups: work reports, finance integration, advanced
 * search, inspection and DRALADEX. The constructor does the setup in order. It rewrites some
 * captions with the configured terminology. It resolves three application components by string
 * key. It hides the DRALADEX group when that integration is off, and disables links whose read
 * right the current user lacks. Each link's OpenLink handler either shows a modal report form or
 * asks the work manager to open a report. The two services reach the forms only through write-only
 * setters, so the owner must assign them before any link is clicked; until then null is passed.
 */
using DevExpress.XtraEditors;
using MyData.MyWork.Reports.AdvancedSearch;
using MyData.MyWork.Reports.DRALADEX;
using MyData.MyWork.Reports.WorkReport;
using System.Windows.Forms;
using MyData.MyWork.Terminology;
using MyData.Components.ApplicationCustomization;
using MyData.Components.Security;
using MyData.Util;
using MyData.Components.Services;
using MyData.MyWork.Reports.ActivityBasedCosting;
using MyData.MyWork.Reports.FinancialIntegration;
namespace MyData.MyWork.Modules.StartPage
{
    public partial class WorkManagementAllReportsUserControl : XtraUserControl
    {
        /// <summary>
        /// Resolved once in the constructor with an as cast, so it is null when the lookup returns
        /// nothing or an object of another type; the four advanced report handlers test for that
        /// before calling it.
        /// </summary>
        private readonly MyWorkManager myWorkManager;
        /// <summary>
        /// Read only in the constructor, to decide whether the DRALADEX group stays visible.
        /// </summary>
        private readonly IMyDataPackageDescriptor appDes;
        /// <summary>
        /// Used only in the constructor; when it is null, no permission check runs and every link
        /// keeps its enabled state.
        /// </summary>
        private readonly AccessControlManager accessControlManager;
        /// <summary>
        /// Passed to every WorkManagementReportForm opened here; it stays null until the
        /// AssetRegisterService setter is called.
        /// </summary>
        private IAssetRegisterService _assetRegisterService = null;
        /// <summary>
        /// Consumed only by the activity based costing link.
        /// </summary>
        private IVariableManagerService _variableManagerService = null;

        /// <summary>
        /// Write-only, so the hosting code injects the service after construction rather than the
        /// control fetching it.
        /// </summary>
        internal IAssetRegisterService AssetRegisterService
        {
            set { _assetRegisterService = value; }
        }
        internal IVariableManagerService VariableManagerService
        {
            set { _variableManagerService = value; }
        }

        /// <summary>
        /// InitializeComponent must run first, because the caption changes and Enabled/Visibility
        /// writes below touch controls it creates.
        /// </summary>
        public WorkManagementAllReportsUserControl()
        {
            InitializeComponent();
            // Replaces the designer's fixed captions with the configured terms; for example, a
            // term "Job" would make this link read "Job Notifications Advanced Report".
            customerRequestAdvancedReportHyperLinkEdit.EditValue = string.Format("{0} Notifications Advanced Report", SMPTerminologyProvider.TerminologySource.CustomerRequest);
            workOrderAdvancedReportHyperLinkEdit.EditValue = string.Format("{0} Advanced Report", SMPTerminologyProvider.TerminologySource.WorkTicket);
            workItemAdvancedReportHyperLinkEdit.EditValue = string.Format("{0} Advanced Report", SMPTerminologyProvider.TerminologySource.WorkItem);
            // Both the group caption and its customization form name get the same text, so the two
            // stay in step.
            layoutControlGroup2.CustomizationFormText = string.Format("{0} Reports", SMPTerminologyProvider.TerminologySource.Inspection);
            layoutControlGroup2.Text = string.Format("{0} Reports", SMPTerminologyProvider.TerminologySource.Inspection);
            inspectionAdvancedReportHyperLinkEdit.EditValue = string.Format("{0} Assets Advanced Report", SMPTerminologyProvider.TerminologySource.Inspection);
            outstandingInspectionAssetsHyperLinkEdit.EditValue = string.Format("Outstanding {0} Assets Report", SMPTerminologyProvider.TerminologySource.Inspection);

            // If the descriptor cannot be resolved, appDes is null and the check below leaves the
            // DRALADEX group visible.
            appDes = AppToolKit.GetInstance().GetComponent("MyData.ApplicationCustomization.IMyDataPackageDescriptor") as IMyDataPackageDescriptor;
            myWorkManager = AppToolKit.GetInstance().GetComponent("MyData.MyWork.MyWorkManager") as MyWorkManager;
            accessControlManager = AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") as AccessControlManager;

            //remove DRALADEX reports
            if (appDes != null && !appDes.IsDRALADEXIntegrationOn)
            {
                // Never removes the whole group, with its five links, from the layout.
                draladexReportsLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            if (accessControlManager != null)
            {
                // Every check uses the same module name and AccessRight.Read; only the descriptor
                // identifier changes per report family.
                if (!accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning", ApplicationIdentities.CustomerRequestDescriptor.Identifier, AccessRight.Read))
                {
                    customerRequestAdvancedReportHyperLinkEdit.Enabled = false;
                }
                // One inspection read right governs both inspection links.
                if (!accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning", ApplicationIdentities.InspectionDescriptor.Identifier, AccessRight.Read))
                {
                    outstandingInspectionAssetsHyperLinkEdit.Enabled = false;
                    inspectionAdvancedReportHyperLinkEdit.Enabled = false;
                }
                // Work ticket read rights gate the work reports, two of the bill of quantity links
                // and all DRALADEX links. The general bill of quantity and activity based costing
                // links are outside every check here and stay enabled.
                if (!accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning", ApplicationIdentities.WorkTicketDescriptor.Identifier, AccessRight.Read))
                {
                    workOrderAdvancedReportHyperLinkEdit.Enabled = false;
                    workItemAdvancedReportHyperLinkEdit.Enabled = false;
                    outstandingWorksHyperLinkEdit.Enabled = false;
                    performanceReportHyperLinkEdit.Enabled = false;
                    workPlanningHyperLinkEdit.Enabled = false;
                    overdueBacklogHyperLinkEdit.Enabled = false;
                    workSchedulingHyperLinkEdit.Enabled = false;
                    boqWorkActivityHyperLinkEdit.Enabled = false;
                    boqAdditionalServiceNoHyperLinkEdit.Enabled = false;
                    draladexG2HyperLinkEdit.Enabled = false;
                    draladexG6HyperLinkEdit.Enabled = false;
                    draladexG7HyperLinkEdit.Enabled = false;
                    draladexG8HyperLinkEdit.Enabled = false;
                    draladexG9HyperLinkEdit.Enabled = false;
                }

               
            }
        }

        /// <summary>
        /// Each of these handlers builds a fresh report form, shows it modally with this control as
        /// owner, and closes it once ShowDialog returns. The form wraps a work item component and a
        /// report handler that differs per link.
        /// </summary>
        private void outstandingWorksHyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            WorkManagementReportForm outstandingWork = new WorkManagementReportForm(_assetRegisterService, WorkManagementComponent.WorkItem, new OutStandingWorkReportHandler());
            outstandingWork.ShowDialog(this);
            outstandingWork.Close();
        }

        private void performanceReportHyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            WorkManagementReportForm performanceReport = new WorkManagementReportForm(_assetRegisterService, WorkManagementComponent.WorkItem, new PerformanceReportHandler());
            performanceReport.ShowDialog(this);
            performanceReport.Close();
        }

        private void workPlanningHyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            WorkManagementReportForm workplanningReport = new WorkManagementReportForm(_assetRegisterService, WorkManagementComponent.WorkItem, new WorkPlanningReportHandler());
            workplanningReport.ShowDialog(this);
            workplanningReport.Close();
        }

        /// <summary>
        /// The designer wires the overdue backlog link to this _1 name, so renaming the method
        /// means updating that subscription too.
        /// </summary>
        private void overdueBacklogHyperLinkEdit_OpenLink_1(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            WorkManagementReportForm overDueReport = new WorkManagementReportForm(_assetRegisterService, WorkManagementComponent.WorkItem, new OverdueBacklogReportHandler());
            overDueReport.ShowDialog(this);
            overDueReport.Close();
        }

        private void workSchedulingHyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            WorkManagementReportForm workschedulingReport = new WorkManagementReportForm(_assetRegisterService, WorkManagementComponent.WorkItem, new WorkSchedulingReportHandler());
            workschedulingReport.ShowDialog(this);
            workschedulingReport.Close();
        }
        /// <summary>
        /// Uses the overload with a report extra type and no handler. The other two bill of
        /// quantity links pass their own handler with a matching extra type.
        /// </summary>
        private void boqGeneralReportHyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            WorkManagementReportForm form = new WorkManagementReportForm(_assetRegisterService, WorkManagementReportExtraType.BillOfQuantityGeneral);
            form.ShowDialog(this);
            form.Close();
        }
        private void boqAdditionalServiceNoHyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            WorkManagementReportForm boqAdditionalASNReport = new WorkManagementReportForm(_assetRegisterService, WorkManagementReportExtraType.BillOfQuantityASN, new ASNBillOfQuantityReportHandler());
            boqAdditionalASNReport.ShowDialog(this);
            boqAdditionalASNReport.Close();
        }

        private void boqWorkActivityHyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            WorkManagementReportForm boqWAReport = new WorkManagementReportForm(_assetRegisterService, WorkManagementReportExtraType.BillOfQuantityWA, new WABillOfQuantityReportHandler());
            boqWAReport.ShowDialog(this);
            boqWAReport.Close();
        }
        /// <summary>
        /// Unlike the other forms, this one is built from the variable manager service and is
        /// disposed rather than closed. Disposing releases the modal form's resources, since
        /// WinForms does not dispose a form shown with ShowDialog when it closes.
        /// </summary>
        private void activityBasedCostingHyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            ReportForm form = new ReportForm(_variableManagerService);
            form.ShowDialog(this);
            form.Dispose();
        }

        /// <summary>
        /// The four advanced reports are opened by the work manager, keyed by component. If the
        /// manager was not resolved, clicking the link does nothing.
        /// </summary>
        private void customerRequestAdvancedReportHyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            if (myWorkManager != null)
            {
                myWorkManager.OpenAdvancedReport(WorkManagementComponent.CustomerRequestNotification);
            }
        }

        private void inspectionAdvancedReportHyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            if (myWorkManager != null)
            {
                myWorkManager.OpenAdvancedReport(WorkManagementComponent.InspectionAsset);
            }
        }

        private void workOrderAdvancedReportHyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            if (myWorkManager != null)
            {
                myWorkManager.OpenAdvancedReport(WorkManagementComponent.WorkOrder);
            }
        }

        private void workItemAdvancedReportHyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            if (myWorkManager != null)
            {
                myWorkManager.OpenAdvancedReport(WorkManagementComponent.WorkItem);
            }
        }

        /// <summary>
        /// The DRALADEX handlers are reachable only while their group is visible, which requires
        /// the integration to be on or the descriptor to be unresolved.
        /// </summary>
        private void draladexG2HyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // ParentForm is the form hosting this control, passed to the work manager with the
            // report type.
            myWorkManager.OpenDRALADEXReport(DRALADEXReportType.G2RMAPROUTINESERVICES, this.ParentForm);
        }

        private void draladexG6HyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            myWorkManager.OpenDRALADEXReport(DRALADEXReportType.G6SIMPLEACCOMPLISHMENTREPORT, this.ParentForm);
        }

        private void draladexG7HyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            myWorkManager.OpenDRALADEXReport(DRALADEXReportType.G7DETAILEDACCOMPLISHMENTREPORT, this.ParentForm);
        }

        private void draladexG8HyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            myWorkManager.OpenDRALADEXReport(DRALADEXReportType.G8ROUTINESERVICESCOSTREPORT, this.ParentForm);
        }

        private void draladexG9HyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            myWorkManager.OpenDRALADEXReport(DRALADEXReportType.G9MAINTENANCEDEFECTSREGISTERREPORT, this.ParentForm);
        }

        /// <summary>
        /// This link is disabled in the constructor when the user lacks inspection read rights.
        /// </summary>
        private void outstandingInspectionAssetsHyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // The outstanding inspection assets report is opened with a null argument, unlike the
            // DRALADEX reports, which receive the parent form.
            myWorkManager.OpenOutstandingInspectionAssets(null);
        }
    }
}

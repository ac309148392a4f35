/*
 * Builds the fleet and plant module once from the main window's services, and refuses to start
 * without the register's Fleet category. After construction, the same category metadata and
 * database service feed everything the module hands out: new work-ticket panels on each request, a
 * status list presenter built on first use, and one menu entry and one list link per fleet report.
 * The menu and the report-list window are both built from Reports(), whose entries are factories
 * run only when clicked. ShowReport is the single place that opens a report form and reports its
 * failures.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cysalix.Common.ApplicationCustomization;
using Cysalix.Data.Database;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using log4net;
using MyData.Components;
using MyData.Components.ApplicationCustomization;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.GIS;
using MyData.Components.Layout;
using MyData.Components.MDList;
using MyData.Components.Modularization;
using MyData.Components.Search;
using MyData.Components.Security;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod;
using MyData.Core.CoreReporting;
using MyData.FleetAndPlantManagement.Controls;
using MyData.FleetAndPlantManagement.Modules;
using MyData.FleetAndPlantManagement.Reports;
using MyData.FleetAndPlantManagement.Reports.FleetActivityBasedCostingReport;
using MyData.FleetAndPlantManagement.Views;
using MyData.Util;

namespace MyData.FleetAndPlantManagement
{
    /// <summary>
    /// The fleet and plant module over the register's "Fleet" category: the fleet panels of the work
    /// ticket (the unit and its aggregate figures), the fleet summary of the asset record, the
    /// work-ticket actions report, and the fleet reports, listed in the main window's navigation pane
    /// and report menu. The main window creates it, registers it with AppToolKit under
    /// "MyData.FleetAndPlantManagement.FleetAndPlantManager" (the fleet panels find it there) and with
    /// MyWorkManager.RegisterAssetIndividualManager under the category's identifier.
    /// </summary>
    public class FleetAndPlantManager : IMDModule, IAssetIndividualManager
    {
        /// <summary>
        /// The list within the Fleet category whose metadata StatuslistViewPresenter builds its
        /// list and record presenters from.
        /// </summary>
        private const string FleetStatusListIdentifier = "FleetStatus";
        /// <summary>
        /// The key under which ReportList exposes the work ticket actions report.
        /// </summary>
        private const string WorkActivityActionReport = "WorkActivityAction";

        private static readonly ILog logger = LogManager.GetLogger(typeof(FleetAndPlantManager));

        private readonly Form parentForm;
        private readonly IAssetRegisterService assetRegisterService;
        private readonly IAssetSearchService assetSearchService;
        private readonly IGisProductLocator gisProductLocator;
        private readonly IAssetNavigationService assetNavigationService;
        private readonly IMessageService messageService;
        private readonly IControlBuilderService builderService;
        private readonly IDatabaseService databaseService;
        private readonly IAssetCategoryMetadata metaData;
        private readonly Dictionary<string, IAssetSpecificXtraReport> reportList;
        /// <summary>
        /// Stays null until StatuslistViewPresenter is first read; after that the same presenter is
        /// returned.
        /// </summary>
        private ListViewPresenter statuslistViewPresenter;
        /// <summary>
        /// Kept so that a second click shows the same report-list window again instead of opening
        /// another; it is rebuilt once it has been closed and disposed.
        /// </summary>
        private Form reportListForm;

        public FleetAndPlantManager(Form parentForm, IAssetRegisterService assetRegisterService, IAssetSearchService assetSearchService,
            IGisProductLocator gisProductLocator, IAssetNavigationService assetNavigationService, IMessageService messageService,
            IControlBuilderService builderService, IVariableManagerService variableManagerService, IDatabaseService databaseService)
        {
            this.parentForm = parentForm;
            this.assetRegisterService = assetRegisterService;
            this.assetSearchService = assetSearchService;
            this.gisProductLocator = gisProductLocator;
            this.assetNavigationService = assetNavigationService;
            this.messageService = messageService;
            this.builderService = builderService;
            this.databaseService = databaseService;

            // The check comes before any use of the category. A register without Fleet therefore
            // stops construction with a logged InvalidOperationException instead of a later
            // failure on missing metadata.
            if (assetRegisterService == null || !assetRegisterService.ContainsAsset(FleetStatusHelper.FleetCategory))
            {
                const string message = "The asset register has no Fleet category: the fleet and plant module can not start";
                logger.Fatal(message);
                throw new InvalidOperationException(message);
            }
            metaData = assetRegisterService.GetAssetCategoryByIdentifier(FleetStatusHelper.FleetCategory);

            reportList = new Dictionary<string, IAssetSpecificXtraReport>
            {
                { WorkActivityActionReport, new WorkTicketActionsReportController() }
            };

            // the fleet summary of the asset record
            metaData.RegisterPrivateInjectionControlPresenter(new AssetRecordViewSummaryPresenter(assetRegisterService, assetSearchService,
                gisProductLocator, metaData, databaseService, variableManagerService));
        }

        #region Properties

        /// <summary>The register's Fleet category.</summary>
        public IAssetCategoryMetadata MetaData
        {
            get { return metaData; }
        }

        /// <summary>
        /// The Fleet category's status list (its meter readings), made when first asked for.
        /// </summary>
        public ListViewPresenter StatuslistViewPresenter
        {
            get
            {
                // Built on the first read from the status list's metadata. The record presenter
                // and the list presenter share one DataManagerFactory.
                if (statuslistViewPresenter == null)
                {
                    var toolKit = AppToolKit.GetInstance();
                    var statusMetadata = metaData.GetMDListMetadata(FleetStatusListIdentifier);
                    var factory = new DataManagerFactory(statusMetadata.DataMetadata, messageService, databaseService);
                    // The package, resource and access-control components are looked up by name in
                    // AppToolKit; the as casts pass null on for any component that is absent or of
                    // another type.
                    var recordPresenter = new XmlBasedFormPresenter(factory, statusMetadata,
                        toolKit.GetComponent("MyData.ApplicationCustomization.IMyDataPackageDescriptor") as IMyDataPackageDescriptor,
                        toolKit.GetComponent("Cysalix.Common.ApplicationCustomization.IApplicationResourceDescriptor") as IApplicationResourceDescriptor,
                        builderService, toolKit.GetComponent("MyData.Component.AccessControl") as IAccessControlManager, messageService, databaseService);
                    statuslistViewPresenter = new ListViewPresenter(factory, recordPresenter);
                }
                return statuslistViewPresenter;
            }
        }

        public string DisplayName
        {
            get { return "Fleet And Plant"; }
        }

        #endregion

        #region IAssetIndividualManager

        /// <summary>The fleet unit panel of a work ticket.</summary>
        public IAssetInfoContainer GetAssetInfoContainerUserControl()
        {
            // Each call returns a new panel, so each work ticket gets its own instance wired to
            // this module's services.
            return new FleetAssetInfoContainterUserControl
            {
                AssetRegisterService = assetRegisterService,
                AssetSearchService = assetSearchService,
                GisProductLocator = gisProductLocator,
                DatabaseService = databaseService
            };
        }

        /// <summary>The unit's figures (meter, PM, replacement, parts) beside a work ticket.</summary>
        public IAssetAggregateInfoContainer GetAssetAggregateInfoContainerUserControl()
        {
            // NavigationService is set in the initializer, before Initialize receives the database
            // service; each call again returns a new control.
            var control = new FleetAggregateInfoContainerUserControl { NavigationService = assetNavigationService };
            control.Initialize(databaseService);
            return control;
        }

        public IDictionary<string, IAssetSpecificXtraReport> ReportList
        {
            // Returns the same dictionary on every read, so changes a caller makes to it are seen
            // by later readers.
            get { return reportList; }
        }

        #endregion

        #region IMDModule

        public void RegisterDataStore()
        {
        }

        /// <summary>
        /// A "Fleet And Plant" group with the fleet reports' page.
        /// </summary>
        public void RegisterMainNavPane(NavBarControl mainNavBarControl)
        {
            var group = new NavBarGroup(DisplayName);
            // BeginUpdate and EndUpdate surround the group's addition so the bar redraws once; the
            // link item is added to the group afterwards.
            mainNavBarControl.BeginUpdate();
            mainNavBarControl.Groups.Add(group);
            mainNavBarControl.EndUpdate();

            var reportsItem = new NavBarItem("Fleet Reports");
            // The report list window is built when the link is clicked, not when the pane is
            // registered.
            reportsItem.LinkClicked += (sender, e) => ShowReportList();
            group.ItemLinks.Add(reportsItem);
        }

        public void RegisterTools()
        {
        }

        /// <summary>
        /// One menu item a fleet report, under the given parent item.
        /// </summary>
        public void RegisterReports(ToolStripMenuItem parentMenuItem)
        {
            var fleetMenuItem = new ToolStripMenuItem(DisplayName);
            // Each menu item keeps the factory of its own report and runs it only when clicked, so
            // a fresh form with that day's default dates is built every time the item is chosen.
            foreach (var report in Reports())
            {
                var open = report.Value;
                fleetMenuItem.DropDownItems.Add(report.Key, null, (sender, e) => ShowReport(open));
            }
            parentMenuItem.DropDownItems.Add(fleetMenuItem);
        }

        #endregion

        /// <summary>
        /// The fleet reports by name, each the way its form is opened.
        /// </summary>
        internal IDictionary<string, Func<Form>> Reports()
        {
            // Returns a new dictionary on each call. Its values are factories, so no form or query
            // runs until a report is chosen, and the default dates are taken from DateTime.Today
            // at that moment. Examples: a period from one month before today to today, times of
            // 8:00 and 17:00 today for Down Time, and a due-by date one year ahead for the
            // replacement program. The four FleetStatusReportForm entries differ only in the fuel
            // flag (true for fuel consumption) and the meter type.
            return new Dictionary<string, Func<Form>>
            {
                { "Down Time", () => new FleetDownTimeReportForm(metaData, DateTime.Today.AddMonths(-1), DateTime.Today,
                    DateTime.Today.AddHours(8), DateTime.Today.AddHours(17), databaseService) },
                { "Replacement Approved", () => new FleetReplacementApprovedController(assetNavigationService, metaData, databaseService).GetReportForm() },
                { "Replacement Program", () => new FleetReplacementProgramReportForm(metaData, databaseService, DateTime.Today.AddYears(1)) },
                { "Fuel Consumption (Kilometres)", () => new FleetStatusReportForm(metaData, databaseService, true, FleetMeterMeasurementType.Kilometer,
                    DateTime.Today.AddMonths(-1), DateTime.Today) },
                { "Fuel Consumption (Charged Hours)", () => new FleetStatusReportForm(metaData, databaseService, true, FleetMeterMeasurementType.ChargedHour,
                    DateTime.Today.AddMonths(-1), DateTime.Today) },
                { "Utilisation (Kilometres)", () => new FleetStatusReportForm(metaData, databaseService, false, FleetMeterMeasurementType.Kilometer,
                    DateTime.Today.AddMonths(-1), DateTime.Today) },
                { "Utilisation (Charged Hours)", () => new FleetStatusReportForm(metaData, databaseService, false, FleetMeterMeasurementType.ChargedHour,
                    DateTime.Today.AddMonths(-1), DateTime.Today) },
                { "PM Overdue", () => new SelectPMItemOverdueReportForm(assetNavigationService, metaData, databaseService) },
                { "Activity Based Costing", () => new FleetActivityBasedCostingReportForm(new FleetActivityBasedCostingReportPresenter(databaseService, metaData),
                    FinancialYearHelper.Instance.CurrentFinancialYear) },
                { "Expenses and Income Summary", () =>
                    {
                        // This entry asks for the year first; cancelling gives null, and
                        // ShowReport then opens nothing.
                        var fyp = FinancialYearPresenter.Choose(parentForm, "Expenses and Income Summary", FinancialYearHelper.Instance.CurrentFinancialYear);
                        return fyp == null ? null : new FleetExpensesAndIncomeReportSummaryForm(new FleetExpensesAndIncomeReportPresenter(databaseService, metaData).GetReportData(fyp));
                    } },
            };
        }

        private void ShowReport(Func<Form> open)
        {
            try
            {
                // The factory runs inside the try, so a failure while building the form or loading
                // its data is logged and shown in a message box instead of escaping the click
                // handler.
                var form = open();
                // Null means a prompt was cancelled; otherwise the form is shown modeless and
                // owned by the main window.
                if (form != null)
                    form.Show(parentForm);
            }
            catch (Exception ex)
            {
                logger.Error("The fleet report could not be opened", ex);
                XtraMessageBox.Show(parentForm, ex.Message, DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The page of links to the fleet reports, a child window of the main window.
        /// </summary>
        internal void ShowReportList()
        {
            // Builds the window only when none exists or the previous one was disposed by closing;
            // otherwise the existing window and its links are reused.
            if (reportListForm == null || reportListForm.IsDisposed)
            {
                var list = new FleetReportListLayoutControl();
                foreach (var report in Reports())
                {
                    var open = report.Value;
                    var link = new HyperLinkEdit { Text = report.Key };
                    // Marking the event handled stops the editor from trying to open the report
                    // name as a link itself; the report opens through ShowReport instead.
                    link.OpenLink += (sender, e) => { e.Handled = true; ShowReport(open); };
                    list.AddHyperLinkControl(link);
                }
                // The window becomes an MDI child only when the main window is an MDI container,
                // because WinForms rejects an MdiParent that is not one; otherwise it is a
                // separate top-level window.
                reportListForm = new Form { Text = "Fleet Reports", MdiParent = parentForm != null && parentForm.IsMdiContainer ? parentForm : null };
                reportListForm.Controls.Add(list);
            }
            // Showing and then activating brings a window that already existed to the front.
            reportListForm.Show();
            MDUtilities.ActivateForm(reportListForm);
        }
    }
}

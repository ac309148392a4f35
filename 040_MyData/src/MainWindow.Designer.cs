namespace MyData
{
    partial class MainWindow
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.mstMenuStripMain = new System.Windows.Forms.MenuStrip();
            this.tsmMenuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMenuFileItemChangePassword = new System.Windows.Forms.ToolStripMenuItem();
            this.tssSeparator01 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmMenuFileItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMenuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMenuEditItemCut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMenuEditItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMenuEditItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.tssSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmMenuEditItemModeEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMenuEditItemModeView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMenuReport = new System.Windows.Forms.ToolStripMenuItem();
            this.InventoryReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.reconciledReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reconciledSSASReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.financialReconcilationDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.externalValuationDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closingDifferenceReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closingDifferenceSSASReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assetMovementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assetAdditionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assetDisposalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataIntegrityReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assetMissingOpenBalanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inYearReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.depreciationReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.taxationReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.taxationProfitLossReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.nAMFRatioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iconCURAssessmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.treatmentReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.capitalWorksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.riskReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.impairmentReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.assetSpecificReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activityBasedCostingToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.outstandingWorksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.performanceReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workPlanningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.overdueBacklogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workSchedulingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.outstandingInspectionAssetsReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.customerRequestCustomReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customerInspectionReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customWorkOrderReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workItemCustomReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.billOfQuantityGeneralToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.billOfQuantityAdditionalServiceNumberReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.billOfQuantityWorkActivityReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.draladexReportsGroupToolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.draladexReportsGroupToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.g2RMAPRoutineServicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m2G6SimpleAccomplishmentReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m2G7DetailedAccomplishmentReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m2G8RoutineServicesCostReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m2G9MaintenanceDefectsRegisterReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fieldTrackReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fieldTimeRangeReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.essencialServiceCommissionReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eSCReportingMappingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.monthlyReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exceptionReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.sMPReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pMReportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pMDueReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.duePredictionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customReportingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customReportingGenerateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customReportingBulkExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customReportingDesignerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMenuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMenuToolsItemContacts = new System.Windows.Forms.ToolStripMenuItem();
            this.userManagementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUserManagementReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tssSeparator04 = new System.Windows.Forms.ToolStripSeparator();
            this.configureGisProductsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configureCategoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.variableManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMenuToolsItemRepairReports = new System.Windows.Forms.ToolStripMenuItem();
            this.fieldSchemaGeneratorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spatialConfigurationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectionConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmMenuToolsItemPreferences = new System.Windows.Forms.ToolStripMenuItem();
            this.servicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportDataDictionaryToExcelToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteAssetCategoryDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extensionXMLGeneratorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.photoVerifierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openAllCategoriesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getPatchSQLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.valuationOutputExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportSMPConfigurationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importSMPConfigurationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fieldQueryGeneratorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportAssociationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMenuDataExchange = new System.Windows.Forms.ToolStripMenuItem();
            this.iRISIntegrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.intersectionNodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportRoadGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportRoadElementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.roadInventoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pathInventoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importIntersectionNodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importRoadElementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importRoadInventoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.civicaIntegrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.authorityIntegrationConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.authorityDataViewerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goodbyeGraffitiIntegrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graffitiIncidentReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importPoliceReferenceNumberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graffitiAdvancedReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.winCanIntegrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assetRegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedAssetSearchToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmMenuToolsItemBulkArchiveAssetRecords = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMenuToolsItemBulkDeleteAssetRecords = new System.Windows.Forms.ToolStripMenuItem();
            this.bulkAssociateAssetRecordsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMenuToolsItemBulkAssetIdChangeRecords = new System.Windows.Forms.ToolStripMenuItem();
            this.AsstoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparatorTreatment = new System.Windows.Forms.ToolStripSeparator();
            this.closeFinancialYearStartRevaluationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeFinancialYearFinaliseRevaluationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importClosingFinancialYearBalanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workManagementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customerRequestConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.activityBasedCostingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checklistCustomizationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serviceLevelResponseTimeConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.billOfQuantityConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contactTimeAvailabilityConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.WorkActivityContactConfigurationtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.contractorConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.templateConfigurationToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.PMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programmedMaintenanceConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bulkUpdateInspectionAssetsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bulkCreateNewWorkOrdersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.reportsConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activityBasedCostingReportConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateWorkTicketsStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMenuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMenuHelpItemHelpContents = new System.Windows.Forms.ToolStripMenuItem();
            this.trainingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.samTalksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fundamentalsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cysalixMasterclassesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.twitterFeedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tssSeparator05 = new System.Windows.Forms.ToolStripSeparator();
            this.checkForUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.releaseNotestoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upcomingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.reportIssueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendFeedbackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemLicence = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMenuHelpItemAboutMyDataPremium = new System.Windows.Forms.ToolStripMenuItem();
            this.revertTreatmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bulkTreatmentProcessToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tstToolStripMain = new System.Windows.Forms.ToolStrip();
            this.tsbToolFileItemChangePassword = new System.Windows.Forms.ToolStripButton();
            this.tssSeparator07 = new System.Windows.Forms.ToolStripSeparator();
            this.stsStatusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusConfigurationLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelUserName = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssStatusLabelInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslblUserPermissions = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslblConfigPermissions = new System.Windows.Forms.ToolStripStatusLabel();
            this.activeFinancialYearLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainWindowNavBarControl = new DevExpress.XtraNavBar.NavBarControl();
            this.assetsNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.MainWindowNavBarGroupControl = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.workManagementItemsNavBarControl = new DevExpress.XtraNavBar.NavBarControl();
            this.toolsAndConfigurationNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.toolsAndConfigurationNavBarItem = new DevExpress.XtraNavBar.NavBarItem();
            this.aggregateWorkManagementNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.startPageSummaryNavBarItem = new DevExpress.XtraNavBar.NavBarItem();
            this.callCentreNavBarItem = new DevExpress.XtraNavBar.NavBarItem();
            this.viewCustomerRequestNavBarItem = new DevExpress.XtraNavBar.NavBarItem();
            this.viewInspectionNavBarItem = new DevExpress.XtraNavBar.NavBarItem();
            this.viewWorkOrderNavBarItem = new DevExpress.XtraNavBar.NavBarItem();
            this.schedulerNavBarItem = new DevExpress.XtraNavBar.NavBarItem();
            this.workManagementReportNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.customerRequestAdvancedReportNavBarItem = new DevExpress.XtraNavBar.NavBarItem();
            this.inspectionAdvancedReportNavBarItem = new DevExpress.XtraNavBar.NavBarItem();
            this.workOrderAdvancedReportNavBarItem = new DevExpress.XtraNavBar.NavBarItem();
            this.workItemAdvancedReportNavBarItem = new DevExpress.XtraNavBar.NavBarItem();
            this.moreReportsNavBarItem = new DevExpress.XtraNavBar.NavBarItem();
            this.workManagementImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.workManagementNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.manualAndCatalogueNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.manualAndCatalogueNavBarItem = new DevExpress.XtraNavBar.NavBarItem();
            this.valuationUnitRateCalculatorNavBarItem = new DevExpress.XtraNavBar.NavBarItem();
            this.starRatingCalcsNavBarItem = new DevExpress.XtraNavBar.NavBarItem();
            this.sustainabilityCalcsNavBarItem = new DevExpress.XtraNavBar.NavBarItem();
            this.dataFormNavBarItem = new DevExpress.XtraNavBar.NavBarItem();
            this.equipmentServicingFormsNavBarItem = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.mainWindowDockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.Refreshtimer = new System.Windows.Forms.Timer(this.components);
            this.mstMenuStripMain.SuspendLayout();
            this.tstToolStripMain.SuspendLayout();
            this.stsStatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainWindowNavBarControl)).BeginInit();
            this.mainWindowNavBarControl.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.workManagementItemsNavBarControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.workManagementImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainWindowDockManager)).BeginInit();
            this.SuspendLayout();
            // 
            // mstMenuStripMain
            // 
            this.mstMenuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmMenuFile,
            this.tsmMenuEdit,
            this.tsmMenuReport,
            this.tsmMenuTools,
            this.tsmMenuDataExchange,
            this.assetRegisterToolStripMenuItem,
            this.workManagementToolStripMenuItem,
            this.tsmMenuHelp});
            this.mstMenuStripMain.Location = new System.Drawing.Point(0, 0);
            this.mstMenuStripMain.Name = "mstMenuStripMain";
            this.mstMenuStripMain.Size = new System.Drawing.Size(804, 24);
            this.mstMenuStripMain.TabIndex = 0;
            // 
            // tsmMenuFile
            // 
            this.tsmMenuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmMenuFileItemChangePassword,
            this.tssSeparator01,
            this.tsmMenuFileItemExit});
            this.tsmMenuFile.MergeIndex = 0;
            this.tsmMenuFile.Name = "tsmMenuFile";
            this.tsmMenuFile.Size = new System.Drawing.Size(37, 20);
            this.tsmMenuFile.Text = "&File";
            // 
            // tsmMenuFileItemChangePassword
            // 
            this.tsmMenuFileItemChangePassword.Image = ((System.Drawing.Image)(resources.GetObject("tsmMenuFileItemChangePassword.Image")));
            this.tsmMenuFileItemChangePassword.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmMenuFileItemChangePassword.Name = "tsmMenuFileItemChangePassword";
            this.tsmMenuFileItemChangePassword.Size = new System.Drawing.Size(168, 22);
            this.tsmMenuFileItemChangePassword.Text = "&Change Password";
            this.tsmMenuFileItemChangePassword.Click += new System.EventHandler(this.tsmMenuFileItemChangePassword_Click);
            // 
            // tssSeparator01
            // 
            this.tssSeparator01.Name = "tssSeparator01";
            this.tssSeparator01.Size = new System.Drawing.Size(165, 6);
            // 
            // tsmMenuFileItemExit
            // 
            this.tsmMenuFileItemExit.Image = ((System.Drawing.Image)(resources.GetObject("tsmMenuFileItemExit.Image")));
            this.tsmMenuFileItemExit.Name = "tsmMenuFileItemExit";
            this.tsmMenuFileItemExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.tsmMenuFileItemExit.Size = new System.Drawing.Size(168, 22);
            this.tsmMenuFileItemExit.Text = "E&xit";
            this.tsmMenuFileItemExit.Click += new System.EventHandler(this.tsmMenuFileItemExit_Click);
            // 
            // tsmMenuEdit
            // 
            this.tsmMenuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmMenuEditItemCut,
            this.tsmMenuEditItemCopy,
            this.tsmMenuEditItemPaste,
            this.tssSeparator11,
            this.tsmMenuEditItemModeEdit,
            this.tsmMenuEditItemModeView});
            this.tsmMenuEdit.MergeIndex = 0;
            this.tsmMenuEdit.Name = "tsmMenuEdit";
            this.tsmMenuEdit.Size = new System.Drawing.Size(39, 20);
            this.tsmMenuEdit.Text = "&Edit";
            this.tsmMenuEdit.Click += new System.EventHandler(this.tsmMenuEdit_Click);
            // 
            // tsmMenuEditItemCut
            // 
            this.tsmMenuEditItemCut.Enabled = false;
            this.tsmMenuEditItemCut.Image = ((System.Drawing.Image)(resources.GetObject("tsmMenuEditItemCut.Image")));
            this.tsmMenuEditItemCut.MergeIndex = 1;
            this.tsmMenuEditItemCut.Name = "tsmMenuEditItemCut";
            this.tsmMenuEditItemCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.tsmMenuEditItemCut.Size = new System.Drawing.Size(144, 22);
            this.tsmMenuEditItemCut.Text = "C&ut";
            this.tsmMenuEditItemCut.Click += new System.EventHandler(this.tsmMenuEditItemCut_Click);
            // 
            // tsmMenuEditItemCopy
            // 
            this.tsmMenuEditItemCopy.Enabled = false;
            this.tsmMenuEditItemCopy.Image = ((System.Drawing.Image)(resources.GetObject("tsmMenuEditItemCopy.Image")));
            this.tsmMenuEditItemCopy.MergeIndex = 1;
            this.tsmMenuEditItemCopy.Name = "tsmMenuEditItemCopy";
            this.tsmMenuEditItemCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.tsmMenuEditItemCopy.Size = new System.Drawing.Size(144, 22);
            this.tsmMenuEditItemCopy.Text = "&Copy";
            this.tsmMenuEditItemCopy.Click += new System.EventHandler(this.tsmMenuEditItemCopy_Click);
            // 
            // tsmMenuEditItemPaste
            // 
            this.tsmMenuEditItemPaste.Enabled = false;
            this.tsmMenuEditItemPaste.Image = ((System.Drawing.Image)(resources.GetObject("tsmMenuEditItemPaste.Image")));
            this.tsmMenuEditItemPaste.MergeIndex = 1;
            this.tsmMenuEditItemPaste.Name = "tsmMenuEditItemPaste";
            this.tsmMenuEditItemPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.tsmMenuEditItemPaste.Size = new System.Drawing.Size(144, 22);
            this.tsmMenuEditItemPaste.Text = "&Paste";
            this.tsmMenuEditItemPaste.Click += new System.EventHandler(this.tsmMenuEditItemPaste_Click);
            // 
            // tssSeparator11
            // 
            this.tssSeparator11.MergeIndex = 2;
            this.tssSeparator11.Name = "tssSeparator11";
            this.tssSeparator11.Size = new System.Drawing.Size(141, 6);
            this.tssSeparator11.Visible = false;
            // 
            // tsmMenuEditItemModeEdit
            // 
            this.tsmMenuEditItemModeEdit.Enabled = false;
            this.tsmMenuEditItemModeEdit.Image = ((System.Drawing.Image)(resources.GetObject("tsmMenuEditItemModeEdit.Image")));
            this.tsmMenuEditItemModeEdit.MergeIndex = 2;
            this.tsmMenuEditItemModeEdit.Name = "tsmMenuEditItemModeEdit";
            this.tsmMenuEditItemModeEdit.Size = new System.Drawing.Size(144, 22);
            this.tsmMenuEditItemModeEdit.Text = "&Edit Mode";
            this.tsmMenuEditItemModeEdit.Visible = false;
            // 
            // tsmMenuEditItemModeView
            // 
            this.tsmMenuEditItemModeView.Enabled = false;
            this.tsmMenuEditItemModeView.Image = ((System.Drawing.Image)(resources.GetObject("tsmMenuEditItemModeView.Image")));
            this.tsmMenuEditItemModeView.MergeIndex = 2;
            this.tsmMenuEditItemModeView.Name = "tsmMenuEditItemModeView";
            this.tsmMenuEditItemModeView.Size = new System.Drawing.Size(144, 22);
            this.tsmMenuEditItemModeView.Text = "&View Mode";
            this.tsmMenuEditItemModeView.Visible = false;
            // 
            // tsmMenuReport
            // 
            this.tsmMenuReport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.InventoryReportToolStripMenuItem,
            this.toolStripSeparator18,
            this.reconciledReportToolStripMenuItem,
            this.reconciledSSASReportToolStripMenuItem,
            this.financialReconcilationDetailsToolStripMenuItem,
            this.externalValuationDetailsToolStripMenuItem,
            this.closingDifferenceReportToolStripMenuItem,
            this.closingDifferenceSSASReportToolStripMenuItem,
            this.assetMovementToolStripMenuItem,
            this.assetAdditionToolStripMenuItem,
            this.assetDisposalToolStripMenuItem,
            this.dataIntegrityReportToolStripMenuItem,
            this.assetMissingOpenBalanceToolStripMenuItem,
            this.inYearReportToolStripMenuItem,
            this.depreciationReportToolStripMenuItem,
            this.toolStripSeparator8,
            this.nAMFRatioToolStripMenuItem,
            this.iconCURAssessmentToolStripMenuItem,
            this.toolStripSeparator9,
            this.treatmentReportToolStripMenuItem,
            this.capitalWorksToolStripMenuItem,
            this.riskReportToolStripMenuItem,
            this.toolStripSeparator7,
            this.impairmentReportToolStripMenuItem,
            this.toolStripSeparator4,
            this.assetSpecificReportToolStripMenuItem,
            this.workOrderToolStripMenuItem,
            this.fieldTrackReportToolStripMenuItem,
            this.essencialServiceCommissionReportToolStripMenuItem,
            this.toolStripSeparator12,
            this.sMPReportToolStripMenuItem,
            this.customReportingToolStripMenuItem});
            this.tsmMenuReport.MergeIndex = 0;
            this.tsmMenuReport.Name = "tsmMenuReport";
            this.tsmMenuReport.Size = new System.Drawing.Size(59, 20);
            this.tsmMenuReport.Text = "&Reports";
            // 
            // InventoryReportToolStripMenuItem
            // 
            this.InventoryReportToolStripMenuItem.Name = "InventoryReportToolStripMenuItem";
            this.InventoryReportToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.InventoryReportToolStripMenuItem.Text = "Asset Inventory";
            this.InventoryReportToolStripMenuItem.Click += new System.EventHandler(this.InventoryReportToolStripMenuItem_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(262, 6);
            // 
            // reconciledReportToolStripMenuItem
            // 
            this.reconciledReportToolStripMenuItem.Name = "reconciledReportToolStripMenuItem";
            this.reconciledReportToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.reconciledReportToolStripMenuItem.Text = "Financial Reconciliation";
            this.reconciledReportToolStripMenuItem.Click += new System.EventHandler(this.reconciledReportToolStripMenuItem_Click);
            // 
            // reconciledSSASReportToolStripMenuItem
            // 
            this.reconciledSSASReportToolStripMenuItem.Name = "reconciledSSASReportToolStripMenuItem";
            this.reconciledSSASReportToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.reconciledSSASReportToolStripMenuItem.Text = "Financial Reconciliation (SSAS)";
            this.reconciledSSASReportToolStripMenuItem.Click += new System.EventHandler(this.reconciledSSASReportToolStripMenuItem_Click);
            // 
            // financialReconcilationDetailsToolStripMenuItem
            // 
            this.financialReconcilationDetailsToolStripMenuItem.Name = "financialReconcilationDetailsToolStripMenuItem";
            this.financialReconcilationDetailsToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.financialReconcilationDetailsToolStripMenuItem.Text = "Financial Reconciliation Details";
            this.financialReconcilationDetailsToolStripMenuItem.Click += new System.EventHandler(this.financialReconcilationDetailsToolStripMenuItem_Click);
            // 
            // closingDifferenceReportToolStripMenuItem
            // 
            this.closingDifferenceReportToolStripMenuItem.Name = "closingDifferenceReportToolStripMenuItem";
            this.closingDifferenceReportToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.closingDifferenceReportToolStripMenuItem.Text = "Closing Difference";
            this.closingDifferenceReportToolStripMenuItem.Click += new System.EventHandler(this.closingDifferenceReportToolStripMenuItem_Click);
            // 
            // closingDifferenceSSASReportToolStripMenuItem
            // 
            this.closingDifferenceSSASReportToolStripMenuItem.Name = "closingDifferenceSSASReportToolStripMenuItem";
            this.closingDifferenceSSASReportToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.closingDifferenceSSASReportToolStripMenuItem.Text = "Closing Difference (SSAS)";
            this.closingDifferenceSSASReportToolStripMenuItem.Click += new System.EventHandler(this.closingDifferenceSSASReportToolStripMenuItem_Click);
            // 
            // assetMovementToolStripMenuItem
            // 
            this.assetMovementToolStripMenuItem.Name = "assetMovementToolStripMenuItem";
            this.assetMovementToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.assetMovementToolStripMenuItem.Text = "Asset Movement";
            this.assetMovementToolStripMenuItem.Visible = false;
            this.assetMovementToolStripMenuItem.Click += new System.EventHandler(this.assetMovementToolStripMenuItem_Click);
            // 
            // assetAdditionToolStripMenuItem
            // 
            this.assetAdditionToolStripMenuItem.Name = "assetAdditionToolStripMenuItem";
            this.assetAdditionToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.assetAdditionToolStripMenuItem.Text = "Asset Addition";
            this.assetAdditionToolStripMenuItem.Click += new System.EventHandler(this.assetAdditionToolStripMenuItem_Click);
            // 
            // assetDisposalToolStripMenuItem
            // 
            this.assetDisposalToolStripMenuItem.Name = "assetDisposalToolStripMenuItem";
            this.assetDisposalToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.assetDisposalToolStripMenuItem.Text = "Asset Disposal";
            this.assetDisposalToolStripMenuItem.Click += new System.EventHandler(this.assetDisposalToolStripMenuItem_Click);
            // 
            // dataIntegrityReportToolStripMenuItem
            // 
            this.dataIntegrityReportToolStripMenuItem.Name = "dataIntegrityReportToolStripMenuItem";
            this.dataIntegrityReportToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.dataIntegrityReportToolStripMenuItem.Text = "Data Integrity";
            this.dataIntegrityReportToolStripMenuItem.Click += new System.EventHandler(this.dataIntegrityReportToolStripMenuItem_Click);
            // 
            // assetMissingOpenBalanceToolStripMenuItem
            // 
            this.assetMissingOpenBalanceToolStripMenuItem.Name = "assetMissingOpenBalanceToolStripMenuItem";
            this.assetMissingOpenBalanceToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.assetMissingOpenBalanceToolStripMenuItem.Text = "Asset Missing Opening Balance";
            this.assetMissingOpenBalanceToolStripMenuItem.Click += new System.EventHandler(this.assetMissingOpenBalanceToolStripMenuItem_Click);
            // 
            // inYearReportToolStripMenuItem
            // 
            this.inYearReportToolStripMenuItem.Name = "inYearReportToolStripMenuItem";
            this.inYearReportToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.inYearReportToolStripMenuItem.Text = "In-Year Depreciation";
            this.inYearReportToolStripMenuItem.Click += new System.EventHandler(this.inYearReportToolStripMenuItem_Click);
            // 
            // depreciationReportToolStripMenuItem
            // 
            this.depreciationReportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.taxationReportToolStripMenuItem,
            this.taxationProfitLossReportToolStripMenuItem});
            this.depreciationReportToolStripMenuItem.Name = "depreciationReportToolStripMenuItem";
            this.depreciationReportToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.depreciationReportToolStripMenuItem.Text = "Depreciation Schedule";
            // 
            // taxationReportToolStripMenuItem
            // 
            this.taxationReportToolStripMenuItem.Name = "taxationReportToolStripMenuItem";
            this.taxationReportToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.taxationReportToolStripMenuItem.Text = "Depreciation";
            this.taxationReportToolStripMenuItem.Click += new System.EventHandler(this.taxationReportToolStripMenuItem_Click);
            // 
            // taxationProfitLossReportToolStripMenuItem
            // 
            this.taxationProfitLossReportToolStripMenuItem.Name = "taxationProfitLossReportToolStripMenuItem";
            this.taxationProfitLossReportToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.taxationProfitLossReportToolStripMenuItem.Text = "Profit/Loss";
            this.taxationProfitLossReportToolStripMenuItem.Click += new System.EventHandler(this.taxationProfitLossReportToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(262, 6);
            // 
            // nAMFRatioToolStripMenuItem
            // 
            this.nAMFRatioToolStripMenuItem.Name = "nAMFRatioToolStripMenuItem";
            this.nAMFRatioToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.nAMFRatioToolStripMenuItem.Text = "NAMF Ratio";
            this.nAMFRatioToolStripMenuItem.Click += new System.EventHandler(this.nAMFRatioToolStripMenuItem_Click);
            // 
            // iconCURAssessmentToolStripMenuItem
            // 
            this.iconCURAssessmentToolStripMenuItem.Name = "iconCURAssessmentToolStripMenuItem";
            this.iconCURAssessmentToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.iconCURAssessmentToolStripMenuItem.Text = "iconCUR Assessment";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(262, 6);
            // 
            // treatmentReportToolStripMenuItem
            // 
            this.treatmentReportToolStripMenuItem.Name = "treatmentReportToolStripMenuItem";
            this.treatmentReportToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.treatmentReportToolStripMenuItem.Text = "Capital Works Register";
            this.treatmentReportToolStripMenuItem.Click += new System.EventHandler(this.treatmentReportToolStripMenuItem_Click);
            // 
            // capitalWorksToolStripMenuItem
            // 
            this.capitalWorksToolStripMenuItem.Name = "capitalWorksToolStripMenuItem";
            this.capitalWorksToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.capitalWorksToolStripMenuItem.Text = "At Cost Transaction";
            this.capitalWorksToolStripMenuItem.Click += new System.EventHandler(this.capitalWorksToolStripMenuItem_Click);
            // 
            // riskReportToolStripMenuItem
            // 
            this.riskReportToolStripMenuItem.Name = "riskReportToolStripMenuItem";
            this.riskReportToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.riskReportToolStripMenuItem.Text = "Risk Register";
            this.riskReportToolStripMenuItem.Click += new System.EventHandler(this.riskReportToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(262, 6);
            // 
            // impairmentReportToolStripMenuItem
            // 
            this.impairmentReportToolStripMenuItem.Name = "impairmentReportToolStripMenuItem";
            this.impairmentReportToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.impairmentReportToolStripMenuItem.Text = "Impairment";
            this.impairmentReportToolStripMenuItem.Click += new System.EventHandler(this.impairmentReportToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(262, 6);
            // 
            // assetSpecificReportToolStripMenuItem
            // 
            this.assetSpecificReportToolStripMenuItem.Name = "assetSpecificReportToolStripMenuItem";
            this.assetSpecificReportToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.assetSpecificReportToolStripMenuItem.Text = "Asset Specific";
            // 
            // workOrderToolStripMenuItem
            // 
            this.workOrderToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.activityBasedCostingToolStripMenuItem1,
            this.outstandingWorksToolStripMenuItem,
            this.performanceReportToolStripMenuItem,
            this.workPlanningToolStripMenuItem,
            this.overdueBacklogToolStripMenuItem,
            this.workSchedulingToolStripMenuItem,
            this.outstandingInspectionAssetsReportToolStripMenuItem,
            this.toolStripSeparator3,
            this.customerRequestCustomReportToolStripMenuItem,
            this.customerInspectionReportToolStripMenuItem,
            this.customWorkOrderReportToolStripMenuItem,
            this.workItemCustomReportToolStripMenuItem,
            this.toolStripSeparator5,
            this.billOfQuantityGeneralToolStripMenuItem,
            this.billOfQuantityAdditionalServiceNumberReportToolStripMenuItem,
            this.billOfQuantityWorkActivityReportToolStripMenuItem,
            this.draladexReportsGroupToolStripSeparator6,
            this.draladexReportsGroupToolStripMenuItem1});
            this.workOrderToolStripMenuItem.Name = "workOrderToolStripMenuItem";
            this.workOrderToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.workOrderToolStripMenuItem.Text = "Maintenance &Planning";
            // 
            // activityBasedCostingToolStripMenuItem1
            // 
            this.activityBasedCostingToolStripMenuItem1.Name = "activityBasedCostingToolStripMenuItem1";
            this.activityBasedCostingToolStripMenuItem1.Size = new System.Drawing.Size(283, 22);
            this.activityBasedCostingToolStripMenuItem1.Text = "Activity Based Costing";
            this.activityBasedCostingToolStripMenuItem1.Click += new System.EventHandler(this.activityBasedCostingToolStripMenuItem1_Click);
            // 
            // outstandingWorksToolStripMenuItem
            // 
            this.outstandingWorksToolStripMenuItem.Name = "outstandingWorksToolStripMenuItem";
            this.outstandingWorksToolStripMenuItem.Size = new System.Drawing.Size(283, 22);
            this.outstandingWorksToolStripMenuItem.Text = "&Outstanding Works";
            this.outstandingWorksToolStripMenuItem.Click += new System.EventHandler(this.outstandingWorksToolStripMenuItem_Click);
            // 
            // performanceReportToolStripMenuItem
            // 
            this.performanceReportToolStripMenuItem.Name = "performanceReportToolStripMenuItem";
            this.performanceReportToolStripMenuItem.Size = new System.Drawing.Size(283, 22);
            this.performanceReportToolStripMenuItem.Text = "&Performance";
            this.performanceReportToolStripMenuItem.Click += new System.EventHandler(this.performanceReportToolStripMenuItem_Click);
            // 
            // workPlanningToolStripMenuItem
            // 
            this.workPlanningToolStripMenuItem.Name = "workPlanningToolStripMenuItem";
            this.workPlanningToolStripMenuItem.Size = new System.Drawing.Size(283, 22);
            this.workPlanningToolStripMenuItem.Text = "&Work Planning";
            this.workPlanningToolStripMenuItem.Click += new System.EventHandler(this.workPlanningToolStripMenuItem_Click);
            // 
            // overdueBacklogToolStripMenuItem
            // 
            this.overdueBacklogToolStripMenuItem.Name = "overdueBacklogToolStripMenuItem";
            this.overdueBacklogToolStripMenuItem.Size = new System.Drawing.Size(283, 22);
            this.overdueBacklogToolStripMenuItem.Text = "Overdue &Backlog";
            this.overdueBacklogToolStripMenuItem.Click += new System.EventHandler(this.overdueBacklogToolStripMenuItem_Click);
            // 
            // workSchedulingToolStripMenuItem
            // 
            this.workSchedulingToolStripMenuItem.Name = "workSchedulingToolStripMenuItem";
            this.workSchedulingToolStripMenuItem.Size = new System.Drawing.Size(283, 22);
            this.workSchedulingToolStripMenuItem.Text = "Work &Scheduling";
            this.workSchedulingToolStripMenuItem.Click += new System.EventHandler(this.workSchedulingToolStripMenuItem_Click);
            // 
            // outstandingInspectionAssetsReportToolStripMenuItem
            // 
            this.outstandingInspectionAssetsReportToolStripMenuItem.Name = "outstandingInspectionAssetsReportToolStripMenuItem";
            this.outstandingInspectionAssetsReportToolStripMenuItem.Size = new System.Drawing.Size(283, 22);
            this.outstandingInspectionAssetsReportToolStripMenuItem.Text = "Outstanding Inspection Assets";
            this.outstandingInspectionAssetsReportToolStripMenuItem.Click += new System.EventHandler(this.outstandingInspectionAssetsReportToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(280, 6);
            // 
            // customerRequestCustomReportToolStripMenuItem
            // 
            this.customerRequestCustomReportToolStripMenuItem.Name = "customerRequestCustomReportToolStripMenuItem";
            this.customerRequestCustomReportToolStripMenuItem.Size = new System.Drawing.Size(283, 22);
            this.customerRequestCustomReportToolStripMenuItem.Text = "C&ustomer Request Advanced";
            this.customerRequestCustomReportToolStripMenuItem.Click += new System.EventHandler(this.customerRequestCustomReportToolStripMenuItem_Click);
            // 
            // customerInspectionReportToolStripMenuItem
            // 
            this.customerInspectionReportToolStripMenuItem.Name = "customerInspectionReportToolStripMenuItem";
            this.customerInspectionReportToolStripMenuItem.Size = new System.Drawing.Size(283, 22);
            this.customerInspectionReportToolStripMenuItem.Text = "I&nspection Assets Advanced";
            this.customerInspectionReportToolStripMenuItem.Click += new System.EventHandler(this.customerInspectionReportToolStripMenuItem_Click);
            // 
            // customWorkOrderReportToolStripMenuItem
            // 
            this.customWorkOrderReportToolStripMenuItem.Name = "customWorkOrderReportToolStripMenuItem";
            this.customWorkOrderReportToolStripMenuItem.Size = new System.Drawing.Size(283, 22);
            this.customWorkOrderReportToolStripMenuItem.Text = "Work O&rder Advaned";
            this.customWorkOrderReportToolStripMenuItem.Click += new System.EventHandler(this.customWorkOrderReportToolStripMenuItem_Click);
            // 
            // workItemCustomReportToolStripMenuItem
            // 
            this.workItemCustomReportToolStripMenuItem.Name = "workItemCustomReportToolStripMenuItem";
            this.workItemCustomReportToolStripMenuItem.Size = new System.Drawing.Size(283, 22);
            this.workItemCustomReportToolStripMenuItem.Text = "Work Item &Advanced";
            this.workItemCustomReportToolStripMenuItem.Click += new System.EventHandler(this.workItemCustomReportToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(280, 6);
            // 
            // billOfQuantityGeneralToolStripMenuItem
            // 
            this.billOfQuantityGeneralToolStripMenuItem.Name = "billOfQuantityGeneralToolStripMenuItem";
            this.billOfQuantityGeneralToolStripMenuItem.Size = new System.Drawing.Size(283, 22);
            this.billOfQuantityGeneralToolStripMenuItem.Text = "Bill Of Quantity - General";
            this.billOfQuantityGeneralToolStripMenuItem.Click += new System.EventHandler(this.billOfQuantityGeneralToolStripMenuItem_Click);
            // 
            // billOfQuantityAdditionalServiceNumberReportToolStripMenuItem
            // 
            this.billOfQuantityAdditionalServiceNumberReportToolStripMenuItem.Name = "billOfQuantityAdditionalServiceNumberReportToolStripMenuItem";
            this.billOfQuantityAdditionalServiceNumberReportToolStripMenuItem.Size = new System.Drawing.Size(283, 22);
            this.billOfQuantityAdditionalServiceNumberReportToolStripMenuItem.Text = "Bill Of Quantity - Additional Service No.";
            this.billOfQuantityAdditionalServiceNumberReportToolStripMenuItem.Click += new System.EventHandler(this.billOfQuantityDetailReportToolStripMenuItem_Click);
            // 
            // billOfQuantityWorkActivityReportToolStripMenuItem
            // 
            this.billOfQuantityWorkActivityReportToolStripMenuItem.Name = "billOfQuantityWorkActivityReportToolStripMenuItem";
            this.billOfQuantityWorkActivityReportToolStripMenuItem.Size = new System.Drawing.Size(283, 22);
            this.billOfQuantityWorkActivityReportToolStripMenuItem.Text = "Bill Of Quantity - Work Activity";
            this.billOfQuantityWorkActivityReportToolStripMenuItem.Click += new System.EventHandler(this.billOfQuantityWorkActivityReportToolStripMenuItem_Click);
            // 
            // draladexReportsGroupToolStripSeparator6
            // 
            this.draladexReportsGroupToolStripSeparator6.Name = "draladexReportsGroupToolStripSeparator6";
            this.draladexReportsGroupToolStripSeparator6.Size = new System.Drawing.Size(280, 6);
            // 
            // draladexReportsGroupToolStripMenuItem1
            // 
            this.draladexReportsGroupToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.g2RMAPRoutineServicesToolStripMenuItem,
            this.m2G6SimpleAccomplishmentReportToolStripMenuItem,
            this.m2G7DetailedAccomplishmentReportToolStripMenuItem,
            this.m2G8RoutineServicesCostReportToolStripMenuItem,
            this.m2G9MaintenanceDefectsRegisterReportToolStripMenuItem});
            this.draladexReportsGroupToolStripMenuItem1.Name = "draladexReportsGroupToolStripMenuItem1";
            this.draladexReportsGroupToolStripMenuItem1.Size = new System.Drawing.Size(283, 22);
            this.draladexReportsGroupToolStripMenuItem1.Text = "DRALADEX Reports";
            // 
            // g2RMAPRoutineServicesToolStripMenuItem
            // 
            this.g2RMAPRoutineServicesToolStripMenuItem.Name = "g2RMAPRoutineServicesToolStripMenuItem";
            this.g2RMAPRoutineServicesToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.g2RMAPRoutineServicesToolStripMenuItem.Text = "M2 (G.2) RMAP - Routine Services";
            this.g2RMAPRoutineServicesToolStripMenuItem.Click += new System.EventHandler(this.g2RMAPRoutineServicesToolStripMenuItem_Click);
            // 
            // m2G6SimpleAccomplishmentReportToolStripMenuItem
            // 
            this.m2G6SimpleAccomplishmentReportToolStripMenuItem.Name = "m2G6SimpleAccomplishmentReportToolStripMenuItem";
            this.m2G6SimpleAccomplishmentReportToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.m2G6SimpleAccomplishmentReportToolStripMenuItem.Text = "M2 (G.6) Simple Accomplishment";
            this.m2G6SimpleAccomplishmentReportToolStripMenuItem.Click += new System.EventHandler(this.m2G6SimpleAccomplishmentReportToolStripMenuItem_Click);
            // 
            // m2G7DetailedAccomplishmentReportToolStripMenuItem
            // 
            this.m2G7DetailedAccomplishmentReportToolStripMenuItem.Name = "m2G7DetailedAccomplishmentReportToolStripMenuItem";
            this.m2G7DetailedAccomplishmentReportToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.m2G7DetailedAccomplishmentReportToolStripMenuItem.Text = "M2 (G.7) Detailed Accomplishment";
            this.m2G7DetailedAccomplishmentReportToolStripMenuItem.Click += new System.EventHandler(this.m2G7DetailedAccomplishmentReportToolStripMenuItem_Click);
            // 
            // m2G8RoutineServicesCostReportToolStripMenuItem
            // 
            this.m2G8RoutineServicesCostReportToolStripMenuItem.Name = "m2G8RoutineServicesCostReportToolStripMenuItem";
            this.m2G8RoutineServicesCostReportToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.m2G8RoutineServicesCostReportToolStripMenuItem.Text = "M2 (G.8) Routine Services Cost";
            this.m2G8RoutineServicesCostReportToolStripMenuItem.Click += new System.EventHandler(this.m2G8RoutineServicesCostReportToolStripMenuItem_Click);
            // 
            // m2G9MaintenanceDefectsRegisterReportToolStripMenuItem
            // 
            this.m2G9MaintenanceDefectsRegisterReportToolStripMenuItem.Name = "m2G9MaintenanceDefectsRegisterReportToolStripMenuItem";
            this.m2G9MaintenanceDefectsRegisterReportToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.m2G9MaintenanceDefectsRegisterReportToolStripMenuItem.Text = "M2 (G.9) Maintenance Defects Register";
            this.m2G9MaintenanceDefectsRegisterReportToolStripMenuItem.Click += new System.EventHandler(this.m2G9MaintenanceDefectsRegisterReportToolStripMenuItem_Click);
            // 
            // fieldTrackReportToolStripMenuItem
            // 
            this.fieldTrackReportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fieldTimeRangeReportToolStripMenuItem});
            this.fieldTrackReportToolStripMenuItem.Name = "fieldTrackReportToolStripMenuItem";
            this.fieldTrackReportToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.fieldTrackReportToolStripMenuItem.Text = "Field Track";
            // 
            // fieldTimeRangeReportToolStripMenuItem
            // 
            this.fieldTimeRangeReportToolStripMenuItem.Name = "fieldTimeRangeReportToolStripMenuItem";
            this.fieldTimeRangeReportToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.fieldTimeRangeReportToolStripMenuItem.Text = "Field Time Range";
            this.fieldTimeRangeReportToolStripMenuItem.Click += new System.EventHandler(this.fieldTimeRangeReportToolStripMenuItem_Click);
            // 
            // essencialServiceCommissionReportToolStripMenuItem
            // 
            this.essencialServiceCommissionReportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eSCReportingMappingToolStripMenuItem,
            this.toolStripSeparator1,
            this.monthlyReportToolStripMenuItem,
            this.exceptionReportToolStripMenuItem});
            this.essencialServiceCommissionReportToolStripMenuItem.Name = "essencialServiceCommissionReportToolStripMenuItem";
            this.essencialServiceCommissionReportToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.essencialServiceCommissionReportToolStripMenuItem.Text = "Essential Services Commission (ESC)";
            // 
            // eSCReportingMappingToolStripMenuItem
            // 
            this.eSCReportingMappingToolStripMenuItem.Name = "eSCReportingMappingToolStripMenuItem";
            this.eSCReportingMappingToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.eSCReportingMappingToolStripMenuItem.Text = "Mapping Configuration";
            this.eSCReportingMappingToolStripMenuItem.Click += new System.EventHandler(this.eSCReportingMappingToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(196, 6);
            // 
            // monthlyReportToolStripMenuItem
            // 
            this.monthlyReportToolStripMenuItem.Name = "monthlyReportToolStripMenuItem";
            this.monthlyReportToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.monthlyReportToolStripMenuItem.Text = "Monthly";
            this.monthlyReportToolStripMenuItem.Click += new System.EventHandler(this.monthlyReportToolStripMenuItem_Click);
            // 
            // exceptionReportToolStripMenuItem
            // 
            this.exceptionReportToolStripMenuItem.Name = "exceptionReportToolStripMenuItem";
            this.exceptionReportToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.exceptionReportToolStripMenuItem.Text = "Exception";
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(262, 6);
            // 
            // sMPReportToolStripMenuItem
            // 
            this.sMPReportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pMReportsToolStripMenuItem});
            this.sMPReportToolStripMenuItem.Name = "sMPReportToolStripMenuItem";
            this.sMPReportToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.sMPReportToolStripMenuItem.Text = "Strategic Maintenance Planning";
            // 
            // pMReportsToolStripMenuItem
            // 
            this.pMReportsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pMDueReportToolStripMenuItem,
            this.duePredictionToolStripMenuItem});
            this.pMReportsToolStripMenuItem.Name = "pMReportsToolStripMenuItem";
            this.pMReportsToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.pMReportsToolStripMenuItem.Text = "Preventive Maintenance";
            // 
            // pMDueReportToolStripMenuItem
            // 
            this.pMDueReportToolStripMenuItem.Name = "pMDueReportToolStripMenuItem";
            this.pMDueReportToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.pMDueReportToolStripMenuItem.Text = "Due";
            this.pMDueReportToolStripMenuItem.Click += new System.EventHandler(this.pMDueReportToolStripMenuItem_Click);
            // 
            // duePredictionToolStripMenuItem
            // 
            this.duePredictionToolStripMenuItem.Name = "duePredictionToolStripMenuItem";
            this.duePredictionToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.duePredictionToolStripMenuItem.Text = "Due Prediction";
            this.duePredictionToolStripMenuItem.Click += new System.EventHandler(this.duePredictionToolStripMenuItem_Click);
            // 
            // customReportingToolStripMenuItem
            // 
            this.customReportingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customReportingGenerateToolStripMenuItem,
            this.customReportingBulkExportToolStripMenuItem,
            this.customReportingDesignerToolStripMenuItem});
            this.customReportingToolStripMenuItem.Name = "customReportingToolStripMenuItem";
            this.customReportingToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.customReportingToolStripMenuItem.Text = "Custom";
            // 
            // customReportingGenerateToolStripMenuItem
            // 
            this.customReportingGenerateToolStripMenuItem.Name = "customReportingGenerateToolStripMenuItem";
            this.customReportingGenerateToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.customReportingGenerateToolStripMenuItem.Text = "Generate";
            this.customReportingGenerateToolStripMenuItem.Click += new System.EventHandler(this.customReportToolStripMenuItem_Click);
            // 
            // customReportingBulkExportToolStripMenuItem
            // 
            this.customReportingBulkExportToolStripMenuItem.Name = "customReportingBulkExportToolStripMenuItem";
            this.customReportingBulkExportToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.customReportingBulkExportToolStripMenuItem.Text = "Bulk Export";
            this.customReportingBulkExportToolStripMenuItem.Click += new System.EventHandler(this.customReportExportToolStripMenuItem_Click);
            // 
            // customReportingDesignerToolStripMenuItem
            // 
            this.customReportingDesignerToolStripMenuItem.Name = "customReportingDesignerToolStripMenuItem";
            this.customReportingDesignerToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.customReportingDesignerToolStripMenuItem.Text = "Designer";
            this.customReportingDesignerToolStripMenuItem.Click += new System.EventHandler(this.customReportDesignerToolStripMenuItem_Click);
            // 
            // tsmMenuTools
            // 
            this.tsmMenuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmMenuToolsItemContacts,
            this.userManagementToolStripMenuItem,
            this.toolStripMenuItemUserManagementReport,
            this.tssSeparator04,
            this.configureGisProductsToolStripMenuItem,
            this.configureCategoryToolStripMenuItem,
            this.variableManagerToolStripMenuItem,
            this.tsmMenuToolsItemRepairReports,
            this.fieldSchemaGeneratorToolStripMenuItem,
            this.spatialConfigurationsToolStripMenuItem,
            this.toolStripSeparator6,
            this.tsmMenuToolsItemPreferences,
            this.servicesToolStripMenuItem});
            this.tsmMenuTools.MergeIndex = 0;
            this.tsmMenuTools.Name = "tsmMenuTools";
            this.tsmMenuTools.Size = new System.Drawing.Size(46, 20);
            this.tsmMenuTools.Text = "&Tools";
            // 
            // tsmMenuToolsItemContacts
            // 
            this.tsmMenuToolsItemContacts.Name = "tsmMenuToolsItemContacts";
            this.tsmMenuToolsItemContacts.Size = new System.Drawing.Size(225, 22);
            this.tsmMenuToolsItemContacts.Text = "Address Book";
            this.tsmMenuToolsItemContacts.Click += new System.EventHandler(this.tsmMenuToolsItemContacts_Click);
            // 
            // userManagementToolStripMenuItem
            // 
            this.userManagementToolStripMenuItem.Name = "userManagementToolStripMenuItem";
            this.userManagementToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.userManagementToolStripMenuItem.Text = "User Management";
            this.userManagementToolStripMenuItem.Click += new System.EventHandler(this.userManagementToolStripMenuItem_Click);
            // 
            // toolStripMenuItemUserManagementReport
            // 
            this.toolStripMenuItemUserManagementReport.Name = "toolStripMenuItemUserManagementReport";
            this.toolStripMenuItemUserManagementReport.Size = new System.Drawing.Size(225, 22);
            this.toolStripMenuItemUserManagementReport.Text = "User Management Report";
            this.toolStripMenuItemUserManagementReport.Click += new System.EventHandler(this.userManagementReportToolStripMenuItem_Click);
            // 
            // tssSeparator04
            // 
            this.tssSeparator04.Name = "tssSeparator04";
            this.tssSeparator04.Size = new System.Drawing.Size(222, 6);
            // 
            // configureGisProductsToolStripMenuItem
            // 
            this.configureGisProductsToolStripMenuItem.Name = "configureGisProductsToolStripMenuItem";
            this.configureGisProductsToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.configureGisProductsToolStripMenuItem.Text = "Integration && GIS";
            this.configureGisProductsToolStripMenuItem.Click += new System.EventHandler(this.configureGisProductsToolStripMenuItem_Click);
            // 
            // configureCategoryToolStripMenuItem
            // 
            this.configureCategoryToolStripMenuItem.Name = "configureCategoryToolStripMenuItem";
            this.configureCategoryToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.configureCategoryToolStripMenuItem.Text = "Category Configurations";
            this.configureCategoryToolStripMenuItem.Click += new System.EventHandler(this.configureCategoryToolStripMenuItem_Click);
            // 
            // variableManagerToolStripMenuItem
            // 
            this.variableManagerToolStripMenuItem.Name = "variableManagerToolStripMenuItem";
            this.variableManagerToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.variableManagerToolStripMenuItem.Text = "System Variables";
            this.variableManagerToolStripMenuItem.Click += new System.EventHandler(this.variableManagerToolStripMenuItem_Click);
            // 
            // tsmMenuToolsItemRepairReports
            // 
            this.tsmMenuToolsItemRepairReports.Name = "tsmMenuToolsItemRepairReports";
            this.tsmMenuToolsItemRepairReports.Size = new System.Drawing.Size(225, 22);
            this.tsmMenuToolsItemRepairReports.Text = "Compact and Repair Reports";
            this.tsmMenuToolsItemRepairReports.Click += new System.EventHandler(this.tsmMenuToolsItemRepairReports_Click);
            // 
            // fieldSchemaGeneratorToolStripMenuItem
            // 
            this.fieldSchemaGeneratorToolStripMenuItem.Name = "fieldSchemaGeneratorToolStripMenuItem";
            this.fieldSchemaGeneratorToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.fieldSchemaGeneratorToolStripMenuItem.Text = "Field Schema Generator";
            this.fieldSchemaGeneratorToolStripMenuItem.Click += new System.EventHandler(this.fieldSchemaGeneratorToolStripMenuItem_Click);
            // 
            // spatialConfigurationsToolStripMenuItem
            // 
            this.spatialConfigurationsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.projectionConfigurationToolStripMenuItem});
            this.spatialConfigurationsToolStripMenuItem.Name = "spatialConfigurationsToolStripMenuItem";
            this.spatialConfigurationsToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.spatialConfigurationsToolStripMenuItem.Text = "Spatial Configurations";
            // 
            // projectionConfigurationToolStripMenuItem
            // 
            this.projectionConfigurationToolStripMenuItem.Name = "projectionConfigurationToolStripMenuItem";
            this.projectionConfigurationToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.projectionConfigurationToolStripMenuItem.Text = "Projection Configuration";
            this.projectionConfigurationToolStripMenuItem.Click += new System.EventHandler(this.projectionConfigurationToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(222, 6);
            // 
            // tsmMenuToolsItemPreferences
            // 
            this.tsmMenuToolsItemPreferences.Name = "tsmMenuToolsItemPreferences";
            this.tsmMenuToolsItemPreferences.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.P)));
            this.tsmMenuToolsItemPreferences.Size = new System.Drawing.Size(225, 22);
            this.tsmMenuToolsItemPreferences.Text = "&Preferences";
            this.tsmMenuToolsItemPreferences.Click += new System.EventHandler(this.tsmMenuToolsItemPreferences_Click);
            // 
            // servicesToolStripMenuItem
            // 
            this.servicesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportDataDictionaryToExcelToolStripMenuItem1,
            this.deleteAssetCategoryDataToolStripMenuItem,
            this.extensionXMLGeneratorToolStripMenuItem,
            this.photoVerifierToolStripMenuItem,
            this.openAllCategoriesToolStripMenuItem,
            this.getPatchSQLToolStripMenuItem,
            this.valuationOutputExportToolStripMenuItem,
            this.exportSMPConfigurationsToolStripMenuItem,
            this.importSMPConfigurationsToolStripMenuItem,
            this.fieldQueryGeneratorToolStripMenuItem,
            this.exportAssociationToolStripMenuItem});
            this.servicesToolStripMenuItem.Name = "servicesToolStripMenuItem";
            this.servicesToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.servicesToolStripMenuItem.Text = "Service Tools";
            // 
            // exportDataDictionaryToExcelToolStripMenuItem1
            // 
            this.exportDataDictionaryToExcelToolStripMenuItem1.Name = "exportDataDictionaryToExcelToolStripMenuItem1";
            this.exportDataDictionaryToExcelToolStripMenuItem1.Size = new System.Drawing.Size(236, 22);
            this.exportDataDictionaryToExcelToolStripMenuItem1.Text = "Export Data Dictionary to Excel";
            this.exportDataDictionaryToExcelToolStripMenuItem1.Click += new System.EventHandler(this.exportDataDictionaryToExcelToolStripMenuItem1_Click);
            // 
            // deleteAssetCategoryDataToolStripMenuItem
            // 
            this.deleteAssetCategoryDataToolStripMenuItem.Name = "deleteAssetCategoryDataToolStripMenuItem";
            this.deleteAssetCategoryDataToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.deleteAssetCategoryDataToolStripMenuItem.Text = "Delete Asset Category Data";
            this.deleteAssetCategoryDataToolStripMenuItem.Click += new System.EventHandler(this.deleteAssetCategoryDataToolStripMenuItem_Click);
            // 
            // extensionXMLGeneratorToolStripMenuItem
            // 
            this.extensionXMLGeneratorToolStripMenuItem.Name = "extensionXMLGeneratorToolStripMenuItem";
            this.extensionXMLGeneratorToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.extensionXMLGeneratorToolStripMenuItem.Text = "Extension XML Generator";
            this.extensionXMLGeneratorToolStripMenuItem.Click += new System.EventHandler(this.extensionXMLGeneratorToolStripMenuItem_Click);
            // 
            // photoVerifierToolStripMenuItem
            // 
            this.photoVerifierToolStripMenuItem.Name = "photoVerifierToolStripMenuItem";
            this.photoVerifierToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.photoVerifierToolStripMenuItem.Text = "Photo Verifier";
            this.photoVerifierToolStripMenuItem.Click += new System.EventHandler(this.photoVerifierToolStripMenuItem_Click);
            // 
            // openAllCategoriesToolStripMenuItem
            // 
            this.openAllCategoriesToolStripMenuItem.Name = "openAllCategoriesToolStripMenuItem";
            this.openAllCategoriesToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.openAllCategoriesToolStripMenuItem.Text = "Open All Categories";
            this.openAllCategoriesToolStripMenuItem.Click += new System.EventHandler(this.openAllCategoriesToolStripMenuItem_Click);
            // 
            // getPatchSQLToolStripMenuItem
            // 
            this.getPatchSQLToolStripMenuItem.Name = "getPatchSQLToolStripMenuItem";
            this.getPatchSQLToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.getPatchSQLToolStripMenuItem.Text = "Get Patch SQL";
            this.getPatchSQLToolStripMenuItem.Click += new System.EventHandler(this.getPatchSQLToolStripMenuItem_Click);
            // 
            // valuationOutputExportToolStripMenuItem
            // 
            this.valuationOutputExportToolStripMenuItem.Name = "valuationOutputExportToolStripMenuItem";
            this.valuationOutputExportToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.valuationOutputExportToolStripMenuItem.Text = "Valuation Output Export";
            // 
            // exportSMPConfigurationsToolStripMenuItem
            // 
            this.exportSMPConfigurationsToolStripMenuItem.Name = "exportSMPConfigurationsToolStripMenuItem";
            this.exportSMPConfigurationsToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.exportSMPConfigurationsToolStripMenuItem.Text = "Export SMP Configurations";
            this.exportSMPConfigurationsToolStripMenuItem.Click += new System.EventHandler(this.exportSMPConfigurationsToolStripMenuItem_Click);
            // 
            // importSMPConfigurationsToolStripMenuItem
            // 
            this.importSMPConfigurationsToolStripMenuItem.Name = "importSMPConfigurationsToolStripMenuItem";
            this.importSMPConfigurationsToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.importSMPConfigurationsToolStripMenuItem.Text = "Import SMP Configurations";
            this.importSMPConfigurationsToolStripMenuItem.Click += new System.EventHandler(this.importSMPConfigurationsToolStripMenuItem_Click);
            // 
            // fieldQueryGeneratorToolStripMenuItem
            // 
            this.fieldQueryGeneratorToolStripMenuItem.Name = "fieldQueryGeneratorToolStripMenuItem";
            this.fieldQueryGeneratorToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.fieldQueryGeneratorToolStripMenuItem.Text = "Field Query Generator";
            this.fieldQueryGeneratorToolStripMenuItem.Click += new System.EventHandler(this.fieldQueryGeneratorToolStripMenuItem_Click);
            // 
            // exportAssociationToolStripMenuItem
            // 
            this.exportAssociationToolStripMenuItem.Name = "exportAssociationToolStripMenuItem";
            this.exportAssociationToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.exportAssociationToolStripMenuItem.Text = "Export Association";
            this.exportAssociationToolStripMenuItem.Click += new System.EventHandler(this.exportAssociationToolStripMenuItem_Click);
            // 
            // tsmMenuDataExchange
            // 
            this.tsmMenuDataExchange.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iRISIntegrationToolStripMenuItem,
            this.civicaIntegrationToolStripMenuItem,
            this.goodbyeGraffitiIntegrationToolStripMenuItem,
            this.winCanIntegrationToolStripMenuItem});
            this.tsmMenuDataExchange.MergeIndex = 0;
            this.tsmMenuDataExchange.Name = "tsmMenuDataExchange";
            this.tsmMenuDataExchange.Size = new System.Drawing.Size(104, 20);
            this.tsmMenuDataExchange.Text = "&Data Integration";
            // 
            // iRISIntegrationToolStripMenuItem
            // 
            this.iRISIntegrationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToolStripMenuItem,
            this.importToolStripMenuItem});
            this.iRISIntegrationToolStripMenuItem.Name = "iRISIntegrationToolStripMenuItem";
            this.iRISIntegrationToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.iRISIntegrationToolStripMenuItem.Text = "IRIS Integration";
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportDatabaseToolStripMenuItem,
            this.intersectionNodeToolStripMenuItem,
            this.exportRoadGroupToolStripMenuItem,
            this.exportRoadElementToolStripMenuItem,
            this.roadInventoryToolStripMenuItem,
            this.pathInventoryToolStripMenuItem});
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.exportToolStripMenuItem.Text = "Export";
            // 
            // exportDatabaseToolStripMenuItem
            // 
            this.exportDatabaseToolStripMenuItem.Name = "exportDatabaseToolStripMenuItem";
            this.exportDatabaseToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.exportDatabaseToolStripMenuItem.Text = "Export Database";
            this.exportDatabaseToolStripMenuItem.Click += new System.EventHandler(this.exportDatabaseToolStripMenuItem_Click);
            // 
            // intersectionNodeToolStripMenuItem
            // 
            this.intersectionNodeToolStripMenuItem.Name = "intersectionNodeToolStripMenuItem";
            this.intersectionNodeToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.intersectionNodeToolStripMenuItem.Text = "Export Intersection Node";
            this.intersectionNodeToolStripMenuItem.Click += new System.EventHandler(this.intersectionNodeToolStripMenuItem_Click);
            // 
            // exportRoadGroupToolStripMenuItem
            // 
            this.exportRoadGroupToolStripMenuItem.Name = "exportRoadGroupToolStripMenuItem";
            this.exportRoadGroupToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.exportRoadGroupToolStripMenuItem.Text = "Export Road Group";
            this.exportRoadGroupToolStripMenuItem.Click += new System.EventHandler(this.exportRoadGroupToolStripMenuItem_Click);
            // 
            // exportRoadElementToolStripMenuItem
            // 
            this.exportRoadElementToolStripMenuItem.Name = "exportRoadElementToolStripMenuItem";
            this.exportRoadElementToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.exportRoadElementToolStripMenuItem.Text = "Export Road Element";
            this.exportRoadElementToolStripMenuItem.Click += new System.EventHandler(this.exportRoadElementToolStripMenuItem_Click);
            // 
            // roadInventoryToolStripMenuItem
            // 
            this.roadInventoryToolStripMenuItem.Name = "roadInventoryToolStripMenuItem";
            this.roadInventoryToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.roadInventoryToolStripMenuItem.Text = "Export Road Inventory";
            this.roadInventoryToolStripMenuItem.Click += new System.EventHandler(this.roadInventoryToolStripMenuItem_Click);
            // 
            // pathInventoryToolStripMenuItem
            // 
            this.pathInventoryToolStripMenuItem.Name = "pathInventoryToolStripMenuItem";
            this.pathInventoryToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.pathInventoryToolStripMenuItem.Text = "Export Path Inventory";
            this.pathInventoryToolStripMenuItem.Click += new System.EventHandler(this.pathInventoryToolStripMenuItem_Click);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importIntersectionNodeToolStripMenuItem,
            this.importRoadElementToolStripMenuItem,
            this.importRoadInventoryToolStripMenuItem});
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.importToolStripMenuItem.Text = "Import";
            // 
            // importIntersectionNodeToolStripMenuItem
            // 
            this.importIntersectionNodeToolStripMenuItem.Name = "importIntersectionNodeToolStripMenuItem";
            this.importIntersectionNodeToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.importIntersectionNodeToolStripMenuItem.Text = "Import Intersection Node";
            this.importIntersectionNodeToolStripMenuItem.Click += new System.EventHandler(this.importIntersectionNodeToolStripMenuItem_Click);
            // 
            // importRoadElementToolStripMenuItem
            // 
            this.importRoadElementToolStripMenuItem.Name = "importRoadElementToolStripMenuItem";
            this.importRoadElementToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.importRoadElementToolStripMenuItem.Text = "Import Road Element";
            this.importRoadElementToolStripMenuItem.Click += new System.EventHandler(this.importRoadElementToolStripMenuItem_Click);
            // 
            // importRoadInventoryToolStripMenuItem
            // 
            this.importRoadInventoryToolStripMenuItem.Name = "importRoadInventoryToolStripMenuItem";
            this.importRoadInventoryToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.importRoadInventoryToolStripMenuItem.Text = "Import Road Inventory";
            this.importRoadInventoryToolStripMenuItem.Click += new System.EventHandler(this.importRoadInventoryToolStripMenuItem_Click);
            // 
            // civicaIntegrationToolStripMenuItem
            // 
            this.civicaIntegrationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.authorityIntegrationConfigurationToolStripMenuItem,
            this.authorityDataViewerToolStripMenuItem});
            this.civicaIntegrationToolStripMenuItem.Name = "civicaIntegrationToolStripMenuItem";
            this.civicaIntegrationToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.civicaIntegrationToolStripMenuItem.Text = "SMP Integration";
            // 
            // authorityIntegrationConfigurationToolStripMenuItem
            // 
            this.authorityIntegrationConfigurationToolStripMenuItem.Name = "authorityIntegrationConfigurationToolStripMenuItem";
            this.authorityIntegrationConfigurationToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.authorityIntegrationConfigurationToolStripMenuItem.Text = "Report Data Source Configuration";
            this.authorityIntegrationConfigurationToolStripMenuItem.Click += new System.EventHandler(this.authorityIntegrationConfigurationToolStripMenuItem_Click);
            // 
            // authorityDataViewerToolStripMenuItem
            // 
            this.authorityDataViewerToolStripMenuItem.Name = "authorityDataViewerToolStripMenuItem";
            this.authorityDataViewerToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.authorityDataViewerToolStripMenuItem.Text = "Report Data Viewer";
            this.authorityDataViewerToolStripMenuItem.Click += new System.EventHandler(this.authorityDataViewerToolStripMenuItem_Click);
            // 
            // goodbyeGraffitiIntegrationToolStripMenuItem
            // 
            this.goodbyeGraffitiIntegrationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.graffitiIncidentReportToolStripMenuItem,
            this.importPoliceReferenceNumberToolStripMenuItem,
            this.graffitiAdvancedReportToolStripMenuItem});
            this.goodbyeGraffitiIntegrationToolStripMenuItem.Name = "goodbyeGraffitiIntegrationToolStripMenuItem";
            this.goodbyeGraffitiIntegrationToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.goodbyeGraffitiIntegrationToolStripMenuItem.Text = "Goodbye Graffiti Integration";
            // 
            // graffitiIncidentReportToolStripMenuItem
            // 
            this.graffitiIncidentReportToolStripMenuItem.Name = "graffitiIncidentReportToolStripMenuItem";
            this.graffitiIncidentReportToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.graffitiIncidentReportToolStripMenuItem.Text = "Export XML";
            this.graffitiIncidentReportToolStripMenuItem.Click += new System.EventHandler(this.graffitiIncidentReportToolStripMenuItem_Click);
            // 
            // importPoliceReferenceNumberToolStripMenuItem
            // 
            this.importPoliceReferenceNumberToolStripMenuItem.Name = "importPoliceReferenceNumberToolStripMenuItem";
            this.importPoliceReferenceNumberToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.importPoliceReferenceNumberToolStripMenuItem.Text = "Import Returned CSV";
            this.importPoliceReferenceNumberToolStripMenuItem.Click += new System.EventHandler(this.importPoliceReferenceNumberToolStripMenuItem_Click);
            // 
            // graffitiAdvancedReportToolStripMenuItem
            // 
            this.graffitiAdvancedReportToolStripMenuItem.Name = "graffitiAdvancedReportToolStripMenuItem";
            this.graffitiAdvancedReportToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.graffitiAdvancedReportToolStripMenuItem.Text = "Advanced Search && Reporting";
            this.graffitiAdvancedReportToolStripMenuItem.Click += new System.EventHandler(this.graffitiAdvancedReportToolStripMenuItem_Click);
            // 
            // winCanIntegrationToolStripMenuItem
            // 
            this.winCanIntegrationToolStripMenuItem.Name = "winCanIntegrationToolStripMenuItem";
            this.winCanIntegrationToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.winCanIntegrationToolStripMenuItem.Text = "WinCan Integration";
            this.winCanIntegrationToolStripMenuItem.Click += new System.EventHandler(this.winCanIntegrationToolStripMenuItem_Click);
            // 
            // assetRegisterToolStripMenuItem
            // 
            this.assetRegisterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.advancedAssetSearchToolStrip,
            this.toolStripSeparator11,
            this.tsmMenuToolsItemBulkArchiveAssetRecords,
            this.tsmMenuToolsItemBulkDeleteAssetRecords,
            this.bulkAssociateAssetRecordsToolStripMenuItem,
            this.tsmMenuToolsItemBulkAssetIdChangeRecords,
            this.AsstoolStripMenuItem,
            this.toolStripSeparator10,
            this.closeFinancialYearStartRevaluationToolStripMenuItem,
            this.closeFinancialYearFinaliseRevaluationToolStripMenuItem,
            this.importClosingFinancialYearBalanceToolStripMenuItem,
            this.toolStripSeparatorTreatment,
            this.bulkTreatmentProcessToolStripMenuItem,
            this.revertTreatmentToolStripMenuItem});
            this.assetRegisterToolStripMenuItem.Name = "assetRegisterToolStripMenuItem";
            this.assetRegisterToolStripMenuItem.Size = new System.Drawing.Size(92, 20);
            this.assetRegisterToolStripMenuItem.Text = "&Asset Register";
            // 
            // advancedAssetSearchToolStrip
            // 
            this.advancedAssetSearchToolStrip.Name = "advancedAssetSearchToolStrip";
            this.advancedAssetSearchToolStrip.Size = new System.Drawing.Size(293, 22);
            this.advancedAssetSearchToolStrip.Text = "Advanced Asset &Search";
            this.advancedAssetSearchToolStrip.Click += new System.EventHandler(this.advancedAssetSearchToolStrip_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(290, 6);
            // 
            // tsmMenuToolsItemBulkArchiveAssetRecords
            // 
            this.tsmMenuToolsItemBulkArchiveAssetRecords.Name = "tsmMenuToolsItemBulkArchiveAssetRecords";
            this.tsmMenuToolsItemBulkArchiveAssetRecords.Size = new System.Drawing.Size(293, 22);
            this.tsmMenuToolsItemBulkArchiveAssetRecords.Text = "Bulk Archive Asset Records";
            this.tsmMenuToolsItemBulkArchiveAssetRecords.Click += new System.EventHandler(this.tsmMenuToolsItemBulkArchiveAssetRecords_Click);
            // 
            // tsmMenuToolsItemBulkDeleteAssetRecords
            // 
            this.tsmMenuToolsItemBulkDeleteAssetRecords.Name = "tsmMenuToolsItemBulkDeleteAssetRecords";
            this.tsmMenuToolsItemBulkDeleteAssetRecords.Size = new System.Drawing.Size(293, 22);
            this.tsmMenuToolsItemBulkDeleteAssetRecords.Text = "Bulk Dispose Asset Records";
            this.tsmMenuToolsItemBulkDeleteAssetRecords.Click += new System.EventHandler(this.tsmMenuToolsItemBulkDeleteAssetRecords_Click);
            // 
            // bulkAssociateAssetRecordsToolStripMenuItem
            // 
            this.bulkAssociateAssetRecordsToolStripMenuItem.Name = "bulkAssociateAssetRecordsToolStripMenuItem";
            this.bulkAssociateAssetRecordsToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.bulkAssociateAssetRecordsToolStripMenuItem.Text = "Bulk Associate Asset Records";
            this.bulkAssociateAssetRecordsToolStripMenuItem.Click += new System.EventHandler(this.bulkAssociateAssetRecordsToolStripMenuItem_Click);
            // 
            // tsmMenuToolsItemBulkAssetIdChangeRecords
            // 
            this.tsmMenuToolsItemBulkAssetIdChangeRecords.Name = "tsmMenuToolsItemBulkAssetIdChangeRecords";
            this.tsmMenuToolsItemBulkAssetIdChangeRecords.Size = new System.Drawing.Size(293, 22);
            this.tsmMenuToolsItemBulkAssetIdChangeRecords.Text = "Bulk Asset Id Change ";
            this.tsmMenuToolsItemBulkAssetIdChangeRecords.Click += new System.EventHandler(this.tsmMenuToolsItemBulkAssetIdChangeRecords_Click);
            // 
            // AsstoolStripMenuItem
            // 
            this.AsstoolStripMenuItem.Name = "AsstoolStripMenuItem";
            this.AsstoolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.AsstoolStripMenuItem.Text = "Export Association";
            this.AsstoolStripMenuItem.Click += new System.EventHandler(this.AsstoolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(290, 6);
            // 
            // closeFinancialYearStartRevaluationToolStripMenuItem
            // 
            this.closeFinancialYearStartRevaluationToolStripMenuItem.Name = "closeFinancialYearStartRevaluationToolStripMenuItem";
            this.closeFinancialYearStartRevaluationToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.closeFinancialYearStartRevaluationToolStripMenuItem.Text = "Close Financial Year (Start Revaluation)";
            this.closeFinancialYearStartRevaluationToolStripMenuItem.Click += new System.EventHandler(this.startRevaluationToolStripMenuItem_Click);
            // 
            // closeFinancialYearFinaliseRevaluationToolStripMenuItem
            // 
            this.closeFinancialYearFinaliseRevaluationToolStripMenuItem.Name = "closeFinancialYearFinaliseRevaluationToolStripMenuItem";
            this.closeFinancialYearFinaliseRevaluationToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.closeFinancialYearFinaliseRevaluationToolStripMenuItem.Text = "Close Financial Year (Finalise Revaluation)";
            this.closeFinancialYearFinaliseRevaluationToolStripMenuItem.Visible = false;
            this.closeFinancialYearFinaliseRevaluationToolStripMenuItem.Click += new System.EventHandler(this.finaliseRevaluationToolStripMenuItem_Click);
            // 
            // importClosingFinancialYearBalanceToolStripMenuItem
            // 
            this.importClosingFinancialYearBalanceToolStripMenuItem.Name = "importClosingFinancialYearBalanceToolStripMenuItem";
            this.importClosingFinancialYearBalanceToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.importClosingFinancialYearBalanceToolStripMenuItem.Text = "Import Closing Financial Year Balance";
            this.importClosingFinancialYearBalanceToolStripMenuItem.Click += new System.EventHandler(this.importClosingFinancialYearBalanceToolStripMenuItem_Click);
            // 
            // workManagementToolStripMenuItem
            // 
            this.workManagementToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customerRequestConfigurationToolStripMenuItem,
            this.toolStripSeparator13,
            this.activityBasedCostingToolStripMenuItem,
            this.checklistCustomizationToolStripMenuItem,
            this.serviceLevelResponseTimeConfigurationToolStripMenuItem,
            this.billOfQuantityConfigurationToolStripMenuItem,
            this.contactTimeAvailabilityConfigurationToolStripMenuItem,
            this.WorkActivityContactConfigurationtoolStripMenuItem,
            this.toolStripSeparator14,
            this.contractorConfigurationToolStripMenuItem,
            this.templateConfigurationToolStripMenuItem1,
            this.PMToolStripMenuItem,
            this.programmedMaintenanceConfigurationToolStripMenuItem,
            this.toolStripSeparator2,
            this.bulkUpdateInspectionAssetsToolStripMenuItem,
            this.bulkCreateNewWorkOrdersToolStripMenuItem,
            this.toolStripSeparator15,
            this.reportsConfigurationToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.workManagementToolStripMenuItem.Name = "workManagementToolStripMenuItem";
            this.workManagementToolStripMenuItem.Size = new System.Drawing.Size(187, 20);
            this.workManagementToolStripMenuItem.Text = "Strategic &Maintenance Planning";
            // 
            // customerRequestConfigurationToolStripMenuItem
            // 
            this.customerRequestConfigurationToolStripMenuItem.Name = "customerRequestConfigurationToolStripMenuItem";
            this.customerRequestConfigurationToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.customerRequestConfigurationToolStripMenuItem.Text = "Customer Request Configuration";
            this.customerRequestConfigurationToolStripMenuItem.Click += new System.EventHandler(this.customerRequestConfigurationToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(297, 6);
            // 
            // activityBasedCostingToolStripMenuItem
            // 
            this.activityBasedCostingToolStripMenuItem.Name = "activityBasedCostingToolStripMenuItem";
            this.activityBasedCostingToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.activityBasedCostingToolStripMenuItem.Text = "Activity Based Costing";
            this.activityBasedCostingToolStripMenuItem.Click += new System.EventHandler(this.workActivityEditorToolStripMenuItem_Click);
            // 
            // checklistCustomizationToolStripMenuItem
            // 
            this.checklistCustomizationToolStripMenuItem.Name = "checklistCustomizationToolStripMenuItem";
            this.checklistCustomizationToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.checklistCustomizationToolStripMenuItem.Text = "Checklist Customisation";
            this.checklistCustomizationToolStripMenuItem.Click += new System.EventHandler(this.checklistCustomizationToolStripMenuItem_Click);
            // 
            // serviceLevelResponseTimeConfigurationToolStripMenuItem
            // 
            this.serviceLevelResponseTimeConfigurationToolStripMenuItem.Name = "serviceLevelResponseTimeConfigurationToolStripMenuItem";
            this.serviceLevelResponseTimeConfigurationToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.serviceLevelResponseTimeConfigurationToolStripMenuItem.Text = "Service Level Response Time Configuration";
            this.serviceLevelResponseTimeConfigurationToolStripMenuItem.Click += new System.EventHandler(this.serviceLevelResponseTimeConfigurationToolStripMenuItem_Click);
            // 
            // billOfQuantityConfigurationToolStripMenuItem
            // 
            this.billOfQuantityConfigurationToolStripMenuItem.Name = "billOfQuantityConfigurationToolStripMenuItem";
            this.billOfQuantityConfigurationToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.billOfQuantityConfigurationToolStripMenuItem.Text = "Bill Of Quantity Configuration";
            this.billOfQuantityConfigurationToolStripMenuItem.Click += new System.EventHandler(this.billOfQuantityConfigurationToolStripMenuItem_Click);
            // 
            // contactTimeAvailabilityConfigurationToolStripMenuItem
            // 
            this.contactTimeAvailabilityConfigurationToolStripMenuItem.Name = "contactTimeAvailabilityConfigurationToolStripMenuItem";
            this.contactTimeAvailabilityConfigurationToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.contactTimeAvailabilityConfigurationToolStripMenuItem.Text = "Contact Time Availability Configuration";
            this.contactTimeAvailabilityConfigurationToolStripMenuItem.Click += new System.EventHandler(this.contactTimeAvailabilityConfigurationToolStripMenuItem_Click);
            // 
            // WorkActivityContactConfigurationtoolStripMenuItem
            // 
            this.WorkActivityContactConfigurationtoolStripMenuItem.Name = "WorkActivityContactConfigurationtoolStripMenuItem";
            this.WorkActivityContactConfigurationtoolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.WorkActivityContactConfigurationtoolStripMenuItem.Text = "Work Activity Contact Configuration";
            this.WorkActivityContactConfigurationtoolStripMenuItem.Click += new System.EventHandler(this.WorkActivityContactConfigurationtoolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(297, 6);
            // 
            // contractorConfigurationToolStripMenuItem
            // 
            this.contractorConfigurationToolStripMenuItem.Name = "contractorConfigurationToolStripMenuItem";
            this.contractorConfigurationToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.contractorConfigurationToolStripMenuItem.Text = "Contractor Configuration";
            this.contractorConfigurationToolStripMenuItem.Click += new System.EventHandler(this.contractorConfigurationToolStripMenuItem_Click_1);
            // 
            // templateConfigurationToolStripMenuItem1
            // 
            this.templateConfigurationToolStripMenuItem1.Name = "templateConfigurationToolStripMenuItem1";
            this.templateConfigurationToolStripMenuItem1.Size = new System.Drawing.Size(300, 22);
            this.templateConfigurationToolStripMenuItem1.Text = "Template Configuration";
            this.templateConfigurationToolStripMenuItem1.Click += new System.EventHandler(this.templateConfigurationToolStripMenuItem1_Click);
            // 
            // PMToolStripMenuItem
            // 
            this.PMToolStripMenuItem.Name = "PMToolStripMenuItem";
            this.PMToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.PMToolStripMenuItem.Text = "Preventitive Maintenance Program";
            this.PMToolStripMenuItem.Click += new System.EventHandler(this.PMToolStripMenuItem_Click);
            // 
            // programmedMaintenanceConfigurationToolStripMenuItem
            // 
            this.programmedMaintenanceConfigurationToolStripMenuItem.Name = "programmedMaintenanceConfigurationToolStripMenuItem";
            this.programmedMaintenanceConfigurationToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.programmedMaintenanceConfigurationToolStripMenuItem.Text = "Programmed Maintenance Configuration";
            this.programmedMaintenanceConfigurationToolStripMenuItem.Click += new System.EventHandler(this.programmedMaintenanceConfigurationToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(297, 6);
            // 
            // bulkUpdateInspectionAssetsToolStripMenuItem
            // 
            this.bulkUpdateInspectionAssetsToolStripMenuItem.Name = "bulkUpdateInspectionAssetsToolStripMenuItem";
            this.bulkUpdateInspectionAssetsToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.bulkUpdateInspectionAssetsToolStripMenuItem.Text = "Bulk Update Inspection Assets";
            this.bulkUpdateInspectionAssetsToolStripMenuItem.Click += new System.EventHandler(this.bulkUpdateInspectionAssetsToolStripMenuItem_Click);
            // 
            // bulkCreateNewWorkOrdersToolStripMenuItem
            // 
            this.bulkCreateNewWorkOrdersToolStripMenuItem.Name = "bulkCreateNewWorkOrdersToolStripMenuItem";
            this.bulkCreateNewWorkOrdersToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.bulkCreateNewWorkOrdersToolStripMenuItem.Text = "Bulk Create/Update Work Items";
            this.bulkCreateNewWorkOrdersToolStripMenuItem.Click += new System.EventHandler(this.bulkCreateNewWorkOrdersToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(297, 6);
            // 
            // reportsConfigurationToolStripMenuItem
            // 
            this.reportsConfigurationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.activityBasedCostingReportConfigToolStripMenuItem});
            this.reportsConfigurationToolStripMenuItem.Name = "reportsConfigurationToolStripMenuItem";
            this.reportsConfigurationToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.reportsConfigurationToolStripMenuItem.Text = "Reports Configuration";
            // 
            // activityBasedCostingReportConfigToolStripMenuItem
            // 
            this.activityBasedCostingReportConfigToolStripMenuItem.Name = "activityBasedCostingReportConfigToolStripMenuItem";
            this.activityBasedCostingReportConfigToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.activityBasedCostingReportConfigToolStripMenuItem.Text = "Activity Based Costing Report";
            this.activityBasedCostingReportConfigToolStripMenuItem.Click += new System.EventHandler(this.activityBasedCostingReportToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.updateWorkTicketsStatusToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.ShowShortcutKeys = false;
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // updateWorkTicketsStatusToolStripMenuItem
            // 
            this.updateWorkTicketsStatusToolStripMenuItem.Name = "updateWorkTicketsStatusToolStripMenuItem";
            this.updateWorkTicketsStatusToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.updateWorkTicketsStatusToolStripMenuItem.Text = "Update Work Tickets Status";
            this.updateWorkTicketsStatusToolStripMenuItem.Click += new System.EventHandler(this.updateWorkTicketsStatusToolStripMenuItem_Click);
            // 
            // tsmMenuHelp
            // 
            this.tsmMenuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmMenuHelpItemHelpContents,
            this.trainingToolStripMenuItem,
            this.twitterFeedToolStripMenuItem,
            this.tssSeparator05,
            this.checkForUpdateToolStripMenuItem,
            this.releaseNotestoolStripMenuItem,
            this.upcomingToolStripMenuItem,
            this.toolStripSeparator17,
            this.reportIssueToolStripMenuItem,
            this.sendFeedbackToolStripMenuItem,
            this.toolStripSeparator16,
            this.toolStripMenuItemLicence,
            this.tsmMenuHelpItemAboutMyDataPremium});
            this.tsmMenuHelp.MergeIndex = 0;
            this.tsmMenuHelp.Name = "tsmMenuHelp";
            this.tsmMenuHelp.Size = new System.Drawing.Size(44, 20);
            this.tsmMenuHelp.Text = "&Help";
            // 
            // tsmMenuHelpItemHelpContents
            // 
            this.tsmMenuHelpItemHelpContents.Image = ((System.Drawing.Image)(resources.GetObject("tsmMenuHelpItemHelpContents.Image")));
            this.tsmMenuHelpItemHelpContents.Name = "tsmMenuHelpItemHelpContents";
            this.tsmMenuHelpItemHelpContents.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F1)));
            this.tsmMenuHelpItemHelpContents.Size = new System.Drawing.Size(196, 22);
            this.tsmMenuHelpItemHelpContents.Text = "&Help Contents";
            //
            // trainingToolStripMenuItem
            //
            this.trainingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.samTalksToolStripMenuItem,
            this.fundamentalsToolStripMenuItem,
            this.cysalixMasterclassesToolStripMenuItem});
            this.trainingToolStripMenuItem.Name = "trainingToolStripMenuItem";
            this.trainingToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.trainingToolStripMenuItem.Text = "Upcoming Training";
            // 
            // samTalksToolStripMenuItem
            //
            this.samTalksToolStripMenuItem.Name = "samTalksToolStripMenuItem";
            this.samTalksToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.samTalksToolStripMenuItem.Text = "SAM Talks";
            //
            // fundamentalsToolStripMenuItem
            //
            this.fundamentalsToolStripMenuItem.Name = "fundamentalsToolStripMenuItem";
            this.fundamentalsToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.fundamentalsToolStripMenuItem.Text = "Fundamentals";
            //
            // cysalixMasterclassesToolStripMenuItem
            //
            this.cysalixMasterclassesToolStripMenuItem.Name = "cysalixMasterclassesToolStripMenuItem";
            this.cysalixMasterclassesToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.cysalixMasterclassesToolStripMenuItem.Text = "Cysalix Masterclasses";
            // 
            // twitterFeedToolStripMenuItem
            // 
            this.twitterFeedToolStripMenuItem.Image = global::MyData.Properties.Resources.twitter1;
            this.twitterFeedToolStripMenuItem.Name = "twitterFeedToolStripMenuItem";
            this.twitterFeedToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.twitterFeedToolStripMenuItem.Text = "Twitter Feed";
            // 
            // tssSeparator05
            // 
            this.tssSeparator05.Name = "tssSeparator05";
            this.tssSeparator05.Size = new System.Drawing.Size(193, 6);
            // 
            // checkForUpdateToolStripMenuItem
            // 
            this.checkForUpdateToolStripMenuItem.Name = "checkForUpdateToolStripMenuItem";
            this.checkForUpdateToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.checkForUpdateToolStripMenuItem.Text = "Check for Update";
            this.checkForUpdateToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdateToolStripMenuItem_Click);
            // 
            // releaseNotestoolStripMenuItem
            // 
            this.releaseNotestoolStripMenuItem.Name = "releaseNotestoolStripMenuItem";
            this.releaseNotestoolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.releaseNotestoolStripMenuItem.Text = "Release Notes";
            // 
            // upcomingToolStripMenuItem
            // 
            this.upcomingToolStripMenuItem.Name = "upcomingToolStripMenuItem";
            this.upcomingToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.upcomingToolStripMenuItem.Text = "Upcoming Releases";
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(193, 6);
            // 
            // reportIssueToolStripMenuItem
            // 
            this.reportIssueToolStripMenuItem.Name = "reportIssueToolStripMenuItem";
            this.reportIssueToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.reportIssueToolStripMenuItem.Text = "Report Issue";
            this.reportIssueToolStripMenuItem.Click += new System.EventHandler(this.reportIssueToolStripMenuItem_Click);
            // 
            // sendFeedbackToolStripMenuItem
            // 
            this.sendFeedbackToolStripMenuItem.Name = "sendFeedbackToolStripMenuItem";
            this.sendFeedbackToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.sendFeedbackToolStripMenuItem.Text = "Send Feedback";
            this.sendFeedbackToolStripMenuItem.Click += new System.EventHandler(this.sendFeedbackToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(193, 6);
            // 
            // toolStripMenuItemLicence
            // 
            this.toolStripMenuItemLicence.Image = global::MyData.Properties.Resources.files_48;
            this.toolStripMenuItemLicence.Name = "toolStripMenuItemLicence";
            this.toolStripMenuItemLicence.Size = new System.Drawing.Size(196, 22);
            this.toolStripMenuItemLicence.Text = "View Licence";
            this.toolStripMenuItemLicence.Click += new System.EventHandler(this.toolStripMenuItemLicence_Click);
            // 
            // tsmMenuHelpItemAboutMyDataPremium
            // 
            this.tsmMenuHelpItemAboutMyDataPremium.Image = ((System.Drawing.Image)(resources.GetObject("tsmMenuHelpItemAboutMyDataPremium.Image")));
            this.tsmMenuHelpItemAboutMyDataPremium.Name = "tsmMenuHelpItemAboutMyDataPremium";
            this.tsmMenuHelpItemAboutMyDataPremium.Size = new System.Drawing.Size(196, 22);
            this.tsmMenuHelpItemAboutMyDataPremium.Text = "&About";
            this.tsmMenuHelpItemAboutMyDataPremium.Click += new System.EventHandler(this.tsmMenuHelpItemAboutMyDataPremium_Click);
            // 
            // revertTreatmentToolStripMenuItem
            // 
            this.revertTreatmentToolStripMenuItem.Name = "revertTreatmentToolStripMenuItem";
            this.revertTreatmentToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.revertTreatmentToolStripMenuItem.Text = "Revert Treatment";
            this.revertTreatmentToolStripMenuItem.Click += new System.EventHandler(this.revertTreatmentToolStripMenuItem_Click);
            // 
            // bulkTreatmentProcessToolStripMenuItem
            // 
            this.bulkTreatmentProcessToolStripMenuItem.Name = "bulkTreatmentProcessToolStripMenuItem";
            this.bulkTreatmentProcessToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.bulkTreatmentProcessToolStripMenuItem.Text = "Bulk Treatment Process";
            this.bulkTreatmentProcessToolStripMenuItem.Click += new System.EventHandler(this.bulkTreatmentProcessToolStripMenuItem_Click);
            // 
            // tstToolStripMain
            // 
            this.tstToolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbToolFileItemChangePassword,
            this.tssSeparator07});
            this.tstToolStripMain.Location = new System.Drawing.Point(0, 24);
            this.tstToolStripMain.Name = "tstToolStripMain";
            this.tstToolStripMain.Size = new System.Drawing.Size(804, 25);
            this.tstToolStripMain.TabIndex = 1;
            // 
            // tsbToolFileItemChangePassword
            // 
            this.tsbToolFileItemChangePassword.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolFileItemChangePassword.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolFileItemChangePassword.Image")));
            this.tsbToolFileItemChangePassword.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolFileItemChangePassword.Name = "tsbToolFileItemChangePassword";
            this.tsbToolFileItemChangePassword.Size = new System.Drawing.Size(23, 22);
            this.tsbToolFileItemChangePassword.Text = "Change Password";
            this.tsbToolFileItemChangePassword.Click += new System.EventHandler(this.tsbToolFileItemChangePassword_Click);
            // 
            // tssSeparator07
            // 
            this.tssSeparator07.Name = "tssSeparator07";
            this.tssSeparator07.Size = new System.Drawing.Size(6, 25);
            // 
            // stsStatusStrip
            // 
            this.stsStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusConfigurationLabel,
            this.toolStripStatusLabelUserName,
            this.tssStatusLabelInfo,
            this.tsslblUserPermissions,
            this.tsslblConfigPermissions,
            this.activeFinancialYearLabel});
            this.stsStatusStrip.Location = new System.Drawing.Point(0, 581);
            this.stsStatusStrip.Name = "stsStatusStrip";
            this.stsStatusStrip.ShowItemToolTips = true;
            this.stsStatusStrip.Size = new System.Drawing.Size(804, 30);
            this.stsStatusStrip.TabIndex = 6;
            // 
            // toolStripStatusConfigurationLabel
            // 
            this.toolStripStatusConfigurationLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusConfigurationLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.toolStripStatusConfigurationLabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.toolStripStatusConfigurationLabel.Name = "toolStripStatusConfigurationLabel";
            this.toolStripStatusConfigurationLabel.Size = new System.Drawing.Size(121, 25);
            this.toolStripStatusConfigurationLabel.Text = "Configuration";
            // 
            // toolStripStatusLabelUserName
            // 
            this.toolStripStatusLabelUserName.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabelUserName.Name = "toolStripStatusLabelUserName";
            this.toolStripStatusLabelUserName.Size = new System.Drawing.Size(66, 25);
            this.toolStripStatusLabelUserName.Text = "UserName";
            // 
            // tssStatusLabelInfo
            // 
            this.tssStatusLabelInfo.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.tssStatusLabelInfo.Name = "tssStatusLabelInfo";
            this.tssStatusLabelInfo.Size = new System.Drawing.Size(391, 25);
            this.tssStatusLabelInfo.Spring = true;
            this.tssStatusLabelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsslblUserPermissions
            // 
            this.tsslblUserPermissions.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tsslblUserPermissions.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.tsslblUserPermissions.Name = "tsslblUserPermissions";
            this.tsslblUserPermissions.Size = new System.Drawing.Size(100, 25);
            this.tsslblUserPermissions.Text = "User Permissions";
            this.tsslblUserPermissions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsslblConfigPermissions
            // 
            this.tsslblConfigPermissions.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tsslblConfigPermissions.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.tsslblConfigPermissions.Name = "tsslblConfigPermissions";
            this.tsslblConfigPermissions.Size = new System.Drawing.Size(111, 25);
            this.tsslblConfigPermissions.Text = "Global Permissions";
            this.tsslblConfigPermissions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // activeFinancialYearLabel
            // 
            this.activeFinancialYearLabel.Name = "activeFinancialYearLabel";
            this.activeFinancialYearLabel.Size = new System.Drawing.Size(0, 25);
            // 
            // mainWindowNavBarControl
            // 
            this.mainWindowNavBarControl.ActiveGroup = this.assetsNavBarGroup;
            this.mainWindowNavBarControl.ContentButtonHint = null;
            this.mainWindowNavBarControl.Controls.Add(this.MainWindowNavBarGroupControl);
            this.mainWindowNavBarControl.Controls.Add(this.navBarGroupControlContainer1);
            this.mainWindowNavBarControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.mainWindowNavBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.assetsNavBarGroup,
            this.workManagementNavBarGroup,
            this.manualAndCatalogueNavBarGroup});
            this.mainWindowNavBarControl.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.manualAndCatalogueNavBarItem,
            this.valuationUnitRateCalculatorNavBarItem,
            this.dataFormNavBarItem,
            this.starRatingCalcsNavBarItem,
            this.sustainabilityCalcsNavBarItem,
            this.equipmentServicingFormsNavBarItem});
            this.mainWindowNavBarControl.LargeImages = this.navBarImageCollection;
            this.mainWindowNavBarControl.LinkSelectionMode = DevExpress.XtraNavBar.LinkSelectionModeType.OneInControl;
            this.mainWindowNavBarControl.Location = new System.Drawing.Point(0, 49);
            this.mainWindowNavBarControl.LookAndFeel.UseWindowsXPTheme = true;
            this.mainWindowNavBarControl.Name = "mainWindowNavBarControl";
            this.mainWindowNavBarControl.NavigationPaneMaxVisibleGroups = 2;
            this.mainWindowNavBarControl.NavigationPaneOverflowPanelUseSmallImages = false;
            this.mainWindowNavBarControl.OptionsNavPane.ExpandedWidth = 278;
            this.mainWindowNavBarControl.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.mainWindowNavBarControl.Size = new System.Drawing.Size(278, 532);
            this.mainWindowNavBarControl.SmallImages = this.navBarImageCollection;
            this.mainWindowNavBarControl.TabIndex = 1;
            this.mainWindowNavBarControl.Text = "Main Window Nav Bar Control";
            this.mainWindowNavBarControl.View = new DevExpress.XtraNavBar.ViewInfo.StandardSkinNavigationPaneViewInfoRegistrator("Caramel");
            this.mainWindowNavBarControl.ActiveGroupChanged += new DevExpress.XtraNavBar.NavBarGroupEventHandler(this.mainWindowNavBarControl_ActiveGroupChanged);
            this.mainWindowNavBarControl.SizeChanged += new System.EventHandler(this.mainWindowNavBarControl_SizeChanged);
            // 
            // assetsNavBarGroup
            // 
            this.assetsNavBarGroup.Caption = "Asset Register";
            this.assetsNavBarGroup.ControlContainer = this.MainWindowNavBarGroupControl;
            this.assetsNavBarGroup.Expanded = true;
            this.assetsNavBarGroup.GroupClientHeight = 433;
            this.assetsNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.assetsNavBarGroup.LargeImageIndex = 2;
            this.assetsNavBarGroup.Name = "assetsNavBarGroup";
            // 
            // MainWindowNavBarGroupControl
            // 
            this.MainWindowNavBarGroupControl.Name = "MainWindowNavBarGroupControl";
            this.MainWindowNavBarGroupControl.Size = new System.Drawing.Size(274, 452);
            this.MainWindowNavBarGroupControl.TabIndex = 0;
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.workManagementItemsNavBarControl);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(274, 369);
            this.navBarGroupControlContainer1.TabIndex = 1;
            // 
            // workManagementItemsNavBarControl
            // 
            this.workManagementItemsNavBarControl.ActiveGroup = this.toolsAndConfigurationNavBarGroup;
            this.workManagementItemsNavBarControl.ContentButtonHint = null;
            this.workManagementItemsNavBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.workManagementItemsNavBarControl.ExplorerBarGroupOuterIndent = 10;
            this.workManagementItemsNavBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.aggregateWorkManagementNavBarGroup,
            this.workManagementReportNavBarGroup,
            this.toolsAndConfigurationNavBarGroup});
            this.workManagementItemsNavBarControl.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.viewCustomerRequestNavBarItem,
            this.viewInspectionNavBarItem,
            this.schedulerNavBarItem,
            this.callCentreNavBarItem,
            this.viewWorkOrderNavBarItem,
            this.customerRequestAdvancedReportNavBarItem,
            this.inspectionAdvancedReportNavBarItem,
            this.workOrderAdvancedReportNavBarItem,
            this.workItemAdvancedReportNavBarItem,
            this.startPageSummaryNavBarItem,
            this.moreReportsNavBarItem,
            this.toolsAndConfigurationNavBarItem});
            this.workManagementItemsNavBarControl.LargeImages = this.workManagementImageCollection;
            this.workManagementItemsNavBarControl.LayoutVersion = "1.0.0.2";
            this.workManagementItemsNavBarControl.Location = new System.Drawing.Point(0, 0);
            this.workManagementItemsNavBarControl.Name = "workManagementItemsNavBarControl";
            this.workManagementItemsNavBarControl.OptionsNavPane.ExpandedWidth = 273;
            this.workManagementItemsNavBarControl.OptionsNavPane.ShowExpandButton = false;
            this.workManagementItemsNavBarControl.Size = new System.Drawing.Size(274, 369);
            this.workManagementItemsNavBarControl.SmallImages = this.workManagementImageCollection;
            this.workManagementItemsNavBarControl.TabIndex = 0;
            this.workManagementItemsNavBarControl.Text = "Strategic Maintenance Planning Nav Pane";
            this.workManagementItemsNavBarControl.View = new DevExpress.XtraNavBar.ViewInfo.StandardSkinExplorerBarViewInfoRegistrator("Caramel");
            // 
            // toolsAndConfigurationNavBarGroup
            // 
            this.toolsAndConfigurationNavBarGroup.Caption = "Tools & Configuration";
            this.toolsAndConfigurationNavBarGroup.Expanded = true;
            this.toolsAndConfigurationNavBarGroup.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.toolsAndConfigurationNavBarItem)});
            this.toolsAndConfigurationNavBarGroup.Name = "toolsAndConfigurationNavBarGroup";
            // 
            // toolsAndConfigurationNavBarItem
            // 
            this.toolsAndConfigurationNavBarItem.Caption = "Tools and Configurations";
            this.toolsAndConfigurationNavBarItem.Name = "toolsAndConfigurationNavBarItem";
            this.toolsAndConfigurationNavBarItem.SmallImageIndex = 9;
            this.toolsAndConfigurationNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.toolsAndConfigurationNavBarItem_LinkClicked);
            // 
            // aggregateWorkManagementNavBarGroup
            // 
            this.aggregateWorkManagementNavBarGroup.Caption = "Overview";
            this.aggregateWorkManagementNavBarGroup.Expanded = true;
            this.aggregateWorkManagementNavBarGroup.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.startPageSummaryNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.callCentreNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.viewCustomerRequestNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.viewInspectionNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.viewWorkOrderNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.schedulerNavBarItem)});
            this.aggregateWorkManagementNavBarGroup.Name = "aggregateWorkManagementNavBarGroup";
            // 
            // startPageSummaryNavBarItem
            // 
            this.startPageSummaryNavBarItem.Caption = "Start Page";
            this.startPageSummaryNavBarItem.Name = "startPageSummaryNavBarItem";
            this.startPageSummaryNavBarItem.SmallImageIndex = 7;
            this.startPageSummaryNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.startPageSummaryNavBarItem_LinkClicked);
            // 
            // callCentreNavBarItem
            // 
            this.callCentreNavBarItem.Caption = "Call Center Home";
            this.callCentreNavBarItem.Name = "callCentreNavBarItem";
            this.callCentreNavBarItem.SmallImageIndex = 1;
            this.callCentreNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.callCenterNavBarItem_LinkClicked);
            // 
            // viewCustomerRequestNavBarItem
            // 
            this.viewCustomerRequestNavBarItem.Caption = "Customer Request";
            this.viewCustomerRequestNavBarItem.Name = "viewCustomerRequestNavBarItem";
            this.viewCustomerRequestNavBarItem.SmallImageIndex = 2;
            this.viewCustomerRequestNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.viewCustomerRequestNavBarItem_LinkClicked);
            // 
            // viewInspectionNavBarItem
            // 
            this.viewInspectionNavBarItem.Caption = "Inspection";
            this.viewInspectionNavBarItem.Name = "viewInspectionNavBarItem";
            this.viewInspectionNavBarItem.SmallImageIndex = 8;
            this.viewInspectionNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.viewInspectionNavBarItem_LinkClicked);
            // 
            // viewWorkOrderNavBarItem
            // 
            this.viewWorkOrderNavBarItem.Caption = "Work Ticket";
            this.viewWorkOrderNavBarItem.Name = "viewWorkOrderNavBarItem";
            this.viewWorkOrderNavBarItem.SmallImageIndex = 6;
            this.viewWorkOrderNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.viewWorkOrderNavBarItem_LinkClicked);
            // 
            // schedulerNavBarItem
            // 
            this.schedulerNavBarItem.Caption = "Scheduler";
            this.schedulerNavBarItem.Name = "schedulerNavBarItem";
            this.schedulerNavBarItem.SmallImageIndex = 0;
            this.schedulerNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.aggregateSchedulerNavBarItem_LinkClicked);
            // 
            // workManagementReportNavBarGroup
            // 
            this.workManagementReportNavBarGroup.Caption = "Reports";
            this.workManagementReportNavBarGroup.Expanded = true;
            this.workManagementReportNavBarGroup.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.customerRequestAdvancedReportNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.inspectionAdvancedReportNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.workOrderAdvancedReportNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.workItemAdvancedReportNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.moreReportsNavBarItem)});
            this.workManagementReportNavBarGroup.Name = "workManagementReportNavBarGroup";
            // 
            // customerRequestAdvancedReportNavBarItem
            // 
            this.customerRequestAdvancedReportNavBarItem.Caption = "Customer Request Advanced";
            this.customerRequestAdvancedReportNavBarItem.Name = "customerRequestAdvancedReportNavBarItem";
            this.customerRequestAdvancedReportNavBarItem.SmallImageIndex = 3;
            this.customerRequestAdvancedReportNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.customerRequestAdvancedReportNavBarItem_LinkClicked);
            // 
            // inspectionAdvancedReportNavBarItem
            // 
            this.inspectionAdvancedReportNavBarItem.Caption = "Inspection Assets Advanced";
            this.inspectionAdvancedReportNavBarItem.Name = "inspectionAdvancedReportNavBarItem";
            this.inspectionAdvancedReportNavBarItem.SmallImageIndex = 4;
            this.inspectionAdvancedReportNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.inspectionAdvancedReportNavBarItem_LinkClicked);
            // 
            // workOrderAdvancedReportNavBarItem
            // 
            this.workOrderAdvancedReportNavBarItem.Caption = "Work Ticket Advanced";
            this.workOrderAdvancedReportNavBarItem.Name = "workOrderAdvancedReportNavBarItem";
            this.workOrderAdvancedReportNavBarItem.SmallImageIndex = 11;
            this.workOrderAdvancedReportNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.workOrderAdvancedReportNavBarItem_LinkClicked);
            // 
            // workItemAdvancedReportNavBarItem
            // 
            this.workItemAdvancedReportNavBarItem.Caption = "Work Item Advanced";
            this.workItemAdvancedReportNavBarItem.Name = "workItemAdvancedReportNavBarItem";
            this.workItemAdvancedReportNavBarItem.SmallImageIndex = 10;
            this.workItemAdvancedReportNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.workItemAdvancedReportNavBarItem_LinkClicked);
            // 
            // moreReportsNavBarItem
            // 
            this.moreReportsNavBarItem.Caption = "More reports...";
            this.moreReportsNavBarItem.Name = "moreReportsNavBarItem";
            this.moreReportsNavBarItem.SmallImageIndex = 5;
            this.moreReportsNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.moreReportsNavBarItem_LinkClicked);
            // 
            // workManagementImageCollection
            // 
            this.workManagementImageCollection.ImageSize = new System.Drawing.Size(32, 32);
            this.workManagementImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("workManagementImageCollection.ImageStream")));
            this.workManagementImageCollection.Images.SetKeyName(0, "icon-calender.png");
            this.workManagementImageCollection.Images.SetKeyName(1, "icon-CallCentre.png");
            this.workManagementImageCollection.Images.SetKeyName(2, "icon-CustomerRequest.png");
            this.workManagementImageCollection.Images.SetKeyName(3, "icon-Doc-Customer.png");
            this.workManagementImageCollection.Images.SetKeyName(4, "icon-Doc-inspection.png");
            this.workManagementImageCollection.Images.SetKeyName(5, "icon-Doc-moreReports.png");
            this.workManagementImageCollection.Images.SetKeyName(6, "icon-Doc-WorkOrder.png");
            this.workManagementImageCollection.Images.SetKeyName(7, "icon-home.png");
            this.workManagementImageCollection.Images.SetKeyName(8, "icon-inspection.png");
            this.workManagementImageCollection.Images.SetKeyName(9, "icon-Tools.png");
            this.workManagementImageCollection.Images.SetKeyName(10, "icon-WorkItem.png");
            this.workManagementImageCollection.Images.SetKeyName(11, "icon-WorkOrder.png");
            // 
            // workManagementNavBarGroup
            // 
            this.workManagementNavBarGroup.Caption = "Strategic Maintenance Planning";
            this.workManagementNavBarGroup.ControlContainer = this.navBarGroupControlContainer1;
            this.workManagementNavBarGroup.GroupClientHeight = 80;
            this.workManagementNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.workManagementNavBarGroup.LargeImageIndex = 0;
            this.workManagementNavBarGroup.Name = "workManagementNavBarGroup";
            // 
            // manualAndCatalogueNavBarGroup
            // 
            this.manualAndCatalogueNavBarGroup.Caption = "Manual Management";
            this.manualAndCatalogueNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsText;
            this.manualAndCatalogueNavBarGroup.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.manualAndCatalogueNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.valuationUnitRateCalculatorNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.starRatingCalcsNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.sustainabilityCalcsNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.dataFormNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.equipmentServicingFormsNavBarItem)});
            this.manualAndCatalogueNavBarGroup.LargeImageIndex = 1;
            this.manualAndCatalogueNavBarGroup.Name = "manualAndCatalogueNavBarGroup";
            this.manualAndCatalogueNavBarGroup.SelectedLinkIndex = 0;
            // 
            // manualAndCatalogueNavBarItem
            // 
            this.manualAndCatalogueNavBarItem.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.manualAndCatalogueNavBarItem.Appearance.Options.UseFont = true;
            this.manualAndCatalogueNavBarItem.Caption = "Manuals and Catalogues";
            this.manualAndCatalogueNavBarItem.Name = "manualAndCatalogueNavBarItem";
            this.manualAndCatalogueNavBarItem.SmallImage = global::MyData.Properties.Resources.My_Documents_48;
            this.manualAndCatalogueNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.manualAndCatalogueNavBarItem_LinkClicked);
            // 
            // valuationUnitRateCalculatorNavBarItem
            // 
            this.valuationUnitRateCalculatorNavBarItem.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valuationUnitRateCalculatorNavBarItem.Appearance.Options.UseFont = true;
            this.valuationUnitRateCalculatorNavBarItem.Caption = "Valuation Unit Rate Calculators";
            this.valuationUnitRateCalculatorNavBarItem.Name = "valuationUnitRateCalculatorNavBarItem";
            this.valuationUnitRateCalculatorNavBarItem.SmallImage = global::MyData.Properties.Resources.Edit_48;
            this.valuationUnitRateCalculatorNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.valuationUnitRateCalculatorNavBarItem_LinkClicked);
            // 
            // starRatingCalcsNavBarItem
            // 
            this.starRatingCalcsNavBarItem.Caption = "Star Rating Calculators";
            this.starRatingCalcsNavBarItem.Name = "starRatingCalcsNavBarItem";
            this.starRatingCalcsNavBarItem.SmallImage = global::MyData.Properties.Resources.icon_StarRating;
            this.starRatingCalcsNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.starRatingCalcsNavBarItem_LinkClicked);
            // 
            // sustainabilityCalcsNavBarItem
            // 
            this.sustainabilityCalcsNavBarItem.Caption = "Sustainability Calculators";
            this.sustainabilityCalcsNavBarItem.Name = "sustainabilityCalcsNavBarItem";
            this.sustainabilityCalcsNavBarItem.SmallImage = global::MyData.Properties.Resources.icon_SustainRating;
            this.sustainabilityCalcsNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.sustainabilityCalcsNavBarItem_LinkClicked);
            //
            // dataFormNavBarItem
            //
            this.dataFormNavBarItem.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataFormNavBarItem.Appearance.Options.UseFont = true;
            this.dataFormNavBarItem.Caption = "Data Forms";
            this.dataFormNavBarItem.Name = "dataFormNavBarItem";
            this.dataFormNavBarItem.SmallImage = global::MyData.Properties.Resources.Defragmentation_48;
            this.dataFormNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.dataFormNavBarItem_LinkClicked);
            // 
            // equipmentServicingFormsNavBarItem
            // 
            this.equipmentServicingFormsNavBarItem.Caption = "Equipment Servicing Forms";
            this.equipmentServicingFormsNavBarItem.Name = "equipmentServicingFormsNavBarItem";
            this.equipmentServicingFormsNavBarItem.SmallImage = global::MyData.Properties.Resources.icon_EnquireRating;
            this.equipmentServicingFormsNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.equipmentServicingFormsNavBarItem_LinkClicked);
            // 
            // navBarImageCollection
            // 
            this.navBarImageCollection.ImageSize = new System.Drawing.Size(32, 32);
            this.navBarImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("navBarImageCollection.ImageStream")));
            this.navBarImageCollection.Images.SetKeyName(0, "otheroptions.ico");
            this.navBarImageCollection.Images.SetKeyName(1, "propertiesORoptions.ico");
            this.navBarImageCollection.Images.SetKeyName(2, "cab.ico");
            // 
            // mainWindowDockManager
            // 
            this.mainWindowDockManager.Form = this;
            this.mainWindowDockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // splitterControl1
            // 
            this.splitterControl1.Location = new System.Drawing.Point(278, 49);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(5, 532);
            this.splitterControl1.TabIndex = 8;
            this.splitterControl1.TabStop = false;
            // 
            // Refreshtimer
            // 
            this.Refreshtimer.Enabled = true;
            this.Refreshtimer.Interval = 60000;
            this.Refreshtimer.Tick += new System.EventHandler(this.Refreshtimer_Tick);
            //
            // externalValuationDetailsToolStripMenuItem
            //
            this.externalValuationDetailsToolStripMenuItem.Name = "externalValuationDetailsToolStripMenuItem";
            this.externalValuationDetailsToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.externalValuationDetailsToolStripMenuItem.Text = "External Valuation Details";
            this.externalValuationDetailsToolStripMenuItem.Click += new System.EventHandler(this.externalValuationDetailsToolStripMenuItem_Click);
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(804, 611);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.mainWindowNavBarControl);
            this.Controls.Add(this.stsStatusStrip);
            this.Controls.Add(this.tstToolStripMain);
            this.Controls.Add(this.mstMenuStripMain);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mstMenuStripMain;
            this.Name = "MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cysalix myData";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainWindow_FormClosed);
            this.Shown += new System.EventHandler(this.MainWindow_Shown);
            this.mstMenuStripMain.ResumeLayout(false);
            this.mstMenuStripMain.PerformLayout();
            this.tstToolStripMain.ResumeLayout(false);
            this.tstToolStripMain.PerformLayout();
            this.stsStatusStrip.ResumeLayout(false);
            this.stsStatusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainWindowNavBarControl)).EndInit();
            this.mainWindowNavBarControl.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.workManagementItemsNavBarControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.workManagementImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainWindowDockManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip mstMenuStripMain;
        private System.Windows.Forms.ToolStripMenuItem tsmMenuFile;
        private System.Windows.Forms.ToolStripMenuItem tsmMenuFileItemChangePassword;
        private System.Windows.Forms.ToolStripSeparator tssSeparator01;
        private System.Windows.Forms.ToolStripMenuItem tsmMenuFileItemExit;
        private System.Windows.Forms.ToolStripMenuItem tsmMenuEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmMenuEditItemCut;
        private System.Windows.Forms.ToolStripMenuItem tsmMenuEditItemCopy;
        private System.Windows.Forms.ToolStripMenuItem tsmMenuEditItemPaste;
        private System.Windows.Forms.ToolStripSeparator tssSeparator11;
        private System.Windows.Forms.ToolStripMenuItem tsmMenuEditItemModeEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmMenuEditItemModeView;
        private System.Windows.Forms.ToolStripMenuItem tsmMenuReport;
        private System.Windows.Forms.ToolStripMenuItem InventoryReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripMenuItem reconciledReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reconciledSSASReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem financialReconcilationDetailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem externalValuationDetailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closingDifferenceReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closingDifferenceSSASReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem assetMovementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem assetAdditionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem assetDisposalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataIntegrityReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem assetMissingOpenBalanceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inYearReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem depreciationReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem taxationReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem taxationProfitLossReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem nAMFRatioToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iconCURAssessmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem treatmentReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem capitalWorksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem riskReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem impairmentReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem assetSpecificReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem workOrderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem activityBasedCostingToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem outstandingWorksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem performanceReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem workPlanningToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem overdueBacklogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem workSchedulingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem outstandingInspectionAssetsReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem customerRequestCustomReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customerInspectionReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customWorkOrderReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem workItemCustomReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem billOfQuantityGeneralToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem billOfQuantityAdditionalServiceNumberReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem billOfQuantityWorkActivityReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator draladexReportsGroupToolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem draladexReportsGroupToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem g2RMAPRoutineServicesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m2G6SimpleAccomplishmentReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m2G7DetailedAccomplishmentReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m2G8RoutineServicesCostReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m2G9MaintenanceDefectsRegisterReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fieldTrackReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fieldTimeRangeReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem essencialServiceCommissionReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eSCReportingMappingToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem monthlyReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exceptionReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem sMPReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pMReportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pMDueReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem duePredictionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customReportingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customReportingGenerateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customReportingBulkExportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customReportingDesignerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmMenuTools;
        private System.Windows.Forms.ToolStripMenuItem tsmMenuToolsItemContacts;
        private System.Windows.Forms.ToolStripMenuItem userManagementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUserManagementReport;
        private System.Windows.Forms.ToolStripSeparator tssSeparator04;
        private System.Windows.Forms.ToolStripMenuItem configureGisProductsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configureCategoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem variableManagerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmMenuToolsItemRepairReports;
        private System.Windows.Forms.ToolStripMenuItem fieldSchemaGeneratorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spatialConfigurationsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem projectionConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem tsmMenuToolsItemPreferences;
        private System.Windows.Forms.ToolStripMenuItem servicesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportDataDictionaryToExcelToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem deleteAssetCategoryDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem extensionXMLGeneratorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem photoVerifierToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openAllCategoriesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getPatchSQLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem valuationOutputExportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportSMPConfigurationsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importSMPConfigurationsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fieldQueryGeneratorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportAssociationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmMenuDataExchange;
        private System.Windows.Forms.ToolStripMenuItem iRISIntegrationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem intersectionNodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportRoadGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportRoadElementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem roadInventoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pathInventoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importIntersectionNodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importRoadElementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importRoadInventoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem civicaIntegrationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem authorityIntegrationConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem authorityDataViewerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem goodbyeGraffitiIntegrationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graffitiIncidentReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importPoliceReferenceNumberToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graffitiAdvancedReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem winCanIntegrationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem assetRegisterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem advancedAssetSearchToolStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem tsmMenuToolsItemBulkArchiveAssetRecords;
        private System.Windows.Forms.ToolStripMenuItem tsmMenuToolsItemBulkDeleteAssetRecords;
        private System.Windows.Forms.ToolStripMenuItem bulkAssociateAssetRecordsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmMenuToolsItemBulkAssetIdChangeRecords;
        private System.Windows.Forms.ToolStripMenuItem AsstoolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorTreatment;
        private System.Windows.Forms.ToolStripMenuItem closeFinancialYearStartRevaluationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeFinancialYearFinaliseRevaluationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importClosingFinancialYearBalanceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem workManagementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customerRequestConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem activityBasedCostingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checklistCustomizationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem serviceLevelResponseTimeConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem billOfQuantityConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contactTimeAvailabilityConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem WorkActivityContactConfigurationtoolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem contractorConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem templateConfigurationToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem PMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programmedMaintenanceConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem bulkUpdateInspectionAssetsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bulkCreateNewWorkOrdersToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem reportsConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem activityBasedCostingReportConfigToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateWorkTicketsStatusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmMenuHelp;
        private System.Windows.Forms.ToolStripMenuItem tsmMenuHelpItemHelpContents;
        private System.Windows.Forms.ToolStripMenuItem trainingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem samTalksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fundamentalsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cysalixMasterclassesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem twitterFeedToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator tssSeparator05;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem releaseNotestoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem upcomingToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem reportIssueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendFeedbackToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLicence;
        private System.Windows.Forms.ToolStripMenuItem tsmMenuHelpItemAboutMyDataPremium;
        private System.Windows.Forms.ToolStripMenuItem revertTreatmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bulkTreatmentProcessToolStripMenuItem;
        private System.Windows.Forms.ToolStrip tstToolStripMain;
        private System.Windows.Forms.ToolStripButton tsbToolFileItemChangePassword;
        private System.Windows.Forms.ToolStripSeparator tssSeparator07;
        private System.Windows.Forms.StatusStrip stsStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusConfigurationLabel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelUserName;
        private System.Windows.Forms.ToolStripStatusLabel tssStatusLabelInfo;
        private System.Windows.Forms.ToolStripStatusLabel tsslblUserPermissions;
        private System.Windows.Forms.ToolStripStatusLabel tsslblConfigPermissions;
        private System.Windows.Forms.ToolStripStatusLabel activeFinancialYearLabel;
        private DevExpress.XtraNavBar.NavBarControl mainWindowNavBarControl;
        private DevExpress.XtraNavBar.NavBarGroup assetsNavBarGroup;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer MainWindowNavBarGroupControl;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraNavBar.NavBarControl workManagementItemsNavBarControl;
        private DevExpress.XtraNavBar.NavBarGroup toolsAndConfigurationNavBarGroup;
        private DevExpress.XtraNavBar.NavBarItem toolsAndConfigurationNavBarItem;
        private DevExpress.XtraNavBar.NavBarGroup aggregateWorkManagementNavBarGroup;
        private DevExpress.XtraNavBar.NavBarItem startPageSummaryNavBarItem;
        private DevExpress.XtraNavBar.NavBarItem callCentreNavBarItem;
        private DevExpress.XtraNavBar.NavBarItem viewCustomerRequestNavBarItem;
        private DevExpress.XtraNavBar.NavBarItem viewInspectionNavBarItem;
        private DevExpress.XtraNavBar.NavBarItem viewWorkOrderNavBarItem;
        private DevExpress.XtraNavBar.NavBarItem schedulerNavBarItem;
        private DevExpress.XtraNavBar.NavBarGroup workManagementReportNavBarGroup;
        private DevExpress.XtraNavBar.NavBarItem customerRequestAdvancedReportNavBarItem;
        private DevExpress.XtraNavBar.NavBarItem inspectionAdvancedReportNavBarItem;
        private DevExpress.XtraNavBar.NavBarItem workOrderAdvancedReportNavBarItem;
        private DevExpress.XtraNavBar.NavBarItem workItemAdvancedReportNavBarItem;
        private DevExpress.XtraNavBar.NavBarItem moreReportsNavBarItem;
        private DevExpress.Utils.ImageCollection workManagementImageCollection;
        private DevExpress.XtraNavBar.NavBarGroup workManagementNavBarGroup;
        private DevExpress.XtraNavBar.NavBarGroup manualAndCatalogueNavBarGroup;
        private DevExpress.XtraNavBar.NavBarItem manualAndCatalogueNavBarItem;
        private DevExpress.XtraNavBar.NavBarItem valuationUnitRateCalculatorNavBarItem;
        private DevExpress.XtraNavBar.NavBarItem starRatingCalcsNavBarItem;
        private DevExpress.XtraNavBar.NavBarItem sustainabilityCalcsNavBarItem;
        private DevExpress.XtraNavBar.NavBarItem dataFormNavBarItem;
        private DevExpress.XtraNavBar.NavBarItem equipmentServicingFormsNavBarItem;
        private DevExpress.Utils.ImageCollection navBarImageCollection;
        private DevExpress.XtraBars.Docking.DockManager mainWindowDockManager;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private System.Windows.Forms.Timer Refreshtimer;
    }
}

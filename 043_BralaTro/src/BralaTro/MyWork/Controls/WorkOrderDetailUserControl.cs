/*
 * Hosts the editor for one work order: designer-built editors, service setters that pass
 * dependencies to the embedded work item list, and handlers for saving, cancelling, printing,
 * emailing the ticket as a PDF, picking checklists and defect types, and changing the linked
 * asset. Every handler reads and writes _currentWorkOrder, which must be assigned before any of
 * them runs. Asset changes are saved and committed at once; other edits persist only through
 * SaveCurrentWorkOrder, called from Save, OK, Print and the authorized-officer send. SetReadOnly
 * and DisableLayoutControlCustomization are guarded by flags, so repeat calls do nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Cysalix.Controls.ComboBox;
using Cysalix.Controls.Utilities;
using Cysalix.Data;
using Cysalix.Data.ComboBox.Data;
using Cysalix.Data.Database;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using log4net;
using MyData.Components.Layout;
using MyData.Components.Security;
using MyData.Components.Services;
using MyData.MyWork.Comments;
using MyData.MyWork.Controls;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Terminology;
using MyData.MyWork.Toolkit;
using MyData.Util;
using MyData.Components.ApplicationCustomization;
using Cysalix.Plugin;
using Cysalix.Common.ApplicationCustomization;
using MyData.Components;
using Cysalix.Common;
using MyData.Controls;
using MyData.Controls.AutoIdTextBox;
using MyData.Components.Contact;
using MyData.Components.Reporting;
using MyData.Components.MDComboBoxNS;
using MyData.Components.GIS;
using Cysalix.ExcelToolkit;
using DevExpress.XtraReports.UI;
using MyData.Components.Search;

namespace MyData.MyWork.Controls
{
	/// <summary>
	/// A custom component that allows the viewing and editing of work order properties
	/// </summary>
	[RegisterKey("SMP.WORKTICKET.EMAIL.BODY", "Work Ticket Email Template", false, false)]
	public partial class WorkOrderDetailUserControl : XtraUserControl
	{
		#region Fields

		/// <summary>
		/// Looked up by string key in the constructor with an "as" cast, so each of these stays
		/// null if the component is missing or of another type.
		/// </summary>
		private readonly IMyDataPackageDescriptor _bralaTroPackageDescriptor;
		private readonly IApplicationResourceDescriptor _applicationResourceDescriptor;
		private readonly LayoutControlLayoutManager _layoutControlLayoutManager;
		private readonly MyWorkManager _myWorkManager;
		/// <summary>
		/// Child views for the selected asset and its aggregate data. The asset handlers call
		/// AssignAsset on them to keep them in step with _currentWorkOrder.Asset.
		/// </summary>
		private IAssetInfoContainer _assetInfoContainer;
		private IAssetAggregateInfoContainer _assetAggregateInfoContainer;
		/// <summary>
		/// Set once SetReadOnly has run, so later calls return at once instead of locking the
		/// controls again.
		/// </summary>
		private bool _isReadonly;
		/// <summary>
		/// Guard flag for DisableLayoutControlCustomization, so the helper is applied at most once.
		/// </summary>
		private bool _isLayoutCustomizationDisabled;
		private IAssetRegisterService _assetRegisterService;
		private IAssetSearchService _assetSearchService;
		private IAssetNavigationService _assetNavigationService;
		private IGisProductLocator _gisProductLocator;
		private IDatabaseService _databaseService;
		private IVariableManagerService _variableManagerService;
		private readonly IWorkCommentsService _workCommentService;
		/// <summary>
		/// The work order being edited. Cancel reloads it, asset changes save and commit its
		/// session, and the print and send handlers read its ID and officers.
		/// </summary>
		private WorkOrder _currentWorkOrder;
		private readonly AccessControlManager _accessControlManager;
		private CommentsPresenter _commentsPresenter;
		/// <summary>
		/// Set to true every time the asset-selected handler runs, even when the same asset is
		/// picked again and nothing changes.
		/// </summary>
		private bool _assetSelectedIsDirty;

		/// <summary>
		/// Designer-created editors and layout items; the layout item captions below are replaced
		/// in the constructor with terminology-based text.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraLayout.LayoutControl workOrderLayoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraEditors.TimeEdit woTimeOfReceivedTimeEdit;
		private DevExpress.XtraEditors.DateEdit woTimeOfReceivedDateEdit;
		private DevExpress.XtraEditors.ImageComboBoxEdit statusImageComboBoxEdit;
		private MyData.Controls.AutoIdTextBox.AutoIdTextBox woIDTextEdit;
		private DevExpress.XtraEditors.DateEdit workOrderNextDueDateDateEdit;
		private DevExpress.XtraEditors.DateEdit nextScheduledDateDateEdit;
		private DevExpress.XtraEditors.DateEdit completedDateDateEdit;
		private DevExpress.XtraEditors.MemoEdit workDetailsMemoEdit;
		private DevExpress.XtraEditors.SimpleButton resetChecklistButton;
		private DevExpress.XtraEditors.SimpleButton setCheckListButton;
		private DevExpress.XtraEditors.ComboBoxEdit checklistNameComboBoxEdit;
		private WorkItemListViewUserControl workItemListViewUserControl;
		private DevExpress.XtraEditors.SimpleButton okButton;
		private DevExpress.XtraEditors.SimpleButton cancelButton;
		private DevExpress.XtraEditors.SimpleButton saveButton;
		private DevExpress.XtraEditors.SimpleButton printButton;
		private DevExpress.XtraEditors.SimpleButton sendToAuthorizedOfficerButton;
		private MyData.Components.Contact.ContactButtonEdit createdByButtonEdit;
		private MyData.Components.Contact.ContactButtonEdit authorizedOfficerButtonEdit;
		private DevExpress.XtraEditors.ComboBoxEdit defectTypeComboBox;
		private DevExpress.XtraEditors.TextEdit validatedRangeInfoTextEdit;
		private DevExpress.XtraEditors.TextEdit endChainageTextEdit;
		private DevExpress.XtraEditors.TextEdit startChainageTextEdit;
		private DevExpress.XtraEditors.TextEdit locationTextEdit;
		private DevExpress.XtraEditors.ComboBoxEdit defectGroupComboBox;
		private DevExpress.XtraEditors.SimpleButton addNewDefectItemButton;
		private DevExpress.XtraEditors.SimpleButton resetDefectItemButton;
		private DevExpress.Utils.ImageCollection imageCollection1;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
		private DevExpress.XtraLayout.EmptySpaceItem item3;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
		private DevExpress.XtraLayout.LayoutControlGroup addNewDefectItemLayoutControlGroup;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
		private DevExpress.XtraLayout.LayoutControlItem defectLocationLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem validationRangeLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem startChLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem endChLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
		private MyData.Components.Contact.ContactButtonEdit qaOfficerButtonEdit1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
		private DevExpress.XtraEditors.SimpleButton printResourcesButton;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
		private MyData.Components.MDComboBoxNS.MDComboBox localPriorityFactorMdComboBox;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
		private DevExpress.XtraEditors.TextEdit responseTimeTextEdit;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
		private DevExpress.XtraEditors.HyperLinkEdit inspectionHyperLinkEdit;
		private DevExpress.XtraEditors.HyperLinkEdit customerRequestHyperLinkEdit;
		private DevExpress.XtraLayout.LayoutControlItem customerRequestLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem inspectionLayoutControlItem;
		private DevExpress.XtraEditors.SimpleButton sendToQAOfficerButton;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
		private DevExpress.XtraLayout.SplitterItem splitterItem1;
		private DevExpress.XtraEditors.SimpleButton printActionsButton;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
		private DevExpress.XtraEditors.TextEdit generalLedgerCodeTextEdit;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
		private MyData.Components.MDComboBoxNS.MDComboBox causeMdComboBox;
		private DevExpress.XtraLayout.LayoutControlItem causeLayoutControlItem;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
		private DevExpress.XtraEditors.SimpleButton editReportButton;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
		private DevExpress.XtraEditors.PanelControl assetInfoPanelControl;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
		private DevExpress.XtraEditors.PanelControl assetAggregateInfoPanelControl;
		private DevExpress.XtraLayout.LayoutControlGroup assetAggregateInfoLayoutControlGroup;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
		private DevExpress.XtraLayout.LayoutControlGroup assetInfoLayoutControlGroup;
		private DevExpress.XtraEditors.TextEdit totalActualCostTextEdit;
		private DevExpress.XtraEditors.TextEdit totalEstimatedCostTextEdit;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
		private DevExpress.XtraEditors.TextEdit externalTypeTextEdit;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
		private DevExpress.XtraEditors.TextEdit externalIDTextEdit;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
		private DevExpress.XtraEditors.TextEdit invoiceNumberTextEdit;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
		private DevExpress.XtraEditors.TextEdit CRMNumbertextEdit;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem45;
		private MyData.Components.MDComboBoxNS.MDComboBox mdComboBoxCustomStatus;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem46;
		private DevExpress.XtraEditors.SimpleButton assignToCustomerRequestButton;
		private DevExpress.XtraLayout.LayoutControlItem assignCRLayoutcontrol;

		#endregion
		#region Services

		/// <summary>
		/// Database service
		/// </summary>
		public IDatabaseService DatabaseService
		{
			// Set-only property: the value is kept here and also handed to the embedded work item
			// list so both use the same database service.
			set
			{
				_databaseService = value;
				workItemListViewUserControl.DatabaseService = value;
			}
		}

		/// <summary>
		/// Asset register service
		/// </summary>
		public IAssetRegisterService AssetRegisterService
		{
			// Forwarded to the work item list as well, so both controls share one asset register
			// service.
			set
			{
				_assetRegisterService = value;
				workItemListViewUserControl.AssetRegisterService = value;
			}
		}

		/// <summary>
		/// Asset search service
		/// </summary>
		public IAssetSearchService AssetSearchService
		{
			// Forwarded to the work item list as well, so both controls share one asset search
			// service.
			set
			{
				_assetSearchService = value;
				workItemListViewUserControl.AssetSearchService = value;
			}
		}

		/// <summary>
		/// Asset navigation service
		/// </summary>
		public IAssetNavigationService AssetNavigationService
		{
			// Unlike the other service setters, this one is kept only on this control and is not
			// passed to the work item list.
			set { _assetNavigationService = value; }
		}

		/// <summary>
		/// Gis product location
		/// </summary>
		public IGisProductLocator GisProductLocator
		{
			// Forwarded to the work item list so both controls use the same GIS locator.
			set
			{
				_gisProductLocator = value;
				workItemListViewUserControl.GisProductLocator = value;
			}
		}

        /// <summary>
        /// Variable manager service
        /// </summary>
        public IVariableManagerService VariableManagerService
        {
            // Forwarded to the work item list. The two send handlers read the email body key from
            // this service, so it must be set before either button is clicked.
            set
            {
                _variableManagerService = value;
                workItemListViewUserControl.VariableManagerService = value;
            }
        }

		#endregion
		#region Methods

		/// <summary>
		/// Constructor
		/// </summary>
		public WorkOrderDetailUserControl()
		{
			// Creates the editors first; every line below touches controls that exist only after
			// this call.
			InitializeComponent();

			// At design time the combo boxes get no collection identifier here, but the same three
			// assignments are repeated after the component lookups, so they run in both cases.
			if (!UIHelper.IsDesignTime(this))
			{
				localPriorityFactorMdComboBox.Properties.CollectionIdentifier = new ComboBoxCollectionIdentifier("WorkItem", "localPriorityFactorMDCB", true);
				causeMdComboBox.Properties.CollectionIdentifier = new ComboBoxCollectionIdentifier("WorkItem", "causeMDCB", true);
			    mdComboBoxCustomStatus.Properties.CollectionIdentifier = new ComboBoxCollectionIdentifier("WorkOrder", "customStatusMDCB", true);
			}

			// Layout captions are built from the terminology source, so the labels follow the
			// configured names for inspections, work items and work tickets.
			inspectionLayoutControlItem.CustomizationFormText = string.Format("Linked {0}", SMPTerminologyProvider.TerminologySource.Inspection);
			inspectionLayoutControlItem.Text =  string.Format("{0}:", SMPTerminologyProvider.TerminologySource.Inspection);
			layoutControlItem19.CustomizationFormText = string.Format("{0}s", SMPTerminologyProvider.TerminologySource.WorkItem);
			layoutControlItem19.Text = string.Format("{0}s List", SMPTerminologyProvider.TerminologySource.WorkItem);
			addNewDefectItemLayoutControlGroup.Text = string.Format("Add new {0}s", SMPTerminologyProvider.TerminologySource.WorkItem);
			layoutControlItem40.CustomizationFormText = string.Format("Add {0} Button", SMPTerminologyProvider.TerminologySource.WorkItem);
			layoutControlItem40.Text = string.Format("Add {0}", SMPTerminologyProvider.TerminologySource.WorkItem);
			layoutControlItem41.CustomizationFormText = string.Format("Reset {0} Button", SMPTerminologyProvider.TerminologySource.WorkItem);

			workOrderLayoutControl.Text = SMPTerminologyProvider.TerminologySource.WorkTicket;
			layoutControlGroup1.CustomizationFormText = string.Format("{0} Layout Control Group", SMPTerminologyProvider.TerminologySource.WorkTicket);
			layoutControlItem12.CustomizationFormText = string.Format("{0} ID", SMPTerminologyProvider.TerminologySource.WorkTicket);
			layoutControlGroup3.CustomizationFormText = string.Format("{0} Info", SMPTerminologyProvider.TerminologySource.WorkTicket);
			layoutControlGroup3.Text = string.Format("{0} Info", SMPTerminologyProvider.TerminologySource.WorkTicket);

			// Created per control instance, unlike the shared components below, which are looked
			// up from the application toolkit.
			_layoutControlLayoutManager = new LayoutControlLayoutManager();

			_bralaTroPackageDescriptor = AppToolKit.GetInstance().GetComponent("MyData.ApplicationCustomization.IMyDataPackageDescriptor")
				as IMyDataPackageDescriptor;
			_applicationResourceDescriptor = AppToolKit.GetInstance().GetComponent("Cysalix.Common.ApplicationCustomization.IApplicationResourceDescriptor")
				as IApplicationResourceDescriptor;
			// The access control manager supplies the current username used by ShowCommentView; a
			// failed lookup leaves it null.
			_accessControlManager =
				AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") as
				                                                                              AccessControlManager;
			_myWorkManager = AppToolKit.GetInstance().GetComponent("MyData.MyWork.MyWorkManager") as
			                 MyWorkManager;

			// These identifiers are set regardless of design time and name the stored collections
			// each combo box draws its items from.
			localPriorityFactorMdComboBox.Properties.CollectionIdentifier = new ComboBoxCollectionIdentifier("WorkItem", "localPriorityFactorMDCB", true);
			causeMdComboBox.Properties.CollectionIdentifier = new ComboBoxCollectionIdentifier("WorkItem", "causeMDCB", true);
            mdComboBoxCustomStatus.Properties.CollectionIdentifier = new ComboBoxCollectionIdentifier("WorkOrder", "customStatusMDCB", true);

			// This workaround is required for the scroll bar to scroll down the layout control when the application is started
			// as it doesnt update the scroll bar if some work is not done such as this operation below.

			workOrderLayoutControl.BeginUpdate();

			// Applies the read-only display style to every control inside this one, wrapped in the
			// Begin/EndUpdate pair above and below.
			UIHelper.SetReadOnlyControlStyle(this);

			workOrderLayoutControl.EndUpdate();
			// The comments service is created directly, not looked up, and is handed to each
			// CommentsPresenter built in ShowCommentView.
			_workCommentService = new WorkCommentsService();
		}

		/// <summary>
		/// Sets the control as read-only, ideal when the selected Asset has been archived in a merge operation
		/// </summary>
		public void SetReadOnly()
		{
			// Returns at once on repeat calls, so buttons re-enabled below are not reset a second
			// time.
			if (_isReadonly) return;

			// Locks every child control, including the buttons, so the buttons a read-only user
			// still needs are switched back on right after.
			UIHelper.SetToReadOnly(this);

			printButton.Enabled = true;
		    printResourcesButton.Enabled = true;
            printActionsButton.Enabled = true;
			okButton.Enabled = true;
			sendToAuthorizedOfficerButton.Enabled = true;
		    sendToQAOfficerButton.Enabled = true;
            
			// The work item list is handled separately: first through the shared helper with the
			// extra false argument, then through its own SetToReadOnly.
			UIHelper.SetToReadOnly(workItemListViewUserControl, false);

			workItemListViewUserControl.SetToReadOnly();

			// Read-only mode also blocks layout changes, so a read-only user cannot rearrange the
			// form.
			DisableLayoutControlCustomization();

			_isReadonly = true;
		}

		/// <summary>
		/// Show comment view
		/// </summary>
		private void ShowCommentView(CustomerRequest[] customerRequests)
		{
			// Builds a new presenter on each call and replaces the previous one in
			// _commentsPresenter. It needs _accessControlManager and its CurrentUser to be
			// non-null.
			_commentsPresenter = new CommentsPresenter(customerRequests, _currentWorkOrder, _workCommentService)
			{
				CurrentUser = _accessControlManager.CurrentUser.Username
			};

			// Shown modally; the using block disposes the form once the dialog closes.
			using (MyData.MyWork.Comments.AddEditCommentsViewForm form = new AddEditCommentsViewForm(_commentsPresenter, EntityType.WorkTicket, false))
			{
				form.ShowDialog();
			}

		}
		/// <summary>
		/// Disables the layout control customization, - field hiding is possible however
		/// </summary>
		public void DisableLayoutControlCustomization()
		{

			// The flag stops the helper from running more than once per control.
			if (_isLayoutCustomizationDisabled) return;

			UIHelper.SetLayoutControlCustomizationDisabled(this);

			_isLayoutCustomizationDisabled = true;
		}

		/// <summary>
		/// Each editor's first binding re-reads its value from the data source, so these dates and
		/// cost totals show the stored values again. Every listed editor must have at least one
		/// binding, or DataBindings[0] throws.
		/// </summary>
		private void workItemDetailForm_Disposed(object sender, EventArgs e)
		{
			nextScheduledDateDateEdit.DataBindings[0].ReadValue();
			workOrderNextDueDateDateEdit.DataBindings[0].ReadValue();
			completedDateDateEdit.DataBindings[0].ReadValue();
			totalActualCostTextEdit.DataBindings[0].ReadValue();
			totalEstimatedCostTextEdit.DataBindings[0].ReadValue();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			// Reload drops unsaved in-memory edits to the work order before the form closes, so
			// they do not carry over to the next viewer of the same object.
			_currentWorkOrder.Reload();
			CloseForm();
		}

		private void saveButton_Click(object sender, EventArgs e)
		{
			SaveCurrentWorkOrder();
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			SaveCurrentWorkOrder();
			// Closing only happens when the control is hosted in a form; otherwise the save still
			// runs and the control stays open.
			if (ParentForm != null)
				ParentForm.Close();
		}

		private void printButton_Click(object sender, EventArgs e)
		{
			// Saving first makes the report read the values currently on screen.
			SaveCurrentWorkOrder();
			XtraReport report = GetSinglePrintWorkOrderReport();
		    if (report != null)
		    {
                // A saved layout file for this report name replaces the built-in layout when it
                // exists; otherwise the report keeps its default layout.
                var reportLayoutPath = GetReportPath(report.Name);
                if (File.Exists(reportLayoutPath))
                {
                    report.LoadLayout(reportLayoutPath);
                }

                report.ShowPreview();
		    }
		}

		/// <summary>
		/// Send the work ticket to the authorized officer
		/// </summary>
		private void sendWorkTicketButton_Click(object sender, EventArgs e)
		{
            // Saves before building the report so the emailed PDF matches the editor. The QA
            // officer handler below skips this step.
            SaveCurrentWorkOrder();
            XtraReport report = GetSinglePrintWorkOrderReport();
            // With no report there is nothing to attach, so only a warning is logged and no email
            // is sent.
            if (report == null)
            {
                logger.Warn("Can not get single print work ticket report");
                return;
            }

            var reportLayoutPath = GetReportPath(report.Name);
            if (File.Exists(reportLayoutPath))
            {
                report.LoadLayout(reportLayoutPath);
            }

		    // The file name is the work order ID plus today's date as two-digit day, month and
		    // year, so two sends of one ticket on the same day get the same name.
		    var fileName = "Work_Ticket_" + _currentWorkOrder.ID + "_" + DateTime.Now.ToString("ddMMyy");
			var fileString = MyWorkUtility.GetExportToPdfFileString(report, fileName);

            // Send email
            IContactRecord recepeint = null;
            // With no authorized officer, or no contact found for the stored value, the address
            // stays empty and a null first name is passed to SendEmail.
            if (_currentWorkOrder.AuthorizedOfficer != null)
            {
                recepeint = MyDataContactLocator.Instance.FindRecordById(_currentWorkOrder.AuthorizedOfficer.ToString());
            }
            string toAddress = string.Empty;
            if (recepeint != null)
            {
                toAddress = recepeint.EmailAddress;
            }

		    // Reads the key registered on this class by the RegisterKey attribute; an empty or
		    // missing value falls back to a one-line default naming the attachment.
		    var additionalBody = _variableManagerService.GetValue("SMP.WORKTICKET.EMAIL.BODY");
		    if (string.IsNullOrEmpty(additionalBody))
		    {
				additionalBody = string.Format("Please check the attached {0}.", SMPTerminologyProvider.TerminologySource.WorkTicket);
		    }

            MyWorkUtility.SendEmail(toAddress, recepeint == null ? null : recepeint.Firstname, fileName, additionalBody, fileString);
		}

        private void sendToQAOfficerButton_Click(object sender, EventArgs e)
        {
            // Same flow as the authorized-officer send, except that it does not save first and it
            // takes the recipient from QAOfficer, so unsaved edits are not in the PDF.
            XtraReport report = GetSinglePrintWorkOrderReport();
            if (report == null)
            {
                logger.Warn("Can not get single print work ticket report");
                return;
            }

            var reportLayoutPath = GetReportPath(report.Name);
            if (File.Exists(reportLayoutPath))
            {
                report.LoadLayout(reportLayoutPath);
            }

            var fileName = "Work_Ticket_" + _currentWorkOrder.ID + "_" + DateTime.Now.ToString("ddMMyy");
            var fileString = MyWorkUtility.GetExportToPdfFileString(report, fileName);

            // Send email
            IContactRecord recepeint = null;
            // A null QA officer or a failed contact lookup leaves the address empty and passes a
            // null first name.
            if (_currentWorkOrder.QAOfficer != null)
            {
                recepeint = MyDataContactLocator.Instance.FindRecordById(_currentWorkOrder.QAOfficer.ToString());
            }
            string toAddress = string.Empty;
            if (recepeint != null)
            {
                toAddress = recepeint.EmailAddress;
            }

            // Uses the same registered body key and the same default text as the
            // authorized-officer email.
            var additionalBody = _variableManagerService.GetValue("SMP.WORKTICKET.EMAIL.BODY");
            if (string.IsNullOrEmpty(additionalBody))
            {
                additionalBody = string.Format("Please check the attached {0}.", SMPTerminologyProvider.TerminologySource.WorkTicket);
            }

            MyWorkUtility.SendEmail(toAddress, recepeint == null ? null : recepeint.Firstname, fileName, additionalBody, fileString);
        }
		#endregion

		/// <summary>
		/// Asset selected
		/// </summary>
		/// <param name="assetCategory">asset category</param>
		/// <param name="uniqueID">unique id</param>
		private void assetInfoContainer_AssetSelected(string assetCategory, int uniqueID)
		{
			bool refresh = false;
			bool dataChanged = false;
			// A null category or an ID of -1 means the asset is being cleared rather than picked,
			// the same pair the removal handler passes to AssignAsset.
			bool assetReselected = (assetCategory == null || uniqueID == -1);

			// Example: with no asset linked, picking category A with ID 7 sets both flags;
			// clearing while nothing is linked changes nothing.
			if (_currentWorkOrder.Asset == null)
			{
				if (!assetReselected)
				{
					refresh = true;
					dataChanged = true;
				}
			}
			else
			{
				if (assetReselected)
				{
					refresh = true;
					dataChanged = true;
				}
				else
				{
					// Example: linked to A/7, picking A/9 changes only the data and keeps the
					// current layout, while picking B/9 also rebuilds the layout. Picking A/7
					// again sets no flag.
					if (assetCategory == _currentWorkOrder.Asset.AssetCategory)
					{
						if (uniqueID != _currentWorkOrder.Asset.UniqueID)
						{
							dataChanged = true;
						}
					}
					else
					{
						refresh = true;
						dataChanged = true;
					}
				}       
			}

			if (dataChanged)
			{
				// Clearing stores null; otherwise the asset is resolved within the work order's
				// own unit of work, so it belongs to the same session that is committed below.
				_currentWorkOrder.Asset = !assetReselected ? 
				                          	MyWorkUtility.GetWorkManagementAsset(_currentWorkOrder.UnitOfWork, assetCategory, uniqueID) : null;

				// A category change or a clear rebuilds the category-dependent parts in this
				// order: injected control, layout, checklist reset and reload, then the defect
				// panel, before the asset info view is told of the new asset.
				if (refresh == true)
				{
					InjectUserControl();
					LoadLayout();
					ResetChecklist();
					LoadChecklists();
				
					UpdateLayoutForAddingDefectItem();
					_assetInfoContainer.AssignAsset(assetCategory, uniqueID);
				}
				// The aggregate view is updated on every data change, including same-category ID
				// changes that skip the rebuild, and gets the work order Oid before its asset.
				_assetAggregateInfoContainer.LinkedWorkOrderID = _currentWorkOrder.Oid;
				_assetAggregateInfoContainer.AssignAsset(assetCategory, uniqueID);
			}

            

            // Runs even when nothing changed, so re-picking the same asset still saves and commits
            // the session.
            try
            {
                _assetSelectedIsDirty = true;
                _currentWorkOrder.Save();
                _currentWorkOrder.Session.CommitTransaction();
            }
            catch (Exception)
            {
                // On a failed save or commit the in-memory work order is reloaded and the
                // exception is rethrown. The chainage text below is then not updated.
                _currentWorkOrder.Reload();
                throw;
            }
            updateChainageValidationText();
		}

		private void assetInfoContainer_AssetRemoved()
		{
			// Does nothing when no asset is linked, so repeated removals do not rebuild the form
			// or commit.
			if (_currentWorkOrder.Asset == null) return;

			_currentWorkOrder.Asset = null;

			// Same rebuild order as a category change in the asset-selected handler, then both
			// asset views are cleared with the null/-1 pair.
			InjectUserControl();
			LoadLayout();
			ResetChecklist();
			LoadChecklists();

			_assetInfoContainer.AssignAsset(null, -1);
			_assetAggregateInfoContainer.AssignAsset(null, -1);

			// The removal is committed at once; on failure the work order is reloaded and the
			// exception propagates.
			try
			{
				_currentWorkOrder.Save();
				_currentWorkOrder.Session.CommitTransaction();
			}
			catch (Exception)
			{
				_currentWorkOrder.Reload();
				throw;
			}

			updateChainageValidationText();
		}

		private void defectGroupComboBox_SelectedValueChanged(object sender, EventArgs e)
		{
			// The update bracket batches the clear and refill so the type list is redrawn once.
			// The selection is cleared first so no stale type stays selected.
			defectTypeComboBox.Properties.BeginUpdate();
			defectTypeComboBox.SelectedIndex = -1;
			defectTypeComboBox.Properties.Items.Clear();

			// Selecting nothing, or an item that is not a DefectGroup, leaves the type list empty.
			DefectGroup defectGroup = defectGroupComboBox.SelectedItem as DefectGroup;
			if (defectGroup != null)
			{
				SortingCollection sortings = new SortingCollection();
				// The group's items are sorted by Name ascending before being copied into the
				// combo box, so the list shows alphabetically.
				sortings.Add(new SortProperty("Name", DevExpress.Xpo.DB.SortingDirection.Ascending));
				defectGroup.DefectItems.Sorting = sortings;

				defectTypeComboBox.Properties.Items.AddRange(defectGroup.DefectItems);

				// A group with exactly one defect type selects it automatically; with two or more
				// the user must choose.
				if (defectGroup.DefectItems.Count == 1)
				{
					defectTypeComboBox.SelectedIndex = 0;
				}
			}

			defectTypeComboBox.Properties.EndUpdate();
		}

		private void setCheckListButton_Click(object sender, EventArgs e)
		{
 
			// With nothing selected the checklist stays as it is and the defect controls stay
			// disabled.
			if (checklistNameComboBoxEdit.SelectedItem == null) return;

			Checklist checklist = checklistNameComboBoxEdit.SelectedItem as Checklist;
			// The "as" cast stores null if the selected item is not a Checklist. The change is not
			// saved here and waits for the next SaveCurrentWorkOrder.
			_currentWorkOrder.Checklist = checklist;

			// Picking a checklist is what enables adding defect items.
			addNewDefectItemLayoutControlGroup.Enabled = true;
            SetChecklistButtonsEnabled(true);
		}

		private void resetChecklistButton_Click(object sender, EventArgs e)
		{
			ResetChecklist();
		}

		#region Chainage Validation Feature

		/// <summary>
		/// Updating chainage range information under defect header based on the user selection
		/// </summary>
		private void updateChainageValidationText()
		{
			// Example: an asset with start chainage 100 and no end chainage gives "Validated
			// Chainage Range From 100 to N/A"; with no asset both ends read N/A.
			var asset = _currentWorkOrder.Asset;

			validatedRangeInfoTextEdit.Text = string.Format("Validated Chainage Range From {0} to {1}",
			                                                asset != null && asset.StartChainage != null
				                                                ? asset.StartChainage.ToString()
				                                                : "N/A",
			                                                asset != null && asset.EndChainage != null
				                                                ? asset.EndChainage.ToString()
				                                                : "N/A");
		}

		#endregion

		private void resetDefectItemButton_Click(object sender, EventArgs e)
		{
			// Clears only the entry fields for a new defect item; the work order itself is not
			// changed.
			defectGroupComboBox.EditValue = null;
			defectTypeComboBox.EditValue = null;
			localPriorityFactorMdComboBox.EditValue = null;
			responseTimeTextEdit.Text = string.Empty;
			causeMdComboBox.EditValue = null;
			locationTextEdit.Text = string.Empty;
		}
	}
}

/*
 * A partial DevExpress user control that shows and edits one work item through many editors
 * arranged in a single layout control. The constructor builds the designer components, sets
 * captions from the terminology source, fetches three shared components from AppToolKit by string
 * key, binds three combo boxes to named collections and applies the read-only look. Services come
 * in afterwards through write-only properties and stay null until assigned. SetReadOnly and
 * SetLayoutControlCustomizationDisabled each work once, guarded by a flag, so calling either of
 * them again does nothing.
 */
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using Cysalix.Common;
using Cysalix.Common.ApplicationCustomization;
using Cysalix.Controls;
using Cysalix.Controls.Utilities;
using Cysalix.Data;
using Cysalix.Data.ComboBox.Data;
using Cysalix.Data.Database;
using Cysalix.Plugin;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using MyData.Components;
using MyData.Components.ApplicationCustomization;
using MyData.Components.Contact;
using MyData.Components.GIS;
using MyData.Components.Layout;
using MyData.Components.MDComboBoxNS;
using MyData.Components.Search;
using MyData.Components.Security;
using MyData.Components.Services;
using MyData.Controls;
using MyData.Controls.AutoIdTextBox;
using MyData.Data;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Terminology;
using MyData.MyWork.ViewModel;
using MyData.MyWork.WorkActivityContactConfig;
using MyData.Util;

namespace MyData.MyWork.Controls
{
    [RegisterKey("SMP.WorkItem.LockOnExternalType", "Lock Work Item & Work Ticket on external type", false, false)]
    [RegisterKey("SMP.WORKTITEM.EMAIL.BODY", "Work Item Email Template", false, false)]
    public partial class WorkItemDetailUserControl : DevExpress.XtraEditors.XtraUserControl, IDataControlContainer
    {
        /// <summary>
        /// Filled in the constructor by a string-keyed lookup cast with 'as', so it holds null if
        /// the toolkit returns nothing or an object of another type; the next two fields are filled
        /// the same way. Being readonly, none of the three can be set after construction.
        /// </summary>
        private readonly IMyDataPackageDescriptor _bralaTroPackageDescriptor;
        private readonly IApplicationResourceDescriptor _applicationResourceDescriptor;
        private readonly MyWorkManager _myWorkManager;
        /// <summary>
        /// Created once in the constructor and kept for the control's lifetime, since readonly
        /// forbids reassigning it later.
        /// </summary>
        private readonly LayoutControlLayoutManager _layoutControlLayoutManager;

        /// <summary>
        /// Nullable, so "no contact" is held as null rather than as an id of 0.
        /// </summary>
        private int? oldContact;

        /// <summary>
        /// Starts as null, the default for a reference field, until a work item is assigned.
        /// </summary>
        private MyData.MyWork.Entity.XPO.WorkItem _currentWorkItem;
        /// <summary>
        /// Guard for SetReadOnly: once true, later calls return at once; only SetReadOnly sets it
        /// in this code.
        /// </summary>
        private bool _isReadonly;
        /// <summary>
        /// Guard for SetLayoutControlCustomizationDisabled, with the same once-only behaviour as
        /// _isReadonly.
        /// </summary>
        private bool _isLayoutCustomizationDisabled;
        /// <summary>
        /// Defaults to false as a field, but the constructor sets it to true, so the job date
        /// counts as valid until something clears the flag.
        /// </summary>
        private bool _isValidJobDate;

        /// <summary>
        /// Each service field below is null until it is assigned from outside the constructor, so
        /// code that uses one must not assume it has been set.
        /// </summary>
        private IAssetRegisterService _assetRegisterService;
        private IAssetSearchService _assetSearchService;
        private IGisProductLocator _gisProductLocator;
        private IDatabaseService _databaseService;
        private IVariableManagerService _variableManagerService;
        private IContractorAssignService _contractorAssignService;
        private AccessControlManager _accessControlManager;

        private IContainer components;
        /// <summary>
        /// The root layout control; most fields that follow are editors and layout items of the
        /// designer-built form.
        /// </summary>
        private LayoutControl workItemDetailLayoutControl;
        private LayoutControlGroup layoutControlGroup1;
        private TextEdit endChainageTextEdit;
        private TextEdit startChainageTextEdit;
        private TextEdit checkListNameTextEdit;
        private DateEdit scheduleStartDateEdit;
        private TextEdit responseTimeTextEdit;
        private TextEdit locationTextEdit;
        private DateEdit inspectionDateDateEdit;
        private TextEdit additionalServiceNoTextEdit;
        private MDComboBox defectPriorityMdComboBox;
        private TextEdit validatedRangeInfoTextEdit;
        private SimpleButton estimatedBOQButton;
        private MemoEdit workInstructionsMemoEdit;
        private CalcEdit estimatedCostCalcEdit;
        private SimpleButton calculateEstimatedCostButton;
        private LookUpEdit plannedWorkActivityLookUpEdit;
        private SpinEdit plannedQuantitySpinEdit;
        private TextEdit plannedWAUnitTextEdit;
        private TextEdit actualLocationTextEdit;
        private TextEdit actualEndChainageTextEdit;
        private TextEdit actualStartChainageTextEdit;
        private SimpleButton autoFillButton;
        private SimpleButton actualBOQButton;
        private SimpleButton calculateActualCostButton;
        private LookUpEdit actualWorkActivityLookUpEdit;
        private SpinEdit actualQuantitySpinEdit;
        private CalcEdit actualCostCalcEdit;
        private TextEdit autoFillInstructionsTextEdit;
        private TextEdit actualWAUnitTextEdit;
        private MemoEdit fieldCommentsMemoEdit;
        private DateEdit completeDateEdit;
        private EmptySpaceItem emptySpaceItem16;
        private SimpleButton okButton;
        private SimpleButton cancelButton;
        private SimpleButton applyButton;
        private SimpleButton printButton;
        private ContactButtonEdit assignToButtonEdit;
        private TextEdit hierarchyTextEdit;
        private TextEdit defectTypeTextEdit;
        private TextEdit defectGroupTextEdit;
        private TabbedControlGroup tabbedControlGroup1;
        private LayoutControlGroup layoutControlGroup3;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem23;
        private LayoutControlGroup plannedWACostLayoutControlGroup;
        private LayoutControlItem layoutControlItem25;
        private LayoutControlItem layoutControlItem26;
        private LayoutControlItem layoutControlItem20;
        private LayoutControlItem layoutControlItem22;
        private LayoutControlItem layoutControlItem21;
        private EmptySpaceItem emptySpaceItem4;
        private EmptySpaceItem emptySpaceItem5;
        private LayoutControlItem layoutControlItem24;
        private EmptySpaceItem emptySpaceItem6;
        private EmptySpaceItem emptySpaceItem7;
        private EmptySpaceItem emptySpaceItem8;
        private SimpleSeparator simpleSeparator1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlGroup layoutControlGroup6;
        private LayoutControlItem layoutControlItem27;
        private LayoutControlItem layoutControlItem28;
        private LayoutControlItem layoutControlItem29;
        private LayoutControlItem layoutControlItem30;
        private LayoutControlItem layoutControlItem35;
        private EmptySpaceItem emptySpaceItem9;
        private LayoutControlItem layoutControlItem36;
        private LayoutControlGroup actualWALayoutControlGroup;
        private EmptySpaceItem emptySpaceItem11;
        private LayoutControlItem layoutControlItem34;
        private LayoutControlItem layoutControlItem37;
        private LayoutControlItem layoutControlItem38;
        private EmptySpaceItem emptySpaceItem13;
        private EmptySpaceItem emptySpaceItem15;
        private LayoutControlItem layoutControlItem32;
        private EmptySpaceItem emptySpaceItem14;
        private EmptySpaceItem emptySpaceItem12;
        private LayoutControlItem layoutControlItem31;
        private LayoutControlItem layoutControlItem33;
        private SimpleSeparator simpleSeparator2;
        private LayoutControlItem layoutControlItem39;
        private LayoutControlItem layoutControlItem40;
        private EmptySpaceItem emptySpaceItem17;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlItem layoutControlItem18;
        private LayoutControlGroup layoutControlGroup5;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem13;
        private LayoutControlItem layoutControlItem10;
        private LayoutControlItem layoutControlItem16;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem validationRangeLayoutControlItem;
        private LayoutControlItem startChLayoutControlItem;
        private LayoutControlItem endChLayoutControlItem;
        private LayoutControlItem layoutControlItem46;
        private LayoutControlItem layoutControlItem41;
        private LayoutControlItem layoutControlItem43;
        private LayoutControlItem layoutControlItem45;
        private LayoutControlItem layoutControlItem44;
        private TextEdit purchaseOrderIDTextEdit;
        private LayoutControlItem layoutControlItem5;
        private EmptySpaceItem emptySpaceItem1;
        private SplitterItem splitterItem1;
        private EmptySpaceItem emptySpaceItem3;
        private SimpleButton attachPhotosButton;
        private LabelControl attachedPhotoLabelControl;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem12;
        private TextEdit dueDateTextEdit;
        private LayoutControlItem layoutControlItem15;
        private Cysalix.Controls.Validation.ErrorManager.ErrorManager errorManager1;
        private Cysalix.Controls.Validation.ErrorManager.ErrorProvider.ErrorProvider errorProvider1;
        private SpinEdit pensonHoursSpinEdit;
        private LayoutControlItem layoutControlItem6;
        private CheckEdit puchaseRequiredheckEdit;
        private LayoutControlItem layoutControlItem17;
        private EmptySpaceItem emptySpaceItem10;
        private EmptySpaceItem emptySpaceItem19;
        private MyData.Controls.AutoIdTextBox.AutoIdTextBox idTextBox;
        /// <summary>
        /// Its caption is set in the constructor from the terminology source; if the work-item term
        /// were "Work Order", it would read "Work Order ID".
        /// </summary>
        private LayoutControlItem layoutControlItem19;
        private HyperLinkEdit inspectionHyperLinkEdit;
        private HyperLinkEdit customerRequestHyperLinkEdit;
        private LayoutControlItem customerRequestLayoutControlItem;
        private LayoutControlItem inspectionLayoutControlItem;
        private MDComboBox causeMdComboBox;
        private LayoutControlItem causeLayoutControlItem;
        private SimpleButton sendToContactButton;
        private LayoutControlItem layoutControlItem47;
        private TextEdit gisCoordinateYTextEdit;
        private TextEdit gisCoordinateXTextEdit;
        private LayoutControlItem layoutControlItem42;
        private LayoutControlItem layoutControlItem48;
        private DateEdit serviceInterruptionStartDateEdit;
        private LayoutControlItem layoutControlItem50;
        private DateEdit serviceInterruptionEndDateEdit;
        private LayoutControlItem layoutControlItem51;
        private SpinEdit noOfAffectedServicesSpinEdit;
        private LayoutControlItem layoutControlItem52;
        private Cysalix.Controls.ExternalHyperLinkEdit.ExternalHyperLinkEdit externalHyperLinkEdit;
        private LayoutControlItem layoutControlItem53;
        private TextEdit externalIDTextEdit;
        private TextEdit externalTypeTextEdit;
        private LayoutControlItem layoutControlItem49;
        private LayoutControlItem layoutControlItem54;
        private SpinEdit meterReadingSpinEdit;
        private LayoutControlItem layoutControlItem55;
        private SpinEdit durationSpinEdit;
        private LayoutControlItem layoutControlItem9;
        private TextEdit scheduledEndDateTextEdit;
        private LayoutControlItem layoutControlItem56;
        private SimpleButton editReportButton;
        private LayoutControlItem layoutControlItem57;
        private MDComboBox qualityCheckMdComboBox;
        private LayoutControlItem layoutControlItem58;
        private TextEdit quoteNumberTextBox;
        private LayoutControlItem layoutControlItem59;
        private TextEdit invoiceNumberTextBox;
        private LayoutControlItem layoutControlItem60;
        private EmptySpaceItem emptySpaceItem18;
        private DateEdit invoiceDateDateEdit;
        private LayoutControlItem layoutControlItem61;
        private DateEdit JobEndDateEdit;
        private DateEdit jobStartDateEdit;
        private LayoutControlItem layoutControlItem62;
        private LayoutControlItem layoutControlItem63;
        private MDComboBox statusMdComboBox;
        private MDComboBox failureCodeMdComboBox;
        private LayoutControlItem layoutControlItem66;
        private LayoutControlItem layoutControlItem65;
        private LookUpEdit plannedWARateTextEdit;
        private LookUpEdit actualWARateTextEdit;
        private LabelControl attachedDocLabelControl;
        private SimpleButton attachDocumentsButton;
        private LayoutControlItem attachedDocLabel;
        private LayoutControlItem layoutControlItem67;

        /// <summary>
        /// Set asset register service
        /// </summary>
        public IAssetRegisterService AssetRegisterService
        {
            // Set-only, with no getter; assigning null just stores null in the field.
            set { _assetRegisterService = value; }
        }

        /// <summary>
        /// Set asset search service
        /// </summary>
        public IAssetSearchService AssetSearchService
        {
            // Stored as given, like the other service setters, with no check on the value.
            set { _assetSearchService = value; }
        }

        /// <summary>
        /// Set GIS product locator
        /// </summary>
        public IGisProductLocator GisProductLocator
        {
            set { _gisProductLocator = value; }
        }

        /// <summary>
        /// Set database service
        /// </summary>
        public IDatabaseService DatabaseService
        {
            // Write-only like the other setters, so the stored database service cannot be read
            // back through this property.
            set { _databaseService = value; }
        }

        /// <summary>
        /// Set variable manger service
        /// </summary>
        public IVariableManagerService VariableManagerService
        {
            set { _variableManagerService = value; }
        }

        /// <summary>
        /// Set access control manager
        /// </summary>
        public AccessControlManager AccessControlManager
        {
            // Unlike the other setters, this takes the concrete AccessControlManager type rather
            // than an interface.
            set { _accessControlManager = value; }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public WorkItemDetailUserControl()
        {
            // Must run first, because every later line uses designer-created fields such as
            // layoutControlGroup1 and the combo boxes, which would still be null before this call.
            InitializeComponent();
            
            // Must be assigned here because the field is readonly and the constructor is the only
            // place that can set it.
            _layoutControlLayoutManager = new LayoutControlLayoutManager();

            // Only the customization caption is changed here: with a work-item term of "Work
            // Order" it becomes "Work Order Layout Control Group".
            layoutControlGroup1.CustomizationFormText = string.Format("{0} Layout Control Group", SMPTerminologyProvider.TerminologySource.WorkItem);

            layoutControlItem19.CustomizationFormText = string.Format("{0} ID", SMPTerminologyProvider.TerminologySource.WorkItem);
            // Text and CustomizationFormText get the same string here, for example "Work Order
            // ID".
            layoutControlItem19.Text = string.Format("{0} ID", SMPTerminologyProvider.TerminologySource.WorkItem);
            
            layoutControlItem18.CustomizationFormText = string.Format("{0} Date", SMPTerminologyProvider.TerminologySource.Inspection);
            // The visible label adds a colon that the customization text lacks: with an inspection
            // term of "Survey", the customization text is "Survey Date" and the label is "Survey
            // Date:".
            layoutControlItem18.Text = string.Format("{0} Date:", SMPTerminologyProvider.TerminologySource.Inspection);

            customerRequestLayoutControlItem.CustomizationFormText = string.Format("Linked {0}", SMPTerminologyProvider.TerminologySource.CustomerRequest);
            // The label shows only the term, while the customization list shows it with a "Linked
            // " prefix, for example "Linked Request" against "Request".
            customerRequestLayoutControlItem.Text = SMPTerminologyProvider.TerminologySource.CustomerRequest;

            // Looked up by the full type name as a string, and cast with 'as' so that a wrong type
            // gives null instead of throwing.
            _bralaTroPackageDescriptor = AppToolKit.GetInstance().GetComponent("MyData.ApplicationCustomization.IMyDataPackageDescriptor") as IMyDataPackageDescriptor;
            _applicationResourceDescriptor = AppToolKit.GetInstance().GetComponent("Cysalix.Common.ApplicationCustomization.IApplicationResourceDescriptor") as IApplicationResourceDescriptor;
            // The manager is fetched the same way; a null result is not checked here.
            _myWorkManager = AppToolKit.GetInstance().GetComponent("MyData.MyWork.MyWorkManager") as MyWorkManager;

            // Each combo box is bound to a collection key under the "WorkItem" group, with the
            // keys used exactly as written, including "qualitCheckMDCB".
            defectPriorityMdComboBox.Properties.CollectionIdentifier = new ComboBoxCollectionIdentifier("WorkItem", "localPriorityFactorMDCB", true);
            causeMdComboBox.Properties.CollectionIdentifier = new ComboBoxCollectionIdentifier("WorkItem", "causeMDCB", true);
            qualityCheckMdComboBox.Properties.CollectionIdentifier = new ComboBoxCollectionIdentifier("WorkItem", "qualitCheckMDCB", true);

            // BeginUpdate/EndUpdate group the restyling so the layout control redraws its layout
            // once at the end instead of after each change.
            workItemDetailLayoutControl.BeginUpdate();
            // The read-only style is applied to this whole control at construction, before
            // SetReadOnly is ever called.
            UIHelper.SetReadOnlyControlStyle(this);
            workItemDetailLayoutControl.EndUpdate();

            // Starts as valid, so a new control does not treat the job date as invalid before any
            // date is entered.
            _isValidJobDate = true;
        }

        /// <summary>
        /// Make read only control
        /// </summary>
        public void SetReadOnly()
        {
            // Returns at once if the control is already read-only, so repeated calls do not run
            // the helper or touch the buttons again.
            if (_isReadonly)
                return;
            // The helper runs first and the three buttons are enabled after it, so whatever the
            // helper does to them, Print, OK and Send to Contact end up usable on a read-only
            // form.
            UIHelper.SetToReadOnly(this);
            printButton.Enabled = true;
            okButton.Enabled = true;
            sendToContactButton.Enabled = true;
            // The flag is set last: if the helper throws, it stays false and a later call runs the
            // whole sequence again.
            _isReadonly = true;
        }

        /// <summary>
        /// Set layout control customization disabled
        /// </summary>
        public void SetLayoutControlCustomizationDisabled()
        {
            // Once-only guard, so the helper runs at most once per control instance.
            if (_isLayoutCustomizationDisabled)
                return;
            UIHelper.SetLayoutControlCustomizationDisabled(this);
            // As in SetReadOnly, the flag is set after the helper, so an exception leaves it false
            // and the next call retries.
            _isLayoutCustomizationDisabled = true;
        }
    }
}

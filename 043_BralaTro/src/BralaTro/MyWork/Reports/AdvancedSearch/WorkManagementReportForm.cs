/*
 * Windows form that searches work-management records by asset category, binds the results to a
 * DevExpress grid and saves named report profiles. The constructors choose the record type through
 * SwitchView, either as a component or as an extra report type. An optional
 * IAdvancedSearchReportHandler adds default criteria, a title, a description and a report button.
 * Each search builds a new XPCollection on the form's unit of work from the checked categories and
 * binds it to the grid. As an IReportPlotManager the form lists profiles, flags them for plotting,
 * and loads one by checking its category, switching view, searching and raising ResultReturned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Control;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Modules;
using Cysalix.Controls.PivotTableChartIntegration;
using MyData.Components.Services;
using MyData.MyWork.Terminology;
using log4net;

namespace MyData.MyWork.Reports.AdvancedSearch
{
	public partial class WorkManagementReportForm : MyDataBaseForm, IReportPlotManager
	{
        /// <summary>
        /// Logger for the class that declares this member, resolved by reflection so the line can
        /// be copied unchanged; used for the warnings from profile updates.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
                    
        /// <summary>
        /// Raised only from searchSimpleButton_Click, and only when a handler is subscribed and a
        /// profile is current; the event args carry the result grid view and its layout path.
        /// </summary>
        public event EventHandler<PivotReportResultEventArgs> ResultReturned;
        
		/// <summary>
		/// Base constructor that every other overload chains to: it sets captions, loads saved
		/// profiles and fills the category list, but picks no record type.
		/// </summary>
		public WorkManagementReportForm(IAssetRegisterService assetRegisterService)
		{
            // Copied before InitializeComponent; the message boxes in the save and remove handlers
            // later read ApplicationName from this copy.
            _applicationResourceDescriptor = ApplicationResourceDescriptor;

            InitializeComponent();

            // Labels
            // Customer Request
            colCRID.Caption = string.Format("{0} ID",
                    SMPTerminologyProvider.TerminologySource.CustomerRequest);

            // Each caption puts the configurable term into a fixed pattern, so if the term is
            // "Request" this column reads "Request ID".
            colCustomerRequestID.Caption = string.Format("{0} ID",
                    SMPTerminologyProvider.TerminologySource.CustomerRequest);

            // Work Order
            gridColumn34.Caption = string.Format("{0} ID",
                    SMPTerminologyProvider.TerminologySource.WorkTicket);

            colWorkOrderID.Caption = string.Format("{0} ID",
                    SMPTerminologyProvider.TerminologySource.WorkTicket);

            // Work Item
            gridColumn2.Caption = string.Format("{0} ID",
                    SMPTerminologyProvider.TerminologySource.WorkTicket);

            colwoCreateTime.Caption = string.Format("{0} Create Time",
                    SMPTerminologyProvider.TerminologySource.WorkTicket);

            colBoqWorkItemID.Caption = string.Format("{0} ID",
                    SMPTerminologyProvider.TerminologySource.WorkItem);

            colWorkItemID.Caption = string.Format("{0} ID",
                    SMPTerminologyProvider.TerminologySource.WorkItem);


            // Inspection
            colInspectionDate.Caption = string.Format("{0} Date",
                    SMPTerminologyProvider.TerminologySource.Inspection);

            colWIInspectionID.Caption = string.Format("{0} ID",
                    SMPTerminologyProvider.TerminologySource.Inspection);

            colReactiveInspectionComments.Caption = string.Format("Reactive {0} Comments",
                                                                  SMPTerminologyProvider.TerminologySource.Inspection);

            colCrInspectionDate.Caption = string.Format("{0} Date",
                    SMPTerminologyProvider.TerminologySource.Inspection);

            gridColumn23.Caption = string.Format("{0} ID",
                    SMPTerminologyProvider.TerminologySource.Inspection);

            colInspectionAssetInspectionDate.Caption = string.Format("{0} Date",
                    SMPTerminologyProvider.TerminologySource.Inspection);
            
            colInInspectionDate.Caption = string.Format("{0} Start Date",
                    SMPTerminologyProvider.TerminologySource.Inspection);

            colInInspectionType.Caption = string.Format("{0} Type",
                    SMPTerminologyProvider.TerminologySource.Inspection);

            colInspectionName.Caption = string.Format("{0} Name",
                    SMPTerminologyProvider.TerminologySource.Inspection);

            colInInspectionID.Caption = string.Format("{0} ID",
                    SMPTerminologyProvider.TerminologySource.Inspection);

            colNotificationCrInspectionDate.Caption = string.Format("{0} Date",
                    SMPTerminologyProvider.TerminologySource.Inspection);

            colNotificationCrInspectionDueDate.Caption = string.Format("{0} Due Date",
                    SMPTerminologyProvider.TerminologySource.Inspection);

            colWOCustomStatus.Caption = string.Format("{0} Custom Status",
                                                      SMPTerminologyProvider.TerminologySource.WorkItem);
            // When no descriptor is set, the title stays as the designer left it.
            if (ApplicationResourceDescriptor != null)
            {
                Text = string.Format("{0} - Start Page",
                    ManagerName);
            }
            // Profiles are read once here so the profile controls have data; GetProfiles reloads
            // them on each call.
            _reportProfileManager = new CustomWorkReportProfileManager();
            _reportProfileManager.Load();

            // Load asset category
            SetStatusProcessBarMsg("Loading Assets...");
            assetCategoryCheckedListBoxControl.BeginUpdate();
            // Every category from the service becomes a list item; LoadProfile later reads each
            // item's Value as IAssetCategoryMetadata to match on table name.
            assetCategoryCheckedListBoxControl.Items.AddRange(assetRegisterService.GetAllAssetCategories().ToArray());
            assetCategoryCheckedListBoxControl.EndUpdate();
            // Kept because generateReportButton_Click asks the service for the full category list
            // again.
            _assetRegisterService = assetRegisterService;
            // The grid buttons stay disabled until a search returns at least one row, as set in
            // SetSearchResultGridControlSource.
            ToggleGridControlButtons(false);
        }

        /// <summary>
        /// Picks the advanced-report view for one component after the base setup, then finishes
        /// form setup.
        /// </summary>
        public WorkManagementReportForm(IAssetRegisterService assetRegisterService, WorkManagementComponent component)
            : this(assetRegisterService)
        {
            // Set current component
            SwitchView(component);
            InitializeReportForm();
        }

        /// <summary>
        /// Runs after the component constructor, so the handler's settings override that setup.
        /// </summary>
        public WorkManagementReportForm(IAssetRegisterService assetRegisterService, WorkManagementComponent component, IAdvancedSearchReportHandler reportHandler)
            : this(assetRegisterService, component)
        {
            // Stored so generateReportButton_Click can reach the handler; a null handler turns
            // that button into a no-op.
            _reportHandler = reportHandler;
            if (reportHandler != null)
            {
                // Default search criteria
                generateReportLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                // Applies only to the collection that exists now; a search assigns a new
                // XPCollection, so this default lasts until the first search.
                xpCollection.Criteria = reportHandler.DefaultCriteriaOperator;

                // Title
                Text = reportHandler.ReportTitle;
                // The handler's description is shown in its own layout item, which is hidden for
                // forms built without a handler.
                reportDescriptionMemoEdit.Text = reportHandler.Description;
                reportDescriptionLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                generateReportLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// Extra-report variant: selects the report type through the other SwitchView overload
        /// before the shared setup.
        /// </summary>
        public WorkManagementReportForm(IAssetRegisterService assetRegisterService, WorkManagementReportExtraType reportExtraType)
            : this(assetRegisterService)
        {
            SwitchView(reportExtraType);
            InitializeReportForm();
        }

        /// <summary>
        /// Unlike the component variant, a handler here only reveals the report button; the title,
        /// description and criteria are left as they were.
        /// </summary>
        public WorkManagementReportForm(IAssetRegisterService assetRegisterService, WorkManagementReportExtraType reportExtraType, IAdvancedSearchReportHandler reportHandler)
            : this(assetRegisterService, reportExtraType)
        {
            _reportHandler = reportHandler;
            if (reportHandler != null)
            {
                generateReportLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
        }

	    #region Implementation of IReportPlotManager

        /// <summary>
        /// Fixed key that identifies this manager to the plot integration.
        /// </summary>
        public string Type
        {
            get { return "WorkManagement"; }
        }

        public string ManagerName
        {
            get
            {
                // Read again on every access, so a change to the terminology source shows on the
                // next read.
                return SMPTerminologyProvider.TerminologySource.StrategicMaintenancePlanning;
            }
        }

        /// <summary>
        /// Reloads from storage before listing, so profiles saved elsewhere since construction are
        /// included.
        /// </summary>
        public IEnumerable<IReportProfile> GetProfiles()
        {
            _reportProfileManager.Load();
            var profiles = new List<IReportProfile>();
            foreach (var savedProfile in _reportProfileManager.Profiles)
            {
                // The as-cast keeps the manager's items typed as IReportProfile without copying
                // them.
                profiles.Add(savedProfile as IReportProfile);
            }
            return profiles;
        }

        /// <summary>
        /// Entry point for the plot manager: check the category, switch view, search and raise the
        /// result, in that order.
        /// </summary>
        public void LoadProfile(IReportProfile reportProfile, string assetCategory)
        {
            // Clears earlier checks so only the requested category is searched.
            assetCategoryCheckedListBoxControl.UnCheckAll();
            foreach (CheckedListBoxItem item in assetCategoryCheckedListBoxControl.Items)
            {
                var assetCateogry = item.Value as IAssetCategoryMetadata;
                // Exact, case-sensitive match on the table name; if nothing matches, no item is
                // checked and the search only runs when the non-asset box is ticked.
                if (assetCateogry != null && assetCateogry.DataMetadata.TableName == assetCategory)
                {
                    item.CheckState = CheckState.Checked;
                }
            }
            // Must be set before the search call, because the click handler raises ResultReturned
            // only when a current profile exists.
            _currentSelectedProfile = reportProfile as CustomWorkReportProfile;
            // The view has to change first so the search queries the entity type the profile was
            // saved for.
            SwitchView(reportProfile);
            // Calls the click handler directly, reusing its search and event-raising path.
            searchSimpleButton_Click(this, new EventArgs());
            LoadProfile(reportProfile as CustomWorkReportProfile);
        }

        /// <summary>
        /// Flags the profile for plotting and persists the flag; a profile of any other type is
        /// only logged.
        /// </summary>
        public void SelectPlotProfile(IReportProfile reportProfile)
        {
            if (reportProfile is CustomWorkReportProfile)
            {
                var profile = reportProfile as CustomWorkReportProfile;
                profile.IsPlotManagerSelected = true;
                UpdateProfile(profile);
            }
            else
            {
                Logger.Warn("The selected report profile is not a valid custom work report");
            }
        }

        /// <summary>
        /// Mirror of SelectPlotProfile: clears the plotting flag and saves.
        /// </summary>
        public void RemovePlotProfile(IReportProfile reportProfile)
        {
            if (reportProfile is CustomWorkReportProfile)
            {
                var profile = reportProfile as CustomWorkReportProfile;
                profile.IsPlotManagerSelected = false;
                UpdateProfile(profile);
            }
            else
            {
                Logger.Warn("The selected report profile is not a valid custom work report");
            }
        }

        /// <summary>
        /// Persists through the profile manager's Save; the profile argument only supplies the
        /// category and name in the warning text.
        /// </summary>
        private void UpdateProfile(CustomWorkReportProfile profile)
        {
            try
            {
                // Any exception from saving is caught and logged, so callers are not told that the
                // change was not written.
                _reportProfileManager.Save();
            }
            catch
            {
                Logger.WarnFormat("Can not update profile category: {0} name: {1}", profile.Category, profile.Name);
            }
        }

        /// <summary>
        /// Maps a profile's ReportType string to a view. For example "BOQWA" selects the
        /// BillOfQuantityWA extra report. Any string not listed leaves the current view unchanged.
        /// </summary>
        private void SwitchView(IReportProfile reportProfile)
        {
            // Plain string switch, so matching is exact and case-sensitive.
            switch (reportProfile.ReportType)
            {
                case "CustomerRequest":
                    SwitchView(WorkManagementComponent.CustomerRequest);
                    break;
                case "CustomerRequestNotification":
                    SwitchView(WorkManagementComponent.CustomerRequestNotification);
                    break;
                case "InspectionAsset":
                    SwitchView(WorkManagementComponent.InspectionAsset);
                    break;
                case "WorkOrder":
                    SwitchView(WorkManagementComponent.WorkOrder);
                    break;
                case "WorkItem":
                    SwitchView(WorkManagementComponent.WorkItem);
                    break;
                case "WorkActivity":
                    SwitchView(WorkManagementReportExtraType.WorkActivity);
                    break;
                case "BOQ":
                    SwitchView(WorkManagementReportExtraType.BillOfQuantityGeneral);
                    break;
                case "BOQWA":
                    SwitchView(WorkManagementReportExtraType.BillOfQuantityWA);
                    break;
                case "BOQASN":
                    SwitchView(WorkManagementReportExtraType.BillOfQuantityASN);
                    break;
                default:
                    break;
            }
        }

	    #endregion

        #region Events

        /// <summary>
        /// Sets the starting enabled state of the controls from the category list's selected
        /// indices or the non-asset checkbox.
        /// </summary>
        private void WorkManagementReportForm_Load(object sender, EventArgs e)
        {
            ToggleFormControls(assetCategoryCheckedListBoxControl.SelectedIndices.Count != 0 || showNonAssetRecordCheckEdit.Checked);
        }

        /// <summary>
        /// Runs a search and, when a subscriber and a current profile exist, hands the grid view
        /// and its layout path to the subscriber.
        /// </summary>
        private void searchSimpleButton_Click(object sender, EventArgs e)
        {
            SetStatusProcessBarMsg("Searching...");
            SetSearchResultGridControlSource();
            if (ResultReturned != null && _currentSelectedProfile != null)
            {
                // Wraps the live grid view, so the subscriber sees the rows just loaded.
                var profile = new PivotChartReportProfile
                                  {
                                      GridView =
                                          searchResultGridControl.MainView as GridView
                                  };
                // Only reached when a handler is subscribed to ResultReturned and a profile was
                // chosen; a search without a profile returns no result to the handler.
                // LoadProfile(IReportProfile, string) sets the profile before it calls this handler.
                var layoutFilePath = new StringBuilder(_reportProfileManager.GetReportTypePath(_currentSelectedProfile.ReportType));

                // file name
                layoutFilePath.Append(_currentSelectedProfile.Title);
                // The directory text from GetReportTypePath is followed directly by the title,
                // with no separator or extension added here.
                profile.LayoutPrefixPath = layoutFilePath.ToString();

                // The saved layout is restored only if the file exists; otherwise the grid keeps
                // its current layout and the event is still raised.
                if (System.IO.File.Exists(layoutFilePath.ToString()))
                {
                    searchResultGridControl.MainView.RestoreLayoutFromXml(layoutFilePath.ToString());
                }
                ResultReturned(this, new PivotReportResultEventArgs(profile));
            }
        }
        
        /// <summary>
        /// Copies the criteria built in the filter control onto the grid it is bound to.
        /// </summary>
        private void applyFilterButton_Click(object sender, EventArgs e)
        {
            gridControlFilterControl.ApplyFilter();
            SetStatusProcessBarMsg("Filter criteria applied");
        }

        /// <summary>
        /// BeginUpdate and EndUpdate wrap the loop so the list repaints once instead of once per
        /// item.
        /// </summary>
        private void selectAllButton_Click(object sender, EventArgs e)
        {
            assetCategoryCheckedListBoxControl.BeginUpdate();
            for (int idx = 0; idx < assetCategoryCheckedListBoxControl.Items.Count; idx++)
            {
                assetCategoryCheckedListBoxControl.SetItemChecked(idx, true);
            }
            assetCategoryCheckedListBoxControl.EndUpdate();
        }

        private void selectNoneButton_Click(object sender, EventArgs e)
        {
            assetCategoryCheckedListBoxControl.BeginUpdate();
            for (int idx = 0; idx < assetCategoryCheckedListBoxControl.Items.Count; idx++)
            {
                assetCategoryCheckedListBoxControl.SetItemChecked(idx, false);
            }
            assetCategoryCheckedListBoxControl.EndUpdate();
        }

        /// <summary>
        /// Controls are enabled while at least one category is checked or non-asset records are
        /// requested.
        /// </summary>
        private void assetCategoryCheckedListBoxControl_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            ToggleFormControls(assetCategoryCheckedListBoxControl.CheckedItemsCount != 0 || showNonAssetRecordCheckEdit.Checked);            
        }
        
        /// <summary>
        /// Opens the grid's column chooser; the direct cast throws if MainView is anything other
        /// than a GridView.
        /// </summary>
        private void columnCustomizationSimpleButton_Click(object sender, EventArgs e)
        {
            if (searchResultGridControl.MainView != null)
            {
                ((GridView) searchResultGridControl.MainView).ShowCustomization();
            }
        }

        /// <summary>
        /// Full-screen mode hides the category picker, the filter editor and the apply-filter
        /// button so the grid gets the space; the layout is recalculated once, at EndUpdate.
        /// </summary>
        private void fullScreenViewCheckItem_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            workManagmenetReportFormLayoutControl.BeginUpdate();
            if (fullScreenViewCheckItem.Checked)
            {
                selectAssetCategoryControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                setFilterControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciApplyFilter.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
            {
                selectAssetCategoryControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                setFilterControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciApplyFilter.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            workManagmenetReportFormLayoutControl.EndUpdate();
        }

        /// <summary>
        /// Validates the name typed in the profile box, asks before overwriting a profile with the
        /// same name, then hands the profile to SaveProfile.
        /// </summary>
        private void saveProfileButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string validateMessage;

            // Check to see whether the report profile name has been specified.
            if (profileNameEditItem.EditValue == null || string.IsNullOrEmpty(profileNameEditItem.EditValue.ToString()))
            {
                // Only null and empty are rejected, so a name made only of spaces gets through.
                validateMessage = "The profile can not be blank";

                XtraMessageBox.Show(this, validateMessage, "Invalidate value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                SetStatusProcessBarMsg(validateMessage);
                return;
            }

            SetStatusProcessBarMsg("Saving the report profile...");

            // Update profile.
            var title = profileNameEditItem.EditValue.ToString();

            // Built only to look for a matching entry in the combo box, so the profile type's own
            // equality decides what counts as the same name.
            var profile = new CustomWorkReportProfile
                              {
                                  Title = title,
                                  ReportType = _currentReportType
                              };

            // Another profile having the same name
            int index = profileListComboBox.Items.IndexOf(profile);
            // The dialog offers only Yes or No, so one of the two branches below always runs.
            if (index != -1)
            {
                var warningMsg = new StringBuilder();
                warningMsg.Append('"');
                warningMsg.Append(title);
                warningMsg.Append('"');
                warningMsg.Append(" profile already exists. Do you want to overwrite it?");
                var dialogResult = MessageBox.Show(this, warningMsg.ToString(), _applicationResourceDescriptor.ApplicationName,
                                                     MessageBoxButtons.
                                                         YesNo,
                                                     MessageBoxIcon.
                                                         Question);

                if (dialogResult == DialogResult.Yes)
                {
                    // On Yes the existing object from the combo box is reused, so other lists that
                    // hold that object see the changes.
                    profile = (CustomWorkReportProfile)profileListComboBox.Items[index];
                }
                else if (dialogResult == DialogResult.No)
                {
                    SetStatusProcessBarMsg("Operation cancelled");
                    return;
                }
            }
            else
            {
                // Create new profile.
                profile = new CustomWorkReportProfile();
            }
            
            // Save
            if (profile != null)
            {
                SaveProfile(profile);

                SetStatusProcessBarMsg("Profile saved");
            }
        }

        /// <summary>
        /// Removes the profile chosen in the bar editor from storage, restoring the in-memory lists
        /// if saving fails.
        /// </summary>
        private void removeProfileButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show(this, "Please click OK to confirm removing report profile", "Confirm removing profile", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            // Cancel aborts before any state changes; OK continues.
            if (result == DialogResult.Cancel)
            {
                return;
            }
            SetStatusProcessBarMsg("Removing selected profile...");
            var profile = profileListBarEditItem.EditValue as CustomWorkReportProfile;
            if (profile == null)
            {
                SetStatusProcessBarMsg("No profile selected");
                return;
            }
            // Removed from both lists before saving so the saved state no longer includes the
            // profile.
            _reportProfileManager.Profiles.Remove(profile);
            _currentReportProfileList.Remove(profile);

            try
            {
                _reportProfileManager.Save();
                // The combo box item is removed only after a successful save, so it never
                // disappears for a removal that failed.
                profileListComboBox.Items.Remove(profile);

                // Show default profile
                LoadDefaultProfile();

                // Status
                SetStatusProcessBarMsg("Selected profile removed");
            }
            catch (Exception ex)
            {
                // Puts the profile back in both lists so memory matches storage again; re-adding
                // appends it, so its position may change.
                _reportProfileManager.Profiles.Add(profile);
                _currentReportProfileList.Add(profile);
                MessageBox.Show(this, ex.Message, _applicationResourceDescriptor.ApplicationName,
                                                     MessageBoxButtons.
                                                         OK,
                                                     MessageBoxIcon.
                                                         Hand);
                SetStatusProcessBarMsg("Invalidated operation");
            }
        }

        /// <summary>
        /// Loads the profile chosen in the bar editor; the search runs before the profile is
        /// applied, and no ResultReturned event is raised on this path.
        /// </summary>
        private void loadProfileButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetStatusProcessBarMsg("Loading the selected profile...");
            // The type test also covers null; the null check is kept for clarity.
            if (profileListBarEditItem.EditValue == null || !(profileListBarEditItem.EditValue is CustomWorkReportProfile))
            {
                XtraMessageBox.Show(this,
                    "There is no profile selected or the selected profile is an invalidated profile.",
                    "Invalidated profile", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                SetStatusProcessBarMsg("Invalidated operation");
                return;
            }
            // Initialize search operation
            SetSearchResultGridControlSource();
            // Becomes the current profile, so later searches from the search button raise
            // ResultReturned for it.
            _currentSelectedProfile = profileListBarEditItem.EditValue as CustomWorkReportProfile;

            LoadProfile(_currentSelectedProfile);

            SetStatusProcessBarMsg("The selected profile loaded");
        }

        /// <summary>
        /// Load and remove are enabled only while the bar editor holds a value; the type of that
        /// value is checked later, at load time.
        /// </summary>
        private void profileListComboBox_EditValueChanged(object sender, EventArgs e)
        {
            var profile = profileListBarEditItem.EditValue;
            loadProfileButtonItem.Enabled = profile != null;
            removeProfileButtonItem.Enabled = profile != null;
        }

        /// <summary>
        /// Opens the handler's report preview for the current collection, choosing the criteria by
        /// report type.
        /// </summary>
        private void generateReportButton_Click(object sender, EventArgs e)
        {
            if (_reportHandler == null)
            {
                return;
            }

            var filter = new WorkItemListReportFilter();

            // Select category criteria
            if (assetCategoryCheckedListBoxControl.CheckedIndices.Count > 0 || showNonAssetRecordCheckEdit.Checked)
            {
                filter.SetSelectAssetCateogryFilter(assetCategoryCheckedListBoxControl);
            }

            // OR group with one equality per known category, so categories A and B give
            // AssetCategory = 'A' Or AssetCategory = 'B'.
            var groupCriteriaOperator = new GroupOperator(GroupOperatorType.Or);

            // Reads every category from the service, not only the checked ones.
            foreach (IAssetCategoryMetadata assetCategoryMetadata in _assetRegisterService.GetAllAssetCategories())
            {
                groupCriteriaOperator.Operands.Add(CriteriaOperator.Parse("AssetCategory = ?", assetCategoryMetadata.DataMetadata.TableName));
            }

            // The WorkActivity report is filtered only by category; every other view passes the
            // grid's active filter. The collection is the one from the latest search, or from
            // construction if no search has run.
            _reportHandler.ShowReportPreview(this, xpCollection, _currentExtraReportType == WorkManagementReportExtraType.WorkActivity ? groupCriteriaOperator : ((GridView)searchResultGridControl.MainView).ActiveFilterCriteria);
        }

        #endregion

        /// <summary>
        /// Shared search step: builds the category filter, binds a new collection of the current
        /// type and updates the grid buttons and status bar.
        /// </summary>
        private void SetSearchResultGridControlSource()
        {
            // With no category checked and non-asset records not requested, nothing is searched
            // and the previous results stay bound.
            if (assetCategoryCheckedListBoxControl.CheckedIndices.Count > 0 || showNonAssetRecordCheckEdit.Checked)
            {
                var filter = new WorkItemListReportFilter();

                // Select category criteria
                filter.SetSelectAssetCateogryFilter(assetCategoryCheckedListBoxControl);

                // The constructor used decides whether the component or the extra-report switch
                // picks the entity type.
                if (!_isExtraReport)
                {
                    SetGridControlDataSourceForAdvancedReport(filter);
                }
                else
                {
                    SetGridControlDataSourceForExtraReport(filter);
                }

                // Only the date is shown, with no time of day.
                SetStatusProcessBarMsg(string.Format("Search operation performed on: {0}", DateTime.Now.ToShortDateString()));

                // The grid buttons are enabled only when the new collection has at least one row.
                ToggleGridControlButtons(xpCollection.Count > 0);
            }
            else
            {
                SetStatusProcessBarMsg("No asset category selected");
            }

        }

        /// <summary>
        /// Creates a collection of the entity type for the current component on the form's unit of
        /// work, filtered by the criteria built from the category filter.
        /// </summary>
        private void SetGridControlDataSourceForAdvancedReport(WorkItemListReportFilter filter)
        {
            // A component not listed creates nothing new, so the previous collection is bound
            // again.
            switch (_currentComponent)
            {
                case WorkManagementComponent.WorkItem:
                    xpCollection = new XPCollection(unitOfWork, typeof(WorkItem), GenerateAssetsCriteriaOperator(filter));
                    break;
                case WorkManagementComponent.CustomerRequest:
                    xpCollection = new XPCollection(unitOfWork, typeof(CustomerRequest), GenerateAssetsCriteriaOperator(filter));
                    break;
                case WorkManagementComponent.CustomerRequestNotification:
                    xpCollection = new XPCollection(unitOfWork, typeof(CustomerNotification), GenerateAssetsCriteriaOperator(filter));
                    break;
                case WorkManagementComponent.Inspection:
                    xpCollection = new XPCollection(unitOfWork, typeof(Inspection), GenerateAssetsCriteriaOperator(filter));
                    break;
                case WorkManagementComponent.InspectionAsset:
                    xpCollection = new XPCollection(unitOfWork, typeof(InspectionsAssets), GenerateAssetsCriteriaOperator(filter));
                    break;
                case WorkManagementComponent.WorkOrder:
                    xpCollection = new XPCollection(unitOfWork, typeof(WorkOrder), GenerateAssetsCriteriaOperator(filter));
                    break;
            }

            // Binding the new collection replaces whatever rows the grid showed before.
            searchResultGridControl.DataSource = xpCollection;
        }

        /// <summary>
        /// Extra-report counterpart of the method above, switching on the extra report type.
        /// </summary>
        private void SetGridControlDataSourceForExtraReport(WorkItemListReportFilter filter)
        {
            switch (_currentExtraReportType)
            {
                case WorkManagementReportExtraType.WorkActivity:
                    xpCollection = new XPCollection(unitOfWork, typeof(WorkActivity), GenerateAssetsCriteriaOperator(filter));
                    // Work activities are post-processed through
                    // UpdateWorkActivityDataSourceValues before the grid is bound to them.
                    UpdateWorkActivityDataSourceValues(xpCollection);
                    break;
                case WorkManagementReportExtraType.BillOfQuantityGeneral:
                case WorkManagementReportExtraType.BillOfQuantityASN:
                case WorkManagementReportExtraType.BillOfQuantityWA:
                    // All three bill-of-quantity variants query the same entity with the same
                    // criteria; this method does not tell them apart.
                    xpCollection = new XPCollection(unitOfWork, typeof(BillOfQuantityItemEntry), GenerateAssetsCriteriaOperator(filter));
                    break;
            }

            searchResultGridControl.DataSource = xpCollection;
        }

        /// <summary>
        /// Same enabling rule as the category check handler, re-evaluated when the non-asset box
        /// changes.
        /// </summary>
        private void showNonAssetRecordCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            ToggleFormControls(assetCategoryCheckedListBoxControl.CheckedItemsCount != 0 || showNonAssetRecordCheckEdit.Checked);
    	}
	}
}

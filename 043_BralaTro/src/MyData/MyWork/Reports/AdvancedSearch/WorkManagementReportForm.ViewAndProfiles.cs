/*
 * Builds the asset-category filter for the advanced search, switches the result grid between
 * per-component and extra report views, and manages saved layout profiles for the current report
 * type. Each SwitchView overload sets _currentComponent or _currentExtraReportType, the
 * _isExtraReport flag and the _currentReportType string. GenerateAssetsCriteriaOperator,
 * LoadProfileItems, LoadProfile and SaveProfile all read that state, so a view must be switched
 * before any of them run. Profiles are kept by _reportProfileManager, and each profile's grid
 * layout is stored as an XML file whose path is the report type path followed by the profile
 * title. InitializeReportForm fills the profile list, selects the first matching profile and then
 * calls the profile combo's change handler directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Cysalix.Common.ApplicationCustomization;
using Cysalix.Controls.PivotTableChartIntegration;
using DevExpress.Data.Filtering;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.Components.Control;
using MyData.Components.Services;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Modules;
using MyData.MyWork.Terminology;
using DevExpress.Xpo;

namespace MyData.MyWork.Reports.AdvancedSearch
{
    public partial class WorkManagementReportForm : MyDataBaseForm, IReportPlotManager
    {
        /// <summary>
        /// Returns an OR group with one operand per selected asset category, plus a "no asset"
        /// operand when that option applies, wrapped in an AND with the handler's default criteria
        /// when a handler exists. For example, a WorkOrder view with two categories and the option
        /// checked gives Or(Asset is null, Asset.AssetCategory = t1, Asset.AssetCategory = t2).
        /// </summary>
        private CriteriaOperator GenerateAssetsCriteriaOperator(IWorkManagementReportFilter filter)
        {
            // OR lets a record match if it falls in any selected category or, where enabled, has
            // no asset at all.
            var retValue = new GroupOperator(GroupOperatorType.Or);

            if (!_isExtraReport)
            {
                // Only WorkOrder, CustomerRequest, CustomerRequestNotification and Inspection use
                // this flag, and these include the views where SwitchView shows the checkbox;
                // WorkItem and InspectionAsset ignore it.
                bool tempShowNotAssetRecord = showNonAssetRecordCheckEdit.Checked;
                string filterValuePattern = null;

                switch (_currentComponent)
                {
                    case WorkManagementComponent.WorkItem:
                        filterValuePattern = "AttachedAsset.AssetCategory = ?";
                        break;
                    case WorkManagementComponent.WorkOrder:
                        if (tempShowNotAssetRecord)
                        {
                            // A work order holds a single Asset reference, so "no asset" is a null
                            // test rather than a collection count.
                            retValue.Operands.Add(new NullOperator("Asset"));
                        }
                        filterValuePattern = "Asset.AssetCategory = ?";
                        break;
                    case WorkManagementComponent.CustomerRequest:
                        if (tempShowNotAssetRecord)
                        {
                            // Customer requests hold an Assets collection, so "no asset" means the
                            // collection is empty.
                            retValue.Operands.Add(CriteriaOperator.Parse("Assets.Count() = 0"));
                        }
                        // In DevExpress criteria syntax, a bracketed condition on a collection is
                        // an existence test, so a request matches if any of its assets is in the
                        // category.
                        filterValuePattern = "Assets[AssetCategory = ?]";
                        break;
                    case WorkManagementComponent.CustomerRequestNotification:
                        if (tempShowNotAssetRecord)
                        {
                            retValue.Operands.Add(CriteriaOperator.Parse("CustomerRequest.Assets.Count() = 0"));
                        }
                        filterValuePattern = "CustomerRequest.Assets[AssetCategory = ?]";
                        break;
                    case WorkManagementComponent.Inspection:
                        if (tempShowNotAssetRecord)
                        {
                            retValue.Operands.Add(CriteriaOperator.Parse("Assets.Count() = 0"));
                        }
                        filterValuePattern = "Assets[Assets.AssetCategory = ?]";
                        break;
                    case WorkManagementComponent.InspectionAsset:
                        filterValuePattern = "Assets.AssetCategory = ?";
                        break;
                }

                // Each selected category adds its own operand, and its table name fills the ?
                // parameter of the pattern chosen above.
                foreach (IAssetCategoryMetadata item in filter.SelectedAssetCategories)
                {
                    retValue.Operands.Add(
                        CriteriaOperator.Parse(filterValuePattern, item.DataMetadata.TableName));
                }
            }
            else
            {
                string filterValuePattern = null;
                // Extra reports offer no "no asset" option, so only category operands are added
                // here.
                WorkManagementReportExtraType tempWorkManagementReportExtraType = _currentExtraReportType;
                switch (tempWorkManagementReportExtraType)
                {
                    case WorkManagementReportExtraType.WorkActivity:
                        filterValuePattern = "AssetCategory = ?";
                        break;
                    // The three bill-of-quantity variants share one pattern that walks from the
                    // entry through its bill of quantity, work item and work order to the order's
                    // asset.
                    case WorkManagementReportExtraType.BillOfQuantityGeneral:
                    case WorkManagementReportExtraType.BillOfQuantityASN:
                    case WorkManagementReportExtraType.BillOfQuantityWA:
                        filterValuePattern = "BillOfQuantity.WorkItem.WorkOrder.Asset.AssetCategory = ?";
                        break;
                }

                foreach (IAssetCategoryMetadata item in filter.SelectedAssetCategories)
                {
                    retValue.Operands.Add(
                        CriteriaOperator.Parse(filterValuePattern, item.DataMetadata.TableName));
                }
            }

            // The handler's default criteria are ANDed in, so a result must satisfy both those
            // criteria and the category group.
            if (_reportHandler != null)
            {
                GroupOperator tmpResult = new GroupOperator(GroupOperatorType.And);
                tmpResult.Operands.Add(_reportHandler.DefaultCriteriaOperator);
                tmpResult.Operands.Add(retValue);

                return tmpResult;
            }

            return retValue;
        }

        /// <summary>
        /// Points the grid at the view for a main component and rebinds xpCollection as its data
        /// source. The "no asset" checkbox is shown only for WorkOrder, CustomerRequest and
        /// CustomerRequestNotification, all of which add a "no asset" operand in
        /// GenerateAssetsCriteriaOperator.
        /// </summary>
        private void SwitchView(WorkManagementComponent workManagementComponent)
        {
            _currentComponent = workManagementComponent;
            _isExtraReport = false;

            switch (workManagementComponent)
            {
                case WorkManagementComponent.WorkItem:
                    searchResultGridControl.MainView = workItemGridView;
                    searchResultGridControl.DataSource = xpCollection;
                    Text = string.Format("{0} Advanced Report Form", SMPTerminologyProvider.TerminologySource.WorkItem);
                    // This string is saved as a profile's ReportType, selects the profile folder
                    // path, and must match the literals compared in LoadProfileItems.
                    _currentReportType = "WorkItem";
                    showNonAssetRecordsLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    break;

                case WorkManagementComponent.CustomerRequest:
                    searchResultGridControl.MainView = customerRequestGridView;
                    searchResultGridControl.DataSource = xpCollection;
                    _currentReportType = "CustomerRequest";
                    Text = string.Format("{0} Advanced Report Form", SMPTerminologyProvider.TerminologySource.CustomerRequest);
                    showNonAssetRecordsLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    break;

                case WorkManagementComponent.CustomerRequestNotification:
                    searchResultGridControl.MainView = crNotificationsGridView;
                    searchResultGridControl.DataSource = xpCollection;
                    _currentReportType = "CustomerRequestNotification";
                    Text = string.Format("{0} Notifications Advanced Report Form", SMPTerminologyProvider.TerminologySource.CustomerRequest);
                    showNonAssetRecordsLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    break;

                case WorkManagementComponent.InspectionAsset:
                    searchResultGridControl.MainView = inspectionGridView;
                    searchResultGridControl.DataSource = xpCollection;
                    _currentReportType = "InspectionAsset";
                    Text = string.Format("{0} Assets Advanced Report Form", SMPTerminologyProvider.TerminologySource.Inspection);
                    showNonAssetRecordsLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    break;

                case WorkManagementComponent.WorkOrder:
                    searchResultGridControl.MainView = workOrderGridView;
                    searchResultGridControl.DataSource = xpCollection;
                    _currentReportType = "WorkOrder";
                    // The work order title uses the WorkTicket term from the terminology source.
                    Text = string.Format("{0} Advanced Report Form", SMPTerminologyProvider.TerminologySource.WorkTicket);
                    showNonAssetRecordsLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    break;
            }
        }

        /// <summary>
        /// Unlike the component overload, this overload leaves DataSource unchanged. The three
        /// bill-of-quantity types share one grid view but use different report type strings, so
        /// each keeps its own profiles and layout files.
        /// </summary>
        private void SwitchView(WorkManagementReportExtraType reportExtraType)
        {
            _currentExtraReportType = reportExtraType;
            _isExtraReport = true;

            switch (reportExtraType)
            {
                case WorkManagementReportExtraType.WorkActivity:
                    searchResultGridControl.MainView = workActivityGridView;
                    Text = "Work Activity Advanced Report Form";
                    _currentReportType = "WorkActivity";
                    showNonAssetRecordsLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    break;

                case WorkManagementReportExtraType.BillOfQuantityGeneral:
                    _currentReportType = "BOQ";
                    searchResultGridControl.MainView = billOfQuantityEntryGridView;
                    Text = "Bill Of Quantity Detail Report Form";
                    showNonAssetRecordsLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    break;

                case WorkManagementReportExtraType.BillOfQuantityASN:
                    _currentReportType = "BOQASN";
                    searchResultGridControl.MainView = billOfQuantityEntryGridView;
                    Text = "Bill Of Quantity Detail Report Form (Additional Service Number)";
                    showNonAssetRecordsLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    break;

                case WorkManagementReportExtraType.BillOfQuantityWA:
                    _currentReportType = "BOQWA";
                    searchResultGridControl.MainView = billOfQuantityEntryGridView;
                    Text = "Bill Of Quantity Detail Report Form (Work Activity)";
                    showNonAssetRecordsLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    break;
            }
        }

        /// <summary>
        /// The profile list is created before LoadProfileItems clears and fills it. Then the first
        /// matching profile is selected, and the change handler is called directly, so its work
        /// runs even when the selected value does not change.
        /// </summary>
        private void InitializeReportForm()
        {
            _currentReportProfileList = new List<CustomWorkReportProfile>();
            SetStatusProcessBarMsg("Loading Report Profiles...");
            LoadProfileItems();
            LoadDefaultProfile();
            profileListComboBox_EditValueChanged(profileListComboBox, new System.EventArgs());
            SetStatusProcessBarMsg(string.Empty);
            SetStatusProcessBarMsg("Please select asset categories and perform Search.");
        }

        /// <summary>
        /// Uses the report type path plus the profile title twice: without an extension as the
        /// chart layout prefix, and with ".xml" as the grid layout file. For a type path P and the
        /// title Monthly, the prefix is PMonthly and the file is PMonthly.xml. If the file is
        /// missing, the current layout stays as it is.
        /// </summary>
        private void LoadProfile(CustomWorkReportProfile profile)
        {
            var tempSB = new StringBuilder(_reportProfileManager.GetReportTypePath(_currentReportType));
            tempSB.Append(profile.Title);

            var tempLayoutPath = new StringBuilder(tempSB.ToString());
            tempSB.Append(".xml");
            chartGeneralOptionsButton1.LayoutPrefixPath = tempLayoutPath.ToString();

            if (File.Exists(tempSB.ToString()))
            {
                searchResultGridControl.MainView.RestoreLayoutFromXml(tempSB.ToString());
            }
        }

        /// <summary>
        /// Takes the title from the name editor, which must hold a non-null value because this step
        /// runs before the try block. A profile not yet known to the manager is added to both the
        /// manager and the filtered list before saving.
        /// </summary>
        private void SaveProfile(CustomWorkReportProfile profile)
        {
            profile.Title = profileNameEditItem.EditValue.ToString();
            profile.ReportType = _currentReportType;

            // If Save throws below, a new profile has already been added to both lists but not yet
            // to the combo.
            bool isNew = !_reportProfileManager.Profiles.Contains(profile);
            if (isNew)
            {
                _reportProfileManager.Profiles.Add(profile);
                _currentReportProfileList.Add(profile);
            }

            try
            {
                // The profile list is saved first, then the grid layout is written to the same
                // type path, title and ".xml" path that LoadProfile reads.
                _reportProfileManager.Save();

                var tempPath = new StringBuilder(_reportProfileManager.GetReportTypePath(_currentReportType));
                tempPath.Append(profile.Title);
                tempPath.Append(".xml");
                searchResultGridControl.MainView.SaveLayoutToXml(tempPath.ToString());

                if (isNew)
                {
                    // Only new profiles are added to the combo, so saving an existing profile
                    // again does not create a duplicate entry.
                    profileListComboBox.Items.Add(profile);
                }

                // Selecting the saved profile in the bar editor makes it the active choice.
                profileListBarEditItem.EditValue = profile;
            }
            catch (Exception exception)
            {
                // Any error from saving the list or writing the layout is shown to the user under
                // the application name and is not rethrown.
                MessageBox.Show(this, exception.Message, _applicationResourceDescriptor.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds the combo and _currentReportProfileList from the manager, keeping only profiles
        /// whose ReportType matches the current view. BeginUpdate and EndUpdate wrap the rebuild so
        /// the combo's changes are made as one batch.
        /// </summary>
        private void LoadProfileItems()
        {
            profileListComboBox.BeginUpdate();
            profileListComboBox.Items.Clear();
            _currentReportProfileList.Clear();
            // Sorting the manager's list in place makes both filtered lists follow the sorted
            // order, so index 0 is the first matching profile in that order.
            _reportProfileManager.Profiles.Sort();

            foreach (CustomWorkReportProfile profile in _reportProfileManager.Profiles)
            {
                // The component and extra types map to the same literals that SwitchView stores in
                // _currentReportType. For example, an extra report of type BillOfQuantityASN keeps
                // only profiles whose ReportType is "BOQASN". A new report type needs an entry
                // both here and in SwitchView.
                bool isSameComponent = (!_isExtraReport && ((_currentComponent == WorkManagementComponent.WorkItem && profile.ReportType == "WorkItem")
                    || (_currentComponent == WorkManagementComponent.CustomerRequest && profile.ReportType == "CustomerRequest")
                    || (_currentComponent == WorkManagementComponent.InspectionAsset && profile.ReportType == "InspectionAsset")
                    || (_currentComponent == WorkManagementComponent.WorkOrder && profile.ReportType == "WorkOrder")
                    || (_currentComponent == WorkManagementComponent.CustomerRequestNotification && profile.ReportType == "CustomerRequestNotification")))
                    || (_isExtraReport && ((_currentExtraReportType == WorkManagementReportExtraType.WorkActivity && profile.ReportType == "WorkActivity")
                    || (_currentExtraReportType == WorkManagementReportExtraType.BillOfQuantityGeneral && profile.ReportType == "BOQ")
                    || (_currentExtraReportType == WorkManagementReportExtraType.BillOfQuantityASN && profile.ReportType == "BOQASN")
                    || (_currentExtraReportType == WorkManagementReportExtraType.BillOfQuantityWA && profile.ReportType == "BOQWA")));

                if (isSameComponent)
                {
                    profileListComboBox.Items.Add(profile);
                    _currentReportProfileList.Add(profile);
                }
            }

            profileListComboBox.EndUpdate();
        }

        /// <summary>
        /// Selects the first matching profile, if there is one, and resets the name editor to "New
        /// Report" in every case.
        /// </summary>
        public void LoadDefaultProfile()
        {
            profileListComboBox.BeginUpdate();
            // The count is read from the combo but the index is taken from
            // _currentReportProfileList; LoadProfileItems adds to both together, so their counts
            // match.
            if (profileListComboBox.Items.Count > 0)
            {
                profileListBarEditItem.EditValue = _currentReportProfileList[0];
            }

            profileListComboBox.EndUpdate();
            profileNameEditItem.EditValue = "New Report";
        }

        private void SetStatusProcessBarMsg(string msg)
        {

            this.statusBarItem.Caption = null;
            this.statusBarItem.Caption = msg;
        }

        /// <summary>
        /// Fills each activity's AssetCategoryDisplayName by looking up its AssetCategory
        /// identifier. The chained access needs the lookup to return a category for every activity
        /// in the collection.
        /// </summary>
        private void UpdateWorkActivityDataSourceValues(XPCollection collection)
        {
            foreach (WorkActivity activity in collection)
            {
                activity.AssetCategoryDisplayName =
                    _assetRegisterService.GetAssetCategoryByIdentifier(activity.AssetCategory).UIMetadata.DisplayName;
            }
        }

        /// <summary>
        /// Enables or disables the report generation, export/preview and pivot controls together,
        /// through the controls hosted by their layout items.
        /// </summary>
        private void ToggleGridControlButtons(bool isEnabled)
        {
            generateReportLayoutControlItem.Control.Enabled = isEnabled;
            lciExportAndPreview.Control.Enabled = isEnabled;
            lciPivotReport.Control.Enabled = isEnabled;
        }

        private void ToggleFormControls(bool isEnabled)
        {
            // The search and apply-filter buttons are set together in one chained assignment.
            searchSimpleButton.Enabled = applyFilterButton.Enabled = isEnabled;

            // Every bar item except statusBarItem is toggled, so the status bar item is left as it
            // is.
            foreach (BarItem item in barManager.Items.Cast<BarItem>().Where(item => item != statusBarItem))
            {
                item.Enabled = isEnabled;
            }
        }

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components and may be null; base.Dispose runs
            // whether or not disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose
    }
}

/*
 * Builds the inspection form setup screen. Picking an asset category loads that category's
 * checklists into the list box and its work activities into the lookup. Selecting one checklist
 * binds its defect groups, and their defect items, into a master-detail grid. The row focused in
 * that grid decides which linked work activities show below it. Every add, rename, remove, default
 * or link action commits its session at once. The constructor attaches the category handler before
 * it sets the index, so the first category loads while the form opens.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraReports.UI;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.Components.Control;
using MyData.Components.Services;
using MyData.MyWork.Entity.XPO;
using Cysalix.Data.Database.XPO.Entity;
using DevExpress.XtraPrinting;
using MyData.MyWork.Properties;
using MyData.MyWork.Terminology;
using MyData.MyWork.Reports.Checklist;

namespace MyData.MyWork.Controls
{
    /// <summary>
    /// Form for Maintain the default check list for the work
    /// </summary>
    public partial class CheckListForm : MyDataBaseForm
    {
        /// <summary>
        /// Checklists whose AssetCategory matches the chosen category, sorted by Name, held in the
        /// UnitOfWork made for that category. Adding, removing, renaming and setting the default
        /// all commit through this collection's Session.
        /// </summary>
        private XPCollection<Checklist> _checklistXpCollection;
        /// <summary>
        /// Work activities matched by the same AssetCategory criterion but held in a separate
        /// UnitOfWork; it is the lookup's data source. Linking re-fetches the chosen activity by
        /// key into the defect item's own session, because XPO objects cannot be mixed across
        /// sessions.
        /// </summary>
        private XPCollection<WorkActivity> _currentWorkActivityCollection;
        /// <summary>
        /// TableName of the chosen category's metadata, or null when no category is chosen. It is
        /// the filter value for both collections, it is stamped on new checklists, and it scopes
        /// the defect-type uniqueness query.
        /// </summary>
        private string _assetCategoryName;
        /// <summary>
        /// The checklist selected in the list box when exactly one is selected, otherwise null; the
        /// preview report is built from it.
        /// </summary>
        private Checklist _currentSelectedChecklist;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="assetRegisterService">An asset register service to load list of asset categories</param>
        public CheckListForm(IAssetRegisterService assetRegisterService)
        {
            // Must run first, because it creates every control the following lines use.
            InitializeComponent();
            // Takes the word for "inspection" from the terminology provider instead of using the
            // designer's fixed title.
            Text = string.Format("{0} Form Setup", SMPTerminologyProvider.TerminologySource.Inspection);
            // Populate the combo box with asset categories
            assetCategoryComboBoxEdit.Properties.BeginUpdate();
            assetCategoryComboBoxEdit.Properties.Items.Clear();
            assetCategoryComboBoxEdit.Properties.Items.AddRange(assetRegisterService.GetAllAssetCategories().ToArray());
            // Attached before the index is assigned, so the assignments below run the handler and
            // load the first category.
            assetCategoryComboBoxEdit.SelectedIndexChanged += assetCategoryComboBoxEdit_SelectedIndexChanged;
            // Going through -1 makes the step to 0 a real change, so SelectedIndexChanged fires
            // for index 0.
            assetCategoryComboBoxEdit.SelectedIndex = -1;
            assetCategoryComboBoxEdit.SelectedIndex = 0;
            assetCategoryComboBoxEdit.Properties.EndUpdate();

            // Collapsing either expander panel puts back the button that opened it. For example,
            // collapsing "Add New" hides that group (Never) and shows the Add New button again,
            // the reverse of openAddNewItemGroupButton_Click. Expanding is not handled here.
            layoutControl1.GroupExpandChanged += (sender, e) =>
                {
                    if (e.Group.Name == addNewDefectItemControlGroup.Name &&
                        !e.Group.Expanded)
                    {
                        openAddNewItemButtonLayoutControlItem.Visibility = LayoutVisibility.Always;
                        addNewDefectItemControlGroup.Visibility = LayoutVisibility.Never;
                    }

                    if (e.Group.Name == linkWorkActivityLayoutControlGroup.Name &&
                        !e.Group.Expanded)
                    {
                        linkWorkActivityButtonLayoutControlItem.Visibility = LayoutVisibility.Always;
                        linkWorkActivityLayoutControlGroup.Visibility = LayoutVisibility.Never;
                    }
                };
        }

        private void assetCategoryComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With nothing selected, the name becomes null and both collections are filtered with
            // a null AssetCategory value.
            if (assetCategoryComboBoxEdit.SelectedItem != null)
                _assetCategoryName = ((IAssetCategoryMetadata)assetCategoryComboBoxEdit.EditValue).DataMetadata.TableName;
            else
                _assetCategoryName = null;

            // Each category switch starts a new UnitOfWork, so the checklists, groups and items
            // edited afterwards belong to this session.
            var instanceQuery = new UnitOfWork();
            // Filter the check list with only the checklist for this asset category
            var typeCriteria = CriteriaOperator.Parse("AssetCategory = ?", _assetCategoryName);

            // Sort the collection in ascending order
            var sortBy = new SortProperty("Name", DevExpress.Xpo.DB.SortingDirection.Ascending);
            _checklistXpCollection = new XPCollection<Checklist>(instanceQuery, typeCriteria, sortBy);
            checkListImageListBoxControl.BeginUpdate();
            checkListImageListBoxControl.DataSource = _checklistXpCollection;
            checkListImageListBoxControl.DisplayMember = "Name";
            // Rows are keyed by Oid. ImageIndexMember picks each row's icon from imageCollection
            // using the checklist's IsDefault value.
            checkListImageListBoxControl.ValueMember = "Oid";
            checkListImageListBoxControl.ImageIndexMember = "IsDefault";
            checkListImageListBoxControl.EndUpdate();

            // Sort the Work Activity collection in ascending order of Work Activity ID
            var sortWorkActivityByActivityName = new SortProperty("WorkActivityID", DevExpress.Xpo.DB.SortingDirection.Ascending);
            // Reuses the checklist criterion, so WorkActivity is filtered on its own AssetCategory
            // property with the same table name.
            _currentWorkActivityCollection = new XPCollection<WorkActivity>(new UnitOfWork(), typeCriteria, sortWorkActivityByActivityName);
            workActivityListLookUpEdit.Properties.BeginUpdate();
            workActivityListLookUpEdit.Properties.DataSource = _currentWorkActivityCollection;
            workActivityListLookUpEdit.Properties.EndUpdate();

            // The list-box handler is attached only after the list has its data source.
            checkListImageListBoxControl.SelectedIndexChanged += checkListImageListBoxControl_SelectedIndexChanged;
            checkListImageListBoxControl.BeginUpdate();
            // Called directly so the buttons, the defect grid and the group combo match the newly
            // loaded list straight away.
            checkListImageListBoxControl_SelectedIndexChanged(this, new EventArgs());
            checkListImageListBoxControl.EndUpdate();
        }

        private void checkListImageListBoxControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Requires exactly one selected checklist; zero selected items disables the remove,
            // rename and default buttons.
            bool selected = checkListImageListBoxControl.SelectedItems.Count == 1;
            removeCheckListButton.Enabled = selected;
            renameCheckListButton.Enabled = selected;
            setDefaultButton.Enabled = selected;
            checkListImageListBoxControl.Enabled = selected;

            if (selected == true)
            {
                _currentSelectedChecklist = checkListImageListBoxControl.SelectedItem as Checklist;
                // Binding to the same collection as the list box, with DataMember "DefectGroups",
                // makes the grid show the groups of the checklist that is current in their shared
                // binding context, which is the one selected in the list box.
                defectItemGridControl.DataSource = checkListImageListBoxControl.DataSource;
                defectItemGridControl.DataMember = "DefectGroups";
                // Expands every group row in the master view so its DefectItems level
                // (defectItemGridView) shows without a click.
                for (int i = 0; i < defectGroupGridView.RowCount; i++)
                {
                    defectGroupGridView.ExpandMasterRow(i);
                }
            }
            else
            {
                _currentSelectedChecklist = null;
                defectItemGridControl.DataSource = null;
            }
            // Runs in both branches, so the group combo empties when no single checklist is
            // selected.
            FillAddNewDefectGroupComboBox();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void addCheckListButton_Click(object sender, EventArgs e)
        {
            string newName = null;
            // NewValue is read only on OK; if the dialog is cancelled, newName stays null and
            // nothing is added.
            using (var inputDialog = new CheckListNameEditor(CheckListNameEditorType.AddChecklist, null))
            {
                var dialogResult = inputDialog.ShowDialog(this);
                if (dialogResult == DialogResult.OK)
                {
                    newName = inputDialog.NewValue;
                }

                inputDialog.Close();
            }

            if (newName != null)
            {
                // Compares names case-insensitively through ToUpper, so "Roads" and "ROADS" count
                // as the same checklist.
                if (_checklistXpCollection.Any(checkList => checkList.Name.ToUpper() == newName.ToUpper()))
                {
                    XtraMessageBox.Show(this, "The checklist with the same name is already existed.", "Checklist Existed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Reloads the checklists from the data store before leaving.
                    _checklistXpCollection.Reload();
                    return;
                }
                // Created in the collection's own session, so the single commit below persists it.
                var newCheckList = new Checklist((_checklistXpCollection.Session as UnitOfWork), newName);
                // Stamps the new checklist with the current category so that the category filter
                // finds it.
                newCheckList.AssetCategory = _assetCategoryName;
                _checklistXpCollection.Add(newCheckList);
                _checklistXpCollection.Session.CommitTransaction();
            }
        }

        private void removeCheckListButton_Click(object sender, EventArgs e)
        {
            var selectedCheckList = checkListImageListBoxControl.SelectedItem as Checklist;
            if (selectedCheckList == null) return;
            // Asks for confirmation only when the checklist has defect groups; an empty checklist
            // is deleted without a prompt.
            if (selectedCheckList.DefectGroups.Count > 0)
            {
                var dialogResult = XtraMessageBox.Show(this,
                                                       "This checklist has been assigned with Defects. Do you want to remove it?", "Warning",
                                                       MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (dialogResult == DialogResult.Cancel) return;
            }
            // Delete marks the object for removal in the session; the commit on the next line
            // writes it.
            selectedCheckList.Delete();
            _checklistXpCollection.Session.CommitTransaction();
        }

        private void renameCheckListButton_Click(object sender, EventArgs e)
        {
            var selectedCheckList = checkListImageListBoxControl.SelectedItem as Checklist;
            if (selectedCheckList == null) return;
            string newName = null;
            using (var inputDialog = new CheckListNameEditor(CheckListNameEditorType.RenameCheckList, selectedCheckList.Name))
            {
                var dialogResult = inputDialog.ShowDialog(this);
                if (dialogResult == DialogResult.OK)
                {
                    newName = inputDialog.NewValue;
                }

                inputDialog.Close();
            }

            if (newName != null)
            {
                // This check is case-sensitive and includes the selected checklist itself. For
                // example, renaming "A" to "A" shows the duplicate message, while renaming "A" to
                // "a" passes.
                if (_checklistXpCollection.Any(checkList => checkList.Name == newName))
                {
                    XtraMessageBox.Show(this, "The check list with the same name is already existed.", "Check List Existed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                selectedCheckList.Name = newName;
                _checklistXpCollection.Session.CommitTransaction();
            }
        }

        private void setDefaultButton_Click(object sender, EventArgs e)
        {
            var selectedCheckList = checkListImageListBoxControl.SelectedItem as Checklist;
            if (selectedCheckList == null) return;
            // Sets IsDefault on the selected checklist and clears it on every other checklist in
            // the category, so each category ends with one default.
            foreach (Checklist checkList in _checklistXpCollection)
            {
                if (checkList.Equals(selectedCheckList))
                {
                    // If the selected checklist is already the default, the method returns without
                    // committing.
                    if (checkList.IsDefault) return;
                    checkList.IsDefault = true;
                }
                else
                    checkList.IsDefault = false;
            }
            // A single commit writes every changed IsDefault flag together.
            _checklistXpCollection.Session.CommitTransaction();
        }

        #region Check list Item collection control logic.

        private void openAddNewItemGroupButton_Click(object sender, EventArgs e)
        {
            // The Add New and Link Work Activity panels exclude each other: this hides the link
            // panel and shows its opener button again.
            linkWorkActivityLayoutControlGroup.Visibility = LayoutVisibility.OnlyInCustomization;
            linkWorkActivityButtonLayoutControlItem.Visibility = LayoutVisibility.Always;
            
            addNewDefectItemControlGroup.Visibility = LayoutVisibility.Always;
            openAddNewItemButtonLayoutControlItem.Visibility = LayoutVisibility.Never;
            // Expanding the group here also means a later collapse reaches the GroupExpandChanged
            // handler set up in the constructor.
            addNewDefectItemControlGroup.Expanded = true;
        }

        private void linkWorkActivityButton_Click(object sender, EventArgs e)
        {
            // Mirror of openAddNewItemGroupButton_Click: it hides the Add New panel and opens the
            // link panel.
            addNewDefectItemControlGroup.Visibility = LayoutVisibility.OnlyInCustomization;
            openAddNewItemButtonLayoutControlItem.Visibility = LayoutVisibility.Always;

            linkWorkActivityLayoutControlGroup.Visibility = LayoutVisibility.Always;
            linkWorkActivityButtonLayoutControlItem.Visibility = LayoutVisibility.Never;
            linkWorkActivityLayoutControlGroup.Expanded = true;
        }

        private void defectItemGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Both grid views' FocusedRowChanged events are wired to this handler, so focusing
            // either a group or an item refreshes the linked-activity grid.
            FilterWorkActivity();
        }

        private void renameItemOrGroupButton_Click(object sender, EventArgs e)
        {
            var currentView = defectItemGridControl.FocusedView;
            // The master view has no SourceView, so it means a group is focused. Detail views the
            // grid creates are clones whose SourceView is the defectItemGridView pattern, which
            // means an item is focused.
            if (currentView.SourceView == null &&
                currentView.Equals(defectGroupGridView))
            {
                OpenRenameGroupName();
                return;
            }
            if (currentView.SourceView.Equals(defectItemGridView))
            {
                OpenRenameDefectItemName();
            }
        }

        private void removeItemOrGroupButton_Click(object sender, EventArgs e)
        {
            var currentView = defectItemGridControl.FocusedView;
            // Same dispatch as renaming: the master view removes a group, a detail clone removes
            // an item.
            if (currentView.SourceView == null &&
                currentView.Equals(defectGroupGridView))
            {
                RemoveDefectGroup();
                return;
            }
            if (currentView.SourceView.Equals(defectItemGridView))
            {
                RemoveDefectItem();
            }
        }

        private void itemNameMemoEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The Add button is enabled only when the memo holds non-empty text.
            bool editValueIsNotEmpty = itemNameMemoEdit.EditValue != null &&
                                       !string.IsNullOrEmpty(itemNameMemoEdit.Text);

            addNewItemButton.Enabled = editValueIsNotEmpty;
        }

        private void addNewItemButton_Click(object sender, EventArgs e)
        {
            var selectedCheckList = checkListImageListBoxControl.SelectedItem as Checklist;
            if (selectedCheckList == null) return;
            // This is a DefectGroup when the user picked an existing group, or a string when they
            // typed a new group name. If it is null, neither branch below runs and nothing is
            // added.
            var currentSelectedDefectGroup = addNewDefectGroupComboBoxGroup.SelectedItem;

            if (itemNameMemoEdit.EditValue == null ||
                string.IsNullOrEmpty(itemNameMemoEdit.EditValue.ToString()))
            {
                XtraMessageBox.Show(this, "Please input the description of the defect item.", "Invalidated value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The name is trimmed before the uniqueness check and before saving, so "  Crack " is
            // stored as "Crack".
            var newDefectItemName = itemNameMemoEdit.EditValue.ToString().Trim();
            // IsDefectTypeExisted shows its own warning when the name is already taken within the
            // category.
            if (!IsDefectTypeExisted(newDefectItemName))
            {
                if (currentSelectedDefectGroup is DefectGroup)
                {
                    var currentDefectGroup = currentSelectedDefectGroup as DefectGroup;
                    // Created in the checklist's UnitOfWork so the item shares a session with the
                    // group it joins.
                    var newDefectItem = new ChecklistDefectItem(selectedCheckList.UnitOfWork);
                    newDefectItem.Name = newDefectItemName;
                    currentDefectGroup.DefectItems.Add(newDefectItem);
                    currentDefectGroup.Save();
                    currentDefectGroup.Session.CommitTransaction();
                    // Clearing the memo also disables Add through
                    // itemNameMemoEdit_EditValueChanged.
                    itemNameMemoEdit.EditValue = null;
                    return;
                }

                if (currentSelectedDefectGroup is string)
                {
                    // A typed group name creates a new group in the checklist, and the first item
                    // is placed in it.
                    var newDefectGroup = new DefectGroup(selectedCheckList.UnitOfWork);
                    newDefectGroup.Name = currentSelectedDefectGroup.ToString();
                    selectedCheckList.DefectGroups.Add(newDefectGroup);
                    var newDefectItem = new ChecklistDefectItem(selectedCheckList.UnitOfWork);
                    newDefectItem.Name = newDefectItemName;
                    newDefectGroup.DefectItems.Add(newDefectItem);
                    selectedCheckList.Save();
                    selectedCheckList.Session.CommitTransaction();
                    itemNameMemoEdit.EditValue = null;
                    // Refills the combo with the new group and selects it, so the next item added
                    // goes into that group.
                    FillAddNewDefectGroupComboBox();
                    addNewDefectGroupComboBoxGroup.SelectedItem = newDefectGroup;
                }
            }
        }

        #endregion

        private void workActivityListLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            SetLinkDefectItemWorkActivityButton();
        }

        private void addDefectItemWorkActivityLinkButton_Click(object sender, EventArgs e)
        {
            if (workActivityListLookUpEdit.EditValue == null) return;
            // Maps the lookup's WorkActivityID value back to its WorkActivity row.
            var selectedWorkActivity = workActivityListLookUpEdit.Properties.GetDataSourceRowByKeyValue(workActivityListLookUpEdit.EditValue) as WorkActivity;
            if (selectedWorkActivity == null) return;
            var gridView = defectItemGridControl.FocusedView as GridView;
            if (gridView == null) return;
            // When the master group view is focused, the focused row is a DefectGroup, so the cast
            // yields null and nothing is linked.
            var selectedDefectItem = gridView.GetFocusedRow() as ChecklistDefectItem;
            if (selectedDefectItem != null)
            {
                // The lookup's activity lives in another UnitOfWork, so it is fetched by Oid into
                // the defect item's session before it is added.
                var currentSelectedWorkActivity = selectedDefectItem.Session.GetObjectByKey<WorkActivity>(selectedWorkActivity.Oid);
                selectedDefectItem.PlanningWorkActivites.Add(currentSelectedWorkActivity);
                // Each link is added to both the planning list and the actual list.
                selectedDefectItem.ActualWorkActivites.Add(currentSelectedWorkActivity);
                selectedDefectItem.Save();
                selectedDefectItem.Session.CommitTransaction();
            }
        }

        private void defectItemGridControl_FocusedViewChanged(object sender, ViewFocusEventArgs e)
        {
            // With no focused view, only the link Add button is disabled.
            if (e.View == null)
            {
                addDefectItemWorkActivityLinkButton.Enabled = false;
                return;
            }
            // Rename, remove and the link opener need exactly one selected row in the newly
            // focused view, whether it is the group view or an item view.
            bool oneRowSelected = (e.View as DevExpress.XtraGrid.Views.Grid.GridView).SelectedRowsCount == 1;
            renameItemOrGroupButton.Enabled = oneRowSelected;
            removeItemOrGroupButton.Enabled = oneRowSelected;
            linkWorkActivityButton.Enabled = oneRowSelected;

            SetLinkDefectItemWorkActivityButton();
            FilterWorkActivity();
        }

        private void removeWorkActivityLinkButton_Click(object sender, EventArgs e)
        {
            var gridView = defectItemGridControl.FocusedView as GridView;
            if (gridView == null) return;
            var selectedDefectItem = gridView.GetFocusedRow() as ChecklistDefectItem;
            if (selectedDefectItem != null)
            {
                // The activity to unlink is the row focused in the planned-activity grid; it is
                // removed from both the planning list and the actual list.
                var selectedPlannedWorkActivity = plannedDefectItemWorkActivityGridView.GetFocusedRow() as WorkActivity;
                if (selectedPlannedWorkActivity != null)
                {
                    selectedDefectItem.PlanningWorkActivites.Remove(selectedPlannedWorkActivity);
                    selectedDefectItem.ActualWorkActivites.Remove(selectedPlannedWorkActivity);
                    selectedDefectItem.Save();
                    selectedDefectItem.Session.CommitTransaction();

                }
            }
        }

        private void importChecklistButton_Click(object sender, EventArgs e)
        {
            var checklistImportForm = new ChecklistImportForm();
            // Shown modally with this form as owner.
            checklistImportForm.ShowDialog(this);
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Builds the report from the checklist selected when the button is clicked and opens
            // its print preview.
            var report = new ChecklistReport(_currentSelectedChecklist);
            report.ShowPreview();
        }

        #region Supporting procedures
        private void FillAddNewDefectGroupComboBox()
        {
            addNewDefectGroupComboBoxGroup.Properties.BeginUpdate();
            addNewDefectGroupComboBoxGroup.Properties.Items.Clear();
            // The combo is cleared before the early return, so it stays empty when no single
            // checklist is selected.
            addNewDefectGroupComboBoxGroup.Properties.EndUpdate();

            // Reset the add new item control
            var selectedCheckList = checkListImageListBoxControl.SelectedItem as Checklist;
            if (selectedCheckList == null) return;

            addNewDefectGroupComboBoxGroup.Properties.BeginUpdate();
            // The items are the checklist's DefectGroup objects, which is why
            // addNewItemButton_Click can tell a picked group from typed text.
            addNewDefectGroupComboBoxGroup.Properties.Items.AddRange(selectedCheckList.DefectGroups);
            addNewDefectGroupComboBoxGroup.Properties.EndUpdate();
        }

        private void SetLinkDefectItemWorkActivityButton()
        {
            // A non-null SourceView means a detail (defect item) view is focused. Linking also
            // needs an activity chosen in the lookup.
            var addButtonEnabled = defectItemGridControl.FocusedView.SourceView != null &&
                                   workActivityListLookUpEdit.EditValue != null;

            addDefectItemWorkActivityLinkButton.Enabled = addButtonEnabled;
        }

        private void FilterWorkActivity()
        {
            // Cleared first, so the grid shows nothing when a group, or no row, is focused.
            plannedDefectItemWorkActivityGridControl.DataSource = null;
            var gridView = defectItemGridControl.FocusedView as GridView;
            if (gridView == null) return;
            var selectedDefectItem = gridView.GetFocusedRow() as ChecklistDefectItem;
            if (selectedDefectItem != null)
            {
                plannedDefectItemWorkActivityGridControl.DataSource = selectedDefectItem.PlanningWorkActivites;
            }
        }

        private void RemoveDefectGroup()
        {
            // Reads the master view's focused row, so this acts on a group even when called with a
            // group row focused.
            var selectedDefectGroup = defectGroupGridView.GetRow(defectGroupGridView.FocusedRowHandle) as DefectGroup;
            if (selectedDefectGroup == null) return;
            selectedDefectGroup.Delete();
            selectedDefectGroup.Session.CommitTransaction();
        }

        private void RemoveDefectItem()
        {
            var gridView = defectItemGridControl.FocusedView as GridView;
            if (gridView == null) return;

            var selectedDefectItem = gridView.GetFocusedRow() as ChecklistDefectItem;

            if (selectedDefectItem == null) return;
            selectedDefectItem.Delete();
            selectedDefectItem.Session.CommitTransaction();
        }

        private void OpenRenameDefectItemName()
        {
            var gridView = defectItemGridControl.FocusedView as GridView;
            if (gridView == null) return;

            var selectedDefectItem = gridView.GetFocusedRow() as ChecklistDefectItem;
            // Only a ChecklistDefectItem row can be renamed; a null result leaves the method at
            // once.
            if (selectedDefectItem == null) return;

            //Open Input Dialog
            var inputDialog = new CheckListNameEditor(CheckListNameEditorType.RenameDefectItem, selectedDefectItem.Name);
            string newName = null;
            var dialogResult = inputDialog.ShowDialog(this);
            if (dialogResult == DialogResult.OK)
            {
                newName = inputDialog.NewValue;
            }
            inputDialog.Close();

            if (newName == null) return;

            // The check also matches the item itself. For example, renaming "Crack" to "CRACK" is
            // rejected, because UPPER("Crack") equals "CRACK".
            if (IsDefectTypeExisted(newName)) return;

            selectedDefectItem.Name = newName;
            selectedDefectItem.Save();
            selectedDefectItem.Session.CommitTransaction();
        }

        /// <summary>
        /// Check if the newly added defect type is unique within the asset category
        /// </summary>
        private bool IsDefectTypeExisted(string defectTypeName)
        {
            // Compares names case-insensitively across every checklist in the category by walking
            // DefectGroup.Checklist.AssetCategory. For example, input "crack" becomes "CRACK" and
            // matches a stored "Crack".
            var filterCriteria = CriteriaOperator.Parse("DefectGroup.Checklist.AssetCategory = ? AND UPPER(Name) = ?", _assetCategoryName, defectTypeName.ToUpper());
            // Queries through a new UnitOfWork, so only committed defect items are found.
            var xpCollection = new XPCollection<ChecklistDefectItem>(new UnitOfWork(),
                                                                             filterCriteria);
            if (xpCollection.Count > 0)
            {
                XtraMessageBox.Show(this, "The Defect Type must be unique within an asset category. ",
                                    "Defect Type Existed",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return true;
            }
            return false;
        }

        private void OpenRenameGroupName()
        {
            var selectedDefectGroup = defectGroupGridView.GetRow(defectGroupGridView.FocusedRowHandle) as DefectGroup;
            if (selectedDefectGroup == null) return;

            //Open Input Dialog
            var inputDialog = new CheckListNameEditor(CheckListNameEditorType.RenameDefectGroup, selectedDefectGroup.Name);
            string newName = null;
            var dialogResult = inputDialog.ShowDialog(this);
            if (dialogResult == DialogResult.OK)
            {
                newName = inputDialog.NewValue;
            }
            inputDialog.Close();

            // The checklist is read after the dialog closes; without one, the method returns
            // before saving anything.
            var selectedChecklist = checkListImageListBoxControl.SelectedItem as Checklist;

            if (selectedChecklist == null) return;

            if (newName != null)
            {
                // Verify if the new name is existed
                var criteria = CriteriaOperator.Parse("Name = ?", newName);
                // Searches only this checklist's groups for the new name, so groups in other
                // checklists never trigger a merge.
                var duplicateGroup = new XPCollection<DefectGroup>(selectedChecklist.DefectGroups, criteria, true);
                // Excludes the group being renamed, so keeping its own name does not count as a
                // duplicate.
                var targetGroup = duplicateGroup.FirstOrDefault(group => !group.Equals(selectedDefectGroup));
                if (targetGroup != null)
                {
                    // The name is existed, do you want to merge with the existed group?
                    var dialogResult1 = XtraMessageBox.Show(this, "The group is already existed, do you want to merge them?",
                                                           "Group Existed", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult1 == DialogResult.No)
                        return;

                    // merging the current group to the old group.
                    // Merging moves every item of the renamed group into the existing group with
                    // that name, then deletes the renamed group.
                    foreach (ChecklistDefectItem groupDefectItem in selectedDefectGroup.DefectItems.ToList())
                    {
                        // Adding an item to the target's association collection reassigns the
                        // item's group and takes it out of the source collection. This is why the
                        // loop walks a ToList copy.
                        targetGroup.DefectItems.Add(groupDefectItem);
                        targetGroup.Save();
                    }
                    selectedDefectGroup.Delete();
                }
                else
                {
                    selectedDefectGroup.Name = newName;
                }
            }
            // Save and commit run even when the dialog was cancelled; in that case nothing in this
            // method has changed.
            selectedChecklist.Save();
            selectedChecklist.Session.CommitTransaction();
        }

        #endregion

        private void addNewDefectItemControlGroup_Click(object sender, EventArgs e)
        {
            
        }
    }
}

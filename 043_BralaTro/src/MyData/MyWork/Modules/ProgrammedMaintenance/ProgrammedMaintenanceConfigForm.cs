/*
 * Lets the user pick an asset category, then a program group of that category, then a maintenance
 * program in that group, and edit the program's name, description, group, work activity, mode,
 * filter string and aggregate conditions. Control flows down a chain of handlers: a category
 * change sets criteria on the group and work-activity collections and calls the group focus
 * handler by hand, which binds the programs grid to the group's programs and calls the program
 * focus handler by hand, which rebinds the editors to the focused program. All persistent objects
 * live in the one unitOfWork1 session, so every CommitTransaction or CommitChanges call writes
 * whatever is pending in it. Before focus moves off a program, ValidateCurrentProgram offers to
 * save or discard its pending edits.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.Components.Services;
using MyData.Metadata;
using MyData.MyWork.Entity.XPO;
using log4net;

namespace MyData.MyWork.Modules.ProgrammedMaintenance
{
    public partial class ProgrammedMaintenanceConfigForm : MyData.Components.Control.MyDataBaseForm
    {
        /// <summary>
        /// Used only to log a failed group removal.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(ProgrammedMaintenanceConfigForm));

        /// <summary>
        /// Builds the designer controls only, so the category list stays empty and
        /// workActivityCollection stays null; the service overload is the one that loads data.
        /// </summary>
        public ProgrammedMaintenanceConfigForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the designer setup through this() first, then swaps the work activity lookup onto a
        /// typed collection in the same unitOfWork1 session; groupWorkActivityLookUpEdit keeps the
        /// designer's collection.
        /// </summary>
        public ProgrammedMaintenanceConfigForm(IAssetRegisterService assetRegisterService)
            : this()
        {
            #region Initialize Data
            workActivityCollection = new DevExpress.Xpo.XPCollection<MyData.MyWork.Entity.XPO.WorkActivity>(this.unitOfWork1);
            // A single-space category, the same criterion the designer collection uses, until a
            // category selection replaces it.
            workActivityCollection.Criteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("AssetCategory = ?", " ");
            workActivityLookUpEdit.Properties.DataSource = workActivityCollection;

            // Batches the additions so the list repaints once.
            assetCategoryListBoxControl.BeginUpdate();
            assetCategoryListBoxControl.Items.AddRange(assetRegisterService.GetAllAssetCategories().ToArray());
            assetCategoryListBoxControl.EndUpdate();

            if (assetCategoryListBoxControl != null && assetCategoryListBoxControl.ItemCount > 0)
            {
                // Selecting the first category raises SelectedIndexChanged, which loads that
                // category's groups, work activities and list editors.
                assetCategoryListBoxControl.SelectedIndex = 0;
            }
            #endregion
        }

        /// <summary>
        /// Set from the category list; null when the selected item is not an
        /// IAssetCategoryMetadata.
        /// </summary>
        private IAssetCategoryMetadata currentMetaData;
        private readonly DevExpress.Xpo.XPCollection<MyData.MyWork.Entity.XPO.WorkActivity> workActivityCollection;
        /// <summary>
        /// Follows the focused row of the group grid.
        /// </summary>
        private MaintenanceProgramGroup currentProgramGroup;
        /// <summary>
        /// Follows the focused row of the programs grid, and is also reset by the group handler,
        /// program removal and duplication.
        /// </summary>
        private MaintenanceProgram currentProgram;
        /// <summary>
        /// True only while removeGroupButton_Click deletes a group, so ValidateCurrentProgram shows
        /// no save prompt during that time.
        /// </summary>
        private bool _isremoveProgramGroup = false;

        /// <summary>
        /// Select item index changed event handler for the asset category list control.
        /// </summary>
        private void assetCategoryListBoxControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentMetaData = this.assetCategoryListBoxControl.SelectedItem as IAssetCategoryMetadata;
            if (currentMetaData != null)
            {
                // Groups and work activities are matched on the table name of the category's data
                // metadata, so one criterion serves both collections.
                CriteriaOperator c = CriteriaOperator.Parse("AssetCategory = ?", currentMetaData.DataMetadata.TableName);

                // Unhooked so the criteria change does not run the handler while the collection
                // reloads; it is then run once by hand with previous handle -1.
                programGroupGridView.FocusedRowChanged -= programGroupGridView_FocusedRowChanged;
                programGroupsXpCollection.Criteria = c;
                workActivityCollection.Criteria = c;
                programGroupGridView.FocusedRowChanged += programGroupGridView_FocusedRowChanged;
                programGroupGridView_FocusedRowChanged(programGroupGridView, new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs(-1, 0));

                // Adding a group needs currentMetaData, which the add handler passes on without a
                // null check.
                addGroupButton.Enabled = true;
            }
            else
            {
                addGroupButton.Enabled = false;
            }

            // Runs for a null category too, which just empties the list and field editors.
            SetMDListAggregateEditors();
        }

        private void SaveCurrentProgram()
        {
            // Save marks the program, but CommitTransaction writes every pending change in
            // unitOfWork1, such as an edited group filter string.
            currentProgram.Save();
            unitOfWork1.CommitTransaction();
        }

        private void addNewProgramButton_Click(object sender, EventArgs e)
        {
            AddNewProgram();
        }

        /// <summary>
        /// Returns null when no category is selected; otherwise the grid creates the row through
        /// its bound collection and the new focused object gets the category's table name.
        /// </summary>
        private MaintenanceProgram AddNewProgram()
        {
            if (currentMetaData == null)
            {
                return null;
            }

            programsGridView.AddNewRow();
            MaintenanceProgram newProgram = programsGridView.GetFocusedRow() as MaintenanceProgram;
            if (newProgram != null)
                newProgram.AssetCategory = currentMetaData.DataMetadata.TableName;
            // Moves the cursor to the Name editor so the user can type the new program's name at
            // once.
            programDetailTextEdit.Focus();
            return newProgram;
        }

        private void addGroupButton_Click(object sender, EventArgs e)
        {
            using (AddNewProgramGroupDetailForm addGroupForm = new AddNewProgramGroupDetailForm(currentMetaData.Identifier))
            {
                DialogResult result = addGroupForm.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    // Reload is needed to show the group the dialog created.
                    programGroupsXpCollection.Reload();
                }
            }
        }

        private void removeProgramButton_Click(object sender, EventArgs e)
        {
            // Unhooked so the delete does not re-enter the focus handler; the handler is run once
            // by hand afterwards with the row that now has focus.
            programsGridView.FocusedRowChanged -= programsGridView_FocusedRowChanged;
            if (currentProgram != null)
            {
                currentProgram.Delete();
                unitOfWork1.CommitTransaction();
                // Cleared before the handler runs so ValidateCurrentProgram does not offer to save
                // the deleted object.
                currentProgram = null;                
            }

            programsGridView.FocusedRowChanged += programsGridView_FocusedRowChanged;
            programsGridView_FocusedRowChanged(programsGridView, new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs(-1, programsGridView.FocusedRowHandle));
        }

        private void saveProgramButton_Click(object sender, EventArgs e)
        {
            // Needs both a program and a group; after the commit both the group and its program
            // list are reloaded so the two grids show stored values.
            if (currentProgram != null && currentProgramGroup != null)
            {
                SaveCurrentProgram();
                this.currentProgramGroup.Reload();
                this.currentProgramGroup.MaintenancePrograms.Reload();

                this.programGroupGridView.RefreshData();
                this.programsGridView.RefreshData();
            }
        }

        private void resetProgramButton_Click(object sender, EventArgs e)
        {
            if (currentProgram != null)
            {
                // Reload reads the stored values back and drops unsaved edits to this program
                // only.
                currentProgram.Reload();
            }
        }

        private void configureFilterStringButton_Click(object sender, EventArgs e)
        {
            if (currentMetaData != null && currentProgram != null)
            {
                ProgrammedMaintenanceFilterStringConfigForm form = new ProgrammedMaintenanceFilterStringConfigForm(currentMetaData, currentProgram.FilterString);
                DialogResult result = form.ShowDialog(this);
                // Only a Yes result applies the new string; it stays uncommitted until the program
                // is saved. The label is refreshed either way.
                if (result == DialogResult.Yes)
                {
                    currentProgram.FilterString = form.FilterString;
                }
                UpdateProgramFilterStringLabelText();
            }
        }

        private void UpdateProgramFilterStringLabelText()
        {
            // The label only tells whether a string exists, never its content.
            if (currentProgram == null || string.IsNullOrEmpty(currentProgram.FilterString))
            {
                filterStringLabelControl.Text = "No filter string set";
            }
            else
            {
                filterStringLabelControl.Text = "Filter string has been set";
            }
        }

        private void UpdateGroupFilterStringLabelText()
        {
            if (currentProgramGroup == null || string.IsNullOrEmpty(currentProgramGroup.FilterString))
            {
                groupFilterSTringLabelControl.Text = "No filter string set";
            }
            else
            {
                groupFilterSTringLabelControl.Text = "Filter string has been set";
            }
        }

        /// <summary>
        /// Both radio editors share RadioGroupIndex 0, so only the Once editor raises this event:
        /// checked means Once, unchecked means Repeat. It also fires when the program focus handler
        /// sets Checked, which writes the same mode back.
        /// </summary>
        private void programModeCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (currentProgram == null)
            {
                return;
            }

            currentProgram.ProgramMode = (modeOnceCheckEdit.Checked ? ProgramMode.Once : ProgramMode.Repeat);
        }

        private void SetMDListAggregateEditors()
        {
            this.mdListComboBoxEdit.Properties.BeginUpdate();

            // The selection is cleared before the items so no stale index survives the refill.
            this.mdListComboBoxEdit.SelectedIndex = -1;
            this.mdListComboBoxEdit.Properties.Items.Clear();
            if (this.currentMetaData != null)
            {
                foreach (var md in this.currentMetaData.GetAllMDListMetaData())
                {
                    // Display names are the only keys; later lookups use FirstOrDefault on them,
                    // so with duplicate names the first entry wins.
                    this.mdListComboBoxEdit.Properties.Items.Add(md.UIMetadata.DisplayName);
                }
            }

            this.mdListComboBoxEdit.Properties.EndUpdate();

            if (this.currentMetaData != null && this.mdListComboBoxEdit.Properties.Items.Count > 0)
            {
                // Selecting the first list raises mdListComboBoxEdit_SelectedIndexChanged, which
                // fills the field editor.
                this.mdListComboBoxEdit.SelectedIndex = 0;
            }
        }

        private void mdListComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.fieldComboBoxEdit.Properties.BeginUpdate();

            this.fieldComboBoxEdit.SelectedIndex = -1;
            this.fieldComboBoxEdit.Properties.Items.Clear();
            // An index other than -1 only arises after SetMDListAggregateEditors filled the list,
            // which requires currentMetaData.
            if (this.mdListComboBoxEdit.SelectedIndex != -1)
            {
                IFieldItem[] fields = null;
                IMetadata solutionMetaData = this.currentMetaData.GetAllMDListMetaData().FirstOrDefault(m => m.UIMetadata.DisplayName == this.mdListComboBoxEdit.Text);
                if (solutionMetaData != null)
                {
                    fields = solutionMetaData.DataMetadata.Fields.ToArray();
                }

                if (fields != null)
                {
                    foreach (var field in fields)
                    {
                        // Internal fields, fields without a description and the parentName and
                        // parentID fields are left out; the items are IFieldItem objects, read
                        // back as EditValue when a condition is added.
                        if (!field.IsInternal &&
                            !string.IsNullOrEmpty(field.Description) &&
                            field.RefName != "parentName" &&
                            field.RefName != "parentID")
                        {
                            this.fieldComboBoxEdit.Properties.Items.Add(field);
                        }
                    }
                }
            }

            this.fieldComboBoxEdit.Properties.EndUpdate();
        }

        private void fieldComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (currentProgram == null)
            {
                this.addAggregateConditionButton.Enabled = false;
                return;
            }
            else
            {
                // Adding a condition needs both a current program and a chosen field.
                this.addAggregateConditionButton.Enabled = fieldComboBoxEdit.SelectedIndex == -1 ? false : true;
            }
        }

        private void addAggregateConditionButton_Click(object sender, EventArgs e)
        {
            if (this.fieldComboBoxEdit.EditValue == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, "Please select a field", "Field not selected", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (this.valueTextEdit.EditValue == null || string.IsNullOrEmpty(valueTextEdit.Text))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, "Value can not be blank. Please fill in an appropriate value", "No value inputed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            double comparedValue;
            try
            {
                comparedValue = Convert.ToDouble(this.valueTextEdit.EditValue);
            }
            catch (Exception)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, "Value can not be blank. Please fill in an appropriate value", "No value inputed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The condition is created in unitOfWork1 before the list lookup, so it belongs to the
            // same session the program is committed through.
            MaintenanceProgramAggregateFilter condition = new MaintenanceProgramAggregateFilter(this.unitOfWork1);

            IMetadata pMetaData = this.currentMetaData.GetAllMDListMetaData().FirstOrDefault(m => m.UIMetadata.DisplayName == this.mdListComboBoxEdit.Text);
            if (pMetaData == null)
            {
                return;
            }
            string tableName = pMetaData.DataMetadata.TableName;
            condition.TableName = tableName;

            StringBuilder databaseCriteriaBuilder = new StringBuilder();
            StringBuilder displayValueBuilder = new StringBuilder();

            var field = this.fieldComboBoxEdit.EditValue as IFieldItem;

            StringBuilder comparedValueBuilder = new StringBuilder();
            // The operator editor disables free text, so its text is one of the four listed items,
            // each mapped to its comparison sign.
            switch (this.operatorComboBoxEdit.Text)
            {
                case "is less than":
                    comparedValueBuilder.Append(" < ");
                    break;
                case "is less than or equal to":
                    comparedValueBuilder.Append(" <= ");
                    break;
                case "is greater than":
                    comparedValueBuilder.Append(" > ");
                    break;
                case "is greater than or equal to":
                    comparedValueBuilder.Append(" >= ");
                    break;                    
            }
            // Invariant culture keeps a '.' decimal point in the stored criteria whatever the
            // user's locale.
            comparedValueBuilder.Append(comparedValue.ToString(CultureInfo.InvariantCulture));


            string criteriaformat = "{0}([{1}].[{2}])";

            databaseCriteriaBuilder.AppendFormat(criteriaformat, this.aggregateFunctionComboBoxEdit.Text, tableName, field.RefName);
            // AggregateField keeps just the aggregate expression, taken before the comparison is
            // appended.
            condition.AggregateField = databaseCriteriaBuilder.ToString();            
            databaseCriteriaBuilder.Append(comparedValueBuilder.ToString());


            // For example AVG, table T, field RefName len with Description Length, operator is
            // greater than or equal to and value 5.5 give AggregateField AVG([T].[len]),
            // DatabaseCriteria AVG([T].[len]) >= 5.5 and DisplayValue AVG([T].[Length]) >= 5.5.
            displayValueBuilder.AppendFormat(criteriaformat, this.aggregateFunctionComboBoxEdit.Text, tableName, field.Description);

            displayValueBuilder.Append(comparedValueBuilder.ToString());

            condition.DatabaseCriteria = databaseCriteriaBuilder.ToString();
            condition.DisplayValue = displayValueBuilder.ToString();

            this.currentProgram.AggregateConditions.Add(condition);

            // Unlike edits to the program's own fields, a new condition is committed at once,
            // together with anything else pending in the session.
            this.unitOfWork1.CommitTransaction();
        }

        private void aggregateConditionsGridView_RowCountChanged(object sender, EventArgs e)
        {            
            // Remove is available only while the grid shows at least one condition.
            this.removeAggregateConditionButton.Enabled = this.aggregateConditionsGridView.RowCount == 0 ? false : true;            
        }

        private void removeAggregateConditionButton_Click(object sender, EventArgs e)
        {
            MaintenanceProgramAggregateFilter condition = this.aggregateConditionsGridView.GetFocusedRow() as MaintenanceProgramAggregateFilter;
            if (condition == null)
            {
                return;
            }
            // The deletion is committed at once, as for adding.
            condition.Delete();
            this.unitOfWork1.CommitTransaction();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void duplicateProgramButton_Click(object sender, EventArgs e)
        {
            // Duplication always works from the focused row, whatever currentProgram held before.
            currentProgram = programsGridView.GetFocusedRow() as MaintenanceProgram;
            if (currentProgram != null)
            {   
                // A separate unit of work loads the program by Oid from the database, so the copy
                // takes its stored values, not unsaved edits held in unitOfWork1.
                DevExpress.Xpo.UnitOfWork copyUnitOfWork = new DevExpress.Xpo.UnitOfWork();
                MaintenanceProgram copyObj =  copyUnitOfWork.FindObject<MaintenanceProgram>(DevExpress.Xpo.PersistentCriteriaEvaluationBehavior.InTransaction,DevExpress.Data.Filtering.CriteriaOperator.Parse("Oid = ?", currentProgram.Oid));

                // The copy goes through AddNewProgram, so it joins the grid and gets the current
                // category; it is not committed until saved.
                var newProgram = AddNewProgram();
                newProgram.Name = copyObj.Name + " Copy";
                newProgram.ProgramMode = copyObj.ProgramMode;
                if (copyObj.WorkActivity != null) {
                    // The work activity is fetched again by key in the new program's own session,
                    // because copyObj's reference belongs to the other unit of work.
                    newProgram.WorkActivity = newProgram.UnitOfWork.GetObjectByKey<MyData.MyWork.Entity.XPO.WorkActivity>(copyObj.WorkActivity.Oid);
                }
                newProgram.Description = copyObj.Description;
                newProgram.FilterString = copyObj.FilterString;
                MaintenanceProgramAggregateFilter copyAggregateFilter;
                // Each aggregate condition is recreated in the new program's session.
                foreach (MaintenanceProgramAggregateFilter item in copyObj.AggregateConditions)
                {
                    copyAggregateFilter = new MaintenanceProgramAggregateFilter(newProgram.UnitOfWork);
                    copyAggregateFilter.TableName = item.TableName;
                    copyAggregateFilter.AggregateField = item.AggregateField;
                    copyAggregateFilter.DatabaseCriteria = item.DatabaseCriteria;
                    copyAggregateFilter.DisplayValue = item.DisplayValue;
                    newProgram.AggregateConditions.Add(copyAggregateFilter);
                }
            }
        }

        private void programsGridView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Rows whose ID is negative are shown as New; the cast assumes the ID column holds an
            // int.
            if (colID.Equals(e.Column) && e.Value != null && ((int)e.Value)<0) {
                e.DisplayText = "New";
            }
        }

        private void programGroupGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Offers to save the program being left before the group changes.
            ValidateCurrentProgram();
            currentProgramGroup = programGroupGridView.GetFocusedRow() as MaintenanceProgramGroup;
            if (currentProgramGroup != null)
            {
                // Reloaded so the grid shows the group's programs as stored.
                currentProgramGroup.MaintenancePrograms.Reload();
                removeGroupButton.Enabled = true;
                renameGroupButton.Enabled = true;
                ValidateCurrentProgram();
                // Cleared after the second check so the program handler called below does not
                // prompt again for the same program.
                currentProgram = null;
                programsGridControl.DataSource = currentProgramGroup.MaintenancePrograms;
                // Called by hand with handle 0 so the editors bind to the first row of the new
                // list, or clear when it is empty.
                programsGridView_FocusedRowChanged(programsGridView, new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs(-1, 0));
                addNewProgramButton.Enabled = true;

            }
            else
            {
                // With no group focused, the program list and program actions are emptied and
                // disabled.
                programsGridControl.DataSource = null;
                renameGroupButton.Enabled = false;
                removeProgramButton.Enabled = false;
                addNewProgramButton.Enabled = false;
            }

            // Runs for both branches, so a missing group shows the no-filter text.
            UpdateGroupFilterStringLabelText();
        }


        private void programsGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            ValidateCurrentProgram();
            // Old bindings are cleared and values nulled first, so controls still bound to the
            // previous program cannot write into the next one.
            this.programGroupLookUpEdit.DataBindings.Clear();
            this.descriptionMemoEdit.DataBindings.Clear();
            this.workActivityLookUpEdit.DataBindings.Clear();
            this.programDetailTextEdit.DataBindings.Clear();

            this.programGroupLookUpEdit.EditValue = null;
            this.descriptionMemoEdit.EditValue = null;
            this.workActivityLookUpEdit.EditValue = null;
            this.programDetailTextEdit.EditValue = null;

            // Unhooked while currentProgram and the editors change, and hooked again at the end.
            programsGridView.FocusedRowChanged -= programsGridView_FocusedRowChanged;
            if (programsGridView.RowCount == 0)
            {
                currentProgram = null;
            }
            else
            {
                currentProgram = programsGridView.GetFocusedRow() as MaintenanceProgram;
            }

            if (currentProgram != null)
            {
                modeOnceCheckEdit.Checked = (currentProgram.ProgramMode == ProgramMode.Once);
                modeRepeatCheckEdit.Checked = (currentProgram.ProgramMode == ProgramMode.Repeat);
                removeProgramButton.Enabled = true;
                duplicateProgramButton.Enabled = true;

                // References are bound with the ! suffix, paired with the lookups' ValueMember of
                // This; formatting is enabled on every binding.
                this.programGroupLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.currentProgram, "MaintenanceProgramGroup!", true));
                this.descriptionMemoEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.currentProgram, "Description", true));
                this.workActivityLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.currentProgram, "WorkActivity!", true));
                this.programDetailTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.currentProgram, "Name", true));



                // The aggregate grid lists the program's own collection, so additions and
                // deletions show up in it directly.
                aggregateConditionsGridControl.DataSource = this.currentProgram.AggregateConditions;
            }
            else
            {
                removeProgramButton.Enabled = false;
                duplicateProgramButton.Enabled = false;
                aggregateConditionsGridControl.DataSource = null;
            }
            UpdateProgramFilterStringLabelText();
            
            programsGridView.FocusedRowChanged += programsGridView_FocusedRowChanged;
        }

        private void ValidateCurrentProgram()
        {
            // IsObjectToSave is true when unitOfWork1 holds pending changes for the program; Yes
            // commits the whole session, No reloads the program from the database.
            if (currentProgram != null && unitOfWork1.IsObjectToSave(currentProgram) && !this._isremoveProgramGroup)
            {
                DialogResult dr = DevExpress.XtraEditors.XtraMessageBox.Show(this, "The previous program is not save. Do you want to save it?", "Value not saved", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    SaveCurrentProgram();
                }
                else 
                {
                    currentProgram.Reload();
                }
            }           
        }

        private void removeGroupButton_Click(object sender, EventArgs e)
        {
            if (currentProgramGroup != null)
            {
                try
                {
                    // The flag is also cleared in the catch if the commit throws, so later focus
                    // changes still show the save prompt.
                    this._isremoveProgramGroup = true;
                    // The programs are copied into a list first, because deleting them changes the
                    // collection being read.
                    List<MaintenanceProgram> lstProgram = new List<MaintenanceProgram>();
                    lstProgram.AddRange(currentProgramGroup.MaintenancePrograms);
                    foreach (var program in lstProgram)
                    {
                        unitOfWork1.Delete(program);
                    }
                    unitOfWork1.Delete(currentProgramGroup);
                    // The programs and the group are written in one commit; on failure the catch
                    // rolls back the session and reports the error.
                    unitOfWork1.CommitChanges();
                    this._isremoveProgramGroup = false;
                    // Reloading the group list moves focus, which runs the group handler for
                    // whichever group now has focus.
                    programGroupsXpCollection.Reload();
                }
                catch (Exception ex)
                {
                    logger.Error("Can not remove group", ex);
                    this._isremoveProgramGroup = false;
                    unitOfWork1.RollbackTransaction();
                    DevExpress.XtraEditors.XtraMessageBox.Show(this, "Can not remove group", "Remove group", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void configureGroupFilterStringButton_Click(object sender, EventArgs e)
        {
            if (currentMetaData != null && currentProgramGroup != null)
            {
                ProgrammedMaintenanceFilterStringConfigForm form = new ProgrammedMaintenanceFilterStringConfigForm(currentMetaData, currentProgramGroup.FilterString);
                DialogResult result = form.ShowDialog(this);
                // Same flow as the program filter: only Yes applies the string, and it waits for
                // the next commit of the session.
                if (result == DialogResult.Yes)
                {
                    currentProgramGroup.FilterString = form.FilterString;
                }
                UpdateGroupFilterStringLabelText();
            }
        }

        private void renameGroupButton_Click(object sender, EventArgs e)
        {
            // The designer hides this button, though the group handler enables it whenever a group
            // has focus.
            EditProgramGroupNameForm editProgramgGroupNameForm = new EditProgramGroupNameForm(this.currentProgramGroup);
            DialogResult result = editProgramgGroupNameForm.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                // Reloads the group so the form shows the name as now stored.
                this.currentProgramGroup.Reload();
            }
        }
    }
}

/*
 * Edits one work ticket template. AssignWorkOrderTemplate must be called before use: it stores the
 * template, service and host form, fills the editors, and selects the asset category, which loads
 * that category's checklists and work activities; choosing a checklist then loads its defect
 * items. Work items live in a BindingList shown in the grid and are added from the defect item,
 * work activity and quantity pickers. Save copies every editor back into the template and rebuilds
 * its work items. It then checks IsValid and calls UpdateTemplate or CreateTemplate before closing
 * the host form with OK.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using MyData.MyWork.Controls.Work_Order_Template.Checklist;
using MyData.MyWork.Entity;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Template;
using MyData.MyWork.Template.ViewModel;

namespace MyData.MyWork.Controls
{
    /// <summary>
    /// Edits a work ticket template: its name, description, asset category and kinds, the work
    /// ticket it makes (details, officers, checklist) and the work items it adds (a defect item of
    /// the checklist with its planned work activity and quantity); Save creates or updates it.
    /// </summary>
    public class WorkOrderTemplateControl : XtraUserControl
    {
        private readonly TextEdit nameTextEdit = new TextEdit { Name = "nameTextEdit" };
        private readonly TextEdit descriptionTextEdit = new TextEdit { Name = "descriptionTextEdit" };
        private readonly ComboBoxEdit assetCategoryComboBoxEdit = new ComboBoxEdit { Name = "assetCategoryComboBoxEdit" };
        private readonly CheckedListBoxControl typeCheckedListBoxControl = new CheckedListBoxControl { Name = "typeCheckedListBoxControl", Height = 40 };
        private readonly MemoEdit workDetailsMemoEdit = new MemoEdit { Name = "workDetailsMemoEdit", Height = 50 };
        private readonly SpinEdit authorisedOfficerSpinEdit = new SpinEdit { Name = "authorisedOfficerSpinEdit" };
        private readonly SpinEdit qaOfficerSpinEdit = new SpinEdit { Name = "qaOfficerSpinEdit" };
        private readonly ComboBoxEdit checklistComboBoxEdit = new ComboBoxEdit { Name = "checklistComboBoxEdit" };
        private readonly ComboBoxEdit defectItemComboBoxEdit = new ComboBoxEdit { Name = "defectItemComboBoxEdit", Width = 200 };
        private readonly ComboBoxEdit workActivityComboBoxEdit = new ComboBoxEdit { Name = "workActivityComboBoxEdit", Width = 200 };
        private readonly SpinEdit quantitySpinEdit = new SpinEdit { Name = "quantitySpinEdit", Width = 80 };
        private readonly GridView workItemGridView;
        /// <summary>
        /// Work items under edit; the template's own list is rebuilt from this one only on Save.
        /// </summary>
        private readonly BindingList<TemplateWorkItem> _workItems = new BindingList<TemplateWorkItem>();
        private Template.ViewModel.Template _template;
        private ITemplateService _templateService;
        private Form _hostForm;
        private bool _isEditDialog;
        /// <summary>
        /// Created for each selected asset category and reused by LoadDefectItems to find the
        /// chosen checklist's defect groups.
        /// </summary>
        private TemplateChecklistPresenter _checklistPresenter;

        public WorkOrderTemplateControl()
        {
            workItemGridView = ListGridHelper.AddGrid(this, "workItem", true, 2, "DefectItem", "PlannedWorkActivity", "EstimatedQuantity", "Contact");
            var table = new TableLayoutPanel { Dock = DockStyle.Top, Height = 250, ColumnCount = 2 };
            Row(table, "Template name:", nameTextEdit);
            Row(table, "Description:", descriptionTextEdit);
            Row(table, "Asset category:", assetCategoryComboBoxEdit);
            Row(table, "Template types:", typeCheckedListBoxControl);
            Row(table, "Work details:", workDetailsMemoEdit);
            Row(table, "Authorised officer (contact ID):", authorisedOfficerSpinEdit);
            Row(table, "QA officer (contact ID):", qaOfficerSpinEdit);
            Row(table, "Checklist:", checklistComboBoxEdit);
            var workItemPanel = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30 };
            workItemPanel.Controls.AddRange(new Control[] { defectItemComboBoxEdit, workActivityComboBoxEdit, quantitySpinEdit,
                ListGridHelper.Button("Add Work Item", (sender, e) => AddWorkItem()), ListGridHelper.Button("Remove", (sender, e) => RemoveWorkItem()) });
            Controls.Add(workItemPanel);
            Controls.Add(table);
            // SendToBack on the panel and then on the table docks the table at the very top, with
            // the work item panel just beneath it.
            workItemPanel.SendToBack();
            table.SendToBack();
            // Cancel closes the host form without copying the editors into the template.
            ListGridHelper.AddButtons(this, ListGridHelper.Button("Cancel", (sender, e) => { if (_hostForm != null) _hostForm.Close(); }),
                ListGridHelper.Button("Save", (sender, e) => Save()));
            // Each checked item holds a TemplateType value itself, which AssignWorkOrderTemplate
            // and Save cast back to the enum.
            typeCheckedListBoxControl.Items.AddRange(Enum.GetValues(typeof(TemplateType)).Cast<object>().Select(t => new DevExpress.XtraEditors.Controls.CheckedListBoxItem(t)).ToArray());
            workItemGridView.GridControl.DataSource = _workItems;
            // These handlers chain the pickers: a category change reloads checklists and work
            // activities, and a checklist change reloads defect items.
            assetCategoryComboBoxEdit.SelectedIndexChanged += (sender, e) => LoadChecklists();
            checklistComboBoxEdit.SelectedIndexChanged += (sender, e) => LoadDefectItems();
        }

        private static void Row(TableLayoutPanel table, string caption, Control editor)
        {
            editor.Dock = DockStyle.Fill;
            table.Controls.Add(new LabelControl { Text = caption, AutoSize = true });
            table.Controls.Add(editor);
        }

        internal void AssignWorkOrderTemplate(Template.ViewModel.Template template, ITemplateService templateService, Form hostForm,
            IAssetRegisterService assetRegisterService, bool isEditDialog, bool isTriggedByPM)
        {
            // A null template is replaced by a new one; WorkTicket is then read without a null
            // check, so the template must come with a work ticket.
            _template = template ?? new Template.ViewModel.Template();
            _templateService = templateService;
            _hostForm = hostForm;
            _isEditDialog = isEditDialog;
            // Categories are appended to whatever the combo already holds, so this method is meant
            // to be called once per control.
            assetCategoryComboBoxEdit.Properties.Items.AddRange(assetRegisterService.GetAllAssetCategories().ToArray());
            nameTextEdit.Text = _template.TemplateName;
            descriptionTextEdit.Text = _template.Description;
            workDetailsMemoEdit.Text = _template.WorkTicket.WorkDetails;
            authorisedOfficerSpinEdit.EditValue = _template.WorkTicket.AuthorisedOfficer;
            qaOfficerSpinEdit.EditValue = _template.WorkTicket.QAOfficer;
            // Additions and removals affect only the binding list until Save, while the work item
            // objects themselves are the template's own.
            foreach (var workItem in _template.WorkTicket.WorkItems) _workItems.Add(workItem);
            for (int i = 0; i < typeCheckedListBoxControl.Items.Count; i++)
            {
                var type = (TemplateType)typeCheckedListBoxControl.Items[i].Value;
                // When triggered by preventive maintenance, PreventitiveMaintenance is always
                // checked and the list is disabled so it cannot be unchecked.
                typeCheckedListBoxControl.SetItemChecked(i, _template.WorkTicketTypes.Contains(type) || (isTriggedByPM && type == TemplateType.PreventitiveMaintenance));
            }
            typeCheckedListBoxControl.Enabled = !isTriggedByPM;
            // Setting the category raises SelectedIndexChanged and loads that category's
            // checklists, which the checklist lookup below searches. With no matching category,
            // the checklist is left unselected.
            assetCategoryComboBoxEdit.SelectedItem = assetCategoryComboBoxEdit.Properties.Items.Cast<IAssetCategoryMetadata>()
                .FirstOrDefault(c => c.Identifier == _template.AssetCategoryIdentifier);
            // In edit mode the category is locked, so the checklist and work items stay tied to
            // it.
            assetCategoryComboBoxEdit.Properties.ReadOnly = isEditDialog;
            if (_template.WorkTicket.Checklist != null)
            {
                checklistComboBoxEdit.SelectedItem = checklistComboBoxEdit.Properties.Items.Cast<TemplateCheckListItem>()
                    .FirstOrDefault(c => c.Id == _template.WorkTicket.Checklist.Id);
            }
        }

        private void LoadChecklists()
        {
            // Both dependent lists are cleared first, so a category change drops the previous
            // category's checklists and work activities, and they stay empty when no category is
            // chosen.
            var category = assetCategoryComboBoxEdit.EditValue as IAssetCategoryMetadata;
            checklistComboBoxEdit.Properties.Items.Clear();
            workActivityComboBoxEdit.Properties.Items.Clear();
            if (category == null) return;
            _checklistPresenter = new TemplateChecklistPresenter(category.Identifier);
            // Checklists and work activities are wrapped as TemplateCheckListItem name/ID pairs,
            // the same type the template stores, so Save can put the selected item straight into
            // it.
            checklistComboBoxEdit.Properties.Items.AddRange(_checklistPresenter.GetAssetCategoryChecklist().Select(c => new TemplateCheckListItem(c.Name, c.ID)).ToArray());
            workActivityComboBoxEdit.Properties.Items.AddRange(_checklistPresenter.GetAssetCategoryWorkActivity()
                .Select(w => new TemplateCheckListItem(w.WorkActivityName, w.ID)).ToArray());
        }

        private void LoadDefectItems()
        {
            defectItemComboBoxEdit.Properties.Items.Clear();
            var item = checklistComboBoxEdit.EditValue as TemplateCheckListItem;
            if (item == null || _checklistPresenter == null) return;
            // The combo holds only a name/ID pair, so the checklist is fetched from the presenter
            // again and matched by ID.
            var checklist = _checklistPresenter.GetAssetCategoryChecklist().FirstOrDefault(c => c.ID == item.Id);
            if (checklist == null) return;
            // The defect items of all the checklist's defect groups are flattened into one list.
            defectItemComboBoxEdit.Properties.Items.AddRange(checklist.DefectGroups.SelectMany(g => g.DefectItems)
                .Select(d => new TemplateCheckListItem(d.Name, d.ID)).ToArray());
        }

        private void AddWorkItem()
        {
            var defectItem = defectItemComboBoxEdit.EditValue as TemplateCheckListItem;
            // A work item needs a defect item; the work activity may be null, and an empty
            // quantity gives a null estimate.
            if (defectItem == null) return;
            _workItems.Add(new TemplateWorkItem
            {
                DefectItem = defectItem,
                PlannedWorkActivity = workActivityComboBoxEdit.EditValue as TemplateCheckListItem,
                EstimatedQuantity = quantitySpinEdit.EditValue == null ? (double?)null : Convert.ToDouble(quantitySpinEdit.EditValue)
            });
        }

        private void RemoveWorkItem()
        {
            var workItem = workItemGridView.GetFocusedRow() as TemplateWorkItem;
            // Removes the item only from the binding list; the template changes on Save.
            if (workItem != null) _workItems.Remove(workItem);
        }

        private static int? ContactId(SpinEdit edit)
        {
            // Empty, zero or negative means no officer, so 0 gives null and 15 gives 15.
            return edit.EditValue == null || Convert.ToInt32(edit.EditValue) <= 0 ? (int?)null : Convert.ToInt32(edit.EditValue);
        }

        private void Save()
        {
            // A value still open in a grid cell is written into its work item before the list is
            // copied.
            workItemGridView.PostEditor();
            var category = assetCategoryComboBoxEdit.EditValue as IAssetCategoryMetadata;
            _template.TemplateName = nameTextEdit.Text;
            _template.Description = descriptionTextEdit.Text;
            _template.AssetCategoryIdentifier = category == null ? null : category.Identifier;
            _template.AssetCategoryDescription = category == null ? null : category.UIMetadata.DisplayName;
            _template.WorkTicketTypes = typeCheckedListBoxControl.CheckedItems.Select(i => (TemplateType)i.Value).ToList();
            _template.WorkTicket.WorkDetails = workDetailsMemoEdit.Text;
            _template.WorkTicket.AuthorisedOfficer = ContactId(authorisedOfficerSpinEdit);
            _template.WorkTicket.QAOfficer = ContactId(qaOfficerSpinEdit);
            _template.WorkTicket.Checklist = checklistComboBoxEdit.EditValue as TemplateCheckListItem;
            // The list is cleared and refilled through AddWorkItem so the template's work items
            // match the grid exactly, removals included.
            _template.WorkTicket.WorkItems.Clear();
            foreach (var workItem in _workItems) _template.WorkTicket.AddWorkItem(workItem);
            // An invalid template is not sent to the service; each ErrorMessages entry is shown on
            // its own line, and the control stays open for correction.
            if (!_template.IsValid)
            {
                XtraMessageBox.Show(this, string.Join(Environment.NewLine, _template.ErrorMessages), "Work Ticket Template", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Edit mode updates the existing template and otherwise a new one is created; a false
            // result keeps the control open.
            bool saved = _isEditDialog ? _templateService.UpdateTemplate(_template) : _templateService.CreateTemplate(_template);
            if (!saved)
            {
                XtraMessageBox.Show(this, "The template could not be saved.", "Work Ticket Template", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (_hostForm != null)
            {
                // Setting DialogResult to OK before closing reports the save to whatever showed
                // the host form.
                _hostForm.DialogResult = DialogResult.OK;
                _hostForm.Close();
            }
        }
    }
}

/*
 * Manages the work activities of one asset category. A combo box chooses the category, and each
 * change builds a new UnitOfWork and an XPO collection of that category's activities, sorted by
 * name and bound to the grid. Add, Delete, grid edits and the Actions and Resources dialogs all
 * change objects in that unit of work, which Save commits; the contractor dialog saves first. An
 * identifier that matches a known category fixes the form to it; otherwise the first category is
 * selected. With no categories at all, nothing is loaded and the buttons do nothing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Contact.Contractor;
using MyData.Components.Services;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.WorkActivityContactConfig;

namespace MyData.MyWork.Controls
{
    /// <summary>
    /// Activity based costing: the work activities of an asset category with their codes, unit
    /// rates and production figures, the actions and resources each takes, and the contractor
    /// checks each needs.
    /// </summary>
    public class WorkActivityMainMenuForm : XtraForm
    {
        private readonly IAssetRegisterService _assetRegisterService;
        private readonly ComboBoxEdit assetCategoryComboBoxEdit = new ComboBoxEdit { Name = "assetCategoryComboBoxEdit", Width = 220 };
        private readonly GridView workActivityGridView;
        /// <summary>
        /// Replaced on every category change, and null until a category is selected, which Save
        /// checks.
        /// </summary>
        private UnitOfWork _unitOfWork;
        private XPCollection<WorkActivity> _workActivities;

        /// <summary>
        /// Without a category the form starts on the first one and lets the user switch.
        /// </summary>
        public WorkActivityMainMenuForm(IAssetRegisterService assetRegisterService) : this(assetRegisterService, null) { }

        public WorkActivityMainMenuForm(IAssetRegisterService assetRegisterService, string assetCategory)
        {
            _assetRegisterService = assetRegisterService;
            Text = "Activity Based Costing - Work Activities";
            ClientSize = new System.Drawing.Size(900, 520);
            StartPosition = FormStartPosition.CenterParent;

            workActivityGridView = ListGridHelper.AddGrid(this, "workActivity", true, 1, "WorkActivityID", "WorkActivityName", "CostCode", "GeneralLedger",
                "StandardUnitRate", "MeasurementUnit", "AnnualLOE", "InventoryQuantity", "AverageDailyProduction", "CrewDays", "DataGroup");
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30 };
            top.Controls.Add(new LabelControl { Text = "Asset category:", AutoSize = true });
            top.Controls.Add(assetCategoryComboBoxEdit);
            Controls.Add(top);
            top.SendToBack();
            ListGridHelper.AddButtons(this,
                ListGridHelper.Button("Close", (sender, e) => Close()),
                ListGridHelper.Button("Save", (sender, e) => Save()),
                ListGridHelper.Button("Contractors...", (sender, e) => OpenContactConfiguration()),
                ListGridHelper.Button("Resources...", (sender, e) => AddResource()),
                ListGridHelper.Button("Actions...", (sender, e) => AddActions()),
                ListGridHelper.Button("Delete", (sender, e) => DeleteFocused()),
                ListGridHelper.Button("Add", (sender, e) => Add()));

            assetCategoryComboBoxEdit.Properties.Items.AddRange(assetRegisterService.GetAllAssetCategories().ToArray());
            // The handler is attached after the items are filled and before the selection below,
            // so setting that selection is what loads the grid the first time.
            assetCategoryComboBoxEdit.SelectedIndexChanged += (sender, e) => LoadWorkActivities();
            // An identifier that matches no category falls through to the first item, and the
            // combo stays editable.
            var category = assetCategory == null ? null : assetRegisterService.GetAllAssetCategories().FirstOrDefault(c => c.Identifier == assetCategory);
            if (category != null)
            {
                assetCategoryComboBoxEdit.SelectedItem = category;
                // ReadOnly stops the user from switching away from the category the form was
                // opened for.
                assetCategoryComboBoxEdit.Properties.ReadOnly = true;
            }
            else if (assetCategoryComboBoxEdit.Properties.Items.Count > 0)
            {
                assetCategoryComboBoxEdit.SelectedIndex = 0;
            }
        }

        private IAssetCategoryMetadata SelectedCategory
        {
            // Null when nothing is selected; Add then does nothing and LoadWorkActivities filters
            // on an empty identifier.
            get { return assetCategoryComboBoxEdit.EditValue as IAssetCategoryMetadata; }
        }

        private WorkActivity FocusedWorkActivity
        {
            get { return workActivityGridView.GetFocusedRow() as WorkActivity; }
        }

        private void LoadWorkActivities()
        {
            // Edits not saved before a category switch stay in the old unit of work and are not
            // committed.
            _unitOfWork = new UnitOfWork();
            string category = SelectedCategory == null ? string.Empty : SelectedCategory.Identifier;
            _workActivities = new XPCollection<WorkActivity>(_unitOfWork, CriteriaOperator.Parse("AssetCategory = ?", category),
                new SortProperty("WorkActivityName", DevExpress.Xpo.DB.SortingDirection.Ascending));
            workActivityGridView.GridControl.DataSource = _workActivities;
        }

        private void Add()
        {
            if (SelectedCategory == null) return;
            // The new activity carries the selected identifier so it matches the collection's
            // filter.
            _workActivities.Add(new WorkActivity(_unitOfWork) { AssetCategory = SelectedCategory.Identifier });
        }

        private void DeleteFocused()
        {
            var workActivity = FocusedWorkActivity;
            if (workActivity == null) return;
            if (XtraMessageBox.Show(this, string.Format("Delete the work activity '{0}'?", workActivity.WorkActivityName), Text,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The deletion is held in the unit of work until Save.
                workActivity.Delete();
            }
        }

        private void Save()
        {
            if (_unitOfWork == null) return;
            workActivityGridView.PostEditor();
            _unitOfWork.CommitChanges();
            // After the commit the grid is redrawn from the collection.
            workActivityGridView.GridControl.RefreshDataSource();
        }

        private void AddActions()
        {
            var workActivity = FocusedWorkActivity;
            if (workActivity == null) return;
            using (var form = new WorkActivityActionListViewForm(_assetRegisterService, SelectedCategory))
            {
                // A cancelled dialog or a null selection adds nothing.
                if (form.ShowDialog(this) != DialogResult.OK || form.SelectedActions == null) return;
                foreach (var action in form.SelectedActions)
                {
                    // An action already linked to this activity, matched by Oid, is skipped, so
                    // choosing it again does not add a second link.
                    if (workActivity.Actions.Any(a => a.Action != null && a.Action.Oid == action.Oid)) continue;
                    // The action is loaded again by key into this form's unit of work, because XPO
                    // links objects only within one session. Index is the count before adding:
                    // with two actions already linked, the next gets Index 2 and the one after it
                    // 3.
                    workActivity.Actions.Add(new WorkActivitiesActions(_unitOfWork)
                    {
                        Action = _unitOfWork.GetObjectByKey<WorkActivityAction>(action.Oid),
                        Index = workActivity.Actions.Count
                    });
                }
            }
        }

        private void AddResource()
        {
            var workActivity = FocusedWorkActivity;
            if (workActivity == null) return;
            using (var form = new WorkActivityResourceListViewForm(_assetRegisterService, SelectedCategory))
            {
                if (form.ShowDialog(this) != DialogResult.OK || form.SelectedResourceItem == null) return;
                // As with actions, the chosen resource is loaded again by Oid into this form's
                // unit of work, and Contains keeps it from being added twice.
                var resource = _unitOfWork.GetObjectByKey<WorkActivityResourceItem>(form.SelectedResourceItem.Oid);
                if (!workActivity.ResourcesItems.Contains(resource)) workActivity.ResourcesItems.Add(resource);
            }
        }

        /// <summary>
        /// The contractor checks of the work activities; they are kept by activity ID, so the
        /// activities are saved first.
        /// </summary>
        private void OpenContactConfiguration()
        {
            Save();
            var presenter = new WorkActivityContactConfigPresenter(_assetRegisterService, new WorkActivityContactConfigService(), new ContractorService());
            using (var form = new WorkActivityContactConfigViewForm(presenter))
            {
                form.ShowDialog(this);
            }
        }
    }
}

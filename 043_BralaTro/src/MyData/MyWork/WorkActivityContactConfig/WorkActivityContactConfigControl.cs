/*
 * Edits, per work activity, the rules for each service type: the police check hierarchy, the
 * insurance check hierarchy and the minimum rating. Choosing an asset category reloads the work
 * activities. Choosing an activity reloads its rules into the grid. Add, Remove and Save act on
 * the chosen activity, and all data is held and stored by the presenter. The constructor starts
 * this chain by selecting the first category.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.MyWork.Controls;

namespace MyData.MyWork.WorkActivityContactConfig
{
    /// <summary>
    /// The contractor checks of a work activity: for each service type, the hierarchies that need
    /// a police or an insurance check and the minimum rating, through the presenter.
    /// </summary>
    public class WorkActivityContactConfigControl : XtraUserControl
    {
        private readonly WorkActivityContactConfigPresenter _presenter;
        private readonly ComboBoxEdit assetCategoryComboBoxEdit = new ComboBoxEdit { Name = "assetCategoryComboBoxEdit", Width = 300 };
        private readonly ComboBoxEdit workActivityComboBoxEdit = new ComboBoxEdit { Name = "workActivityComboBoxEdit", Width = 300 };
        private readonly ComboBoxEdit serviceTypeComboBoxEdit = new ComboBoxEdit { Name = "serviceTypeComboBoxEdit", Width = 200 };
        private readonly GridView configGridView;

        public WorkActivityContactConfigControl(WorkActivityContactConfigPresenter presenter)
        {
            _presenter = presenter;
            // The grid lists one rule per row, showing the service type's ItemValue and the three
            // rule fields.
            configGridView = ListGridHelper.AddGrid(this, "config", true, 1, "ServiceType.ItemValue", "PoliceCheckHierarchy", "InsuranceCheckHierarchy", "MinimumRating");
            // In three columns each row is a label followed by a combo. The first two combos span
            // two columns, and the service type row ends with the Add button.
            var top = new TableLayoutPanel { Dock = DockStyle.Top, Height = 96, ColumnCount = 3 };
            top.Controls.Add(new LabelControl { Text = "Asset category:", AutoSize = true });
            top.Controls.Add(assetCategoryComboBoxEdit);
            top.SetColumnSpan(assetCategoryComboBoxEdit, 2);
            top.Controls.Add(new LabelControl { Text = "Work activity:", AutoSize = true });
            top.Controls.Add(workActivityComboBoxEdit);
            top.SetColumnSpan(workActivityComboBoxEdit, 2);
            top.Controls.Add(new LabelControl { Text = "Service type:", AutoSize = true });
            top.Controls.Add(serviceTypeComboBoxEdit);
            top.Controls.Add(ListGridHelper.Button("Add", (sender, e) => AddConfig()));
            Controls.Add(top);
            // A docked control at the back of the z-order docks first. That way the top panel
            // takes the top edge before the grid fills the rest.
            top.SendToBack();
            ListGridHelper.AddButtons(this, ListGridHelper.Button("Save", (sender, e) => Save()), ListGridHelper.Button("Remove", (sender, e) => RemoveConfig()));

            // Without a presenter the control keeps its layout but loads nothing and wires no
            // selection handlers.
            if (_presenter == null) return;
            // Both loads must run before their data sources are read below.
            _presenter.LoadAssetCategories();
            _presenter.LoadServiceTypes();
            // The category combo holds metadata objects, which LoadWorkActivities reads back. The
            // service type combo holds only the ItemValue strings.
            assetCategoryComboBoxEdit.Properties.Items.AddRange(_presenter.AssetCategoryDataSource.ToArray());
            serviceTypeComboBoxEdit.Properties.Items.AddRange(_presenter.ServiceTypeDataSource.Select(s => s.ItemValue).ToArray());
            assetCategoryComboBoxEdit.SelectedIndexChanged += (sender, e) => LoadWorkActivities();
            workActivityComboBoxEdit.SelectedIndexChanged += (sender, e) => LoadConfig();
            // This is set after the handlers are wired, so it loads the first category's
            // activities and then that activity's rules.
            if (assetCategoryComboBoxEdit.Properties.Items.Count > 0) assetCategoryComboBoxEdit.SelectedIndex = 0;
        }

        private string SelectedWorkActivity
        {
            // This is null when no activity is chosen, and every action below then does nothing.
            get { return workActivityComboBoxEdit.EditValue as string; }
        }

        private void LoadWorkActivities()
        {
            var category = assetCategoryComboBoxEdit.EditValue as IAssetCategoryMetadata;
            // With no category chosen, the presenter is asked for an empty identifier.
            _presenter.LoadWorkActivities(category == null ? string.Empty : category.Identifier);
            workActivityComboBoxEdit.Properties.Items.Clear();
            workActivityComboBoxEdit.Properties.Items.AddRange(_presenter.WorkActivityDataSource.Select(w => w.WorkActivityName).ToArray());
            // The old activity and grid are cleared first, so a category with no activities never
            // shows the previous activity's rules.
            workActivityComboBoxEdit.EditValue = null;
            configGridView.GridControl.DataSource = null;
            // Selecting the first activity fires LoadConfig.
            if (workActivityComboBoxEdit.Properties.Items.Count > 0) workActivityComboBoxEdit.SelectedIndex = 0;
        }

        private void LoadConfig()
        {
            if (SelectedWorkActivity == null) return;
            _presenter.LoadWorkActivityContactConfig(SelectedWorkActivity);
            // The grid is rebound after every load, to the presenter's data source as it stands
            // now.
            configGridView.GridControl.DataSource = _presenter.WorkActivityContactConfigDataSource;
        }

        private void AddConfig()
        {
            var serviceType = serviceTypeComboBoxEdit.EditValue as string;
            // Both an activity and a service type are needed to add a rule.
            if (SelectedWorkActivity == null || string.IsNullOrEmpty(serviceType)) return;
            _presenter.AddWorkActivityContactConfig(SelectedWorkActivity, serviceType);
        }

        private void RemoveConfig()
        {
            // The focused row handle is mapped to its index in the list, which stays correct when
            // the grid is sorted. The index is negative when no data row is focused.
            int index = configGridView.GetDataSourceRowIndex(configGridView.FocusedRowHandle);
            if (index < 0 || _presenter.WorkActivityContactConfigDataSource == null) return;
            // The rule is removed by its position in the presenter's list.
            _presenter.RemoveWorkActivityContactConfig(index);
        }

        private void Save()
        {
            if (SelectedWorkActivity == null) return;
            // Any cell still being edited is committed first; without this, the value being typed
            // would not be saved.
            configGridView.PostEditor();
            try
            {
                // The success message shows only if the save does not throw.
                _presenter.SaveConfigurations(SelectedWorkActivity);
                XtraMessageBox.Show(this, "The configuration is saved.", "Work Activity Contact Configurations", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // A failed save is reported with the exception's message and is not rethrown, so
                // the control stays open with the unsaved rules.
                XtraMessageBox.Show(this, ex.Message, "Work Activity Contact Configurations", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

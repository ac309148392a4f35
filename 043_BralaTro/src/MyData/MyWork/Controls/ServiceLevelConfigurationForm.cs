/*
 * Edits the service level response times of one asset category at a time. Choosing a category in
 * the top combo reloads that category's rows into a new unit of work and refills the defect item
 * choices from its checklists. Add appends a row for the chosen defect item, and grid edits and
 * Delete stay pending. Save rejects negative days or hours, stores empty hierarchy and priority
 * factor as null, and commits. Switching category before Save drops the pending changes along with
 * the old unit of work.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Controls
{
    /// <summary>
    /// The service level response times of an asset category: for a defect item (or none), a
    /// hierarchy and a local priority factor (empty: any other), how many days and hours a work
    /// item has until it is due.
    /// </summary>
    public class ServiceLevelConfigurationForm : XtraForm
    {
        private readonly ComboBoxEdit assetCategoryComboBoxEdit = new ComboBoxEdit { Name = "assetCategoryComboBoxEdit", Width = 220 };
        private readonly ComboBoxEdit defectItemComboBoxEdit = new ComboBoxEdit { Name = "defectItemComboBoxEdit", Width = 220 };
        private readonly GridView responseTimeGridView;
        /// <summary>
        /// Replaced on every category change, and with it any change not yet committed.
        /// </summary>
        private UnitOfWork _unitOfWork;
        private XPCollection<ServiceLevelResponseTime> _responseTimes;

        public ServiceLevelConfigurationForm(IAssetRegisterService assetRegisterService)
        {
            Text = "Service Level Response Time Configuration";
            ClientSize = new System.Drawing.Size(720, 460);
            StartPosition = FormStartPosition.CenterParent;

            // Grid columns: the defect item's name, the hierarchy, the local priority factor, days
            // and hours.
            responseTimeGridView = ListGridHelper.AddGrid(this, "responseTime", true, 1, "DefectItem.Name", "Hierarchy", "LocalPriorityFactor", "Days", "Hours");
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30 };
            top.Controls.Add(new LabelControl { Text = "Asset category:", AutoSize = true });
            top.Controls.Add(assetCategoryComboBoxEdit);
            top.Controls.Add(new LabelControl { Text = "Defect item:", AutoSize = true });
            top.Controls.Add(defectItemComboBoxEdit);
            top.Controls.Add(ListGridHelper.Button("Add", (sender, e) => Add()));
            Controls.Add(top);
            // Sending the top panel to the back makes it dock first and take the top edge, so the
            // grid fills the space beneath it.
            top.SendToBack();
            ListGridHelper.AddButtons(this,
                ListGridHelper.Button("Close", (sender, e) => Close()),
                ListGridHelper.Button("Save", (sender, e) => Save()),
                ListGridHelper.Button("Delete", (sender, e) => DeleteFocused()));

            // The items are category metadata objects, which SelectedCategory reads back from
            // EditValue.
            assetCategoryComboBoxEdit.Properties.Items.AddRange(assetRegisterService.GetAllAssetCategories().ToArray());
            assetCategoryComboBoxEdit.SelectedIndexChanged += (sender, e) => LoadResponseTimes();
            // Selecting the first category raises SelectedIndexChanged, which loads its rows. With
            // no categories, nothing is loaded.
            if (assetCategoryComboBoxEdit.Properties.Items.Count > 0) assetCategoryComboBoxEdit.SelectedIndex = 0;
        }

        private string SelectedCategory
        {
            get
            {
                var category = assetCategoryComboBoxEdit.EditValue as IAssetCategoryMetadata;
                // Empty when nothing is selected or the value is not category metadata.
                return category == null ? string.Empty : category.Identifier;
            }
        }

        private void LoadResponseTimes()
        {
            _unitOfWork = new UnitOfWork();
            // The same category criteria filter both the response times and the checklists.
            var criteria = CriteriaOperator.Parse("AssetCategory = ?", SelectedCategory);
            _responseTimes = new XPCollection<ServiceLevelResponseTime>(_unitOfWork, criteria);
            responseTimeGridView.GridControl.DataSource = _responseTimes;
            defectItemComboBoxEdit.Properties.Items.Clear();
            // The "(any)" entry is a plain string. Add therefore reads it as no defect item, which
            // gives a row that covers every defect.
            defectItemComboBoxEdit.Properties.Items.Add("(any)");
            var checklists = new XPCollection<Checklist>(_unitOfWork, criteria);
            // The defect items come from every defect group of every checklist in the category.
            defectItemComboBoxEdit.Properties.Items.AddRange(checklists.SelectMany(c => c.DefectGroups.Cast<DefectGroup>())
                .SelectMany(g => g.DefectItems.Cast<ChecklistDefectItem>()).ToArray());
            defectItemComboBoxEdit.SelectedIndex = 0;
        }

        private void Add()
        {
            // No row is added while no category is chosen.
            if (string.IsNullOrEmpty(SelectedCategory)) return;
            _responseTimes.Add(new ServiceLevelResponseTime(_unitOfWork)
            {
                AssetCategory = SelectedCategory,
                DefectItem = defectItemComboBoxEdit.EditValue as ChecklistDefectItem
            });
        }

        private void DeleteFocused()
        {
            var responseTime = responseTimeGridView.GetFocusedRow() as ServiceLevelResponseTime;
            // The row is only marked deleted and leaves the database at the next Save.
            if (responseTime != null) responseTime.Delete();
        }

        private void Save()
        {
            // Commits the cell being edited into its row before the checks read it.
            responseTimeGridView.PostEditor();
            // One negative value anywhere blocks the whole save.
            if (_responseTimes.Cast<ServiceLevelResponseTime>().Any(r => r.Days < 0 || r.Hours < 0))
            {
                XtraMessageBox.Show(this, "Days and hours can not be negative values.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            foreach (ServiceLevelResponseTime responseTime in _responseTimes)
            {
                // Blank hierarchy and priority factor are stored as null, so an empty value is
                // always kept the same way and means any other value.
                if (string.IsNullOrEmpty(responseTime.Hierarchy)) responseTime.Hierarchy = null;
                if (string.IsNullOrEmpty(responseTime.LocalPriorityFactor)) responseTime.LocalPriorityFactor = null;
            }
            // Writes added, edited and deleted rows in one commit.
            _unitOfWork.CommitChanges();
        }
    }
}

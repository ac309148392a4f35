/*
 * Lists the plug-ins from the locator on the left and the selected plug-in's instance names in the
 * middle, read fresh through a new GIS unit of work each time. The right side shows the selected
 * instance's name and its two flags. Each action (add, apply, configure or delete) opens its own
 * unit of work and finds the instance again by its display name. It then commits, sets the changed
 * flag and calls RefreshInstances, so the lists and editors show what is stored. Because instances
 * are found only by display name, AddInstance and ApplyInstance keep names unique within a
 * product. The category map is built once and handed to every configuration form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using MyData.GIS;

namespace MyData.Components.GIS
{
    /// <summary>
    /// The GIS configuration: for each GIS product the plug-ins offer, its instances (each a map
    /// or an integration the register links to) added, named, made viewable or an integration,
    /// configured through the product's own form (its settings and the layer of each asset
    /// category) and deleted; each change is saved to the GIS configuration store at once, and
    /// RefreshChangedObjects is raised when the wizard closes after a change.
    /// </summary>
    public class GISConfigurationWizard : XtraForm
    {
        private readonly IGisProductLocator gisProductLocator;
        private readonly IAssetRegisterGisFacade assetRegisterGisFacade;
        /// <summary>
        /// Maps a category identifier to its display name, with a later duplicate identifier
        /// overwriting an earlier one. It stays empty when no asset register service is given.
        /// </summary>
        private readonly Dictionary<string, string> assetCategories;
        /// <summary>
        /// Set by every committed action and by a configuration form's NotifyClose. OnFormClosed
        /// reads it and resets it.
        /// </summary>
        private bool changed;

        private ListBox lstProducts;
        private ListBox lstInstances;
        private TextBox txtName;
        private CheckBox chkViewable;
        private CheckBox chkIntegration;
        private Button btnAdd;
        private Button btnApply;
        private Button btnConfigure;
        private Button btnDelete;
        private Button btnClose;

        /// <summary>Raised on closing when an instance has been added, changed or deleted.</summary>
        public event EventHandler RefreshChangedObjects;

        public GISConfigurationWizard(IAssetRegisterService assetRegisterService, IGisProductLocator gisProductLocator, IDatabaseService databaseService)
        {
            this.gisProductLocator = gisProductLocator;
            assetRegisterGisFacade = new AssetRegisterGisFacade(assetRegisterService, databaseService);
            assetCategories = new Dictionary<string, string>();
            if (assetRegisterService != null)
            {
                foreach (IAssetCategoryMetadata category in assetRegisterService.GetAllAssetCategories())
                {
                    assetCategories[category.Identifier] = category.UIMetadata.DisplayName;
                }
            }
            // Must run before the lists are filled, because it creates the controls and wires
            // their events. Setting SelectedIndex to 0 below fires RefreshInstances through that
            // wiring.
            InitializeComponent();

            foreach (IGisPlugin plugin in gisProductLocator.GetPlugins())
            {
                lstProducts.Items.Add(new PluginItem(plugin));
            }
            if (lstProducts.Items.Count > 0)
            {
                lstProducts.SelectedIndex = 0;
            }
            // Covers the case of no plug-ins, where no selection event fires and the editors would
            // otherwise stay enabled.
            showInstance();
        }

        /// <summary>The product selected.</summary>
        public IGisPlugin SelectedPlugin
        {
            get
            {
                var item = lstProducts.SelectedItem as PluginItem;
                // The as cast yields null when nothing is selected, so callers test the plug-in
                // rather than the list.
                return item == null ? null : item.Plugin;
            }
        }

        /// <summary>The name of the instance selected.</summary>
        public string SelectedInstanceName
        {
            get { return lstInstances.SelectedItem as string; }
        }

        /// <summary>
        /// Lists the selected product's instances, selecting the one named (or the first).
        /// </summary>
        public void RefreshInstances(string select = null)
        {
            lstInstances.Items.Clear();
            IGisPlugin plugin = SelectedPlugin;
            if (plugin != null)
            {
                using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
                {
                    // A null unit of work leaves the instance list empty rather than failing.
                    if (uow != null)
                    {
                        // Names are listed in the default string order, not in creation order.
                        foreach (string name in plugin.GetProductInstances(uow).Select(instance => instance.DisplayName).OrderBy(name => name))
                        {
                            lstInstances.Items.Add(name);
                        }
                    }
                }
            }
            // Reselecting by name keeps the user's instance selected after a rename. If the name
            // is gone, the first instance is selected instead.
            if (select != null && lstInstances.Items.Contains(select))
            {
                lstInstances.SelectedItem = select;
            }
            else if (lstInstances.Items.Count > 0)
            {
                lstInstances.SelectedIndex = 0;
            }
            // Called directly because a selection that does not change (such as an empty list
            // staying empty) raises no event.
            showInstance();
        }

        /// <summary>
        /// A new instance of the selected product, named "New &lt;product&gt;" (numbered when
        /// that name is taken).
        /// </summary>
        public string AddInstance()
        {
            IGisPlugin plugin = SelectedPlugin;
            if (plugin == null)
            {
                return null;
            }
            string name;
            using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                string baseName = "New " + plugin.ProductName;
                name = baseName;
                // The first suffix tried is 2. For example, with "New X" and "New X 2" both taken,
                // the name becomes "New X 3".
                for (int n = 2; plugin.GetProductInstanceByName(name, uow) != null; n++)
                {
                    name = baseName + " " + n;
                }
                IProductInstance instance = plugin.CreateProductInstance(uow);
                instance.DisplayName = name;
                // Committed before RefreshInstances, whose new unit of work then sees the new
                // instance.
                uow.CommitChanges();
            }
            changed = true;
            RefreshInstances(name);
            return name;
        }

        /// <summary>
        /// Writes the name and the viewable and integration marks to the selected instance; a
        /// name is required and may not be another instance's of the product.
        /// </summary>
        public bool ApplyInstance()
        {
            IGisPlugin plugin = SelectedPlugin;
            string current = SelectedInstanceName;
            if (plugin == null || current == null)
            {
                return false;
            }
            // Trimming makes " Map " count as "Map", and a name that is blank after trimming is
            // refused.
            string name = txtName.Text.Trim();
            if (name.Length == 0)
            {
                XtraMessageBox.Show(this, "Please enter the name of the instance.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                // name != current lets an instance keep its own name when only its flags change.
                if (name != current && plugin.GetProductInstanceByName(name, uow) != null)
                {
                    XtraMessageBox.Show(this, string.Format("There is already an instance named '{0}'.", name), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                // Looked up by the old name, because the new one is not stored until the commit.
                IProductInstance instance = plugin.GetProductInstanceByName(current, uow);
                if (instance == null)
                {
                    return false;
                }
                instance.DisplayName = name;
                instance.IsViewable = chkViewable.Checked;
                instance.IsIntegration = chkIntegration.Checked;
                uow.CommitChanges();
            }
            changed = true;
            RefreshInstances(name);
            return true;
        }

        /// <summary>
        /// Opens the product's configuration of the selected instance on a nested unit of work;
        /// its Save writes it.
        /// </summary>
        public void ConfigureInstance()
        {
            IGisPlugin plugin = SelectedPlugin;
            string name = SelectedInstanceName;
            if (plugin == null || name == null)
            {
                return;
            }
            // The configuration form works on a nested unit of work inside its own parent. All
            // three are disposed in reverse order once the dialog closes.
            using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            using (NestedUnitOfWork nested = uow.BeginNestedUnitOfWork())
            using (ProductInstanceForm form = plugin.GetConfigurationControl())
            {
                // changed is set only if the form raises NotifyClose, so closing the form without
                // that event leaves changed as it was.
                form.NotifyClose += (sender, e) => changed = true;
                form.InitializeProductInstanceView(nested, name, assetCategories, assetRegisterGisFacade);
                form.ShowDialog(this);
            }
            // If the form renamed the instance, the old name is not found and the first instance
            // is selected.
            RefreshInstances(name);
        }

        /// <summary>Deletes the selected instance once the user confirms.</summary>
        public bool DeleteInstance(bool confirm = true)
        {
            IGisPlugin plugin = SelectedPlugin;
            string name = SelectedInstanceName;
            if (plugin == null || name == null)
            {
                return false;
            }
            // The default button is No (Button2), so Enter does not delete. Passing confirm as
            // false skips the question.
            if (confirm && XtraMessageBox.Show(this, string.Format("Delete the instance '{0}'?", name), Text,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return false;
            }
            using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                IProductInstance instance = plugin.GetProductInstanceByName(name, uow);
                if (instance != null)
                {
                    plugin.DeleteProductInstance(instance, uow);
                    uow.CommitChanges();
                }
            }
            changed = true;
            // No name is passed, so the first remaining instance is selected.
            RefreshInstances();
            return true;
        }

        private void showInstance()
        {
            string name = SelectedInstanceName;
            IProductInstance instance = null;
            if (name != null)
            {
                using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
                {
                    // The lookup runs only when a unit of work was obtained, otherwise the flags
                    // show as cleared.
                    instance = uow == null ? null : SelectedPlugin.GetProductInstanceByName(name, uow);
                    txtName.Text = name;
                    chkViewable.Checked = instance != null && instance.IsViewable;
                    chkIntegration.Checked = instance != null && instance.IsIntegration;
                }
            }
            else
            {
                txtName.Text = string.Empty;
                chkViewable.Checked = chkIntegration.Checked = false;
            }
            bool selected = name != null;
            // The name, flags, Apply, Configure and Delete need a selected instance, while Add
            // needs only a selected product.
            txtName.Enabled = chkViewable.Enabled = chkIntegration.Enabled = selected;
            btnApply.Enabled = btnConfigure.Enabled = btnDelete.Enabled = selected;
            btnAdd.Enabled = SelectedPlugin != null;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Raised after the base handling, at most once per close. Resetting the flag
            // afterwards stops a later close of the same form from raising it again without a new
            // change.
            if (changed && RefreshChangedObjects != null)
            {
                RefreshChangedObjects(this, EventArgs.Empty);
            }
            changed = false;
        }

        private sealed class PluginItem
        {
            public PluginItem(IGisPlugin plugin)
            {
                Plugin = plugin;
            }

            public IGisPlugin Plugin { get; private set; }

            /// <summary>
            /// The product list shows this text.
            /// </summary>
            public override string ToString()
            {
                return Plugin.ProductName;
            }
        }

        /// <summary>
        /// Close carries DialogResult.OK yet is also the CancelButton, so Esc closes the wizard
        /// with an OK result. The handlers wired at the end tie a product change to
        /// RefreshInstances and an instance change to showInstance.
        /// </summary>
        private void InitializeComponent()
        {
            Text = "GIS Configuration";
            Name = "GISConfigurationWizard";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(620, 360);

            lstProducts = new ListBox { Name = "lstProducts", Location = new Point(12, 30), Size = new Size(180, 280) };
            lstInstances = new ListBox { Name = "lstInstances", Location = new Point(204, 30), Size = new Size(200, 280) };
            txtName = new TextBox { Name = "txtName", Location = new Point(416, 48), Size = new Size(192, 20) };
            chkViewable = new CheckBox { Name = "chkViewable", Text = "Viewable", Location = new Point(416, 76), AutoSize = true };
            chkIntegration = new CheckBox { Name = "chkIntegration", Text = "Integration", Location = new Point(416, 100), AutoSize = true };
            btnApply = new Button { Name = "btnApply", Text = "Apply", Location = new Point(416, 128), Size = new Size(90, 24) };
            btnConfigure = new Button { Name = "btnConfigure", Text = "Configure...", Location = new Point(518, 128), Size = new Size(90, 24) };
            btnAdd = new Button { Name = "btnAdd", Text = "Add", Location = new Point(204, 318), Size = new Size(90, 24) };
            btnDelete = new Button { Name = "btnDelete", Text = "Delete", Location = new Point(314, 318), Size = new Size(90, 24) };
            btnClose = new Button { Name = "btnClose", Text = "Close", Location = new Point(518, 318), Size = new Size(90, 24), DialogResult = DialogResult.OK };

            Controls.Add(new Label { Text = "GIS products:", Location = new Point(12, 10), AutoSize = true });
            Controls.Add(new Label { Text = "Instances:", Location = new Point(204, 10), AutoSize = true });
            Controls.Add(new Label { Text = "Name:", Location = new Point(416, 30), AutoSize = true });
            Controls.AddRange(new System.Windows.Forms.Control[] { lstProducts, lstInstances, txtName, chkViewable, chkIntegration, btnApply, btnConfigure, btnAdd, btnDelete, btnClose });
            CancelButton = btnClose;

            lstProducts.SelectedIndexChanged += (sender, e) => RefreshInstances();
            lstInstances.SelectedIndexChanged += (sender, e) => showInstance();
            btnAdd.Click += (sender, e) => AddInstance();
            btnApply.Click += (sender, e) => ApplyInstance();
            btnConfigure.Click += (sender, e) => ConfigureInstance();
            btnDelete.Click += (sender, e) => DeleteInstance();
        }
    }
}

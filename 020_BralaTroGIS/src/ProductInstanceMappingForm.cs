/*
 * Edits one product instance and its asset category mappings by reflection over member names given
 * to the constructor. InitializeProductInstanceView must run first: it finds the instance by
 * display name in the caller's nested unit of work, copies each setting into its text box and
 * builds the grid rows, creating mappings for categories that have none. Save writes the text
 * boxes back, commits the nested unit of work into its parent session and raises NotifyClose.
 * Cancel only closes, leaving any created mappings uncommitted.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;

#endregion

namespace MyData.GIS
{
    /// <summary>
    /// The configuration form of a product instance, laid out as IFM's: a page of the instance's
    /// settings, each edited as text, and a page of its asset category mappings, one row for each
    /// asset category handed in (the stored mapping of that category, else a new one), edited in a
    /// grid. All of it happens in the caller's nested unit of work, which Save commits.
    /// </summary>
    public abstract class ProductInstanceMappingForm<TInstance, TMapping> : ProductInstanceForm
        where TInstance : XPObject, IProductInstance
        where TMapping : XPObject
    {
        /// <summary>
        /// Each entry must name a public property of TInstance that accepts a string, since it is
        /// read and written through reflection and Save assigns the text box's content as is.
        /// </summary>
        private readonly string[] settings;
        private readonly string categoryMember;
        private readonly string labelMember;
        /// <summary>
        /// False when no mapping columns were given; the mappings tab is then left out and no
        /// mappings are loaded.
        /// </summary>
        private readonly bool hasMappings;
        private readonly Dictionary<string, TextEdit> settingEdits = new Dictionary<string, TextEdit>();
        /// <summary>
        /// The grid's rows, in the order of the categories handed in.
        /// </summary>
        private readonly List<TMapping> assetCategoryMappings = new List<TMapping>();
        private NestedUnitOfWork uow;
        private TInstance productInstance;

        private XtraTabControl xtraTabControl1;
        private TableLayoutPanel settingsPanel;
        private GridControl gridControl1;
        private GridView gridView1;
        private SimpleButton btnSave;
        private SimpleButton btnCancel;

        public override event EventHandler NotifyClose;

        /// <param name="title">the caption of the settings page</param>
        /// <param name="settings">the instance's properties shown on the settings page</param>
        /// <param name="categoryMember">the mapping's property holding the asset category</param>
        /// <param name="labelMember">the mapping's property holding the category's label</param>
        /// <param name="mappingColumns">the mapping's properties edited in the grid</param>
        protected ProductInstanceMappingForm(string title, string[] settings, string categoryMember, string labelMember, params string[] mappingColumns)
        {
            this.settings = settings;
            this.categoryMember = categoryMember;
            this.labelMember = labelMember;
            this.hasMappings = mappingColumns.Length > 0;
            InitializeComponent(title, mappingColumns);
        }

        /// <summary>
        /// The mapping collection of the instance.
        /// </summary>
        protected abstract XPCollection<TMapping> GetMappings(TInstance instance);

        public override void InitializeProductInstanceView(NestedUnitOfWork uow, string instanceName, Dictionary<string, string> bralaTroAssetCategories, IAssetRegisterGisFacade assetRegisterGisFacade)
        {
            this.uow = uow;
            // InTransaction also finds objects created or changed in this unit of work but not yet
            // committed. With no match the form stays blank and Save only closes it.
            productInstance = uow.FindObject<TInstance>(PersistentCriteriaEvaluationBehavior.InTransaction, new BinaryOperator("DisplayName", instanceName));
            if (productInstance == null)
            {
                return;
            }
            foreach (string setting in settings)
            {
                // Convert.ToString turns a null value into an empty string.
                settingEdits[setting].Text = Convert.ToString(typeof(TInstance).GetProperty(setting).GetValue(productInstance, null));
            }
            if (!hasMappings)
            {
                return;
            }
            // Each dictionary key is the label shown and each value the category stored on the mapping.
            XPCollection<TMapping> mappings = GetMappings(productInstance);
            foreach (KeyValuePair<string, string> category in bralaTroAssetCategories)
            {
                // Several stored mappings with the same category give that many rows. For example,
                // the entry ("Water Main", "WM") with no mapping for "WM" creates one with
                // category "WM" and label "Water Main".
                List<TMapping> found = mappings.Where(mapping => Equals(GetMember(mapping, categoryMember), category.Value)).ToList();
                if (found.Count == 0)
                {
                    // TMapping needs a constructor taking the session. The new object belongs to
                    // the nested unit of work and is kept only if Save commits it.
                    var newMapping = (TMapping)Activator.CreateInstance(typeof(TMapping), uow);
                    SetMember(newMapping, categoryMember, category.Value);
                    SetMember(newMapping, labelMember, category.Key);
                    mappings.Add(newMapping);
                    found.Add(newMapping);
                }
                assetCategoryMappings.AddRange(found);
            }
            gridControl1.DataSource = assetCategoryMappings;
        }

        private static object GetMember(object target, string member)
        {
            return target.GetType().GetProperty(member).GetValue(target, null);
        }

        private static void SetMember(object target, string member, object value)
        {
            target.GetType().GetProperty(member).SetValue(target, value, null);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (productInstance != null)
            {
                // Pushes a cell still being edited into its mapping before the commit.
                gridView1.PostEditor();
                foreach (string setting in settings)
                {
                    SetMember(productInstance, setting, settingEdits[setting].Text);
                }
                uow.CommitChanges();
                if (NotifyClose != null)
                {
                    NotifyClose(this, EventArgs.Empty);
                }
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// "ServerURL" is shown as "Server URL".
        /// </summary>
        private static string Caption(string member)
        {
            // Inserts a space between a lowercase letter and the uppercase one after it, so
            // "AdminPassword" becomes "Admin Password" while runs of capitals stay together.
            return Regex.Replace(member, "(?<=[a-z])(?=[A-Z])", " ");
        }

        /// <summary>
        /// A setting whose name contains "Password" is masked. The label column comes first in the
        /// grid, read-only and captioned "Asset Category".
        /// </summary>
        private void InitializeComponent(string title, string[] mappingColumns)
        {
            this.xtraTabControl1 = new XtraTabControl();
            var serverConfigTabPage = new XtraTabPage();
            var assetCategoryMappingsTabPage = new XtraTabPage();
            this.settingsPanel = new TableLayoutPanel();
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.btnSave = new SimpleButton();
            this.btnCancel = new SimpleButton();
            var buttonPanel = new FlowLayoutPanel();
            this.SuspendLayout();
            //
            // settingsPanel: one label and text box a setting
            //
            this.settingsPanel.ColumnCount = 2;
            this.settingsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.settingsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.settingsPanel.AutoSize = true;
            this.settingsPanel.Dock = DockStyle.Top;
            this.settingsPanel.Padding = new Padding(6);
            foreach (string setting in settings)
            {
                var label = new LabelControl { Text = Caption(setting) + ":", Anchor = AnchorStyles.Left };
                var textEdit = new TextEdit { Name = "textEdit" + setting, Dock = DockStyle.Fill };
                if (setting.Contains("Password"))
                {
                    textEdit.Properties.PasswordChar = '*';
                }
                settingEdits.Add(setting, textEdit);
                this.settingsPanel.Controls.Add(label);
                this.settingsPanel.Controls.Add(textEdit);
            }
            serverConfigTabPage.Controls.Add(this.settingsPanel);
            serverConfigTabPage.Text = title;
            //
            // gridControl1: the category label (read only) and the mapping's columns
            //
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            foreach (string member in new[] { labelMember }.Concat(mappingColumns))
            {
                var column = new GridColumn { Caption = member == labelMember ? "Asset Category" : Caption(member), FieldName = member, Name = member, Visible = true };
                column.OptionsColumn.ReadOnly = member == labelMember;
                this.gridView1.Columns.Add(column);
            }
            assetCategoryMappingsTabPage.Controls.Add(this.gridControl1);
            assetCategoryMappingsTabPage.Text = "Asset Category Mappings";
            //
            // xtraTabControl1
            //
            this.xtraTabControl1.Dock = DockStyle.Fill;
            this.xtraTabControl1.TabPages.Add(serverConfigTabPage);
            if (hasMappings)
            {
                this.xtraTabControl1.TabPages.Add(assetCategoryMappingsTabPage);
            }
            //
            // btnSave, btnCancel
            //
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            buttonPanel.Height = 32;
            buttonPanel.Controls.Add(this.btnCancel);
            buttonPanel.Controls.Add(this.btnSave);
            //
            // ProductInstanceMappingForm
            //
            this.ClientSize = new Size(455, 469);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(buttonPanel);
            this.ResumeLayout(false);
        }
    }
}

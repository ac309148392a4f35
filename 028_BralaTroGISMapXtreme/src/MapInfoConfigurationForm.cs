/*
 * Loads a MapXtreme product instance by display name into a nested unit of work and shows its
 * path, loading type and file names. It also lists one mapping row for each asset category,
 * creating rows not yet stored. Save writes the edits back onto the instance, brings the file
 * objects in line with the typed lines, and commits the nested unit of work, which passes the
 * changes on to its parent. Cancel only closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace MyData.GIS.MapXtreme
{
    /// <summary>
    /// Configuration of a MapXtreme instance: the folder of its map files, how they load, the files
    /// (one a line), and for each asset category the MapInfo table and the column holding the asset
    /// ID. All of it happens in the caller's nested unit of work, which Save commits.
    /// </summary>
    public class MapInfoConfigurationForm : ProductInstanceForm
    {
        private readonly List<AssetCategoryMapInfoTable> assetCategoryMappings = new List<AssetCategoryMapInfoTable>();
        private NestedUnitOfWork uow;
        private MapInfoProductInstance productInstance;

        private TextEdit textEditPath;
        private ComboBoxEdit comboBoxEditLoadingType;
        private MemoEdit memoEditFiles;
        private GridControl gridControl1;
        private GridView gridView1;
        private SimpleButton btnSave;
        private SimpleButton btnCancel;

        public override event EventHandler NotifyClose;

        public MapInfoConfigurationForm()
        {
            InitializeComponent();
        }

        public override void InitializeProductInstanceView(NestedUnitOfWork uow, string instanceName, Dictionary<string, string> bralaTroAssetCategories, IAssetRegisterGisFacade assetRegisterGisFacade)
        {
            this.uow = uow;
            // InTransaction also finds instances added or changed in the parent session but not
            // yet committed.
            productInstance = uow.FindObject<MapInfoProductInstance>(PersistentCriteriaEvaluationBehavior.InTransaction, new BinaryOperator("DisplayName", instanceName));
            if (productInstance == null)
            {
                // An unknown name leaves the form empty, and Save then only closes it.
                return;
            }
            textEditPath.Text = productInstance.Path;
            comboBoxEditLoadingType.EditValue = productInstance.LoadingType;
            memoEditFiles.Text = string.Join(Environment.NewLine, productInstance.MapInfoFiles.Select(file => file.FileName));
            // Each dictionary key is the label shown and each value the category stored on the mapping.
            foreach (string category in bralaTroAssetCategories.Values)
            {
                AssetCategoryMapInfoTable mapping = productInstance.AssetCategory_MapInfoTableMappings.FirstOrDefault(m => m.AssetCategoryName == category);
                if (mapping == null)
                {
                    // Created in the nested unit of work, so a new mapping is saved only by Save's
                    // commit.
                    mapping = new AssetCategoryMapInfoTable(uow) { AssetCategoryName = category };
                    productInstance.AssetCategory_MapInfoTableMappings.Add(mapping);
                }
                assetCategoryMappings.Add(mapping);
            }
            // The grid binds to the mapping objects themselves, so cell edits change them
            // directly.
            gridControl1.DataSource = assetCategoryMappings;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (productInstance != null)
            {
                // Pushes a cell still being edited into its mapping before the commit.
                gridView1.PostEditor();
                productInstance.Path = textEditPath.Text;
                productInstance.LoadingType = (MapInfoLayersLoadingType)comboBoxEditLoadingType.EditValue;
                // Splits on both CR and LF and drops empty entries, so "a.tab\r\n\r\n b.tab "
                // gives a.tab and b.tab.
                List<string> fileNames = memoEditFiles.Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(f => f.Trim()).ToList();
                // ToList copies the collection first, because deleting while iterating would
                // change it underfoot. Names match exactly and case-sensitively.
                foreach (MapInfoFile file in productInstance.MapInfoFiles.ToList().Where(file => !fileNames.Contains(file.FileName)))
                {
                    file.Delete();
                }
                // Only names with no file yet are added, so unchanged lines keep their existing
                // file objects.
                foreach (string fileName in fileNames.Where(name => productInstance.MapInfoFiles.All(file => file.FileName != name)))
                {
                    productInstance.MapInfoFiles.Add(new MapInfoFile(uow) { FileName = fileName });
                }
                uow.CommitChanges();
                // Raised only after a commit, never on cancel or when no instance was found.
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

        private void InitializeComponent()
        {
            var settingsPanel = new TableLayoutPanel();
            var buttonPanel = new FlowLayoutPanel();
            this.textEditPath = new TextEdit();
            this.comboBoxEditLoadingType = new ComboBoxEdit();
            this.memoEditFiles = new MemoEdit();
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.btnSave = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            //
            // settingsPanel: the folder, the loading type and the files
            //
            settingsPanel.ColumnCount = 2;
            settingsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            settingsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            settingsPanel.AutoSize = true;
            settingsPanel.Dock = DockStyle.Top;
            settingsPanel.Padding = new Padding(6);
            this.textEditPath.Name = "textEditPath";
            this.textEditPath.Dock = DockStyle.Fill;
            this.comboBoxEditLoadingType.Name = "comboBoxEditLoadingType";
            this.comboBoxEditLoadingType.Properties.Items.AddRange(Enum.GetValues(typeof(MapInfoLayersLoadingType)).Cast<object>().ToArray());
            this.comboBoxEditLoadingType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditLoadingType.Dock = DockStyle.Fill;
            this.memoEditFiles.Name = "memoEditFiles";
            this.memoEditFiles.Dock = DockStyle.Fill;
            settingsPanel.Controls.Add(new LabelControl { Text = "Path:", Anchor = AnchorStyles.Left });
            settingsPanel.Controls.Add(this.textEditPath);
            settingsPanel.Controls.Add(new LabelControl { Text = "Loading Type:", Anchor = AnchorStyles.Left });
            settingsPanel.Controls.Add(this.comboBoxEditLoadingType);
            settingsPanel.Controls.Add(new LabelControl { Text = "Files (one a line):", Anchor = AnchorStyles.Left | AnchorStyles.Top });
            settingsPanel.Controls.Add(this.memoEditFiles);
            //
            // gridControl1: the category (read only), its table and asset ID column
            //
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            var categoryColumn = new GridColumn { Caption = "Asset Category", FieldName = "AssetCategoryName", Visible = true };
            categoryColumn.OptionsColumn.ReadOnly = true;
            this.gridView1.Columns.Add(categoryColumn);
            this.gridView1.Columns.Add(new GridColumn { Caption = "MapInfo Table", FieldName = "MapInfoTable", Visible = true });
            this.gridView1.Columns.Add(new GridColumn { Caption = "Asset ID Column", FieldName = "MapInfoAssetID", Visible = true });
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
            // MapInfoConfigurationForm
            //
            this.ClientSize = new Size(455, 469);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(settingsPanel);
            this.Controls.Add(buttonPanel);
            this.Text = "MapXtreme Configuration";
            this.ResumeLayout(false);
        }
    }
}

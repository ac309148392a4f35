/*
 * InitializeComponent builds the form, and InitializeProductInstanceView must then run before any
 * handler, since every handler goes through the controller it creates. Theme edits go to the
 * global themes presenter and mapping edits go to the asset category mappings presenter. After
 * each change the affected list is rebuilt from its presenter: ShowLocalThemes redraws the tick
 * list, and ShowMappings reinitialises the mapping tables and the layer choices. The mappings
 * presenter's own reload requests also trigger ShowMappings. Save closes the form only when the
 * controller saves, raising NotifyClose first, and Dispose releases the mappings presenter and
 * then the controller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;

namespace MyData.GIS.ArcGISEngine
{
    /// <summary>
    /// Configuration of an ArcGIS Engine instance: the themes (map files) known to every instance,
    /// the themes of this instance and the layer and field each asset category is found by, and the
    /// reprojection of a shapefile. Save writes the themes, then the mappings.
    /// </summary>
    public class ConfigurationMainView : ProductInstanceForm
    {
        /// <summary>
        /// This is null until InitializeProductInstanceView runs, and null again after Dispose.
        /// </summary>
        private ConfigurationController controller;

        private XtraTabControl tabControl;
        private GridControl themesGrid;
        private GridView themesView;
        private CheckedListBoxControl localThemesList;
        private GridControl mappingsGrid;
        private GridView mappingsView;
        private RepositoryItemComboBox themeEdit;
        private RepositoryItemComboBox themePropertyEdit;
        private ReprojectControl reprojectControl;
        private SimpleButton btnSave;
        private SimpleButton btnCancel;
        /// <summary>
        /// This is true while ShowLocalThemes rebuilds the list. localThemesList_ItemCheck ignores
        /// checks during that time, so only a user's tick changes the instance's themes.
        /// </summary>
        private bool listing;

        public override event EventHandler NotifyClose;

        public ConfigurationMainView()
        {
            InitializeComponent();
        }

        private AssetCategoryMappingsPresenter Mappings
        {
            get { return controller.AssetCategoryMappingsPresenter; }
        }

        public override void InitializeProductInstanceView(NestedUnitOfWork uow, string instance, Dictionary<string, string> bralaTroAssetCategories, IAssetRegisterGisFacade assetRegisterGisFacade)
        {
            controller = new ConfigurationController(instance, bralaTroAssetCategories, new ArcGISEngineProvider(assetRegisterGisFacade), new MessageBoxDialogService());
            Mappings.UpdateMappingsTable += (sender, e) => ShowMappings();
            themesGrid.DataSource = controller.GlobalThemesPresenter.GlobalThemesCollection;
            ShowLocalThemes();
            ShowMappings();
            reprojectControl.InitializeProjectionsControl(
                uow.FindObject<ArcGISProductInstance>(PersistentCriteriaEvaluationBehavior.InTransaction, new BinaryOperator("DisplayName", instance)), uow);
        }

        /// <summary>
        /// Every theme, ticked when this instance shows it.
        /// </summary>
        private void ShowLocalThemes()
        {
            listing = true;
            localThemesList.Items.Clear();
            foreach (DetachedThemeInfo theme in controller.GlobalThemesPresenter.GlobalThemesCollection)
            {
                // Themes are matched by file path, not by name, so renaming a theme in the grid
                // keeps its tick.
                bool local = Mappings.LocalThemesCollection.Any(t => t.Path == theme.Path);
                localThemesList.Items.Add(new DevExpress.XtraEditors.Controls.CheckedListBoxItem(theme, theme.ThemeName, local ? CheckState.Checked : CheckState.Unchecked));
            }
            listing = false;
        }

        private void ShowMappings()
        {
            Mappings.InitializeDataTables();
            themeEdit.Items.Clear();
            // The layer editor is refilled after every InitializeDataTables, so its choices match
            // the presenter's current layers.
            themeEdit.Items.AddRange(Mappings.layers.Cast<object>().ToArray());
            mappingsGrid.DataSource = Mappings.MappingsTable;
            mappingsView.RefreshData();
        }

        private void btnAddTheme_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "Themes (*.shp, *.lyr, *.tif, *.jp2, *.ecw, *.bil)|*.shp;*.lyr;*.tif;*.jp2;*.ecw;*.bil" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                AddTheme(dialog.FileName);
            }
        }

        /// <summary>
        /// A new theme named after its file; the name must be new.
        /// </summary>
        internal void AddTheme(string path)
        {
            var theme = new DetachedThemeInfo { Path = path, ThemeName = Path.GetFileNameWithoutExtension(path), Enabled = true };
            // Validate rejects a theme whose name is taken. For example, adding a second roads.shp
            // from another folder would give the name roads again.
            if (!controller.GlobalThemesPresenter.Validate(theme))
            {
                XtraMessageBox.Show(this, "A theme named \"" + theme.ThemeName + "\" already exists.");
                return;
            }
            controller.GlobalThemesPresenter.Add(theme);
            themesView.RefreshData();
            // The tick list is rebuilt because it lists every global theme.
            ShowLocalThemes();
        }

        private void btnRemoveTheme_Click(object sender, EventArgs e)
        {
            var theme = themesView.GetRow(themesView.FocusedRowHandle) as DetachedThemeInfo;
            if (theme != null)
            {
                controller.GlobalThemesPresenter.Remove(theme);
                themesView.RefreshData();
                ShowLocalThemes();
            }
        }

        private void localThemesList_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            if (listing)
            {
                return;
            }
            var theme = (DetachedThemeInfo)localThemesList.Items[e.Index].Value;
            // Checking adds the theme to the instance, and unchecking removes the instance's copy
            // found by path, if there is one. Either way the mappings are reloaded.
            if (e.State == CheckState.Checked)
            {
                Mappings.AddThemesToLocal(new List<DetachedThemeInfo> { theme });
            }
            else
            {
                DetachedThemeInfo local = Mappings.LocalThemesCollection.FirstOrDefault(t => t.Path == theme.Path);
                if (local != null)
                {
                    Mappings.RemoveLocalThemeInfo(local);
                }
            }
            ShowMappings();
        }

        /// <summary>
        /// The fields offered for a row are those of the layer chosen in it.
        /// </summary>
        private void mappingsView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            themePropertyEdit.Items.Clear();
            DataRow row = mappingsView.GetDataRow(e.FocusedRowHandle);
            // A row with no layer chosen, or with DBNull in that cell, offers no fields.
            var layer = row == null ? null : row["Theme"] as Layer;
            if (layer != null)
            {
                themePropertyEdit.Items.AddRange(layer.TableColumns.Cast<object>().ToArray());
            }
        }

        private void mappingsView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            DataRow row = mappingsView.GetDataRow(e.RowHandle);
            if (row != null)
            {
                Mappings.RowUpdated(row);
                // Re-running the focus handler refreshes the field choices, so changing a row's
                // layer offers that layer's columns straight away.
                mappingsView_FocusedRowChanged(sender, new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs(e.RowHandle, e.RowHandle));
            }
        }

        private void btnRemoveMapping_Click(object sender, EventArgs e)
        {
            DataRow row = mappingsView.GetDataRow(mappingsView.FocusedRowHandle);
            if (row != null)
            {
                Mappings.RemoveMapping(row);
                // After the presenter drops the mapping, clearing the cells shows the row as
                // unmapped without reloading the table.
                row["Theme"] = DBNull.Value;
                row["ThemeProperty"] = DBNull.Value;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Pending cell edits are posted to their rows first, so a value still held in an open
            // editor is saved.
            themesView.PostEditor();
            mappingsView.PostEditor();
            // With no controller the form simply closes. A failed save leaves the form open.
            if (controller == null || controller.Save())
            {
                if (NotifyClose != null)
                {
                    NotifyClose(this, EventArgs.Empty);
                }
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && controller != null)
            {
                // The mappings presenter is disposed before the controller, and the controller is
                // then set to null so a second Dispose skips this step.
                controller.AssetCategoryMappingsPresenter.Dispose();
                controller.Dispose();
                controller = null;
            }
            base.Dispose(disposing);
        }

        private static SimpleButton Button(string text, EventHandler click)
        {
            var button = new SimpleButton { Text = text };
            button.Click += click;
            return button;
        }

        private static FlowLayoutPanel ButtonPanel(params Control[] buttons)
        {
            // Right-to-left flow puts the first button given at the right edge, so
            // ButtonPanel(btnCancel, btnSave) shows Cancel at the right with Save to its left.
            var panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 32 };
            panel.Controls.AddRange(buttons);
            return panel;
        }

        private static GridColumn Column(string caption, string fieldName, bool readOnly)
        {
            var column = new GridColumn { Caption = caption, FieldName = fieldName, Name = fieldName, Visible = true };
            column.OptionsColumn.ReadOnly = readOnly;
            return column;
        }

        private void InitializeComponent()
        {
            this.tabControl = new XtraTabControl();
            this.themesGrid = new GridControl();
            this.themesView = new GridView();
            this.localThemesList = new CheckedListBoxControl();
            this.mappingsGrid = new GridControl();
            this.mappingsView = new GridView();
            this.themeEdit = new RepositoryItemComboBox();
            this.themePropertyEdit = new RepositoryItemComboBox();
            this.reprojectControl = new ReprojectControl();
            this.btnSave = Button("Save", new EventHandler(this.btnSave_Click));
            this.btnCancel = Button("Cancel", new EventHandler(this.btnCancel_Click));
            var themesPage = new XtraTabPage { Text = "Themes" };
            var mappingsPage = new XtraTabPage { Text = "Asset Category Mappings" };
            var reprojectPage = new XtraTabPage { Text = "Reproject" };
            this.SuspendLayout();
            //
            // themes: every theme's name (editable) and file
            //
            this.themesGrid.Dock = DockStyle.Fill;
            this.themesGrid.MainView = this.themesView;
            this.themesGrid.ViewCollection.Add(this.themesView);
            this.themesView.GridControl = this.themesGrid;
            this.themesView.OptionsView.ShowGroupPanel = false;
            this.themesView.Columns.Add(Column("Theme", "ThemeName", false));
            this.themesView.Columns.Add(Column("File", "Path", true));
            themesPage.Controls.Add(this.themesGrid);
            themesPage.Controls.Add(ButtonPanel(Button("Remove", new EventHandler(this.btnRemoveTheme_Click)), Button("Add...", new EventHandler(this.btnAddTheme_Click))));
            //
            // mappings: the instance's themes, and each category's layer and asset ID field
            //
            this.localThemesList.Dock = DockStyle.Left;
            this.localThemesList.Width = 160;
            this.localThemesList.CheckOnClick = true;
            this.localThemesList.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.localThemesList_ItemCheck);
            this.themeEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.themePropertyEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.mappingsGrid.Dock = DockStyle.Fill;
            this.mappingsGrid.MainView = this.mappingsView;
            this.mappingsGrid.ViewCollection.Add(this.mappingsView);
            this.mappingsGrid.RepositoryItems.AddRange(new RepositoryItem[] { this.themeEdit, this.themePropertyEdit });
            this.mappingsView.GridControl = this.mappingsGrid;
            this.mappingsView.OptionsView.ShowGroupPanel = false;
            this.mappingsView.Columns.Add(Column("Asset Category", "AssetCategory", true));
            GridColumn themeColumn = Column("Layer", "Theme", false);
            themeColumn.ColumnEdit = this.themeEdit;
            this.mappingsView.Columns.Add(themeColumn);
            GridColumn propertyColumn = Column("Asset ID Field", "ThemeProperty", false);
            propertyColumn.ColumnEdit = this.themePropertyEdit;
            this.mappingsView.Columns.Add(propertyColumn);
            this.mappingsView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.mappingsView_FocusedRowChanged);
            this.mappingsView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.mappingsView_CellValueChanged);
            mappingsPage.Controls.Add(this.mappingsGrid);
            mappingsPage.Controls.Add(this.localThemesList);
            mappingsPage.Controls.Add(ButtonPanel(Button("Remove Mapping", new EventHandler(this.btnRemoveMapping_Click))));
            //
            // reproject
            //
            this.reprojectControl.Dock = DockStyle.Fill;
            reprojectPage.Controls.Add(this.reprojectControl);
            //
            // ConfigurationMainView
            //
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.TabPages.AddRange(new[] { themesPage, mappingsPage, reprojectPage });
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(ButtonPanel(this.btnCancel, this.btnSave));
            this.Name = "ConfigurationMainView";
            this.Text = "ArcGIS Engine Configuration";
            this.ResumeLayout(false);
        }
    }
}

/*
 * A WinForms dialog for choosing an asset category, viewing that category's fields in a grid, and
 * setting each field's web-service flags. File reading and writing are left to the presenter. The
 * presenter's ViewModel becomes the source of bindingSourceViewModel, which lists AssetCategory
 * rows. assetCategoryFieldBindingSource follows the AssetCategory_Field relation from the current
 * category row, so the grid shows only that category's fields. The lookup both lists the
 * categories and drives which one is current. Open calls Preload and then Load; Save As passes the
 * chosen path and the category name.
 */
using System.Data;

namespace MyData.ServiceTool.GenerateFieldSchema
{
    internal class GenerateFieldSchemaView : MyData.Components.Control.MyDataBaseForm
    {
        /// <summary>
        /// Set only by the presenter constructor; the Open and Save As handlers read it.
        /// </summary>
        private IGenerateFieldSchemaPresenter _presenter;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSaveAs;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOpen;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraGrid.GridControl gridControlFields;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private System.Windows.Forms.BindingSource bindingSourceViewModel;
        /// <summary>
        /// Dataset instance created by the designer; the presenter constructor replaces it as the
        /// binding source's data.
        /// </summary>
        private FieldSchemaViewModel fieldSchemaViewModel;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private System.Windows.Forms.BindingSource assetCategoryFieldBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colFieldName;
        private DevExpress.XtraGrid.Columns.GridColumn colFieldType;
        private DevExpress.XtraGrid.Columns.GridColumn colFieldDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colEnableForWebService;
        private DevExpress.XtraGrid.Columns.GridColumn colReadOnlyForWebService;
        private Cysalix.Controls.GridControlExport.ExportToDropDownButton exportToDropDownButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

        /// <summary>
        /// Builds the controls without a presenter, so the file buttons only work through the other
        /// constructor.
        /// </summary>
        public GenerateFieldSchemaView()
        {
            InitializeComponent();
        }

        public GenerateFieldSchemaView(IGenerateFieldSchemaPresenter presenter)
            : this()
        {
            // Swapping the parent source's data is enough, because the grid's child source and the
            // lookup both point at bindingSourceViewModel.
            bindingSourceViewModel.DataSource = presenter.ViewModel;
            _presenter = presenter;
        }

        #region Event Handler

        private void lookUpEdit1_EditValueChanged(object sender, System.EventArgs e)
        {
            var dx = sender as DevExpress.XtraEditors.LookUpEdit;
            if (dx != null)
            {
                // The lookup's data source is bindingSourceViewModel, so this is the currency
                // manager the grid's child source follows. Picking the category in the third row
                // sets Position to 2, and the grid switches to that category's fields.
                var cm = BindingContext[dx.Properties.DataSource];
                cm.Position = dx.Properties.GetDataSourceRowIndex(dx.Properties.ValueMember, dx.EditValue);
            }
        }

        private void simpleButtonClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void simpleButtonOpen_Click(object sender, System.EventArgs e)
        {
            using (System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog())
            {
                openFileDialog1.Filter = _presenter.LoadFileFilter;
                if (openFileDialog1.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    // EditValue holds the value member, AssetCategoryName, not the displayed
                    // label.
                    string categoryName = lookUpEdit1.EditValue.ToString();
                    try
                    {
                        // A non-empty preload message asks for confirmation, and answering No
                        // stops before Load changes anything.
                        var preloadMessage = _presenter.Preload(openFileDialog1.FileName, categoryName);
                        if (!string.IsNullOrEmpty(preloadMessage))
                        {
                            if (System.Windows.Forms.MessageBox.Show(this, preloadMessage, "Warning", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                            {
                                return;
                            }
                        }
                        var warningMessage = _presenter.Load(openFileDialog1.FileName, categoryName);
                        // Give warning if any
                        if (!string.IsNullOrEmpty(warningMessage))
                        {
                            System.Windows.Forms.MessageBox.Show(this, warningMessage, "Warning");
                        }
                    }
                    catch(System.Exception error)
                    {
                        // Exceptions from either Preload or Load end up here, shown as a message
                        // instead of propagating.
                        System.Windows.Forms.MessageBox.Show(this, error.Message, "Error");
                    }
                }
            }            
        }

        /// <summary>
        /// The components container owns both binding sources, so disposing it releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void simpleButtonSaveAs_Click(object sender, System.EventArgs e)
        {
            using (System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog())
            {
                string categoryName = lookUpEdit1.EditValue.ToString();
                saveFileDialog1.Filter = @"XML Files|*.xml";
                // The default name is built from the category name, so category Pump suggests
                // Asset.Pump.xml.
                saveFileDialog1.FileName = string.Format("Asset.{0}.xml", categoryName);
                if (saveFileDialog1.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    _presenter.Save(saveFileDialog1.FileName, categoryName);
                }
            }
        }
        #endregion

        /// <summary>
        /// Four columns show as read-only and cannot be edited, while EnableForWebService is
        /// editable and listed first. The lookup's EditValue is bound to AssetCategoryName on the
        /// same source it lists from.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            exportToDropDownButton1 = new Cysalix.Controls.GridControlExport.ExportToDropDownButton();
            gridControlFields = new DevExpress.XtraGrid.GridControl();
            assetCategoryFieldBindingSource = new System.Windows.Forms.BindingSource(components);
            bindingSourceViewModel = new System.Windows.Forms.BindingSource(components);
            fieldSchemaViewModel = new FieldSchemaViewModel();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            colFieldName = new DevExpress.XtraGrid.Columns.GridColumn();
            colFieldType = new DevExpress.XtraGrid.Columns.GridColumn();
            colFieldDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            colEnableForWebService = new DevExpress.XtraGrid.Columns.GridColumn();
            colReadOnlyForWebService = new DevExpress.XtraGrid.Columns.GridColumn();
            lookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            simpleButtonSaveAs = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonOpen = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridControlFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(assetCategoryFieldBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSourceViewModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(fieldSchemaViewModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(exportToDropDownButton1);
            layoutControl1.Controls.Add(lookUpEdit1);
            layoutControl1.Controls.Add(simpleButtonSaveAs);
            layoutControl1.Controls.Add(simpleButtonOpen);
            layoutControl1.Controls.Add(simpleButtonClose);
            layoutControl1.Controls.Add(gridControlFields);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(682, 305, 250, 350);
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(516, 475);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // exportToDropDownButton1
            // 
            exportToDropDownButton1.GridControl = gridControlFields;
            exportToDropDownButton1.Location = new System.Drawing.Point(319, 441);
            exportToDropDownButton1.Name = "exportToDropDownButton1";
            exportToDropDownButton1.Size = new System.Drawing.Size(93, 22);
            exportToDropDownButton1.StyleController = layoutControl1;
            exportToDropDownButton1.TabIndex = 11;
            exportToDropDownButton1.Text = "Export";
            exportToDropDownButton1.UseNativeFormat = false;
            // 
            // gridControlFields
            // 
            gridControlFields.DataSource = assetCategoryFieldBindingSource;
            gridControlFields.Location = new System.Drawing.Point(12, 38);
            gridControlFields.MainView = gridView1;
            gridControlFields.Name = "gridControlFields";
            gridControlFields.Size = new System.Drawing.Size(492, 399);
            gridControlFields.TabIndex = 4;
            gridControlFields.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            gridView1});
            // 
            // assetCategoryFieldBindingSource
            // 
            assetCategoryFieldBindingSource.DataMember = "AssetCategory_Field";
            assetCategoryFieldBindingSource.DataSource = bindingSourceViewModel;
            // 
            // bindingSourceViewModel
            // 
            bindingSourceViewModel.DataMember = "AssetCategory";
            bindingSourceViewModel.DataSource = fieldSchemaViewModel;
            // 
            // fieldSchemaViewModel
            // 
            fieldSchemaViewModel.DataSetName = "FieldSchemaViewModel";
            fieldSchemaViewModel.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            colFieldName,
            colFieldType,
            colFieldDescription,
            colEnableForWebService,
            colReadOnlyForWebService});
            gridView1.GridControl = gridControlFields;
            gridView1.Name = "gridView1";
            // 
            // colFieldName
            // 
            colFieldName.FieldName = "FieldName";
            colFieldName.Name = "colFieldName";
            colFieldName.OptionsColumn.AllowEdit = false;
            colFieldName.OptionsColumn.ReadOnly = true;
            colFieldName.Visible = true;
            colFieldName.VisibleIndex = 1;
            // 
            // colFieldType
            // 
            colFieldType.FieldName = "FieldType";
            colFieldType.Name = "colFieldType";
            colFieldType.OptionsColumn.AllowEdit = false;
            colFieldType.OptionsColumn.ReadOnly = true;
            colFieldType.Visible = true;
            colFieldType.VisibleIndex = 2;
            // 
            // colFieldDescription
            // 
            colFieldDescription.FieldName = "FieldDescription";
            colFieldDescription.Name = "colFieldDescription";
            colFieldDescription.OptionsColumn.AllowEdit = false;
            colFieldDescription.OptionsColumn.ReadOnly = true;
            colFieldDescription.Visible = true;
            colFieldDescription.VisibleIndex = 3;
            // 
            // colEnableForWebService
            // 
            colEnableForWebService.FieldName = "EnableForWebService";
            colEnableForWebService.Name = "colEnableForWebService";
            colEnableForWebService.Visible = true;
            colEnableForWebService.VisibleIndex = 0;
            // 
            // colReadOnlyForWebService
            // 
            colReadOnlyForWebService.FieldName = "ReadOnlyForWebService";
            colReadOnlyForWebService.Name = "colReadOnlyForWebService";
            colReadOnlyForWebService.Visible = true;
            colReadOnlyForWebService.VisibleIndex = 4;
            // 
            // lookUpEdit1
            // 
            lookUpEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindingSourceViewModel, "AssetCategoryName", true));
            lookUpEdit1.Location = new System.Drawing.Point(91, 12);
            lookUpEdit1.Name = "lookUpEdit1";
            lookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            lookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("AssetCategoryName", "Name", 128, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("AssetCategoryLabel", "Label", 113, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            lookUpEdit1.Properties.DataSource = bindingSourceViewModel;
            lookUpEdit1.Properties.DisplayMember = "AssetCategoryLabel";
            lookUpEdit1.Properties.ValueMember = "AssetCategoryName";
            lookUpEdit1.Size = new System.Drawing.Size(229, 20);
            lookUpEdit1.StyleController = layoutControl1;
            lookUpEdit1.TabIndex = 10;
            lookUpEdit1.EditValueChanged += new System.EventHandler(lookUpEdit1_EditValueChanged);
            // 
            // simpleButtonSaveAs
            // 
            simpleButtonSaveAs.Location = new System.Drawing.Point(416, 12);
            simpleButtonSaveAs.Name = "simpleButtonSaveAs";
            simpleButtonSaveAs.Size = new System.Drawing.Size(88, 22);
            simpleButtonSaveAs.StyleController = layoutControl1;
            simpleButtonSaveAs.TabIndex = 9;
            simpleButtonSaveAs.Text = "Save As...";
            simpleButtonSaveAs.Click += new System.EventHandler(simpleButtonSaveAs_Click);
            // 
            // simpleButtonOpen
            // 
            simpleButtonOpen.Location = new System.Drawing.Point(324, 12);
            simpleButtonOpen.Name = "simpleButtonOpen";
            simpleButtonOpen.Size = new System.Drawing.Size(88, 22);
            simpleButtonOpen.StyleController = layoutControl1;
            simpleButtonOpen.TabIndex = 8;
            simpleButtonOpen.Text = "Open...";
            simpleButtonOpen.Click += new System.EventHandler(simpleButtonOpen_Click);
            // 
            // simpleButtonClose
            // 
            simpleButtonClose.Location = new System.Drawing.Point(416, 441);
            simpleButtonClose.Name = "simpleButtonClose";
            simpleButtonClose.Size = new System.Drawing.Size(88, 22);
            simpleButtonClose.StyleController = layoutControl1;
            simpleButtonClose.TabIndex = 6;
            simpleButtonClose.Text = "Close";
            simpleButtonClose.Click += new System.EventHandler(simpleButtonClose_Click);
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "Root";
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem1,
            layoutControlItem3,
            layoutControlItem4,
            layoutControlItem5,
            emptySpaceItem1,
            layoutControlItem6,
            layoutControlItem2});
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Size = new System.Drawing.Size(516, 475);
            layoutControlGroup1.Text = "Root";
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = gridControlFields;
            layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            layoutControlItem1.Location = new System.Drawing.Point(0, 26);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(496, 403);
            layoutControlItem1.Text = "layoutControlItem1";
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextToControlDistance = 0;
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = simpleButtonClose;
            layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            layoutControlItem3.Location = new System.Drawing.Point(404, 429);
            layoutControlItem3.MaxSize = new System.Drawing.Size(92, 26);
            layoutControlItem3.MinSize = new System.Drawing.Size(92, 26);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(92, 26);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.Text = "layoutControlItem3";
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextToControlDistance = 0;
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = simpleButtonOpen;
            layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            layoutControlItem4.Location = new System.Drawing.Point(312, 0);
            layoutControlItem4.MaxSize = new System.Drawing.Size(92, 26);
            layoutControlItem4.MinSize = new System.Drawing.Size(92, 26);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(92, 26);
            layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem4.Text = "layoutControlItem4";
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextToControlDistance = 0;
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = simpleButtonSaveAs;
            layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            layoutControlItem5.Location = new System.Drawing.Point(404, 0);
            layoutControlItem5.MaxSize = new System.Drawing.Size(92, 26);
            layoutControlItem5.MinSize = new System.Drawing.Size(92, 26);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(92, 26);
            layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem5.Text = "layoutControlItem5";
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextToControlDistance = 0;
            layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            emptySpaceItem1.Location = new System.Drawing.Point(0, 429);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(307, 26);
            emptySpaceItem1.Text = "emptySpaceItem1";
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = lookUpEdit1;
            layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(312, 26);
            layoutControlItem6.Text = "Asset Category";
            layoutControlItem6.TextSize = new System.Drawing.Size(75, 13);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = exportToDropDownButton1;
            layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            layoutControlItem2.Location = new System.Drawing.Point(307, 429);
            layoutControlItem2.MaxSize = new System.Drawing.Size(97, 26);
            layoutControlItem2.MinSize = new System.Drawing.Size(97, 26);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(97, 26);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.Text = "layoutControlItem2";
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextToControlDistance = 0;
            layoutControlItem2.TextVisible = false;
            // 
            // GenerateFieldSchemaView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(516, 475);
            Controls.Add(layoutControl1);
            Name = "GenerateFieldSchemaView";
            Text = "Web Service Field Schema Generator";
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gridControlFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(assetCategoryFieldBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSourceViewModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(fieldSchemaViewModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ResumeLayout(false);
        }
    }
}

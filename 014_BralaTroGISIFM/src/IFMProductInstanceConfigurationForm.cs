/*
 * Lets a user view and edit one IFM product instance and its asset category mappings inside a
 * nested XPO unit of work supplied by the caller. InitializeProductInstanceView must run first: it
 * looks up the instance by display name, fills the server settings text boxes and calls
 * SetMappings to build the grid rows. Save copies the text boxes back onto the instance, commits
 * the unit of work, raises NotifyClose and closes the form. Cancel closes without committing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using DevExpress.Utils;
using System.Collections.Generic;
using log4net;
using log4net.Config;
using MyData.GIS.IFM;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MyData.Data;

namespace MyData.GIS.IFM
{
    public class IFMProductInstanceConfigurationForm : ProductInstanceForm
    {
        /// <summary>
        /// Stays null when no instance with the requested display name exists; Save then only
        /// closes the form.
        /// </summary>
        IFMProductInstance productInstance = null;
        /// <summary>
        /// Keys become AssetCategoryLabel values and values are matched against AssetCategory, so
        /// the key is the shown label and the value is the stored category.
        /// </summary>
        private Dictionary<string, string> assetCategoryList = new Dictionary<string, string>();
        /// <summary>
        /// Supplied by the caller; new mappings are created in it and Save commits it.
        /// </summary>
        private NestedUnitOfWork uow;
        /// <summary>
        /// Rows bound to the grid. SetMappings appends to this list without clearing it, so it is
        /// meant to run once per form.
        /// </summary>
        private List<IFMAssetCategoryMapping> assetCategoryMappings = new List<IFMAssetCategoryMapping>();
        public IFMProductInstanceConfigurationForm()
        {
            InitializeComponent();
        }

        private IGisPlugin plugin;
        public override event EventHandler NotifyClose;

        public override void InitializeProductInstanceView(NestedUnitOfWork uow, string instanceName, Dictionary<string, string> bralaTroAssetCategories, IAssetRegisterGisFacade assetRegisterGisFacade)
        {
            // Retrieve the integration plugin persistent class using the 'uow' unit of work
            this.uow = uow;
            this.assetCategoryList = bralaTroAssetCategories;
            // InTransaction evaluation makes the lookup include objects that exist in this unit of
            // work but are not yet committed.
            productInstance = uow.FindObject<IFMProductInstance>(PersistentCriteriaEvaluationBehavior.InTransaction, new BinaryOperator("DisplayName", instanceName));

            // Initialise the user controls with results from the plugin persistent object retrieval
            if (productInstance != null)
            {

                textEditApplicationPage.Text = productInstance.AppicationPage;
                textEditProductInstanceName.Text = productInstance.DisplayName;
                textEditServerURL.Text = productInstance.ServerUrl;
                
            }
            // SetMappings reads productInstance.AssetCategoryMappings, so it runs only when an
            // instance was found.
            if (productInstance != null)
                SetMappings();
        }

        /// <summary>
        /// For each category, adds every existing mapping whose AssetCategory equals the dictionary
        /// value, or creates one when none match. For example, the entry ("Pumps", "PMP") with no
        /// mapping yields a new row with label Pumps, category PMP and an empty LayerAlias.
        /// </summary>
        private void SetMappings()
        {
            bool found = false;
            foreach (KeyValuePair<string, string> acEntry in assetCategoryList)
            {
                // Reset for each category so a match for an earlier category does not suppress
                // creating a mapping for this one.
                found = false;
                foreach (IFMAssetCategoryMapping acm in productInstance.AssetCategoryMappings)
                {
                    if (acm.AssetCategory.Equals(acEntry.Value))
                    {
                        assetCategoryMappings.Add(acm);
                        found = true;
                    }
                }
                if (!found)
                {
                    IFMAssetCategoryMapping newAcm = new IFMAssetCategoryMapping(uow);
                    newAcm.AssetCategory = acEntry.Value;
                    newAcm.AssetCategoryLabel = acEntry.Key;
                    newAcm.LayerAlias = "";
                    this.assetCategoryMappings.Add(newAcm);
                    // Links the new mapping to the instance as well as to the grid list.
                    productInstance.AssetCategoryMappings.Add(newAcm);
                }
            }
            // The grid edits the mapping objects directly; the label column is read-only, while
            // LayerAlias and QueryParameterName can be edited.
            gridControl1.DataSource = assetCategoryMappings;
        }


        private void btnSave_Click(object sender, EventArgs e)
        {
            if (productInstance == null)
            {
                this.Close();
                return;
            }
            // Set the persistent class values to the state of the user controls so that they can be saved to database
            productInstance.AppicationPage = textEditApplicationPage.Text;
            productInstance.ServerUrl = textEditServerURL.Text;
            // DisplayName is copied back too, though its text box is read-only.
            productInstance.DisplayName = textEditProductInstanceName.Text;

            //Save persistent class to the database
            uow.CommitChanges();


            // Raise a Notify Close event after the configuration is saved
            if (NotifyClose != null)
            {
                // Raised only after CommitChanges returns; if the commit throws, neither the event
                // nor Close runs.
                NotifyClose(this, EventArgs.Empty);
            }
            // Close the form
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without committing, leaving any edits and newly created mappings uncommitted
            // in the caller's unit of work.
            this.Close();
        }


        #region Web Designer generated code

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if( components != null )
                        components.Dispose ();
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSave = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem2 = new LayoutControlItem();
            this.xtraTabControl1 = new XtraTabControl();
            this.layoutControlItem3 = new LayoutControlItem();
            this.ServerConfigTabPage = new XtraTabPage();
            this.AssetCategoryMappingsTabPage = new XtraTabPage();
            this.layoutControlItem1 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.groupControl1 = new GroupControl();
            this.labelControl3 = new LabelControl();
            this.textEditApplicationPage = new TextEdit();
            this.labelControl2 = new LabelControl();
            this.labelControl1 = new LabelControl();
            this.textEditServerURL = new TextEdit();
            this.textEditProductInstanceName = new TextEdit();
            this.grpMDP = new GroupControl();
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.AssetCategoryLabel = new GridColumn();
            this.AssetCategory = new GridColumn();
            this.LayerAlias = new GridColumn();
            this.QueryParameterName = new GridColumn();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.ServerConfigTabPage.SuspendLayout();
            this.AssetCategoryMappingsTabPage.SuspendLayout();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((ISupportInitialize)(this.textEditApplicationPage.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEditServerURL.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEditProductInstanceName.Properties)).BeginInit();
            ((ISupportInitialize)(this.grpMDP)).BeginInit();
            this.grpMDP.SuspendLayout();
            ((ISupportInitialize)(this.gridControl1)).BeginInit();
            ((ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(353, 435);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(43, 22);
            this.btnSave.StyleController = this.layoutControl1;
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(400, 435);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(43, 22);
            this.btnCancel.StyleController = this.layoutControl1;
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.xtraTabControl1);
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Controls.Add(this.btnSave);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(72, 215, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(455, 469);
            this.layoutControl1.TabIndex = 3;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem1,
            this.emptySpaceItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new Size(455, 469);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnCancel;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new Point(388, 423);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(47, 26);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Location = new Point(12, 12);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.AssetCategoryMappingsTabPage;
            this.xtraTabControl1.Size = new Size(431, 419);
            this.xtraTabControl1.TabIndex = 4;
            this.xtraTabControl1.TabPages.AddRange(new XtraTabPage[] {
            this.ServerConfigTabPage,
            this.AssetCategoryMappingsTabPage});
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.xtraTabControl1;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(435, 423);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // ServerConfigTabPage
            // 
            this.ServerConfigTabPage.Controls.Add(this.groupControl1);
            this.ServerConfigTabPage.Name = "ServerConfigTabPage";
            this.ServerConfigTabPage.Size = new Size(424, 391);
            this.ServerConfigTabPage.Text = "Server Settings";
            // 
            // AssetCategoryMappingsTabPage
            // 
            this.AssetCategoryMappingsTabPage.Controls.Add(this.grpMDP);
            this.AssetCategoryMappingsTabPage.Name = "AssetCategoryMappingsTabPage";
            this.AssetCategoryMappingsTabPage.Size = new Size(424, 391);
            this.AssetCategoryMappingsTabPage.Text = "Asset Category Mappings";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnSave;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new Point(341, 423);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(47, 26);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new Point(0, 423);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(341, 26);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.textEditApplicationPage);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.textEditServerURL);
            this.groupControl1.Controls.Add(this.textEditProductInstanceName);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Location = new Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(424, 391);
            this.groupControl1.TabIndex = 5;
            this.groupControl1.Text = "IFM Configuration";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new Point(3, 49);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(86, 13);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "Product Instance:";
            this.labelControl3.Visible = false;
            // 
            // textEditApplicationPage
            // 
            this.textEditApplicationPage.Location = new Point(95, 131);
            this.textEditApplicationPage.Name = "textEditApplicationPage";
            this.textEditApplicationPage.Size = new Size(270, 20);
            this.textEditApplicationPage.TabIndex = 4;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new Point(5, 134);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(83, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Application Page:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(31, 93);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(58, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Server URL:";
            // 
            // textEditServerURL
            // 
            this.textEditServerURL.Location = new Point(95, 90);
            this.textEditServerURL.Name = "textEditServerURL";
            this.textEditServerURL.Size = new Size(270, 20);
            this.textEditServerURL.TabIndex = 1;
            // 
            // textEditProductInstanceName
            // 
            this.textEditProductInstanceName.Location = new Point(95, 46);
            this.textEditProductInstanceName.Name = "textEditProductInstanceName";
            this.textEditProductInstanceName.Properties.ReadOnly = true;
            this.textEditProductInstanceName.Size = new Size(270, 20);
            this.textEditProductInstanceName.TabIndex = 0;
            // 
            // grpMDP
            // 
            this.grpMDP.Controls.Add(this.gridControl1);
            this.grpMDP.Dock = DockStyle.Fill;
            this.grpMDP.Location = new Point(0, 0);
            this.grpMDP.Name = "grpMDP";
            this.grpMDP.Size = new Size(424, 391);
            this.grpMDP.TabIndex = 20;
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.Location = new Point(2, 22);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new Size(420, 367);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new GridColumn[] {
            this.AssetCategoryLabel,
            this.AssetCategory,
            this.LayerAlias,
            this.QueryParameterName});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            // 
            // AssetCategoryLabel
            // 
            this.AssetCategoryLabel.Caption = "Asset Category";
            this.AssetCategoryLabel.FieldName = "AssetCategoryLabel";
            this.AssetCategoryLabel.Name = "AssetCategoryLabel";
            this.AssetCategoryLabel.OptionsColumn.ReadOnly = true;
            this.AssetCategoryLabel.Visible = true;
            this.AssetCategoryLabel.VisibleIndex = 0;
            // 
            // AssetCategory
            // 
            this.AssetCategory.Caption = "Asset Category";
            this.AssetCategory.FieldName = "AssetCategory";
            this.AssetCategory.Name = "AssetCategory";
            // 
            // LayerAlias
            // 
            this.LayerAlias.Caption = "Layer Alias";
            this.LayerAlias.FieldName = "LayerAlias";
            this.LayerAlias.Name = "LayerAlias";
            this.LayerAlias.Visible = true;
            this.LayerAlias.VisibleIndex = 1;
            // 
            // QueryParameterName
            // 
            this.QueryParameterName.Caption = "Query Parameter ";
            this.QueryParameterName.FieldName = "QueryParameterName";
            this.QueryParameterName.Name = "QueryParameterName";
            this.QueryParameterName.Visible = true;
            this.QueryParameterName.VisibleIndex = 2;
            // 
            // IFMProductInstanceConfigurationForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(455, 469);
            this.Controls.Add(this.layoutControl1);
            this.Name = "IFMProductInstanceConfigurationForm";
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ServerConfigTabPage.ResumeLayout(false);
            this.AssetCategoryMappingsTabPage.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((ISupportInitialize)(this.textEditApplicationPage.Properties)).EndInit();
            ((ISupportInitialize)(this.textEditServerURL.Properties)).EndInit();
            ((ISupportInitialize)(this.textEditProductInstanceName.Properties)).EndInit();
            ((ISupportInitialize)(this.grpMDP)).EndInit();
            this.grpMDP.ResumeLayout(false);
            ((ISupportInitialize)(this.gridControl1)).EndInit();
            ((ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }

		#endregion

        private IContainer components = null;
        private SimpleButton btnSave;
        private SimpleButton btnCancel;
        private LayoutControl layoutControl1;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage ServerConfigTabPage;
        private GroupControl groupControl1;
        private LabelControl labelControl3;
        private TextEdit textEditApplicationPage;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private TextEdit textEditServerURL;
        private TextEdit textEditProductInstanceName;
        private XtraTabPage AssetCategoryMappingsTabPage;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem1;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem2;
        private GroupControl grpMDP;
        private GridView gridView1;
        private GridColumn AssetCategoryLabel;
        /// <summary>
        /// This column is never made visible, so the grid shows only the label for each category.
        /// </summary>
        private GridColumn AssetCategory;
        private GridColumn LayerAlias;
        public GridControl gridControl1;
        private GridColumn QueryParameterName;
    }
}

namespace MyData.GIS.ArcGISEngine
{
    partial class AssetInformationControl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.grpGISAssetInformation = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gridControlAssetInfo = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnJumpToAsset = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tmrRefresher = new System.Windows.Forms.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.grpGISAssetInformation)).BeginInit();
            this.grpGISAssetInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAssetInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // grpGISAssetInformation
            // 
            this.grpGISAssetInformation.Controls.Add(this.layoutControl1);
            this.grpGISAssetInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpGISAssetInformation.Location = new System.Drawing.Point(0, 0);
            this.grpGISAssetInformation.Name = "grpGISAssetInformation";
            this.grpGISAssetInformation.Size = new System.Drawing.Size(230, 302);
            this.grpGISAssetInformation.TabIndex = 1;
            this.grpGISAssetInformation.Text = "Selected Asset Information";
            this.grpGISAssetInformation.Paint += new System.Windows.Forms.PaintEventHandler(this.grpGISAssetInformation_Paint);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gridControlAssetInfo);
            this.layoutControl1.Controls.Add(this.btnJumpToAsset);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(2, 22);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(226, 278);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gridControlAssetInfo
            // 
            this.gridControlAssetInfo.Location = new System.Drawing.Point(12, 12);
            this.gridControlAssetInfo.MainView = this.gridView1;
            this.gridControlAssetInfo.Name = "gridControlAssetInfo";
            this.gridControlAssetInfo.Size = new System.Drawing.Size(202, 217);
            this.gridControlAssetInfo.TabIndex = 14;
            this.gridControlAssetInfo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControlAssetInfo;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowColumnHeaders = false;
            this.gridView1.OptionsView.ShowDetailButtons = false;
            this.gridView1.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowHorzLines = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.OptionsView.ShowVertLines = false;
            this.gridView1.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView1_ShowingEditor);
            // 
            // btnJumpToAsset
            // 
            this.btnJumpToAsset.Enabled = false;
            this.btnJumpToAsset.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnJumpToAsset.Location = new System.Drawing.Point(12, 233);
            this.btnJumpToAsset.Name = "btnJumpToAsset";
            this.btnJumpToAsset.Size = new System.Drawing.Size(202, 33);
            this.btnJumpToAsset.StyleController = this.layoutControl1;
            this.btnJumpToAsset.TabIndex = 13;
            this.btnJumpToAsset.Tag = "";
            this.btnJumpToAsset.Text = "No Asset(s) Currently\r\nSelected Within GIS Map";
            this.btnJumpToAsset.EnabledChanged += new System.EventHandler(this.btnJumpToAsset_EnabledChanged);
            this.btnJumpToAsset.Click += new System.EventHandler(this.btnJumpToAsset_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(226, 278);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnJumpToAsset;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 221);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(206, 37);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gridControlAssetInfo;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(206, 221);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // tmrRefresher
            // 
            this.tmrRefresher.Interval = 700;
            // 
            // AssetInformationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.grpGISAssetInformation);
            this.MinimumSize = new System.Drawing.Size(230, 0);
            this.Name = "AssetInformationControl";
            this.Size = new System.Drawing.Size(230, 302);
            ((System.ComponentModel.ISupportInitialize)(this.grpGISAssetInformation)).EndInit();
            this.grpGISAssetInformation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAssetInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl grpGISAssetInformation;
        private System.Windows.Forms.Timer tmrRefresher;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraGrid.GridControl gridControlAssetInfo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        internal DevExpress.XtraEditors.SimpleButton btnJumpToAsset;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }
}

using System.Windows.Forms;
using System.Collections.Generic;
using System;
using DevExpress.XtraEditors;
namespace MyData.GIS.MapXtreme
{
    public class MapInfoAssetInformation : UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public MapInfoAssetInformation()
        {
            InitializeComponent();
        }
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpTableAssetInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lblAssetCategory = new DevExpress.XtraEditors.LabelControl();
            this.lblAssetName = new DevExpress.XtraEditors.LabelControl();
            this.lblAssetID = new DevExpress.XtraEditors.LabelControl();
            this.lblAssetSegment = new DevExpress.XtraEditors.LabelControl();
            this.lblAssetSuburb = new DevExpress.XtraEditors.LabelControl();
            this.lblAssetLocality = new DevExpress.XtraEditors.LabelControl();
            this.lblAssetZone = new DevExpress.XtraEditors.LabelControl();
            this.lblValueCategory = new DevExpress.XtraEditors.LabelControl();
            this.lblValueName = new DevExpress.XtraEditors.LabelControl();
            this.lblValueID = new DevExpress.XtraEditors.LabelControl();
            this.lblValueSegment = new DevExpress.XtraEditors.LabelControl();
            this.lblValueSuburb = new DevExpress.XtraEditors.LabelControl();
            this.lblValueLocality = new DevExpress.XtraEditors.LabelControl();
            this.lblValueZone = new DevExpress.XtraEditors.LabelControl();
            this.grpGISAssetInformation = new DevExpress.XtraEditors.GroupControl();
            this.btnJumpToAsset = new DevExpress.XtraEditors.SimpleButton();
            this.tmrRefresher = new System.Windows.Forms.Timer(this.components);
            this.tlpTableAssetInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpGISAssetInformation)).BeginInit();
            this.grpGISAssetInformation.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpTableAssetInfo
            // 
            this.tlpTableAssetInfo.AutoSize = true;
            this.tlpTableAssetInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpTableAssetInfo.BackColor = System.Drawing.Color.Transparent;
            this.tlpTableAssetInfo.ColumnCount = 2;
            this.tlpTableAssetInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpTableAssetInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tlpTableAssetInfo.Controls.Add(this.lblAssetCategory, 0, 0);
            this.tlpTableAssetInfo.Controls.Add(this.lblAssetName, 0, 1);
            this.tlpTableAssetInfo.Controls.Add(this.lblAssetID, 0, 2);
            this.tlpTableAssetInfo.Controls.Add(this.lblAssetSegment, 0, 3);
            this.tlpTableAssetInfo.Controls.Add(this.lblAssetSuburb, 0, 4);
            this.tlpTableAssetInfo.Controls.Add(this.lblAssetLocality, 0, 5);
            this.tlpTableAssetInfo.Controls.Add(this.lblAssetZone, 0, 6);
            this.tlpTableAssetInfo.Controls.Add(this.lblValueCategory, 1, 0);
            this.tlpTableAssetInfo.Controls.Add(this.lblValueName, 1, 1);
            this.tlpTableAssetInfo.Controls.Add(this.lblValueID, 1, 2);
            this.tlpTableAssetInfo.Controls.Add(this.lblValueSegment, 1, 3);
            this.tlpTableAssetInfo.Controls.Add(this.lblValueSuburb, 1, 4);
            this.tlpTableAssetInfo.Controls.Add(this.lblValueLocality, 1, 5);
            this.tlpTableAssetInfo.Controls.Add(this.lblValueZone, 1, 6);
            this.tlpTableAssetInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpTableAssetInfo.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.tlpTableAssetInfo.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tlpTableAssetInfo.Location = new System.Drawing.Point(2, 22);
            this.tlpTableAssetInfo.MinimumSize = new System.Drawing.Size(224, 150);
            this.tlpTableAssetInfo.Name = "tlpTableAssetInfo";
            this.tlpTableAssetInfo.RowCount = 7;
            this.tlpTableAssetInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpTableAssetInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpTableAssetInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpTableAssetInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpTableAssetInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpTableAssetInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpTableAssetInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpTableAssetInfo.Size = new System.Drawing.Size(226, 175);
            this.tlpTableAssetInfo.TabIndex = 0;
            // 
            // lblAssetCategory
            // 
            this.lblAssetCategory.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblAssetCategory.AutoEllipsis = true;
            this.lblAssetCategory.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblAssetCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAssetCategory.Location = new System.Drawing.Point(0, 0);
            this.lblAssetCategory.Margin = new System.Windows.Forms.Padding(0);
            this.lblAssetCategory.Name = "lblAssetCategory";
            this.lblAssetCategory.Size = new System.Drawing.Size(49, 13);
            this.lblAssetCategory.TabIndex = 1;
            this.lblAssetCategory.Text = "Category:";
            // 
            // lblAssetName
            // 
            this.lblAssetName.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblAssetName.AutoEllipsis = true;
            this.lblAssetName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAssetName.Location = new System.Drawing.Point(0, 25);
            this.lblAssetName.Margin = new System.Windows.Forms.Padding(0);
            this.lblAssetName.Name = "lblAssetName";
            this.lblAssetName.Size = new System.Drawing.Size(31, 13);
            this.lblAssetName.TabIndex = 5;
            this.lblAssetName.Text = "Name:";
            // lblAssetID
            this.lblAssetID.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblAssetID.AutoEllipsis = true;
            this.lblAssetID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAssetID.Location = new System.Drawing.Point(0, 50);
            this.lblAssetID.Margin = new System.Windows.Forms.Padding(0);
            this.lblAssetID.Name = "lblAssetID";
            this.lblAssetID.Size = new System.Drawing.Size(15, 13);
            this.lblAssetID.TabIndex = 3;
            this.lblAssetID.Text = "ID:";
            // 
            // lblAssetSegment
            // 
            this.lblAssetSegment.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblAssetSegment.AutoEllipsis = true;
            this.lblAssetSegment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAssetSegment.Location = new System.Drawing.Point(0, 75);
            this.lblAssetSegment.Margin = new System.Windows.Forms.Padding(0);
            this.lblAssetSegment.Name = "lblAssetSegment";
            this.lblAssetSegment.Size = new System.Drawing.Size(46, 13);
            this.lblAssetSegment.TabIndex = 11;
            this.lblAssetSegment.Text = "Segment:";
            // lblAssetSuburb
            this.lblAssetSuburb.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblAssetSuburb.AutoEllipsis = true;
            this.lblAssetSuburb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAssetSuburb.Location = new System.Drawing.Point(0, 100);
            this.lblAssetSuburb.Margin = new System.Windows.Forms.Padding(0);
            this.lblAssetSuburb.Name = "lblAssetSuburb";
            this.lblAssetSuburb.Size = new System.Drawing.Size(38, 13);
            this.lblAssetSuburb.TabIndex = 7;
            this.lblAssetSuburb.Text = "Suburb:";
            // 
            // lblAssetLocality
            // 
            this.lblAssetLocality.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblAssetLocality.AutoEllipsis = true;
            this.lblAssetLocality.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAssetLocality.Location = new System.Drawing.Point(0, 125);
            this.lblAssetLocality.Margin = new System.Windows.Forms.Padding(0);
            this.lblAssetLocality.Name = "lblAssetLocality";
            this.lblAssetLocality.Size = new System.Drawing.Size(40, 13);
            this.lblAssetLocality.TabIndex = 13;
            this.lblAssetLocality.Text = "Locality:";
            // 
            // lblAssetZone
            // 
            this.lblAssetZone.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblAssetZone.AutoEllipsis = true;
            this.lblAssetZone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAssetZone.Location = new System.Drawing.Point(0, 150);
            this.lblAssetZone.Margin = new System.Windows.Forms.Padding(0);
            this.lblAssetZone.Name = "lblAssetZone";
            this.lblAssetZone.Size = new System.Drawing.Size(28, 13);
            this.lblAssetZone.TabIndex = 9;
            this.lblAssetZone.Text = "Zone:";
            // 
            // lblValueCategory
            // 
            this.lblValueCategory.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblValueCategory.AutoEllipsis = true;
            this.lblValueCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblValueCategory.Location = new System.Drawing.Point(59, 3);
            this.lblValueCategory.Name = "lblValueCategory";
            this.lblValueCategory.Size = new System.Drawing.Size(18, 13);
            this.lblValueCategory.TabIndex = 2;
            this.lblValueCategory.Text = "N/A";
            // 
            // lblValueName
            // 
            this.lblValueName.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblValueName.AutoEllipsis = true;
            this.lblValueName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblValueName.Location = new System.Drawing.Point(59, 28);
            this.lblValueName.Name = "lblValueName";
            this.lblValueName.Size = new System.Drawing.Size(18, 13);
            this.lblValueName.TabIndex = 6;
            this.lblValueName.Text = "N/A";
            // 
            // lblValueID
            // 
            this.lblValueID.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblValueID.AutoEllipsis = true;
            this.lblValueID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblValueID.Location = new System.Drawing.Point(59, 53);
            this.lblValueID.Name = "lblValueID";
            this.lblValueID.Size = new System.Drawing.Size(18, 13);
            this.lblValueID.TabIndex = 4;
            this.lblValueID.Text = "N/A";
            // 
            // lblValueSegment
            // 
            this.lblValueSegment.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblValueSegment.AutoEllipsis = true;
            this.lblValueSegment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblValueSegment.Location = new System.Drawing.Point(59, 78);
            this.lblValueSegment.Name = "lblValueSegment";
            this.lblValueSegment.Size = new System.Drawing.Size(18, 13);
            this.lblValueSegment.TabIndex = 12;
            this.lblValueSegment.Text = "N/A";
            // 
            // lblValueSuburb
            // 
            this.lblValueSuburb.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblValueSuburb.AutoEllipsis = true;
            this.lblValueSuburb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblValueSuburb.Location = new System.Drawing.Point(59, 103);
            this.lblValueSuburb.Name = "lblValueSuburb";
            this.lblValueSuburb.Size = new System.Drawing.Size(18, 13);
            this.lblValueSuburb.TabIndex = 8;
            this.lblValueSuburb.Text = "N/A";
            // 
            // lblValueLocality
            // 
            this.lblValueLocality.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblValueLocality.AutoEllipsis = true;
            this.lblValueLocality.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblValueLocality.Location = new System.Drawing.Point(59, 128);
            this.lblValueLocality.Name = "lblValueLocality";
            this.lblValueLocality.Size = new System.Drawing.Size(18, 13);
            this.lblValueLocality.TabIndex = 14;
            this.lblValueLocality.Text = "N/A";
            // 
            // lblValueZone
            // 
            this.lblValueZone.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblValueZone.AutoEllipsis = true;
            this.lblValueZone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblValueZone.Location = new System.Drawing.Point(59, 153);
            this.lblValueZone.Name = "lblValueZone";
            this.lblValueZone.Size = new System.Drawing.Size(18, 13);
            this.lblValueZone.TabIndex = 10;
            this.lblValueZone.Text = "N/A";
            // 
            // grpGISAssetInformation
            // 
            this.grpGISAssetInformation.Controls.Add(this.tlpTableAssetInfo);
            this.grpGISAssetInformation.Controls.Add(this.btnJumpToAsset);
            this.grpGISAssetInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpGISAssetInformation.Location = new System.Drawing.Point(0, 0);
            this.grpGISAssetInformation.Name = "grpGISAssetInformation";
            this.grpGISAssetInformation.Size = new System.Drawing.Size(230, 240);
            this.grpGISAssetInformation.TabIndex = 1;
            this.grpGISAssetInformation.Text = "Selected Asset Information";
            // 
            // btnJumpToAsset
            // 
            this.btnJumpToAsset.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnJumpToAsset.Enabled = false;
            this.btnJumpToAsset.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btnJumpToAsset.Location = new System.Drawing.Point(2, 195);
            this.btnJumpToAsset.Name = "btnJumpToAsset";
            this.btnJumpToAsset.Size = new System.Drawing.Size(226, 43);
            this.btnJumpToAsset.TabIndex = 11;
            this.btnJumpToAsset.Tag = "";
            this.btnJumpToAsset.Text = "No Asset(s) Currently" + System.Environment.NewLine + "Selected Within GIS Map";
            this.btnJumpToAsset.Click += new System.EventHandler(this.btnJumpToAsset_Click);
            // tmrRefresher
            // 
            this.tmrRefresher.Interval = 700;
            // 
            // MapInfoAssetInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.grpGISAssetInformation);
            this.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.MinimumSize = new System.Drawing.Size(230, 0);
            this.Name = "MapInfoAssetInformation";
            this.Size = new System.Drawing.Size(230, 240);
            this.tlpTableAssetInfo.ResumeLayout(false);
            this.tlpTableAssetInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpGISAssetInformation)).EndInit();
            this.grpGISAssetInformation.ResumeLayout(false);
            this.grpGISAssetInformation.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        public void SetAssetInformation(Dictionary<string, string> fields)
        {
            int cnt = fields.Count;
            if (cnt == 0)
            {
                this.lblValueCategory.Text = "N/A";
                this.lblValueName.Text = "N/A";
                this.lblValueID.Text = "N/A";
                this.lblValueSegment.Text = "N/A";
                this.lblValueSuburb.Text = "N/A";
                this.lblValueLocality.Text = "N/A";
                this.lblValueZone.Text = "N/A";
                this.reverseLinkAssetCategory = null;
                this.reverseLinkAssetID = null;
                this.reverseLinkAssetName = null;
                ClearButtonText();
            }
            else
            {
                this.lblValueCategory.Text = fields["assetClass"];
                this.lblValueName.Text = fields["assetName"];
                this.lblValueID.Text = fields["assetID"];
                this.lblValueSegment.Text = fields["segmentID"];
                this.lblValueSuburb.Text = fields["suburb"];
                this.lblValueLocality.Text = fields["locality"];
                this.lblValueZone.Text = fields["zone"];
                SetButtonText(fields["assetClass"], fields["assetName"], fields["assetID"]);
            }
        }
        internal void EnableReverseLinkButton()
        {
            jumpButtonEnabled = true;
            this.btnJumpToAsset.Enabled = true;
        }
        internal void SetButtonText(string AssetCategoryName, string AssetName, string assetvalue)
        {
            this.tlpTableAssetInfo.SuspendLayout();
            if (string.IsNullOrEmpty(AssetCategoryName) || string.IsNullOrEmpty(assetvalue))
            {
                this.reverseLinkAssetID = "N/A";
                this.reverseLinkAssetName = "N/A";
                this.reverseLinkAssetCategory = "N/A";
            }
            else
            {
                this.reverseLinkAssetID = assetvalue;
                this.reverseLinkAssetName = AssetName;
                this.reverseLinkAssetCategory = AssetCategoryName;
            }
            if (jumpButtonEnabled)
            {
                this.btnJumpToAsset.Enabled = true;
                this.btnJumpToAsset.Text = "Jump To Asset " + reverseLinkAssetCategory + System.Environment.NewLine + "[" + reverseLinkAssetID + "]";
            }
            else
            {
                this.btnJumpToAsset.Enabled = false;
                this.btnJumpToAsset.Text = "Currently Viewing Asset " + this.lblValueName.Text + System.Environment.NewLine + "[" + this.lblValueID.Text + "]";
            }
            this.tlpTableAssetInfo.ResumeLayout(true);
        }
        private void btnJumpToAsset_Click(object sender, EventArgs e)
        {
            if (null != ReverseLinkeButtonClicked && reverseLinkAssetCategory != null && reverseLinkAssetID != null)
            {
                ReverseLinkeButtonClicked(this, new ReverseLinkEventHandlerArgs(reverseLinkAssetCategory, reverseLinkAssetID));
            }
        }
        internal void DisableReverseLinkButton()
        {
            jumpButtonEnabled = false;
            this.btnJumpToAsset.Enabled = false;
        }
        internal void ClearButtonText()
        {
            this.btnJumpToAsset.Text = "No Asset(s) Currently" + System.Environment.NewLine + "Selected Within GIS Map";
        }

        public ReverseLinkEventHandler ReverseLinkeButtonClicked;

        private string reverseLinkAssetID;
        private string reverseLinkAssetCategory;
        private string reverseLinkAssetName;
        private bool jumpButtonEnabled = false;
        private GroupControl grpGISAssetInformation;
        private TableLayoutPanel tlpTableAssetInfo;
        private SimpleButton btnJumpToAsset;
        private LabelControl lblAssetCategory;
        private LabelControl lblAssetID;
        private LabelControl lblAssetName;
        private LabelControl lblAssetSuburb;
        private LabelControl lblAssetZone;
        private LabelControl lblValueCategory;
        private LabelControl lblValueID;
        private LabelControl lblValueName;
        private LabelControl lblValueSuburb;
        private LabelControl lblValueZone;
        private LabelControl lblAssetSegment;
        private LabelControl lblValueSegment;
        private Timer tmrRefresher;
        private LabelControl lblAssetLocality;
        private LabelControl lblValueLocality;
    }    
}

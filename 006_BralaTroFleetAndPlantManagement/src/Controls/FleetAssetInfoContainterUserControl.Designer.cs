namespace MyData.FleetAndPlantManagement.Controls
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using MyData.Core.SelectAssetEditButton;

    public partial class FleetAssetInfoContainterUserControl : XtraUserControl, MyData.Components.Layout.IAssetInfoContainer
    {
        private System.ComponentModel.IContainer components;
        private LayoutControl fleetAssetInfoLayoutControl;
        private LayoutControlGroup layoutControlGroup1;
        private TextEdit makeTextEdit;
        private SimpleButton goToAssetButton;
        private TextEdit assetNameTextEdit;
        private TextEdit assignedAssetCategoryTextEdit;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem4;
        private SelectAssetButtonEdit selectAssetButtonEdit;
        private LayoutControlItem layoutControlItem1;
        private TextEdit modelTextEdit;
        private LayoutControlItem layoutControlItem6;
        private TextEdit zoneTextEdit;
        private LayoutControlItem layoutControlItem7;
        private TextEdit amenityTextEdit;
        private LayoutControlItem layoutControlItem8;
        private TextEdit availabilityStatusTextEdit;
        private LayoutControlItem layoutControlItem9;
        private SimpleButton updateStatusButton;
        private LayoutControlItem layoutControlItem10;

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

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.fleetAssetInfoLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.updateStatusButton = new DevExpress.XtraEditors.SimpleButton();
            this.availabilityStatusTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.selectAssetButtonEdit = new MyData.Core.SelectAssetEditButton.SelectAssetButtonEdit();
            this.makeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.goToAssetButton = new DevExpress.XtraEditors.SimpleButton();
            this.assetNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.assignedAssetCategoryTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.modelTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.zoneTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.amenityTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.fleetAssetInfoLayoutControl)).BeginInit();
            this.fleetAssetInfoLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.availabilityStatusTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectAssetButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.makeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.assignedAssetCategoryTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoneTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amenityTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            this.SuspendLayout();
            // 
            // fleetAssetInfoLayoutControl
            // 
            this.fleetAssetInfoLayoutControl.Controls.Add(this.updateStatusButton);
            this.fleetAssetInfoLayoutControl.Controls.Add(this.availabilityStatusTextEdit);
            this.fleetAssetInfoLayoutControl.Controls.Add(this.selectAssetButtonEdit);
            this.fleetAssetInfoLayoutControl.Controls.Add(this.makeTextEdit);
            this.fleetAssetInfoLayoutControl.Controls.Add(this.goToAssetButton);
            this.fleetAssetInfoLayoutControl.Controls.Add(this.assetNameTextEdit);
            this.fleetAssetInfoLayoutControl.Controls.Add(this.assignedAssetCategoryTextEdit);
            this.fleetAssetInfoLayoutControl.Controls.Add(this.modelTextEdit);
            this.fleetAssetInfoLayoutControl.Controls.Add(this.zoneTextEdit);
            this.fleetAssetInfoLayoutControl.Controls.Add(this.amenityTextEdit);
            this.fleetAssetInfoLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fleetAssetInfoLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.fleetAssetInfoLayoutControl.Name = "fleetAssetInfoLayoutControl";
            this.fleetAssetInfoLayoutControl.OptionsSerialization.DiscardOldItems = true;
            this.fleetAssetInfoLayoutControl.Root = this.layoutControlGroup1;
            this.fleetAssetInfoLayoutControl.Size = new System.Drawing.Size(285, 226);
            this.fleetAssetInfoLayoutControl.TabIndex = 0;
            this.fleetAssetInfoLayoutControl.Text = "FleetAssetInfo";
            // 
            // updateStatusButton
            // 
            this.updateStatusButton.Location = new System.Drawing.Point(224, 86);
            this.updateStatusButton.Name = "updateStatusButton";
            this.updateStatusButton.Size = new System.Drawing.Size(49, 22);
            this.updateStatusButton.StyleController = this.fleetAssetInfoLayoutControl;
            this.updateStatusButton.TabIndex = 19;
            this.updateStatusButton.Text = "Update";
            this.updateStatusButton.Click += new System.EventHandler(this.updateStatusButton_Click);
            // 
            // availabilityStatusTextEdit
            // 
            this.availabilityStatusTextEdit.Location = new System.Drawing.Point(94, 86);
            this.availabilityStatusTextEdit.Name = "availabilityStatusTextEdit";
            this.availabilityStatusTextEdit.Properties.ReadOnly = true;
            this.availabilityStatusTextEdit.Size = new System.Drawing.Size(126, 20);
            this.availabilityStatusTextEdit.StyleController = this.fleetAssetInfoLayoutControl;
            this.availabilityStatusTextEdit.TabIndex = 18;
            this.availabilityStatusTextEdit.EditValueChanged += new System.EventHandler(this.availabilityStatusTextEdit_EditValueChanged);
            // 
            // selectAssetButtonEdit
            // 
            this.selectAssetButtonEdit.Location = new System.Drawing.Point(94, 12);
            this.selectAssetButtonEdit.Name = "selectAssetButtonEdit";
            this.selectAssetButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new KeyShortcut(System.Windows.Forms.Keys.None), new SerializableAppearanceObject(), "Select", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new KeyShortcut(System.Windows.Forms.Keys.None), new SerializableAppearanceObject(), "Delete", null, null, true)});
            this.selectAssetButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.selectAssetButtonEdit.Size = new System.Drawing.Size(133, 20);
            this.selectAssetButtonEdit.StyleController = this.fleetAssetInfoLayoutControl;
            this.selectAssetButtonEdit.TabIndex = 17;
            // 
            // makeTextEdit
            // 
            this.makeTextEdit.Location = new System.Drawing.Point(94, 160);
            this.makeTextEdit.Name = "makeTextEdit";
            this.makeTextEdit.Properties.ReadOnly = true;
            this.makeTextEdit.Size = new System.Drawing.Size(179, 20);
            this.makeTextEdit.StyleController = this.fleetAssetInfoLayoutControl;
            this.makeTextEdit.TabIndex = 16;
            this.makeTextEdit.TabStop = false;
            // 
            // goToAssetButton
            // 
            this.goToAssetButton.Location = new System.Drawing.Point(231, 12);
            this.goToAssetButton.Name = "goToAssetButton";
            this.goToAssetButton.Size = new System.Drawing.Size(42, 22);
            this.goToAssetButton.StyleController = this.fleetAssetInfoLayoutControl;
            this.goToAssetButton.TabIndex = 13;
            this.goToAssetButton.TabStop = false;
            this.goToAssetButton.Text = "Go To";
            this.goToAssetButton.Click += new System.EventHandler(this.goToAssetButton_Click);
            // 
            // assetNameTextEdit
            // 
            this.assetNameTextEdit.Location = new System.Drawing.Point(94, 62);
            this.assetNameTextEdit.Name = "assetNameTextEdit";
            this.assetNameTextEdit.Properties.ReadOnly = true;
            this.assetNameTextEdit.Size = new System.Drawing.Size(179, 20);
            this.assetNameTextEdit.StyleController = this.fleetAssetInfoLayoutControl;
            this.assetNameTextEdit.TabIndex = 15;
            this.assetNameTextEdit.TabStop = false;
            // 
            // assignedAssetCategoryTextEdit
            // 
            this.assignedAssetCategoryTextEdit.Location = new System.Drawing.Point(94, 38);
            this.assignedAssetCategoryTextEdit.Name = "assignedAssetCategoryTextEdit";
            this.assignedAssetCategoryTextEdit.Properties.AllowFocused = false;
            this.assignedAssetCategoryTextEdit.Properties.ReadOnly = true;
            this.assignedAssetCategoryTextEdit.Size = new System.Drawing.Size(179, 20);
            this.assignedAssetCategoryTextEdit.StyleController = this.fleetAssetInfoLayoutControl;
            this.assignedAssetCategoryTextEdit.TabIndex = 14;
            this.assignedAssetCategoryTextEdit.TabStop = false;
            // 
            // modelTextEdit
            // 
            this.modelTextEdit.Location = new System.Drawing.Point(94, 184);
            this.modelTextEdit.Name = "modelTextEdit";
            this.modelTextEdit.Properties.ReadOnly = true;
            this.modelTextEdit.Size = new System.Drawing.Size(179, 20);
            this.modelTextEdit.StyleController = this.fleetAssetInfoLayoutControl;
            this.modelTextEdit.TabIndex = 16;
            this.modelTextEdit.TabStop = false;
            // 
            // zoneTextEdit
            // 
            this.zoneTextEdit.Location = new System.Drawing.Point(94, 136);
            this.zoneTextEdit.Name = "zoneTextEdit";
            this.zoneTextEdit.Properties.ReadOnly = true;
            this.zoneTextEdit.Size = new System.Drawing.Size(179, 20);
            this.zoneTextEdit.StyleController = this.fleetAssetInfoLayoutControl;
            this.zoneTextEdit.TabIndex = 16;
            this.zoneTextEdit.TabStop = false;
            // 
            // amenityTextEdit
            // 
            this.amenityTextEdit.Location = new System.Drawing.Point(94, 112);
            this.amenityTextEdit.Name = "amenityTextEdit";
            this.amenityTextEdit.Properties.ReadOnly = true;
            this.amenityTextEdit.Size = new System.Drawing.Size(179, 20);
            this.amenityTextEdit.StyleController = this.fleetAssetInfoLayoutControl;
            this.amenityTextEdit.TabIndex = 16;
            this.amenityTextEdit.TabStop = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Fleet Asset Info Container Layout Control Group";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.layoutControlItem4,
            this.layoutControlItem1,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(285, 226);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.assignedAssetCategoryTextEdit;
            this.layoutControlItem2.CustomizationFormText = "Asset Category";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(265, 24);
            this.layoutControlItem2.Text = "Asset Category:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.assetNameTextEdit;
            this.layoutControlItem3.CustomizationFormText = "Fleet Name";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(265, 24);
            this.layoutControlItem3.Text = "Fleet Name:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.makeTextEdit;
            this.layoutControlItem5.CustomizationFormText = "Make";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 148);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(265, 24);
            this.layoutControlItem5.Text = "Make:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.goToAssetButton;
            this.layoutControlItem4.CustomizationFormText = "Go to Asset Button";
            this.layoutControlItem4.Location = new System.Drawing.Point(219, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(46, 26);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.selectAssetButtonEdit;
            this.layoutControlItem1.CustomizationFormText = "Fleet ID";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(219, 26);
            this.layoutControlItem1.Text = "Fleet ID:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.modelTextEdit;
            this.layoutControlItem6.CustomizationFormText = "Model";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 172);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(265, 34);
            this.layoutControlItem6.Text = "Model:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.zoneTextEdit;
            this.layoutControlItem7.CustomizationFormText = "Zone:";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 124);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(265, 24);
            this.layoutControlItem7.Text = "Zone:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.amenityTextEdit;
            this.layoutControlItem8.CustomizationFormText = "Amenity";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 100);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(265, 24);
            this.layoutControlItem8.Text = "Amenity:";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.availabilityStatusTextEdit;
            this.layoutControlItem9.CustomizationFormText = "Availability Status";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(212, 26);
            this.layoutControlItem9.Text = "Status:";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.updateStatusButton;
            this.layoutControlItem10.CustomizationFormText = "Update Availability Status Button";
            this.layoutControlItem10.Location = new System.Drawing.Point(212, 74);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(53, 26);
            this.layoutControlItem10.Text = "layoutControlItem10";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextToControlDistance = 0;
            this.layoutControlItem10.TextVisible = false;
            // 
            // FleetAssetInfoContainterUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fleetAssetInfoLayoutControl);
            this.Name = "FleetAssetInfoContainterUserControl";
            this.Size = new System.Drawing.Size(285, 226);
            this.Load += new System.EventHandler(this.FleetAssetInfoContainterUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fleetAssetInfoLayoutControl)).EndInit();
            this.fleetAssetInfoLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.availabilityStatusTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectAssetButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.makeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.assignedAssetCategoryTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoneTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amenityTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

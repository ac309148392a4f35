namespace MyData.Components.Security.StatusControl
{
    partial class StatusTextControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.mainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.btnErrorSummary = new DevExpress.XtraEditors.SimpleButton();
            this.btnBack = new DevExpress.XtraEditors.SimpleButton();
            this.txtStatus = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControltxtStatusItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemBackButton = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlbtnBackItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlbtnErrorItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
            this.mainLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControltxtStatusItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemBackButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlbtnBackItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlbtnErrorItem)).BeginInit();
            this.SuspendLayout();
            // 
            // mainLayoutControl
            // 
            this.mainLayoutControl.AllowCustomizationMenu = false;
            this.mainLayoutControl.Controls.Add(this.btnErrorSummary);
            this.mainLayoutControl.Controls.Add(this.btnBack);
            this.mainLayoutControl.Controls.Add(this.txtStatus);
            this.mainLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutControl.Name = "mainLayoutControl";
            this.mainLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(745, 152, 250, 350);
            this.mainLayoutControl.Root = this.layoutControlGroup1;
            this.mainLayoutControl.Size = new System.Drawing.Size(346, 135);
            this.mainLayoutControl.TabIndex = 0;
            this.mainLayoutControl.Text = "layoutControl1";
            // 
            // btnErrorSummary
            // 
            this.btnErrorSummary.Image = global::MyData.Components.Properties.Resources.Button_CopyClipboard_Hover;
            this.btnErrorSummary.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnErrorSummary.Location = new System.Drawing.Point(12, 103);
            this.btnErrorSummary.Name = "btnErrorSummary";
            this.btnErrorSummary.Size = new System.Drawing.Size(116, 20);
            this.btnErrorSummary.StyleController = this.mainLayoutControl;
            this.btnErrorSummary.TabIndex = 5;
            this.btnErrorSummary.Click += new System.EventHandler(this.btnErrorSummary_Click);
            // 
            // btnBack
            // 
            this.btnBack.Image = global::MyData.Components.Properties.Resources.Button_Back_Hover;
            this.btnBack.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnBack.Location = new System.Drawing.Point(264, 103);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(70, 20);
            this.btnBack.StyleController = this.mainLayoutControl;
            this.btnBack.TabIndex = 4;
            this.btnBack.Text = "&Back";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // txtStatus
            // 
            this.txtStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.txtStatus.Location = new System.Drawing.Point(12, 25);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtStatus.Properties.Appearance.Options.UseBackColor = true;
            this.txtStatus.Properties.ReadOnly = true;
            this.txtStatus.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtStatus.Size = new System.Drawing.Size(322, 74);
            this.txtStatus.StyleController = this.mainLayoutControl;
            this.txtStatus.TabIndex = 1;
            this.txtStatus.Visible = false;
            this.txtStatus.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControltxtStatusItem,
            this.emptySpaceItemBackButton,
            this.emptySpaceItem1,
            this.layoutControlbtnBackItem,
            this.layoutControlbtnErrorItem});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(346, 135);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControltxtStatusItem
            // 
            this.layoutControltxtStatusItem.Control = this.txtStatus;
            this.layoutControltxtStatusItem.CustomizationFormText = "layoutControltxtStatusItem";
            this.layoutControltxtStatusItem.Location = new System.Drawing.Point(0, 13);
            this.layoutControltxtStatusItem.MaxSize = new System.Drawing.Size(326, 78);
            this.layoutControltxtStatusItem.MinSize = new System.Drawing.Size(326, 78);
            this.layoutControltxtStatusItem.Name = "layoutControltxtStatusItem";
            this.layoutControltxtStatusItem.Size = new System.Drawing.Size(326, 78);
            this.layoutControltxtStatusItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControltxtStatusItem.Text = "layoutControltxtStatusItem";
            this.layoutControltxtStatusItem.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControltxtStatusItem.TextToControlDistance = 0;
            this.layoutControltxtStatusItem.TextVisible = false;
            // 
            // emptySpaceItemBackButton
            // 
            this.emptySpaceItemBackButton.AllowHotTrack = false;
            this.emptySpaceItemBackButton.CustomizationFormText = "emptySpaceItemBackButton";
            this.emptySpaceItemBackButton.Location = new System.Drawing.Point(120, 91);
            this.emptySpaceItemBackButton.MaxSize = new System.Drawing.Size(0, 24);
            this.emptySpaceItemBackButton.MinSize = new System.Drawing.Size(10, 24);
            this.emptySpaceItemBackButton.Name = "emptySpaceItemBackButton";
            this.emptySpaceItemBackButton.Size = new System.Drawing.Size(132, 24);
            this.emptySpaceItemBackButton.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItemBackButton.Text = "emptySpaceItemBackButton";
            this.emptySpaceItemBackButton.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItemBackButton.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 13);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 13);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(326, 13);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlbtnBackItem
            // 
            this.layoutControlbtnBackItem.Control = this.btnBack;
            this.layoutControlbtnBackItem.CustomizationFormText = "layoutControlbtnBackItem";
            this.layoutControlbtnBackItem.Location = new System.Drawing.Point(252, 91);
            this.layoutControlbtnBackItem.MaxSize = new System.Drawing.Size(74, 24);
            this.layoutControlbtnBackItem.MinSize = new System.Drawing.Size(74, 24);
            this.layoutControlbtnBackItem.Name = "layoutControlbtnBackItem";
            this.layoutControlbtnBackItem.Size = new System.Drawing.Size(74, 24);
            this.layoutControlbtnBackItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlbtnBackItem.Text = "layoutControlbtnBackItem";
            this.layoutControlbtnBackItem.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlbtnBackItem.TextToControlDistance = 0;
            this.layoutControlbtnBackItem.TextVisible = false;
            this.layoutControlbtnBackItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlbtnErrorItem
            // 
            this.layoutControlbtnErrorItem.Control = this.btnErrorSummary;
            this.layoutControlbtnErrorItem.CustomizationFormText = "layoutControlbtnErrorItem";
            this.layoutControlbtnErrorItem.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlbtnErrorItem.ImageToTextDistance = 0;
            this.layoutControlbtnErrorItem.Location = new System.Drawing.Point(0, 91);
            this.layoutControlbtnErrorItem.MaxSize = new System.Drawing.Size(120, 24);
            this.layoutControlbtnErrorItem.MinSize = new System.Drawing.Size(120, 24);
            this.layoutControlbtnErrorItem.Name = "layoutControlbtnErrorItem";
            this.layoutControlbtnErrorItem.Size = new System.Drawing.Size(120, 24);
            this.layoutControlbtnErrorItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlbtnErrorItem.Text = "layoutControlbtnErrorItem";
            this.layoutControlbtnErrorItem.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlbtnErrorItem.TextToControlDistance = 0;
            this.layoutControlbtnErrorItem.TextVisible = false;
            // 
            // StatusTextControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainLayoutControl);
            this.Name = "StatusTextControl";
            this.Size = new System.Drawing.Size(346, 135);
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
            this.mainLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControltxtStatusItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemBackButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlbtnBackItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlbtnErrorItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl mainLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.MemoEdit txtStatus;
        private DevExpress.XtraLayout.LayoutControlItem layoutControltxtStatusItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemBackButton;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton btnBack;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlbtnBackItem;
        private DevExpress.XtraEditors.SimpleButton btnErrorSummary;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlbtnErrorItem;
    }
}

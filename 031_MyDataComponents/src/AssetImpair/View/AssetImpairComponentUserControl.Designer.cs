namespace MyData.Components.AssetImpair.View
{
    partial class AssetImpairComponentUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.TextEdit usefulLifeCurrentTextEdit;
        private DevExpress.XtraEditors.TextEdit conditionCurrentTextEdit;
        private DevExpress.XtraEditors.TextEdit residualPercentageCurrentTextEdit;
        private DevExpress.XtraEditors.TextEdit replacementValueCurrentTextEdit;
        private DevExpress.XtraEditors.TextEdit writtenDownValueCurrentTextEdit;
        private DevExpress.XtraEditors.TextEdit dailyDepreciationCurrentTextEdit;
        private DevExpress.XtraEditors.LabelControl residualValueCurrentLabelControl;
        private DevExpress.XtraEditors.TextEdit residualValueCurrentTextEdit;
        private DevExpress.XtraEditors.TextEdit residualValueImpairedTextEdit;
        private DevExpress.XtraEditors.TextEdit writtenDownValueImpairedTextEdit;
        private DevExpress.XtraEditors.TextEdit replacementValueImpairedTextEdit;
        private DevExpress.XtraEditors.TextEdit residualPercentageImpairedTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private Cysalix.Controls.Validation.ErrorManager.ErrorManager errorManager1;
        private Cysalix.Controls.Validation.ErrorManager.ErrorProvider.ErrorProvider errorProvider1;
        private DevExpress.XtraEditors.TextEdit dailyDepreciationImpairedTextEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private Cysalix.Controls.NumericTextBox.NumericTextBox usefulLifeImpairedTextEdit;
        private SPI.SpiPopupEdit impairSpiPopupEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.TextEdit accumulatedDepreciationCurrentTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.TextEdit remainingUsefulLifeCurrentTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.TextEdit remainingUsefulLifeImpairedTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.TextEdit accumulatedDepreciationImpairedTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;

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
            this.usefulLifeCurrentTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.usefulLifeImpairedTextEdit = new Cysalix.Controls.NumericTextBox.NumericTextBox();
            this.residualValueCurrentTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.dailyDepreciationCurrentTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.writtenDownValueCurrentTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.residualValueImpairedTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.dailyDepreciationImpairedTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.writtenDownValueImpairedTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.replacementValueCurrentTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.residualPercentageCurrentTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.replacementValueImpairedTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.conditionCurrentTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.residualPercentageImpairedTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.accumulatedDepreciationCurrentTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.remainingUsefulLifeCurrentTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.remainingUsefulLifeImpairedTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.accumulatedDepreciationImpairedTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.residualValueCurrentLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.errorManager1 = new Cysalix.Controls.Validation.ErrorManager.ErrorManager();
            this.errorProvider1 = new Cysalix.Controls.Validation.ErrorManager.ErrorProvider.ErrorProvider();
            this.impairSpiPopupEdit = new SPI.SpiPopupEdit();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.usefulLifeCurrentTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.usefulLifeImpairedTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.residualValueCurrentTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dailyDepreciationCurrentTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.writtenDownValueCurrentTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.residualValueImpairedTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dailyDepreciationImpairedTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.writtenDownValueImpairedTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.replacementValueCurrentTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.residualPercentageCurrentTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.replacementValueImpairedTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conditionCurrentTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.residualPercentageImpairedTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accumulatedDepreciationCurrentTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.remainingUsefulLifeCurrentTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.remainingUsefulLifeImpairedTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accumulatedDepreciationImpairedTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.impairSpiPopupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            this.SuspendLayout();
            // 
            // usefulLifeCurrentTextEdit
            // 
            this.usefulLifeCurrentTextEdit.EditValue = "";
            this.usefulLifeCurrentTextEdit.Location = new System.Drawing.Point(167, 38);
            this.usefulLifeCurrentTextEdit.Name = "usefulLifeCurrentTextEdit";
            this.usefulLifeCurrentTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.usefulLifeCurrentTextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.usefulLifeCurrentTextEdit.Properties.ReadOnly = true;
            this.usefulLifeCurrentTextEdit.Size = new System.Drawing.Size(160, 20);
            this.usefulLifeCurrentTextEdit.StyleController = this.layoutControl1;
            this.usefulLifeCurrentTextEdit.TabIndex = 2;
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.impairSpiPopupEdit);
            this.layoutControl1.Controls.Add(this.usefulLifeImpairedTextEdit);
            this.layoutControl1.Controls.Add(this.usefulLifeCurrentTextEdit);
            this.layoutControl1.Controls.Add(this.residualValueCurrentTextEdit);
            this.layoutControl1.Controls.Add(this.dailyDepreciationCurrentTextEdit);
            this.layoutControl1.Controls.Add(this.writtenDownValueCurrentTextEdit);
            this.layoutControl1.Controls.Add(this.residualValueImpairedTextEdit);
            this.layoutControl1.Controls.Add(this.dailyDepreciationImpairedTextEdit);
            this.layoutControl1.Controls.Add(this.writtenDownValueImpairedTextEdit);
            this.layoutControl1.Controls.Add(this.replacementValueCurrentTextEdit);
            this.layoutControl1.Controls.Add(this.residualPercentageCurrentTextEdit);
            this.layoutControl1.Controls.Add(this.replacementValueImpairedTextEdit);
            this.layoutControl1.Controls.Add(this.conditionCurrentTextEdit);
            this.layoutControl1.Controls.Add(this.residualPercentageImpairedTextEdit);
            this.layoutControl1.Controls.Add(this.accumulatedDepreciationCurrentTextEdit);
            this.layoutControl1.Controls.Add(this.remainingUsefulLifeCurrentTextEdit);
            this.layoutControl1.Controls.Add(this.remainingUsefulLifeImpairedTextEdit);
            this.layoutControl1.Controls.Add(this.accumulatedDepreciationImpairedTextEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1019, 129, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(677, 270);
            this.layoutControl1.TabIndex = 32;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // usefulLifeImpairedTextEdit
            // 
            this.usefulLifeImpairedTextEdit.EditValue = 0;
            this.usefulLifeImpairedTextEdit.Location = new System.Drawing.Point(494, 38);
            this.usefulLifeImpairedTextEdit.Name = "usefulLifeImpairedTextEdit";
            this.usefulLifeImpairedTextEdit.Properties.DisplayFormat.FormatString = "t:0";
            this.usefulLifeImpairedTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.usefulLifeImpairedTextEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.usefulLifeImpairedTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.usefulLifeImpairedTextEdit.Size = new System.Drawing.Size(163, 20);
            this.usefulLifeImpairedTextEdit.StyleController = this.layoutControl1;
            this.usefulLifeImpairedTextEdit.TabIndex = 32;
            // 
            // residualValueCurrentTextEdit
            // 
            this.residualValueCurrentTextEdit.EditValue = "";
            this.residualValueCurrentTextEdit.Location = new System.Drawing.Point(167, 182);
            this.residualValueCurrentTextEdit.Name = "residualValueCurrentTextEdit";
            this.residualValueCurrentTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.residualValueCurrentTextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.residualValueCurrentTextEdit.Properties.Mask.EditMask = "n2";
            this.residualValueCurrentTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.residualValueCurrentTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.residualValueCurrentTextEdit.Properties.ReadOnly = true;
            this.residualValueCurrentTextEdit.Size = new System.Drawing.Size(160, 20);
            this.residualValueCurrentTextEdit.StyleController = this.layoutControl1;
            this.residualValueCurrentTextEdit.TabIndex = 14;
            // 
            // dailyDepreciationCurrentTextEdit
            // 
            this.dailyDepreciationCurrentTextEdit.EditValue = "";
            this.dailyDepreciationCurrentTextEdit.Location = new System.Drawing.Point(167, 158);
            this.dailyDepreciationCurrentTextEdit.Name = "dailyDepreciationCurrentTextEdit";
            this.dailyDepreciationCurrentTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.dailyDepreciationCurrentTextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.dailyDepreciationCurrentTextEdit.Properties.Mask.EditMask = "n4";
            this.dailyDepreciationCurrentTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.dailyDepreciationCurrentTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dailyDepreciationCurrentTextEdit.Properties.ReadOnly = true;
            this.dailyDepreciationCurrentTextEdit.Size = new System.Drawing.Size(160, 20);
            this.dailyDepreciationCurrentTextEdit.StyleController = this.layoutControl1;
            this.dailyDepreciationCurrentTextEdit.TabIndex = 12;
            // 
            // writtenDownValueCurrentTextEdit
            // 
            this.writtenDownValueCurrentTextEdit.EditValue = "";
            this.writtenDownValueCurrentTextEdit.Location = new System.Drawing.Point(167, 134);
            this.writtenDownValueCurrentTextEdit.Name = "writtenDownValueCurrentTextEdit";
            this.writtenDownValueCurrentTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.writtenDownValueCurrentTextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.writtenDownValueCurrentTextEdit.Properties.Mask.EditMask = "n2";
            this.writtenDownValueCurrentTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.writtenDownValueCurrentTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.writtenDownValueCurrentTextEdit.Properties.ReadOnly = true;
            this.writtenDownValueCurrentTextEdit.Size = new System.Drawing.Size(160, 20);
            this.writtenDownValueCurrentTextEdit.StyleController = this.layoutControl1;
            this.writtenDownValueCurrentTextEdit.TabIndex = 10;
            // 
            // residualValueImpairedTextEdit
            // 
            this.residualValueImpairedTextEdit.EditValue = "";
            this.residualValueImpairedTextEdit.Location = new System.Drawing.Point(494, 182);
            this.residualValueImpairedTextEdit.Name = "residualValueImpairedTextEdit";
            this.residualValueImpairedTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.residualValueImpairedTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.residualValueImpairedTextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.residualValueImpairedTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.residualValueImpairedTextEdit.Properties.Mask.EditMask = "n2";
            this.residualValueImpairedTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.residualValueImpairedTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.residualValueImpairedTextEdit.Properties.ReadOnly = true;
            this.residualValueImpairedTextEdit.Size = new System.Drawing.Size(163, 20);
            this.residualValueImpairedTextEdit.StyleController = this.layoutControl1;
            this.residualValueImpairedTextEdit.TabIndex = 28;
            // 
            // dailyDepreciationImpairedTextEdit
            // 
            this.dailyDepreciationImpairedTextEdit.Location = new System.Drawing.Point(494, 158);
            this.dailyDepreciationImpairedTextEdit.Name = "dailyDepreciationImpairedTextEdit";
            this.dailyDepreciationImpairedTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.dailyDepreciationImpairedTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.dailyDepreciationImpairedTextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.dailyDepreciationImpairedTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.dailyDepreciationImpairedTextEdit.Properties.Mask.EditMask = "n4";
            this.dailyDepreciationImpairedTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.dailyDepreciationImpairedTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dailyDepreciationImpairedTextEdit.Size = new System.Drawing.Size(163, 20);
            this.dailyDepreciationImpairedTextEdit.StyleController = this.layoutControl1;
            this.dailyDepreciationImpairedTextEdit.TabIndex = 31;
            // 
            // writtenDownValueImpairedTextEdit
            // 
            this.writtenDownValueImpairedTextEdit.EditValue = "";
            this.writtenDownValueImpairedTextEdit.Location = new System.Drawing.Point(494, 134);
            this.writtenDownValueImpairedTextEdit.Name = "writtenDownValueImpairedTextEdit";
            this.writtenDownValueImpairedTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.writtenDownValueImpairedTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.writtenDownValueImpairedTextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.writtenDownValueImpairedTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.writtenDownValueImpairedTextEdit.Properties.Mask.EditMask = "n2";
            this.writtenDownValueImpairedTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.writtenDownValueImpairedTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.writtenDownValueImpairedTextEdit.Properties.ReadOnly = true;
            this.writtenDownValueImpairedTextEdit.Size = new System.Drawing.Size(163, 20);
            this.writtenDownValueImpairedTextEdit.StyleController = this.layoutControl1;
            this.writtenDownValueImpairedTextEdit.TabIndex = 24;
            // 
            // replacementValueCurrentTextEdit
            // 
            this.replacementValueCurrentTextEdit.EditValue = "";
            this.replacementValueCurrentTextEdit.Location = new System.Drawing.Point(167, 110);
            this.replacementValueCurrentTextEdit.Name = "replacementValueCurrentTextEdit";
            this.replacementValueCurrentTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.replacementValueCurrentTextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.replacementValueCurrentTextEdit.Properties.Mask.EditMask = "n2";
            this.replacementValueCurrentTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.replacementValueCurrentTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.replacementValueCurrentTextEdit.Properties.ReadOnly = true;
            this.replacementValueCurrentTextEdit.Size = new System.Drawing.Size(160, 20);
            this.replacementValueCurrentTextEdit.StyleController = this.layoutControl1;
            this.replacementValueCurrentTextEdit.TabIndex = 8;
            // 
            // residualPercentageCurrentTextEdit
            // 
            this.residualPercentageCurrentTextEdit.EditValue = "";
            this.residualPercentageCurrentTextEdit.Location = new System.Drawing.Point(167, 86);
            this.residualPercentageCurrentTextEdit.Name = "residualPercentageCurrentTextEdit";
            this.residualPercentageCurrentTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.residualPercentageCurrentTextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.residualPercentageCurrentTextEdit.Properties.Mask.EditMask = "P2";
            this.residualPercentageCurrentTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.residualPercentageCurrentTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.residualPercentageCurrentTextEdit.Properties.ReadOnly = true;
            this.residualPercentageCurrentTextEdit.Size = new System.Drawing.Size(160, 20);
            this.residualPercentageCurrentTextEdit.StyleController = this.layoutControl1;
            this.residualPercentageCurrentTextEdit.TabIndex = 6;
            // 
            // replacementValueImpairedTextEdit
            // 
            this.replacementValueImpairedTextEdit.EditValue = "";
            this.replacementValueImpairedTextEdit.Location = new System.Drawing.Point(494, 110);
            this.replacementValueImpairedTextEdit.Name = "replacementValueImpairedTextEdit";
            this.replacementValueImpairedTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.replacementValueImpairedTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.replacementValueImpairedTextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.replacementValueImpairedTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.replacementValueImpairedTextEdit.Properties.Mask.EditMask = "n2";
            this.replacementValueImpairedTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.replacementValueImpairedTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.replacementValueImpairedTextEdit.Properties.ReadOnly = true;
            this.replacementValueImpairedTextEdit.Size = new System.Drawing.Size(163, 20);
            this.replacementValueImpairedTextEdit.StyleController = this.layoutControl1;
            this.replacementValueImpairedTextEdit.TabIndex = 22;
            // 
            // conditionCurrentTextEdit
            // 
            this.conditionCurrentTextEdit.EditValue = "";
            this.conditionCurrentTextEdit.Location = new System.Drawing.Point(167, 62);
            this.conditionCurrentTextEdit.Name = "conditionCurrentTextEdit";
            this.conditionCurrentTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.conditionCurrentTextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.conditionCurrentTextEdit.Properties.ReadOnly = true;
            this.conditionCurrentTextEdit.Size = new System.Drawing.Size(160, 20);
            this.conditionCurrentTextEdit.StyleController = this.layoutControl1;
            this.conditionCurrentTextEdit.TabIndex = 4;
            // 
            // residualPercentageImpairedTextEdit
            // 
            this.residualPercentageImpairedTextEdit.EditValue = "";
            this.residualPercentageImpairedTextEdit.Location = new System.Drawing.Point(494, 86);
            this.residualPercentageImpairedTextEdit.Name = "residualPercentageImpairedTextEdit";
            this.residualPercentageImpairedTextEdit.Properties.Mask.EditMask = "P2";
            this.residualPercentageImpairedTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.residualPercentageImpairedTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.residualPercentageImpairedTextEdit.Size = new System.Drawing.Size(163, 20);
            this.residualPercentageImpairedTextEdit.StyleController = this.layoutControl1;
            this.residualPercentageImpairedTextEdit.TabIndex = 20;
            // 
            // accumulatedDepreciationCurrentTextEdit
            // 
            this.accumulatedDepreciationCurrentTextEdit.EditValue = "";
            this.accumulatedDepreciationCurrentTextEdit.Location = new System.Drawing.Point(167, 206);
            this.accumulatedDepreciationCurrentTextEdit.Name = "accumulatedDepreciationCurrentTextEdit";
            this.accumulatedDepreciationCurrentTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.accumulatedDepreciationCurrentTextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.accumulatedDepreciationCurrentTextEdit.Properties.Mask.EditMask = "n2";
            this.accumulatedDepreciationCurrentTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.accumulatedDepreciationCurrentTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.accumulatedDepreciationCurrentTextEdit.Properties.ReadOnly = true;
            this.accumulatedDepreciationCurrentTextEdit.Size = new System.Drawing.Size(160, 20);
            this.accumulatedDepreciationCurrentTextEdit.StyleController = this.layoutControl1;
            this.accumulatedDepreciationCurrentTextEdit.TabIndex = 8;
            // 
            // remainingUsefulLifeCurrentTextEdit
            // 
            this.remainingUsefulLifeCurrentTextEdit.EditValue = "";
            this.remainingUsefulLifeCurrentTextEdit.Location = new System.Drawing.Point(167, 230);
            this.remainingUsefulLifeCurrentTextEdit.Name = "remainingUsefulLifeCurrentTextEdit";
            this.remainingUsefulLifeCurrentTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.remainingUsefulLifeCurrentTextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.remainingUsefulLifeCurrentTextEdit.Properties.Mask.EditMask = "n2";
            this.remainingUsefulLifeCurrentTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.remainingUsefulLifeCurrentTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.remainingUsefulLifeCurrentTextEdit.Properties.ReadOnly = true;
            this.remainingUsefulLifeCurrentTextEdit.Size = new System.Drawing.Size(160, 20);
            this.remainingUsefulLifeCurrentTextEdit.StyleController = this.layoutControl1;
            this.remainingUsefulLifeCurrentTextEdit.TabIndex = 8;
            // 
            // remainingUsefulLifeImpairedTextEdit
            // 
            this.remainingUsefulLifeImpairedTextEdit.EditValue = "";
            this.remainingUsefulLifeImpairedTextEdit.Location = new System.Drawing.Point(494, 230);
            this.remainingUsefulLifeImpairedTextEdit.Name = "remainingUsefulLifeImpairedTextEdit";
            this.remainingUsefulLifeImpairedTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.remainingUsefulLifeImpairedTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.remainingUsefulLifeImpairedTextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.remainingUsefulLifeImpairedTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.remainingUsefulLifeImpairedTextEdit.Properties.Mask.EditMask = "n2";
            this.remainingUsefulLifeImpairedTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.remainingUsefulLifeImpairedTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.remainingUsefulLifeImpairedTextEdit.Properties.ReadOnly = true;
            this.remainingUsefulLifeImpairedTextEdit.Size = new System.Drawing.Size(163, 20);
            this.remainingUsefulLifeImpairedTextEdit.StyleController = this.layoutControl1;
            this.remainingUsefulLifeImpairedTextEdit.TabIndex = 8;
            // 
            // accumulatedDepreciationImpairedTextEdit
            // 
            this.accumulatedDepreciationImpairedTextEdit.EditValue = "";
            this.accumulatedDepreciationImpairedTextEdit.Location = new System.Drawing.Point(494, 206);
            this.accumulatedDepreciationImpairedTextEdit.Name = "accumulatedDepreciationImpairedTextEdit";
            this.accumulatedDepreciationImpairedTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.accumulatedDepreciationImpairedTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.accumulatedDepreciationImpairedTextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.accumulatedDepreciationImpairedTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.accumulatedDepreciationImpairedTextEdit.Properties.Mask.EditMask = "n2";
            this.accumulatedDepreciationImpairedTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.accumulatedDepreciationImpairedTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.accumulatedDepreciationImpairedTextEdit.Properties.ReadOnly = true;
            this.accumulatedDepreciationImpairedTextEdit.Size = new System.Drawing.Size(163, 20);
            this.accumulatedDepreciationImpairedTextEdit.StyleController = this.layoutControl1;
            this.accumulatedDepreciationImpairedTextEdit.TabIndex = 8;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroup3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(677, 270);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Before Impairment";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem15,
            this.layoutControlItem18});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup2.Size = new System.Drawing.Size(327, 250);
            this.layoutControlGroup2.Text = "Before Impairment";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.residualValueCurrentTextEdit;
            this.layoutControlItem3.CustomizationFormText = "Residual Value  ($)";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(173, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(311, 24);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Residual Value  ($)";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(144, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.dailyDepreciationCurrentTextEdit;
            this.layoutControlItem4.CustomizationFormText = "Daily Depreciation  ($)";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(173, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(311, 24);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Daily Depreciation  ($)";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(144, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.writtenDownValueCurrentTextEdit;
            this.layoutControlItem5.CustomizationFormText = "Written Down Value  ($)";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(173, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(311, 24);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "Written Down Value  ($)";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(144, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.replacementValueCurrentTextEdit;
            this.layoutControlItem6.CustomizationFormText = "Replacement Value  ($)";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(173, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(311, 24);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "Replacement Value  ($)";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(144, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.residualPercentageCurrentTextEdit;
            this.layoutControlItem7.CustomizationFormText = "Residual %";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(173, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(311, 24);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Residual %";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(144, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.conditionCurrentTextEdit;
            this.layoutControlItem8.CustomizationFormText = "Condition";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(173, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(311, 24);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "SPI";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(144, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.usefulLifeCurrentTextEdit;
            this.layoutControlItem9.CustomizationFormText = "Useful Life";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(173, 24);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(311, 24);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "Useful Life";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(144, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.accumulatedDepreciationCurrentTextEdit;
            this.layoutControlItem15.CustomizationFormText = "Replacement Value  ($)";
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(173, 24);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(311, 24);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.Text = "Accumulated Depreciation  ($)";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(144, 13);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.remainingUsefulLifeCurrentTextEdit;
            this.layoutControlItem18.CustomizationFormText = "Replacement Value  ($)";
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem18.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem18.MinSize = new System.Drawing.Size(173, 24);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(311, 24);
            this.layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem18.Text = "Remaining Useful Life  ($)";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(144, 13);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "After Impairment";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem16,
            this.layoutControlItem14,
            this.layoutControlItem13,
            this.layoutControlItem12,
            this.layoutControlItem11,
            this.layoutControlItem17,
            this.layoutControlItem10,
            this.layoutControlItem19,
            this.layoutControlItem20});
            this.layoutControlGroup3.Location = new System.Drawing.Point(327, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup3.Size = new System.Drawing.Size(330, 250);
            this.layoutControlGroup3.Text = "After Impairment";
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.residualPercentageImpairedTextEdit;
            this.layoutControlItem16.CustomizationFormText = "Residual %";
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem16.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(173, 24);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(314, 24);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.Text = "Residual %";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(144, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.AppearanceItemCaption.ForeColor = System.Drawing.Color.Green;
            this.layoutControlItem14.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem14.Control = this.replacementValueImpairedTextEdit;
            this.layoutControlItem14.CustomizationFormText = "Replacement Value ($)";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(173, 24);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(314, 24);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.Text = "Replacement Value ($)";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(144, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.AppearanceItemCaption.ForeColor = System.Drawing.Color.Green;
            this.layoutControlItem13.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem13.Control = this.writtenDownValueImpairedTextEdit;
            this.layoutControlItem13.CustomizationFormText = "Written Down Value ($)";
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(173, 24);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(314, 24);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.Text = "Written Down Value ($)";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(144, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.AppearanceItemCaption.ForeColor = System.Drawing.Color.Green;
            this.layoutControlItem12.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem12.Control = this.dailyDepreciationImpairedTextEdit;
            this.layoutControlItem12.CustomizationFormText = "Daily Depreciation  ($)";
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(173, 24);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(314, 24);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.Text = "Daily Depreciation  ($)";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(144, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.AppearanceItemCaption.ForeColor = System.Drawing.Color.Green;
            this.layoutControlItem11.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem11.Control = this.residualValueImpairedTextEdit;
            this.layoutControlItem11.CustomizationFormText = "Residual Value  ($)";
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(173, 24);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(314, 24);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.Text = "Residual Value  ($)";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(144, 13);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.usefulLifeImpairedTextEdit;
            this.layoutControlItem17.CustomizationFormText = "Useful Life";
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(314, 24);
            this.layoutControlItem17.Text = "Useful Life";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(144, 13);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.AppearanceItemCaption.ForeColor = System.Drawing.Color.Green;
            this.layoutControlItem19.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem19.Control = this.remainingUsefulLifeImpairedTextEdit;
            this.layoutControlItem19.CustomizationFormText = "Replacement Value  ($)";
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem19.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem19.MinSize = new System.Drawing.Size(173, 24);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(314, 24);
            this.layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem19.Text = "Remaining Useful Life  ($)";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(144, 13);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.AppearanceItemCaption.ForeColor = System.Drawing.Color.Green;
            this.layoutControlItem20.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem20.Control = this.accumulatedDepreciationImpairedTextEdit;
            this.layoutControlItem20.CustomizationFormText = "Replacement Value  ($)";
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem20.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem20.MinSize = new System.Drawing.Size(173, 24);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(314, 24);
            this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem20.Text = "Accumulated Depreciation  ($)";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(144, 13);
            // 
            // residualValueCurrentLabelControl
            // 
            this.residualValueCurrentLabelControl.Location = new System.Drawing.Point(16, 244);
            this.residualValueCurrentLabelControl.Name = "residualValueCurrentLabelControl";
            this.residualValueCurrentLabelControl.Size = new System.Drawing.Size(0, 13);
            this.residualValueCurrentLabelControl.TabIndex = 15;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.usefulLifeCurrentTextEdit;
            this.layoutControlItem2.CustomizationFormText = "Useful";
            this.layoutControlItem2.Location = new System.Drawing.Point(100, 100);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(318, 24);
            this.layoutControlItem2.Text = "Useful";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.AllowHide = false;
            this.layoutControlItem1.CustomizationFormText = "Total CapEx";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem2";
            this.layoutControlItem1.Size = new System.Drawing.Size(318, 24);
            this.layoutControlItem1.Text = "Total CapEx:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(79, 13);
            // 
            // errorManager1
            // 
            this.errorManager1.ParentContainer = this;
            this.errorProvider1.ContainerControl = this;
            // 
            // impairSpiPopupEdit
            // 
            this.impairSpiPopupEdit.Location = new System.Drawing.Point(494, 62);
            this.impairSpiPopupEdit.Name = "impairSpiPopupEdit";
            this.impairSpiPopupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.impairSpiPopupEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.impairSpiPopupEdit.Size = new System.Drawing.Size(163, 20);
            this.impairSpiPopupEdit.StyleController = this.layoutControl1;
            this.impairSpiPopupEdit.TabIndex = 33;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.impairSpiPopupEdit;
            this.layoutControlItem10.CustomizationFormText = "SPI";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(314, 24);
            this.layoutControlItem10.Text = "SPI";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(144, 13);
            // 
            // AssetImpairComponentUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.residualValueCurrentLabelControl);
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "AssetImpairComponentUserControl";
            this.Size = new System.Drawing.Size(677, 270);
            this.Load += new System.EventHandler(this.AssetImpairComponentUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.usefulLifeCurrentTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.usefulLifeImpairedTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.residualValueCurrentTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dailyDepreciationCurrentTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.writtenDownValueCurrentTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.residualValueImpairedTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dailyDepreciationImpairedTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.writtenDownValueImpairedTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.replacementValueCurrentTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.residualPercentageCurrentTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.replacementValueImpairedTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conditionCurrentTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.residualPercentageImpairedTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accumulatedDepreciationCurrentTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.remainingUsefulLifeCurrentTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.remainingUsefulLifeImpairedTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accumulatedDepreciationImpairedTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.impairSpiPopupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

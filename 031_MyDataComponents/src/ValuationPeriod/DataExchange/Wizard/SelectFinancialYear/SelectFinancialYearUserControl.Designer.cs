namespace MyData.Components.ValuationPeriod.DataExchange.Wizard.SelectFinancialYear
{
    partial class SelectFinancialYearUserControl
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
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.radioGroupClosingBalanceType = new DevExpress.XtraEditors.RadioGroup();
            this.financialYearTB = new Cysalix.Controls.NumericTextBox.NumericTextBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.errorManager1 = new Cysalix.Controls.Validation.ErrorManager.ErrorManager(this.components);
            this.errorProvider1 = new Cysalix.Controls.Validation.ErrorManager.ErrorProvider.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupClosingBalanceType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.financialYearTB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.radioGroupClosingBalanceType);
            this.layoutControl1.Controls.Add(this.financialYearTB);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1016, 127, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(273, 136);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // radioGroupClosingBalanceType
            // 
            this.radioGroupClosingBalanceType.Location = new System.Drawing.Point(12, 36);
            this.radioGroupClosingBalanceType.Name = "radioGroupClosingBalanceType";
            this.radioGroupClosingBalanceType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Closing Balance (Base)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Closing Balance (Final)")});
            this.radioGroupClosingBalanceType.Size = new System.Drawing.Size(249, 59);
            this.radioGroupClosingBalanceType.StyleController = this.layoutControl1;
            this.radioGroupClosingBalanceType.TabIndex = 5;
            this.radioGroupClosingBalanceType.SelectedIndexChanged += new System.EventHandler(this.radio_group_closing_balance_type_selected_index_changed);
            // 
            // financialYearTB
            // 
            this.financialYearTB.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "FinancialYear", true));
            this.financialYearTB.Location = new System.Drawing.Point(86, 12);
            this.financialYearTB.Name = "financialYearTB";
            this.financialYearTB.Properties.DisplayFormat.FormatString = "0";
            this.financialYearTB.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.financialYearTB.Properties.EditFormat.FormatString = "n0";
            this.financialYearTB.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.financialYearTB.Properties.Mask.EditMask = "########################0";
            this.financialYearTB.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.financialYearTB.Properties.MaxLength = 4;
            this.financialYearTB.Properties.ShowThousandSeparator = false;
            this.financialYearTB.Size = new System.Drawing.Size(175, 20);
            this.financialYearTB.StyleController = this.layoutControl1;
            this.financialYearTB.TabIndex = 4;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(DataContext);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(273, 136);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.financialYearTB;
            this.layoutControlItem1.CustomizationFormText = "Financial Year";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(253, 24);
            this.layoutControlItem1.Text = "Financial Year:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.radioGroupClosingBalanceType;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(253, 63);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 87);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(253, 29);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // errorManager1
            // 
            this.errorManager1.ParentContainer = this;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.DataSource = this.bindingSource1;
            // 
            // SelectFinancialYearUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "SelectFinancialYearUserControl";
            this.Size = new System.Drawing.Size(273, 136);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupClosingBalanceType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.financialYearTB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private Cysalix.Controls.NumericTextBox.NumericTextBox financialYearTB;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private Cysalix.Controls.Validation.ErrorManager.ErrorManager errorManager1;
        private Cysalix.Controls.Validation.ErrorManager.ErrorProvider.ErrorProvider errorProvider1;
        private DevExpress.XtraEditors.RadioGroup radioGroupClosingBalanceType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}

using DevExpress.XtraLayout;
namespace MyData.Components.CapitalWork
{
    partial class CapitalWorkRecordView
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.originalValuationPatternTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.buttonOverrideWDVPercentage = new DevExpress.XtraEditors.SimpleButton();
            this.textEditWDVDisposalPercentage = new DevExpress.XtraEditors.TextEdit();
            this.textEditDisposalWDV = new DevExpress.XtraEditors.TextEdit();
            this.buttonDisposalPercentageCalc = new DevExpress.XtraEditors.SimpleButton();
            this.UseOriginalButton = new DevExpress.XtraEditors.SimpleButton();
            this.OverrideButton = new DevExpress.XtraEditors.SimpleButton();
            this.propsedAccDepTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.currentAccDepTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.treatmentSpiPopupEdit = new MyData.Components.SPI.SpiPopupEdit();
            this.proposedULTextEdit = new Cysalix.Controls.NumericTextBox.NumericTextBox();
            this.txtJobNo = new DevExpress.XtraEditors.TextEdit();
            this.rdoGrpTreatmentSelection = new DevExpress.XtraEditors.RadioGroup();
            this.assetIDTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.propsedURRTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.currentURRTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.propsedWDVTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.currentWDVTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.proposedRVTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.currentDDTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.currentResidualTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.currentRVTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.textEditDisposal = new DevExpress.XtraEditors.TextEdit();
            this.proposedDDTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.proposedResidualTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.currentResidualPercentageTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.currentNetworkMeasureTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.treatmentTypeMdComboBox = new MyData.Components.MDComboBoxNS.MDComboBox();
            this.treatmentMdComboBox = new MyData.Components.MDComboBoxNS.MDComboBox();
            this.proposedResidualPercentageTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.treatmentDateDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.currentULTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.currentConditionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.expenseTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.textEditDisposalRV = new DevExpress.XtraEditors.TextEdit();
            this.capitalAdditionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.totalCapExTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.componentComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.finalNetworkMeasureButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.currentDateBuilt = new DevExpress.XtraEditors.DateEdit();
            this.proposedDateBuilt = new DevExpress.XtraEditors.DateEdit();
            this.layoutControlItem37 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem39 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.proposedRVLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.proposedWDVLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.proposedURRLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.proposedDDLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.proposedResidualLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.proposedAccDepLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem40 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupTreatmentDetails = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemJobNo = new DevExpress.XtraLayout.LayoutControlItem();
            this.errorManager1 = new Cysalix.Controls.Validation.ErrorManager.ErrorManager(this.components);
            this.errorProvider1 = new Cysalix.Controls.Validation.ErrorManager.ErrorProvider.ErrorProvider(this.components);
            this.layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.originalValuationPatternTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditWDVDisposalPercentage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDisposalWDV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propsedAccDepTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentAccDepTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treatmentSpiPopupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.proposedULTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJobNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoGrpTreatmentSelection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetIDTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propsedURRTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentURRTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propsedWDVTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentWDVTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.proposedRVTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDDTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentResidualTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentRVTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDisposal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.proposedDDTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.proposedResidualTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentResidualPercentageTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentNetworkMeasureTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treatmentTypeMdComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treatmentMdComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.proposedResidualPercentageTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treatmentDateDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treatmentDateDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentULTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentConditionTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.expenseTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDisposalRV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.capitalAdditionTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalCapExTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.componentComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.finalNetworkMeasureButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateBuilt.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateBuilt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.proposedDateBuilt.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.proposedDateBuilt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.proposedRVLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.proposedWDVLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.proposedURRLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.proposedDDLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.proposedResidualLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.proposedAccDepLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTreatmentDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemJobNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.originalValuationPatternTextEdit);
            this.layoutControl1.Controls.Add(this.buttonOverrideWDVPercentage);
            this.layoutControl1.Controls.Add(this.textEditWDVDisposalPercentage);
            this.layoutControl1.Controls.Add(this.textEditDisposalWDV);
            this.layoutControl1.Controls.Add(this.buttonDisposalPercentageCalc);
            this.layoutControl1.Controls.Add(this.UseOriginalButton);
            this.layoutControl1.Controls.Add(this.OverrideButton);
            this.layoutControl1.Controls.Add(this.propsedAccDepTextEdit);
            this.layoutControl1.Controls.Add(this.currentAccDepTextEdit);
            this.layoutControl1.Controls.Add(this.treatmentSpiPopupEdit);
            this.layoutControl1.Controls.Add(this.proposedULTextEdit);
            this.layoutControl1.Controls.Add(this.txtJobNo);
            this.layoutControl1.Controls.Add(this.rdoGrpTreatmentSelection);
            this.layoutControl1.Controls.Add(this.assetIDTextEdit);
            this.layoutControl1.Controls.Add(this.okButton);
            this.layoutControl1.Controls.Add(this.cancelButton);
            this.layoutControl1.Controls.Add(this.propsedURRTextEdit);
            this.layoutControl1.Controls.Add(this.currentURRTextEdit);
            this.layoutControl1.Controls.Add(this.propsedWDVTextEdit);
            this.layoutControl1.Controls.Add(this.currentWDVTextEdit);
            this.layoutControl1.Controls.Add(this.proposedRVTextEdit);
            this.layoutControl1.Controls.Add(this.currentDDTextEdit);
            this.layoutControl1.Controls.Add(this.currentResidualTextEdit);
            this.layoutControl1.Controls.Add(this.currentRVTextEdit);
            this.layoutControl1.Controls.Add(this.textEditDisposal);
            this.layoutControl1.Controls.Add(this.proposedDDTextEdit);
            this.layoutControl1.Controls.Add(this.proposedResidualTextEdit);
            this.layoutControl1.Controls.Add(this.currentResidualPercentageTextEdit);
            this.layoutControl1.Controls.Add(this.currentNetworkMeasureTextEdit);
            this.layoutControl1.Controls.Add(this.treatmentTypeMdComboBox);
            this.layoutControl1.Controls.Add(this.treatmentMdComboBox);
            this.layoutControl1.Controls.Add(this.proposedResidualPercentageTextEdit);
            this.layoutControl1.Controls.Add(this.treatmentDateDateEdit);
            this.layoutControl1.Controls.Add(this.currentULTextEdit);
            this.layoutControl1.Controls.Add(this.currentConditionTextEdit);
            this.layoutControl1.Controls.Add(this.expenseTextEdit);
            this.layoutControl1.Controls.Add(this.textEditDisposalRV);
            this.layoutControl1.Controls.Add(this.capitalAdditionTextEdit);
            this.layoutControl1.Controls.Add(this.totalCapExTextEdit);
            this.layoutControl1.Controls.Add(this.componentComboBoxEdit);
            this.layoutControl1.Controls.Add(this.finalNetworkMeasureButtonEdit);
            this.layoutControl1.Controls.Add(this.currentDateBuilt);
            this.layoutControl1.Controls.Add(this.proposedDateBuilt);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem37});
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(0, 365, 250, 350);
            this.layoutControl1.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignMode.AlignInGroups;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(787, 837);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // originalValuationPatternTextEdit
            // 
            this.originalValuationPatternTextEdit.Location = new System.Drawing.Point(181, 453);
            this.originalValuationPatternTextEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.originalValuationPatternTextEdit.Name = "originalValuationPatternTextEdit";
            this.originalValuationPatternTextEdit.Properties.ReadOnly = true;
            this.originalValuationPatternTextEdit.Size = new System.Drawing.Size(200, 22);
            this.originalValuationPatternTextEdit.StyleController = this.layoutControl1;
            this.originalValuationPatternTextEdit.TabIndex = 32;
            // 
            // buttonOverrideWDVPercentage
            // 
            this.buttonOverrideWDVPercentage.Location = new System.Drawing.Point(702, 289);
            this.buttonOverrideWDVPercentage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonOverrideWDVPercentage.Name = "buttonOverrideWDVPercentage";
            this.buttonOverrideWDVPercentage.Size = new System.Drawing.Size(62, 27);
            this.buttonOverrideWDVPercentage.StyleController = this.layoutControl1;
            this.buttonOverrideWDVPercentage.TabIndex = 31;
            this.buttonOverrideWDVPercentage.Text = "Override";
            this.buttonOverrideWDVPercentage.Click += new System.EventHandler(this.buttonOverrideWDVPercentage_Click);
            // 
            // textEditWDVDisposalPercentage
            // 
            this.textEditWDVDisposalPercentage.Location = new System.Drawing.Point(632, 289);
            this.textEditWDVDisposalPercentage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditWDVDisposalPercentage.Name = "textEditWDVDisposalPercentage";
            this.textEditWDVDisposalPercentage.Properties.DisplayFormat.FormatString = "n2";
            this.textEditWDVDisposalPercentage.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditWDVDisposalPercentage.Properties.Mask.EditMask = "P2";
            this.textEditWDVDisposalPercentage.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditWDVDisposalPercentage.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditWDVDisposalPercentage.Size = new System.Drawing.Size(64, 22);
            this.textEditWDVDisposalPercentage.StyleController = this.layoutControl1;
            this.textEditWDVDisposalPercentage.TabIndex = 30;
            // 
            // textEditDisposalWDV
            // 
            this.textEditDisposalWDV.Location = new System.Drawing.Point(541, 289);
            this.textEditDisposalWDV.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditDisposalWDV.Name = "textEditDisposalWDV";
            this.textEditDisposalWDV.Properties.Mask.EditMask = "c";
            this.textEditDisposalWDV.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditDisposalWDV.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditDisposalWDV.Properties.ReadOnly = true;
            this.textEditDisposalWDV.Size = new System.Drawing.Size(85, 22);
            this.textEditDisposalWDV.StyleController = this.layoutControl1;
            this.textEditDisposalWDV.TabIndex = 29;
            // 
            // buttonDisposalPercentageCalc
            // 
            this.buttonDisposalPercentageCalc.Location = new System.Drawing.Point(702, 255);
            this.buttonDisposalPercentageCalc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonDisposalPercentageCalc.Name = "buttonDisposalPercentageCalc";
            this.buttonDisposalPercentageCalc.Size = new System.Drawing.Size(62, 27);
            this.buttonDisposalPercentageCalc.StyleController = this.layoutControl1;
            this.buttonDisposalPercentageCalc.TabIndex = 28;
            this.buttonDisposalPercentageCalc.Text = "Calc";
            this.buttonDisposalPercentageCalc.Click += new System.EventHandler(this.buttonDisposalPercentageCalc_Click);
            // 
            // UseOriginalButton
            // 
            this.UseOriginalButton.Location = new System.Drawing.Point(666, 619);
            this.UseOriginalButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.UseOriginalButton.Name = "UseOriginalButton";
            this.UseOriginalButton.Size = new System.Drawing.Size(83, 27);
            this.UseOriginalButton.StyleController = this.layoutControl1;
            this.UseOriginalButton.TabIndex = 27;
            this.UseOriginalButton.Text = "Use Original";
            this.UseOriginalButton.Click += new System.EventHandler(this.UseOriginalButton_Click);
            // 
            // OverrideButton
            // 
            this.OverrideButton.Location = new System.Drawing.Point(666, 591);
            this.OverrideButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.OverrideButton.Name = "OverrideButton";
            this.OverrideButton.Size = new System.Drawing.Size(83, 22);
            this.OverrideButton.StyleController = this.layoutControl1;
            this.OverrideButton.TabIndex = 25;
            this.OverrideButton.Text = "Override";
            // 
            // propsedAccDepTextEdit
            // 
            this.propsedAccDepTextEdit.Location = new System.Drawing.Point(560, 619);
            this.propsedAccDepTextEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.propsedAccDepTextEdit.Name = "propsedAccDepTextEdit";
            this.propsedAccDepTextEdit.Properties.DisplayFormat.FormatString = "c";
            this.propsedAccDepTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.propsedAccDepTextEdit.Properties.Mask.EditMask = "c";
            this.propsedAccDepTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.propsedAccDepTextEdit.Properties.ReadOnly = true;
            this.propsedAccDepTextEdit.Size = new System.Drawing.Size(100, 22);
            this.propsedAccDepTextEdit.StyleController = this.layoutControl1;
            this.propsedAccDepTextEdit.TabIndex = 16;
            this.propsedAccDepTextEdit.TabStop = false;
            // 
            // currentAccDepTextEdit
            // 
            this.currentAccDepTextEdit.Location = new System.Drawing.Point(181, 621);
            this.currentAccDepTextEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.currentAccDepTextEdit.Name = "currentAccDepTextEdit";
            this.currentAccDepTextEdit.Properties.DisplayFormat.FormatString = "c";
            this.currentAccDepTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.currentAccDepTextEdit.Properties.Mask.EditMask = "c";
            this.currentAccDepTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.currentAccDepTextEdit.Properties.ReadOnly = true;
            this.currentAccDepTextEdit.Size = new System.Drawing.Size(200, 22);
            this.currentAccDepTextEdit.StyleController = this.layoutControl1;
            this.currentAccDepTextEdit.TabIndex = 19;
            this.currentAccDepTextEdit.TabStop = false;
            // 
            // treatmentSpiPopupEdit
            // 
            this.treatmentSpiPopupEdit.Location = new System.Drawing.Point(560, 425);
            this.treatmentSpiPopupEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treatmentSpiPopupEdit.Name = "treatmentSpiPopupEdit";
            this.treatmentSpiPopupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.treatmentSpiPopupEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.treatmentSpiPopupEdit.Size = new System.Drawing.Size(189, 22);
            this.treatmentSpiPopupEdit.StyleController = this.layoutControl1;
            this.treatmentSpiPopupEdit.TabIndex = 22;
            // 
            // proposedULTextEdit
            // 
            this.proposedULTextEdit.EditValue = 0;
            this.proposedULTextEdit.Location = new System.Drawing.Point(560, 479);
            this.proposedULTextEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.proposedULTextEdit.Name = "proposedULTextEdit";
            this.proposedULTextEdit.Properties.DisplayFormat.FormatString = "t:0";
            this.proposedULTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.proposedULTextEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.proposedULTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.proposedULTextEdit.Size = new System.Drawing.Size(189, 22);
            this.proposedULTextEdit.StyleController = this.layoutControl1;
            this.proposedULTextEdit.TabIndex = 21;
            // 
            // txtJobNo
            // 
            this.txtJobNo.Location = new System.Drawing.Point(487, 140);
            this.txtJobNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtJobNo.Name = "txtJobNo";
            this.txtJobNo.Size = new System.Drawing.Size(277, 22);
            this.txtJobNo.StyleController = this.layoutControl1;
            this.txtJobNo.TabIndex = 4;
            // 
            // rdoGrpTreatmentSelection
            // 
            this.rdoGrpTreatmentSelection.EditValue = "NewTreatment";
            this.rdoGrpTreatmentSelection.Location = new System.Drawing.Point(23, 111);
            this.rdoGrpTreatmentSelection.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdoGrpTreatmentSelection.Name = "rdoGrpTreatmentSelection";
            this.rdoGrpTreatmentSelection.Size = new System.Drawing.Size(741, 23);
            this.rdoGrpTreatmentSelection.StyleController = this.layoutControl1;
            this.rdoGrpTreatmentSelection.TabIndex = 2;
            this.rdoGrpTreatmentSelection.EditValueChanged += new System.EventHandler(this.rdoGrpTreatmentSelection_EditValueChanged);
            this.rdoGrpTreatmentSelection.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.rdoGrpTreatmentSelection_EditValueChanging);
            // 
            // assetIDTextEdit
            // 
            this.assetIDTextEdit.Location = new System.Drawing.Point(133, 46);
            this.assetIDTextEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.assetIDTextEdit.Name = "assetIDTextEdit";
            this.assetIDTextEdit.Properties.ReadOnly = true;
            this.assetIDTextEdit.Size = new System.Drawing.Size(250, 22);
            this.assetIDTextEdit.StyleController = this.layoutControl1;
            this.assetIDTextEdit.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(577, 758);
            this.okButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(94, 20);
            this.okButton.StyleController = this.layoutControl1;
            this.okButton.TabIndex = 14;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(677, 758);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(94, 20);
            this.cancelButton.StyleController = this.layoutControl1;
            this.cancelButton.TabIndex = 15;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // propsedURRTextEdit
            // 
            this.propsedURRTextEdit.Location = new System.Drawing.Point(560, 680);
            this.propsedURRTextEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.propsedURRTextEdit.Name = "propsedURRTextEdit";
            this.propsedURRTextEdit.Properties.DisplayFormat.FormatString = "c";
            this.propsedURRTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.propsedURRTextEdit.Properties.Mask.EditMask = "c";
            this.propsedURRTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.propsedURRTextEdit.Properties.ReadOnly = true;
            this.propsedURRTextEdit.Size = new System.Drawing.Size(189, 22);
            this.propsedURRTextEdit.StyleController = this.layoutControl1;
            this.propsedURRTextEdit.TabIndex = 16;
            this.propsedURRTextEdit.TabStop = false;
            // 
            // currentURRTextEdit
            // 
            this.currentURRTextEdit.Location = new System.Drawing.Point(181, 677);
            this.currentURRTextEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.currentURRTextEdit.Name = "currentURRTextEdit";
            this.currentURRTextEdit.Properties.DisplayFormat.FormatString = "c";
            this.currentURRTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.currentURRTextEdit.Properties.Mask.EditMask = "c";
            this.currentURRTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.currentURRTextEdit.Properties.ReadOnly = true;
            this.currentURRTextEdit.Size = new System.Drawing.Size(200, 22);
            this.currentURRTextEdit.StyleController = this.layoutControl1;
            this.currentURRTextEdit.TabIndex = 20;
            this.currentURRTextEdit.TabStop = false;
            // 
            // propsedWDVTextEdit
            // 
            this.propsedWDVTextEdit.Location = new System.Drawing.Point(560, 591);
            this.propsedWDVTextEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.propsedWDVTextEdit.Name = "propsedWDVTextEdit";
            this.propsedWDVTextEdit.Properties.DisplayFormat.FormatString = "c";
            this.propsedWDVTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.propsedWDVTextEdit.Properties.Mask.EditMask = "c";
            this.propsedWDVTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.propsedWDVTextEdit.Properties.ReadOnly = true;
            this.propsedWDVTextEdit.Size = new System.Drawing.Size(100, 22);
            this.propsedWDVTextEdit.StyleController = this.layoutControl1;
            this.propsedWDVTextEdit.TabIndex = 14;
            this.propsedWDVTextEdit.TabStop = false;
            // 
            // currentWDVTextEdit
            // 
            this.currentWDVTextEdit.Location = new System.Drawing.Point(181, 593);
            this.currentWDVTextEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.currentWDVTextEdit.Name = "currentWDVTextEdit";
            this.currentWDVTextEdit.Properties.DisplayFormat.FormatString = "c";
            this.currentWDVTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.currentWDVTextEdit.Properties.Mask.EditMask = "c";
            this.currentWDVTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.currentWDVTextEdit.Properties.ReadOnly = true;
            this.currentWDVTextEdit.Size = new System.Drawing.Size(200, 22);
            this.currentWDVTextEdit.StyleController = this.layoutControl1;
            this.currentWDVTextEdit.TabIndex = 18;
            this.currentWDVTextEdit.TabStop = false;
            // 
            // proposedRVTextEdit
            // 
            this.proposedRVTextEdit.Location = new System.Drawing.Point(560, 563);
            this.proposedRVTextEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.proposedRVTextEdit.Name = "proposedRVTextEdit";
            this.proposedRVTextEdit.Properties.DisplayFormat.FormatString = "c";
            this.proposedRVTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.proposedRVTextEdit.Properties.Mask.EditMask = "c";
            this.proposedRVTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.proposedRVTextEdit.Properties.ReadOnly = true;
            this.proposedRVTextEdit.Size = new System.Drawing.Size(189, 22);
            this.proposedRVTextEdit.StyleController = this.layoutControl1;
            this.proposedRVTextEdit.TabIndex = 13;
            this.proposedRVTextEdit.TabStop = false;
            // 
            // currentDDTextEdit
            // 
            this.currentDDTextEdit.Location = new System.Drawing.Point(181, 649);
            this.currentDDTextEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.currentDDTextEdit.Name = "currentDDTextEdit";
            this.currentDDTextEdit.Properties.DisplayFormat.FormatString = "c";
            this.currentDDTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.currentDDTextEdit.Properties.Mask.EditMask = "c";
            this.currentDDTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.currentDDTextEdit.Properties.ReadOnly = true;
            this.currentDDTextEdit.Size = new System.Drawing.Size(200, 22);
            this.currentDDTextEdit.StyleController = this.layoutControl1;
            this.currentDDTextEdit.TabIndex = 20;
            this.currentDDTextEdit.TabStop = false;
            // 
            // currentResidualTextEdit
            // 
            this.currentResidualTextEdit.Location = new System.Drawing.Point(181, 705);
            this.currentResidualTextEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.currentResidualTextEdit.Name = "currentResidualTextEdit";
            this.currentResidualTextEdit.Properties.DisplayFormat.FormatString = "c";
            this.currentResidualTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.currentResidualTextEdit.Properties.Mask.EditMask = "c";
            this.currentResidualTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.currentResidualTextEdit.Properties.ReadOnly = true;
            this.currentResidualTextEdit.Size = new System.Drawing.Size(200, 22);
            this.currentResidualTextEdit.StyleController = this.layoutControl1;
            this.currentResidualTextEdit.TabIndex = 20;
            this.currentResidualTextEdit.TabStop = false;
            // 
            // currentRVTextEdit
            // 
            this.currentRVTextEdit.Location = new System.Drawing.Point(181, 565);
            this.currentRVTextEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.currentRVTextEdit.Name = "currentRVTextEdit";
            this.currentRVTextEdit.Properties.DisplayFormat.FormatString = "c";
            this.currentRVTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.currentRVTextEdit.Properties.Mask.EditMask = "c";
            this.currentRVTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.currentRVTextEdit.Properties.ReadOnly = true;
            this.currentRVTextEdit.Size = new System.Drawing.Size(200, 22);
            this.currentRVTextEdit.StyleController = this.layoutControl1;
            this.currentRVTextEdit.TabIndex = 16;
            this.currentRVTextEdit.TabStop = false;
            // 
            // textEditDisposal
            // 
            this.textEditDisposal.Location = new System.Drawing.Point(632, 255);
            this.textEditDisposal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditDisposal.Name = "textEditDisposal";
            this.textEditDisposal.Properties.DisplayFormat.FormatString = "n2";
            this.textEditDisposal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditDisposal.Properties.Mask.EditMask = "P2";
            this.textEditDisposal.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditDisposal.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditDisposal.Size = new System.Drawing.Size(64, 22);
            this.textEditDisposal.StyleController = this.layoutControl1;
            this.textEditDisposal.TabIndex = 11;
            // 
            // proposedDDTextEdit
            // 
            this.proposedDDTextEdit.Location = new System.Drawing.Point(560, 652);
            this.proposedDDTextEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.proposedDDTextEdit.Name = "proposedDDTextEdit";
            this.proposedDDTextEdit.Properties.DisplayFormat.FormatString = "c";
            this.proposedDDTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.proposedDDTextEdit.Properties.Mask.EditMask = "c";
            this.proposedDDTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.proposedDDTextEdit.Properties.ReadOnly = true;
            this.proposedDDTextEdit.Size = new System.Drawing.Size(189, 22);
            this.proposedDDTextEdit.StyleController = this.layoutControl1;
            this.proposedDDTextEdit.TabIndex = 15;
            this.proposedDDTextEdit.TabStop = false;
            // 
            // proposedResidualTextEdit
            // 
            this.proposedResidualTextEdit.Location = new System.Drawing.Point(560, 708);
            this.proposedResidualTextEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.proposedResidualTextEdit.Name = "proposedResidualTextEdit";
            this.proposedResidualTextEdit.Properties.DisplayFormat.FormatString = "c";
            this.proposedResidualTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.proposedResidualTextEdit.Properties.Mask.EditMask = "c";
            this.proposedResidualTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.proposedResidualTextEdit.Properties.ReadOnly = true;
            this.proposedResidualTextEdit.Size = new System.Drawing.Size(189, 22);
            this.proposedResidualTextEdit.StyleController = this.layoutControl1;
            this.proposedResidualTextEdit.TabIndex = 17;
            this.proposedResidualTextEdit.TabStop = false;
            // 
            // currentResidualPercentageTextEdit
            // 
            this.currentResidualPercentageTextEdit.Location = new System.Drawing.Point(181, 537);
            this.currentResidualPercentageTextEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.currentResidualPercentageTextEdit.Name = "currentResidualPercentageTextEdit";
            this.currentResidualPercentageTextEdit.Properties.Mask.EditMask = "P2";
            this.currentResidualPercentageTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.currentResidualPercentageTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.currentResidualPercentageTextEdit.Properties.ReadOnly = true;
            this.currentResidualPercentageTextEdit.Size = new System.Drawing.Size(200, 22);
            this.currentResidualPercentageTextEdit.StyleController = this.layoutControl1;
            this.currentResidualPercentageTextEdit.TabIndex = 20;
            this.currentResidualPercentageTextEdit.TabStop = false;
            // 
            // currentNetworkMeasureTextEdit
            // 
            this.currentNetworkMeasureTextEdit.Location = new System.Drawing.Point(181, 509);
            this.currentNetworkMeasureTextEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.currentNetworkMeasureTextEdit.Name = "currentNetworkMeasureTextEdit";
            this.currentNetworkMeasureTextEdit.Properties.DisplayFormat.FormatString = "n2";
            this.currentNetworkMeasureTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.currentNetworkMeasureTextEdit.Properties.ReadOnly = true;
            this.currentNetworkMeasureTextEdit.Size = new System.Drawing.Size(200, 22);
            this.currentNetworkMeasureTextEdit.StyleController = this.layoutControl1;
            this.currentNetworkMeasureTextEdit.TabIndex = 14;
            this.currentNetworkMeasureTextEdit.TabStop = false;
            // 
            // treatmentTypeMdComboBox
            // 
            this.treatmentTypeMdComboBox.Location = new System.Drawing.Point(487, 168);
            this.treatmentTypeMdComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treatmentTypeMdComboBox.Name = "treatmentTypeMdComboBox";
            this.treatmentTypeMdComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.treatmentTypeMdComboBox.Size = new System.Drawing.Size(277, 22);
            this.treatmentTypeMdComboBox.StyleController = this.layoutControl1;
            this.treatmentTypeMdComboBox.TabIndex = 6;
            // 
            // treatmentMdComboBox
            // 
            this.treatmentMdComboBox.Location = new System.Drawing.Point(121, 168);
            this.treatmentMdComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treatmentMdComboBox.Name = "treatmentMdComboBox";
            this.treatmentMdComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.treatmentMdComboBox.Size = new System.Drawing.Size(262, 22);
            this.treatmentMdComboBox.StyleController = this.layoutControl1;
            this.treatmentMdComboBox.TabIndex = 5;
            // 
            // proposedResidualPercentageTextEdit
            // 
            this.proposedResidualPercentageTextEdit.Location = new System.Drawing.Point(560, 535);
            this.proposedResidualPercentageTextEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.proposedResidualPercentageTextEdit.Name = "proposedResidualPercentageTextEdit";
            this.proposedResidualPercentageTextEdit.Properties.Mask.EditMask = "P2";
            this.proposedResidualPercentageTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.proposedResidualPercentageTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.proposedResidualPercentageTextEdit.Size = new System.Drawing.Size(189, 22);
            this.proposedResidualPercentageTextEdit.StyleController = this.layoutControl1;
            this.proposedResidualPercentageTextEdit.TabIndex = 13;
            // 
            // treatmentDateDateEdit
            // 
            this.treatmentDateDateEdit.EditValue = null;
            this.treatmentDateDateEdit.Location = new System.Drawing.Point(121, 140);
            this.treatmentDateDateEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treatmentDateDateEdit.Name = "treatmentDateDateEdit";
            this.treatmentDateDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.treatmentDateDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.treatmentDateDateEdit.Size = new System.Drawing.Size(262, 22);
            this.treatmentDateDateEdit.StyleController = this.layoutControl1;
            this.treatmentDateDateEdit.TabIndex = 3;
            this.treatmentDateDateEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.treatmentDateDateEdit_CustomDisplayText);
            // 
            // currentULTextEdit
            // 
            this.currentULTextEdit.Location = new System.Drawing.Point(181, 481);
            this.currentULTextEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.currentULTextEdit.Name = "currentULTextEdit";
            this.currentULTextEdit.Properties.DisplayFormat.FormatString = "n0";
            this.currentULTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.currentULTextEdit.Properties.Mask.EditMask = "n0";
            this.currentULTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.currentULTextEdit.Properties.ReadOnly = true;
            this.currentULTextEdit.Size = new System.Drawing.Size(200, 22);
            this.currentULTextEdit.StyleController = this.layoutControl1;
            this.currentULTextEdit.TabIndex = 14;
            this.currentULTextEdit.TabStop = false;
            // 
            // currentConditionTextEdit
            // 
            this.currentConditionTextEdit.Location = new System.Drawing.Point(181, 425);
            this.currentConditionTextEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.currentConditionTextEdit.Name = "currentConditionTextEdit";
            this.currentConditionTextEdit.Properties.ReadOnly = true;
            this.currentConditionTextEdit.Size = new System.Drawing.Size(200, 22);
            this.currentConditionTextEdit.StyleController = this.layoutControl1;
            this.currentConditionTextEdit.TabIndex = 9;
            this.currentConditionTextEdit.TabStop = false;
            // 
            // expenseTextEdit
            // 
            this.expenseTextEdit.Location = new System.Drawing.Point(128, 289);
            this.expenseTextEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.expenseTextEdit.Name = "expenseTextEdit";
            this.expenseTextEdit.Properties.DisplayFormat.FormatString = "c";
            this.expenseTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.expenseTextEdit.Properties.Mask.EditMask = "c";
            this.expenseTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.expenseTextEdit.Properties.ReadOnly = true;
            this.expenseTextEdit.Size = new System.Drawing.Size(302, 22);
            this.expenseTextEdit.StyleController = this.layoutControl1;
            this.expenseTextEdit.TabIndex = 7;
            this.expenseTextEdit.TabStop = false;
            // 
            // textEditDisposalRV
            // 
            this.textEditDisposalRV.Location = new System.Drawing.Point(541, 255);
            this.textEditDisposalRV.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditDisposalRV.Name = "textEditDisposalRV";
            this.textEditDisposalRV.Properties.DisplayFormat.FormatString = "c";
            this.textEditDisposalRV.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditDisposalRV.Properties.Mask.EditMask = "c";
            this.textEditDisposalRV.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditDisposalRV.Properties.ReadOnly = true;
            this.textEditDisposalRV.Size = new System.Drawing.Size(85, 22);
            this.textEditDisposalRV.StyleController = this.layoutControl1;
            this.textEditDisposalRV.TabIndex = 8;
            this.textEditDisposalRV.TabStop = false;
            // 
            // capitalAdditionTextEdit
            // 
            this.capitalAdditionTextEdit.Location = new System.Drawing.Point(128, 261);
            this.capitalAdditionTextEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.capitalAdditionTextEdit.Name = "capitalAdditionTextEdit";
            this.capitalAdditionTextEdit.Properties.DisplayFormat.FormatString = "c";
            this.capitalAdditionTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.capitalAdditionTextEdit.Size = new System.Drawing.Size(302, 22);
            this.capitalAdditionTextEdit.StyleController = this.layoutControl1;
            this.capitalAdditionTextEdit.TabIndex = 8;
            // 
            // totalCapExTextEdit
            // 
            this.totalCapExTextEdit.Location = new System.Drawing.Point(128, 233);
            this.totalCapExTextEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.totalCapExTextEdit.Name = "totalCapExTextEdit";
            this.totalCapExTextEdit.Properties.DisplayFormat.FormatString = "c";
            this.totalCapExTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.totalCapExTextEdit.Size = new System.Drawing.Size(302, 22);
            this.totalCapExTextEdit.StyleController = this.layoutControl1;
            this.totalCapExTextEdit.TabIndex = 7;
            // 
            // componentComboBoxEdit
            // 
            this.componentComboBoxEdit.Location = new System.Drawing.Point(499, 46);
            this.componentComboBoxEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.componentComboBoxEdit.Name = "componentComboBoxEdit";
            this.componentComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.componentComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.componentComboBoxEdit.Size = new System.Drawing.Size(265, 22);
            this.componentComboBoxEdit.StyleController = this.layoutControl1;
            this.componentComboBoxEdit.TabIndex = 1;
            this.componentComboBoxEdit.SelectedValueChanged += new System.EventHandler(this.componentComboBoxEdit_SelectedValueChanged);
            // 
            // finalNetworkMeasureButtonEdit
            // 
            this.finalNetworkMeasureButtonEdit.Location = new System.Drawing.Point(560, 507);
            this.finalNetworkMeasureButtonEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.finalNetworkMeasureButtonEdit.Name = "finalNetworkMeasureButtonEdit";
            this.finalNetworkMeasureButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.finalNetworkMeasureButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.finalNetworkMeasureButtonEdit.Size = new System.Drawing.Size(189, 22);
            this.finalNetworkMeasureButtonEdit.StyleController = this.layoutControl1;
            this.finalNetworkMeasureButtonEdit.TabIndex = 12;
            this.finalNetworkMeasureButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.finalNetworkMeasureButtonEdit_ButtonClick);
            // 
            // currentDateBuilt
            // 
            this.currentDateBuilt.EditValue = null;
            this.currentDateBuilt.Location = new System.Drawing.Point(181, 397);
            this.currentDateBuilt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.currentDateBuilt.Name = "currentDateBuilt";
            this.currentDateBuilt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.currentDateBuilt.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.currentDateBuilt.Properties.ReadOnly = true;
            this.currentDateBuilt.Size = new System.Drawing.Size(200, 22);
            this.currentDateBuilt.StyleController = this.layoutControl1;
            this.currentDateBuilt.TabIndex = 3;
            // 
            // proposedDateBuilt
            // 
            this.proposedDateBuilt.EditValue = null;
            this.proposedDateBuilt.Location = new System.Drawing.Point(560, 397);
            this.proposedDateBuilt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.proposedDateBuilt.Name = "proposedDateBuilt";
            this.proposedDateBuilt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.proposedDateBuilt.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.proposedDateBuilt.Size = new System.Drawing.Size(189, 22);
            this.proposedDateBuilt.StyleController = this.layoutControl1;
            this.proposedDateBuilt.TabIndex = 3;
            // 
            // layoutControlItem37
            // 
            this.layoutControlItem37.CustomizationFormText = "Valuation Matrix: ";
            this.layoutControlItem37.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem37.Name = "layoutControlItem37";
            this.layoutControlItem37.Size = new System.Drawing.Size(289, 29);
            this.layoutControlItem37.Text = "Valuation Matrix: ";
            this.layoutControlItem37.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem37.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem19,
            this.emptySpaceItem6,
            this.layoutControlItem20,
            this.layoutControlGroup2,
            this.layoutControlGroup4,
            this.layoutControlGroup7,
            this.layoutControlGroupTreatmentDetails});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(787, 837);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.cancelButton;
            this.layoutControlItem19.CustomizationFormText = "layoutControlItem19";
            this.layoutControlItem19.Location = new System.Drawing.Point(661, 742);
            this.layoutControlItem19.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem19.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(100, 69);
            this.layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 742);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(561, 69);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.okButton;
            this.layoutControlItem20.CustomizationFormText = "layoutControlItem20";
            this.layoutControlItem20.Location = new System.Drawing.Point(561, 742);
            this.layoutControlItem20.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem20.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(100, 69);
            this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "CapEx Details";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.layoutControlItem31,
            this.layoutControlItem30,
            this.layoutControlItem12,
            this.emptySpaceItem1,
            this.layoutControlItem32,
            this.layoutControlItem33});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 187);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup2.Size = new System.Drawing.Size(761, 126);
            this.layoutControlGroup2.Text = "CapEx Details";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.totalCapExTextEdit;
            this.layoutControlItem2.CustomizationFormText = "Total CapEx";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(413, 28);
            this.layoutControlItem2.Text = "Total CapEx:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(102, 16);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEditDisposalRV;
            this.layoutControlItem4.CustomizationFormText = "Disposal on RV";
            this.layoutControlItem4.Location = new System.Drawing.Point(413, 22);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(196, 34);
            this.layoutControlItem4.Text = "Disposal on RV:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(102, 16);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.capitalAdditionTextEdit;
            this.layoutControlItem3.CustomizationFormText = "Capital Addition";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(413, 28);
            this.layoutControlItem3.Text = "Capital Addition:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(102, 16);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.expenseTextEdit;
            this.layoutControlItem5.CustomizationFormText = "Expensed";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(413, 33);
            this.layoutControlItem5.Text = "Expensed:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(102, 16);
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.textEditDisposalWDV;
            this.layoutControlItem31.CustomizationFormText = "Disposal on WDV";
            this.layoutControlItem31.Location = new System.Drawing.Point(413, 56);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(196, 33);
            this.layoutControlItem31.Text = "Disposal on WDV:";
            this.layoutControlItem31.TextSize = new System.Drawing.Size(102, 16);
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.buttonDisposalPercentageCalc;
            this.layoutControlItem30.CustomizationFormText = "layoutControlItem30";
            this.layoutControlItem30.Location = new System.Drawing.Point(679, 22);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(68, 34);
            this.layoutControlItem30.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem30.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.textEditDisposal;
            this.layoutControlItem12.CustomizationFormText = "RV Disposal %";
            this.layoutControlItem12.Location = new System.Drawing.Point(609, 22);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(70, 24);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(70, 34);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.Text = "RV Disposal %";
            this.layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem12.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextToControlDistance = 0;
            this.layoutControlItem12.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "Disposal :";
            this.emptySpaceItem1.Location = new System.Drawing.Point(413, 0);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(334, 22);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(334, 22);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(334, 22);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = "Disposal Details";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.textEditWDVDisposalPercentage;
            this.layoutControlItem32.CustomizationFormText = "WDV Disposal %";
            this.layoutControlItem32.Location = new System.Drawing.Point(609, 56);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Size = new System.Drawing.Size(70, 33);
            this.layoutControlItem32.Text = "WDV Disposal %";
            this.layoutControlItem32.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem32.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem32.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem32.TextToControlDistance = 0;
            this.layoutControlItem32.TextVisible = false;
            // 
            // layoutControlItem33
            // 
            this.layoutControlItem33.Control = this.buttonOverrideWDVPercentage;
            this.layoutControlItem33.CustomizationFormText = "layoutControlItem33";
            this.layoutControlItem33.Location = new System.Drawing.Point(679, 56);
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Size = new System.Drawing.Size(68, 33);
            this.layoutControlItem33.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem33.TextVisible = false;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "Valuation Details";
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup5,
            this.layoutControlGroup6});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 313);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup4.Size = new System.Drawing.Size(761, 429);
            this.layoutControlGroup4.Text = "Valuation Details (As of Start of Treatment Date)";
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.CustomizationFormText = "As of Start of Treatment Date";
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem11,
            this.layoutControlItem13,
            this.layoutControlItem15,
            this.layoutControlItem17,
            this.layoutControlItem16,
            this.layoutControlItem14,
            this.layoutControlItem18,
            this.layoutControlItem24,
            this.layoutControlItem28,
            this.layoutControlItem38,
            this.layoutControlItem39});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(379, 392);
            this.layoutControlGroup5.Text = "Original Value";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.currentConditionTextEdit;
            this.layoutControlItem6.CustomizationFormText = "Current SPI";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(349, 28);
            this.layoutControlItem6.Text = "SPI";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(140, 16);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.currentNetworkMeasureTextEdit;
            this.layoutControlItem11.CustomizationFormText = "Current Network Measure";
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 112);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(349, 28);
            this.layoutControlItem11.Text = "Network Measure:";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(140, 16);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.currentRVTextEdit;
            this.layoutControlItem13.CustomizationFormText = "Current Replacement Value";
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(349, 28);
            this.layoutControlItem13.Text = "Replacement Value ($):";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(140, 16);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.currentWDVTextEdit;
            this.layoutControlItem15.CustomizationFormText = "Current Written Down Value";
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 196);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(349, 28);
            this.layoutControlItem15.Text = "Written Down Value ($):";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(140, 16);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.currentURRTextEdit;
            this.layoutControlItem17.CustomizationFormText = "Current URR";
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 280);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(349, 28);
            this.layoutControlItem17.Text = "URR ($):";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(140, 16);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.currentResidualTextEdit;
            this.layoutControlItem16.CustomizationFormText = "Residual";
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 308);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(349, 31);
            this.layoutControlItem16.Text = "Residual Value ($):";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(140, 16);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.currentULTextEdit;
            this.layoutControlItem14.CustomizationFormText = "Useful Life";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(349, 28);
            this.layoutControlItem14.Text = "Useful Life:";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(140, 16);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.currentDDTextEdit;
            this.layoutControlItem18.CustomizationFormText = "Daily Depreciation";
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 252);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(349, 28);
            this.layoutControlItem18.Text = "Daily Depreciation ($)";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(140, 16);
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.currentResidualPercentageTextEdit;
            this.layoutControlItem24.CustomizationFormText = "Current Residual Percentage:";
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 140);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(349, 28);
            this.layoutControlItem24.Text = "Residual Percentage:";
            this.layoutControlItem24.TextSize = new System.Drawing.Size(140, 16);
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.currentAccDepTextEdit;
            this.layoutControlItem28.CustomizationFormText = "Accumulated Dep. ($):";
            this.layoutControlItem28.Location = new System.Drawing.Point(0, 224);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(349, 28);
            this.layoutControlItem28.Text = "Accumulated Depr. ($):";
            this.layoutControlItem28.TextSize = new System.Drawing.Size(140, 16);
            // 
            // layoutControlItem38
            // 
            this.layoutControlItem38.Control = this.originalValuationPatternTextEdit;
            this.layoutControlItem38.CustomizationFormText = "Valuation Matrix:";
            this.layoutControlItem38.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItem38.Name = "layoutControlItem38";
            this.layoutControlItem38.Size = new System.Drawing.Size(349, 28);
            this.layoutControlItem38.Text = "Valuation Matrix:";
            this.layoutControlItem38.TextSize = new System.Drawing.Size(140, 16);
            // 
            // layoutControlItem39
            // 
            this.layoutControlItem39.Control = this.currentDateBuilt;
            this.layoutControlItem39.CustomizationFormText = "Treatment Date";
            this.layoutControlItem39.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem39.Name = "layoutControlItem39";
            this.layoutControlItem39.Size = new System.Drawing.Size(349, 28);
            this.layoutControlItem39.Text = "Date Built:";
            this.layoutControlItem39.TextSize = new System.Drawing.Size(140, 16);
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.CustomizationFormText = "Proposed as Start of Treatment Date";
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.proposedRVLayoutItem,
            this.proposedWDVLayoutItem,
            this.proposedURRLayoutItem,
            this.proposedDDLayoutControlItem,
            this.proposedResidualLayoutControlItem,
            this.layoutControlItem23,
            this.layoutControlItem25,
            this.layoutControlItem27,
            this.layoutControlItem7,
            this.proposedAccDepLayoutItem,
            this.layoutControlItem22,
            this.layoutControlItem29,
            this.layoutControlItem34,
            this.layoutControlItem40});
            this.layoutControlGroup6.Location = new System.Drawing.Point(379, 0);
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Size = new System.Drawing.Size(368, 392);
            this.layoutControlGroup6.Text = "Proposed Value";
            // 
            // proposedRVLayoutItem
            // 
            this.proposedRVLayoutItem.Control = this.proposedRVTextEdit;
            this.proposedRVLayoutItem.CustomizationFormText = "Proposed Replacement Value";
            this.proposedRVLayoutItem.Location = new System.Drawing.Point(0, 166);
            this.proposedRVLayoutItem.Name = "proposedRVLayoutItem";
            this.proposedRVLayoutItem.Size = new System.Drawing.Size(338, 28);
            this.proposedRVLayoutItem.Text = "Replacement Value ($):";
            this.proposedRVLayoutItem.TextSize = new System.Drawing.Size(140, 16);
            // 
            // proposedWDVLayoutItem
            // 
            this.proposedWDVLayoutItem.Control = this.propsedWDVTextEdit;
            this.proposedWDVLayoutItem.CustomizationFormText = "Proposed Written Down Value";
            this.proposedWDVLayoutItem.Location = new System.Drawing.Point(0, 194);
            this.proposedWDVLayoutItem.Name = "proposedWDVLayoutItem";
            this.proposedWDVLayoutItem.Size = new System.Drawing.Size(249, 28);
            this.proposedWDVLayoutItem.Text = "Written Down Value ($):";
            this.proposedWDVLayoutItem.TextSize = new System.Drawing.Size(140, 16);
            // 
            // proposedURRLayoutItem
            // 
            this.proposedURRLayoutItem.Control = this.propsedURRTextEdit;
            this.proposedURRLayoutItem.CustomizationFormText = "Proposed URR";
            this.proposedURRLayoutItem.Location = new System.Drawing.Point(0, 283);
            this.proposedURRLayoutItem.Name = "proposedURRLayoutItem";
            this.proposedURRLayoutItem.Size = new System.Drawing.Size(338, 28);
            this.proposedURRLayoutItem.Text = "URR ($):";
            this.proposedURRLayoutItem.TextSize = new System.Drawing.Size(140, 16);
            // 
            // proposedDDLayoutControlItem
            // 
            this.proposedDDLayoutControlItem.Control = this.proposedDDTextEdit;
            this.proposedDDLayoutControlItem.CustomizationFormText = "Proposed Daily Depreciation";
            this.proposedDDLayoutControlItem.Location = new System.Drawing.Point(0, 255);
            this.proposedDDLayoutControlItem.Name = "proposedDDLayoutControlItem";
            this.proposedDDLayoutControlItem.Size = new System.Drawing.Size(338, 28);
            this.proposedDDLayoutControlItem.Text = "Daily Depreciation  ($):";
            this.proposedDDLayoutControlItem.TextSize = new System.Drawing.Size(140, 16);
            // 
            // proposedResidualLayoutControlItem
            // 
            this.proposedResidualLayoutControlItem.Control = this.proposedResidualTextEdit;
            this.proposedResidualLayoutControlItem.CustomizationFormText = "Proposed Residual";
            this.proposedResidualLayoutControlItem.Location = new System.Drawing.Point(0, 311);
            this.proposedResidualLayoutControlItem.Name = "proposedResidualLayoutControlItem";
            this.proposedResidualLayoutControlItem.Size = new System.Drawing.Size(338, 28);
            this.proposedResidualLayoutControlItem.Text = "Residual Value ($):";
            this.proposedResidualLayoutControlItem.TextSize = new System.Drawing.Size(140, 16);
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.finalNetworkMeasureButtonEdit;
            this.layoutControlItem23.CustomizationFormText = "Final Network Measure";
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 110);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(338, 28);
            this.layoutControlItem23.Text = "Final Network Measure:";
            this.layoutControlItem23.TextSize = new System.Drawing.Size(140, 16);
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.proposedResidualPercentageTextEdit;
            this.layoutControlItem25.CustomizationFormText = "Proposed Residual Percentage";
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 138);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(338, 28);
            this.layoutControlItem25.Text = "Residual Percentage:";
            this.layoutControlItem25.TextSize = new System.Drawing.Size(140, 16);
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.proposedULTextEdit;
            this.layoutControlItem27.CustomizationFormText = "Proposed Useful Life";
            this.layoutControlItem27.Location = new System.Drawing.Point(0, 82);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(338, 28);
            this.layoutControlItem27.Text = "Useful Life:";
            this.layoutControlItem27.TextSize = new System.Drawing.Size(140, 16);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.treatmentSpiPopupEdit;
            this.layoutControlItem7.CustomizationFormText = "Proposed SPI";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(338, 28);
            this.layoutControlItem7.Text = "SPI";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(140, 16);
            // 
            // proposedAccDepLayoutItem
            // 
            this.proposedAccDepLayoutItem.Control = this.propsedAccDepTextEdit;
            this.proposedAccDepLayoutItem.CustomizationFormText = "Accumulated Dep. ($):";
            this.proposedAccDepLayoutItem.Location = new System.Drawing.Point(0, 222);
            this.proposedAccDepLayoutItem.Name = "proposedAccDepLayoutItem";
            this.proposedAccDepLayoutItem.Size = new System.Drawing.Size(249, 33);
            this.proposedAccDepLayoutItem.Text = "Accumulated Depr. ($):";
            this.proposedAccDepLayoutItem.TextSize = new System.Drawing.Size(140, 16);
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.OverrideButton;
            this.layoutControlItem22.CustomizationFormText = "layoutControlItem22";
            this.layoutControlItem22.Location = new System.Drawing.Point(249, 194);
            this.layoutControlItem22.MaxSize = new System.Drawing.Size(0, 50);
            this.layoutControlItem22.MinSize = new System.Drawing.Size(57, 26);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(89, 28);
            this.layoutControlItem22.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.UseOriginalButton;
            this.layoutControlItem29.CustomizationFormText = "layoutControlItem29";
            this.layoutControlItem29.Location = new System.Drawing.Point(249, 222);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(89, 33);
            this.layoutControlItem29.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem29.TextVisible = false;
            // 
            // layoutControlItem34
            // 
            this.layoutControlItem34.CustomizationFormText = "Valuation Matrix:";
            this.layoutControlItem34.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem34.Size = new System.Drawing.Size(338, 26);
            this.layoutControlItem34.Text = "Valuation Matrix:";
            this.layoutControlItem34.TextSize = new System.Drawing.Size(140, 16);
            // 
            // layoutControlItem40
            // 
            this.layoutControlItem40.Control = this.proposedDateBuilt;
            this.layoutControlItem40.CustomizationFormText = "Treatment Date";
            this.layoutControlItem40.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem40.Name = "layoutControlItem40";
            this.layoutControlItem40.Size = new System.Drawing.Size(338, 28);
            this.layoutControlItem40.Text = "Date Built:";
            this.layoutControlItem40.TextSize = new System.Drawing.Size(140, 16);
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.CustomizationFormText = "Asset Detail";
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem21,
            this.layoutControlItem1});
            this.layoutControlGroup7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup7.Name = "layoutControlGroup7";
            this.layoutControlGroup7.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup7.Size = new System.Drawing.Size(761, 65);
            this.layoutControlGroup7.Text = "Asset Detail";
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.assetIDTextEdit;
            this.layoutControlItem21.CustomizationFormText = "Asset ID:";
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(366, 28);
            this.layoutControlItem21.Text = "Asset ID:";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(107, 16);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.componentComboBoxEdit;
            this.layoutControlItem1.CustomizationFormText = "Component Name";
            this.layoutControlItem1.Location = new System.Drawing.Point(366, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(381, 28);
            this.layoutControlItem1.Text = "Component Name:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(107, 16);
            // 
            // layoutControlGroupTreatmentDetails
            // 
            this.layoutControlGroupTreatmentDetails.CustomizationFormText = "Treatment Details";
            this.layoutControlGroupTreatmentDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem26,
            this.layoutControlItemJobNo});
            this.layoutControlGroupTreatmentDetails.Location = new System.Drawing.Point(0, 65);
            this.layoutControlGroupTreatmentDetails.Name = "layoutControlGroupTreatmentDetails";
            this.layoutControlGroupTreatmentDetails.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroupTreatmentDetails.Size = new System.Drawing.Size(761, 122);
            this.layoutControlGroupTreatmentDetails.Text = "Treatment Details";
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.treatmentDateDateEdit;
            this.layoutControlItem8.CustomizationFormText = "Treatment Date";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 29);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(366, 28);
            this.layoutControlItem8.Text = "Treatment Date:";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(95, 16);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.treatmentMdComboBox;
            this.layoutControlItem9.CustomizationFormText = "Treatment";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 57);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(366, 28);
            this.layoutControlItem9.Text = "Treatment:";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(95, 16);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.treatmentTypeMdComboBox;
            this.layoutControlItem10.CustomizationFormText = "Treatment Type";
            this.layoutControlItem10.Location = new System.Drawing.Point(366, 57);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(381, 28);
            this.layoutControlItem10.Text = "Type:";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(95, 16);
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.rdoGrpTreatmentSelection;
            this.layoutControlItem26.CustomizationFormText = "Treatment Selection";
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem26.MaxSize = new System.Drawing.Size(0, 29);
            this.layoutControlItem26.MinSize = new System.Drawing.Size(54, 29);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(747, 29);
            this.layoutControlItem26.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem26.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem26.TextVisible = false;
            // 
            // layoutControlItemJobNo
            // 
            this.layoutControlItemJobNo.Control = this.txtJobNo;
            this.layoutControlItemJobNo.CustomizationFormText = "Job No:";
            this.layoutControlItemJobNo.Location = new System.Drawing.Point(366, 29);
            this.layoutControlItemJobNo.Name = "layoutControlItemJobNo";
            this.layoutControlItemJobNo.Size = new System.Drawing.Size(381, 28);
            this.layoutControlItemJobNo.Text = "Job No:";
            this.layoutControlItemJobNo.TextSize = new System.Drawing.Size(95, 16);
            // 
            // errorManager1
            // 
            this.errorManager1.ParentContainer = this;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // layoutControlItem35
            // 
            this.layoutControlItem35.CustomizationFormText = "Valuation Matrix:";
            this.layoutControlItem35.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem35.Name = "layoutControlItem34";
            this.layoutControlItem35.Size = new System.Drawing.Size(306, 25);
            this.layoutControlItem35.Text = "Valuation Matrix:";
            this.layoutControlItem35.TextSize = new System.Drawing.Size(116, 13);
            // 
            // layoutControlItem36
            // 
            this.layoutControlItem36.CustomizationFormText = "Valuation Matrix:";
            this.layoutControlItem36.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem36.Name = "layoutControlItem34";
            this.layoutControlItem36.Size = new System.Drawing.Size(306, 25);
            this.layoutControlItem36.Text = "Valuation Matrix:";
            this.layoutControlItem36.TextSize = new System.Drawing.Size(116, 13);
            // 
            // CapitalWorkRecordView
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(787, 837);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CapitalWorkRecordView";
            this.Text = "In-Year Treatments";
            this.Load += new System.EventHandler(this.CapitalWorkRecordView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.originalValuationPatternTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditWDVDisposalPercentage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDisposalWDV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propsedAccDepTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentAccDepTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treatmentSpiPopupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.proposedULTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJobNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoGrpTreatmentSelection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetIDTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propsedURRTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentURRTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propsedWDVTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentWDVTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.proposedRVTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDDTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentResidualTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentRVTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDisposal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.proposedDDTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.proposedResidualTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentResidualPercentageTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentNetworkMeasureTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treatmentTypeMdComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treatmentMdComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.proposedResidualPercentageTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treatmentDateDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treatmentDateDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentULTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentConditionTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.expenseTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDisposalRV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.capitalAdditionTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalCapExTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.componentComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.finalNetworkMeasureButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateBuilt.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateBuilt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.proposedDateBuilt.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.proposedDateBuilt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.proposedRVLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.proposedWDVLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.proposedURRLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.proposedDDLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.proposedResidualLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.proposedAccDepLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTreatmentDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemJobNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.DateEdit treatmentDateDateEdit;
        private DevExpress.XtraEditors.TextEdit currentConditionTextEdit;
        private DevExpress.XtraEditors.TextEdit expenseTextEdit;
        private DevExpress.XtraEditors.TextEdit textEditDisposalRV;
        private DevExpress.XtraEditors.TextEdit capitalAdditionTextEdit;
        private DevExpress.XtraEditors.TextEdit totalCapExTextEdit;
        private DevExpress.XtraEditors.ComboBoxEdit componentComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.TextEdit propsedURRTextEdit;
        private DevExpress.XtraEditors.TextEdit currentURRTextEdit;
        private DevExpress.XtraEditors.TextEdit propsedWDVTextEdit;
        private DevExpress.XtraEditors.TextEdit currentWDVTextEdit;
        private DevExpress.XtraEditors.TextEdit proposedRVTextEdit;
        private DevExpress.XtraEditors.TextEdit currentRVTextEdit;
        private DevExpress.XtraEditors.TextEdit textEditDisposal;
        private DevExpress.XtraEditors.TextEdit currentNetworkMeasureTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private MyData.Components.MDComboBoxNS.MDComboBox treatmentTypeMdComboBox;
        private MyData.Components.MDComboBoxNS.MDComboBox treatmentMdComboBox;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem proposedRVLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem proposedWDVLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem proposedURRLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private Cysalix.Controls.Validation.ErrorManager.ErrorManager errorManager1;
        private Cysalix.Controls.Validation.ErrorManager.ErrorProvider.ErrorProvider errorProvider1;
        private DevExpress.XtraEditors.TextEdit assetIDTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupTreatmentDetails;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraEditors.TextEdit currentResidualTextEdit;
        private DevExpress.XtraEditors.TextEdit currentULTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.TextEdit currentDDTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.TextEdit proposedDDTextEdit;
        private DevExpress.XtraEditors.TextEdit proposedResidualTextEdit;
        private DevExpress.XtraEditors.TextEdit currentResidualPercentageTextEdit;
        private DevExpress.XtraEditors.TextEdit proposedResidualPercentageTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem proposedDDLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem proposedResidualLayoutControlItem;
        private DevExpress.XtraEditors.ButtonEdit finalNetworkMeasureButtonEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraEditors.RadioGroup rdoGrpTreatmentSelection;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraEditors.TextEdit txtJobNo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemJobNo;
        private Cysalix.Controls.NumericTextBox.NumericTextBox proposedULTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private MyData.Components.SPI.SpiPopupEdit treatmentSpiPopupEdit;
        private DevExpress.XtraEditors.TextEdit currentAccDepTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraEditors.TextEdit propsedAccDepTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem proposedAccDepLayoutItem;
        private DevExpress.XtraEditors.SimpleButton OverrideButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraEditors.SimpleButton UseOriginalButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraEditors.SimpleButton buttonDisposalPercentageCalc;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraEditors.TextEdit textEditDisposalWDV;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraEditors.SimpleButton buttonOverrideWDVPercentage;
        private DevExpress.XtraEditors.TextEdit textEditWDVDisposalPercentage;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private ValuationPatterns.Selector.ValuationPatternSelector valuationPatternSelector1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private ValuationPatterns.Selector.ValuationPatternSelector valuationPatternSelector2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private DevExpress.XtraEditors.TextEdit originalValuationPatternTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private DevExpress.XtraEditors.DateEdit currentDateBuilt;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        private DevExpress.XtraEditors.DateEdit proposedDateBuilt;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
    }
}

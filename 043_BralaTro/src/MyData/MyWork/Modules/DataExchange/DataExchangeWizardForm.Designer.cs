namespace MyData.MyWork.Modules.DataExchange
{
    partial class DataExchangeWizardForm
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
            this.wizardControl1 = new DevExpress.XtraWizard.WizardControl();
            this.welcomeWizardPage1 = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.completionWizardPage1 = new DevExpress.XtraWizard.CompletionWizardPage();
            this.saveProfileLinkLabel = new System.Windows.Forms.LinkLabel();
            this.selectProfileWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.standardImportUserControl1 = new StandardExcelImportUserControl();
            this.mappingWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.standardMappingWizardUserControl1 = new StandardMappingWizardUserControl();
            this.summaryWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.standardSummaryWizardUserControl1 = new StandardSummaryWizardUserControl();
            this.valueValidationWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.standardValueValidationWizardUserControl1 = new StandardValueValidationWizardUserControl();
            this.selectExcelFileWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.selectSourceTypeWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.selectDataExchangeSourceTypeUserControl1 = new MyData.MyWork.Modules.DataExchange.SelectDataExchangeSourceTypeUserControl();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).BeginInit();
            this.wizardControl1.SuspendLayout();
            this.completionWizardPage1.SuspendLayout();
            this.selectProfileWizardPage.SuspendLayout();
            this.mappingWizardPage.SuspendLayout();
            this.summaryWizardPage.SuspendLayout();
            this.valueValidationWizardPage.SuspendLayout();
            this.selectSourceTypeWizardPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardControl1
            // 
            this.wizardControl1.Controls.Add(this.welcomeWizardPage1);
            this.wizardControl1.Controls.Add(this.completionWizardPage1);
            this.wizardControl1.Controls.Add(this.selectProfileWizardPage);
            this.wizardControl1.Controls.Add(this.mappingWizardPage);
            this.wizardControl1.Controls.Add(this.summaryWizardPage);
            this.wizardControl1.Controls.Add(this.valueValidationWizardPage);
            this.wizardControl1.Controls.Add(this.selectExcelFileWizardPage);
            this.wizardControl1.Controls.Add(this.selectSourceTypeWizardPage);
            this.wizardControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl1.Location = new System.Drawing.Point(0, 0);
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage1,
            this.selectSourceTypeWizardPage,
            this.selectExcelFileWizardPage,
            this.selectProfileWizardPage,
            this.mappingWizardPage,
            this.valueValidationWizardPage,
            this.summaryWizardPage,
            this.completionWizardPage1});
            this.wizardControl1.Size = new System.Drawing.Size(966, 560);
            this.wizardControl1.Text = "";
            this.wizardControl1.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl1_NextClick);
            this.wizardControl1.PrevClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl1_PrevClick);
            // 
            // welcomeWizardPage1
            // 
            this.welcomeWizardPage1.IntroductionText = "This wizard is a step by step process helping you to do the bulk create and update " +
                "work items in MyData.";
            this.welcomeWizardPage1.Name = "welcomeWizardPage1";
            this.welcomeWizardPage1.Size = new System.Drawing.Size(749, 427);
            this.welcomeWizardPage1.Text = "Welcome to the bulk create/update work items wizard";
            // 
            // completionWizardPage1
            // 
            this.completionWizardPage1.Controls.Add(this.saveProfileLinkLabel);
            this.completionWizardPage1.FinishText = "You have successfully completed the import";
            this.completionWizardPage1.Name = "completionWizardPage1";
            this.completionWizardPage1.ProceedText = "To save the mappings, \r\n\r\nTo close this wizard, click Finish";
            this.completionWizardPage1.Size = new System.Drawing.Size(749, 427);
            // 
            // saveProfileLinkLabel
            // 
            this.saveProfileLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.saveProfileLinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.saveProfileLinkLabel.Location = new System.Drawing.Point(113, 387);
            this.saveProfileLinkLabel.Name = "saveProfileLinkLabel";
            this.saveProfileLinkLabel.Size = new System.Drawing.Size(62, 19);
            this.saveProfileLinkLabel.TabIndex = 3;
            this.saveProfileLinkLabel.TabStop = true;
            this.saveProfileLinkLabel.Text = "click here";
            this.saveProfileLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.saveProfileLinkLabel_LinkClicked);
            // 
            // selectProfileWizardPage
            // 
            this.selectProfileWizardPage.Controls.Add(this.standardImportUserControl1);
            this.selectProfileWizardPage.DescriptionText = "And then click next button to view source data and  do the fields mapping";
            this.selectProfileWizardPage.Name = "selectProfileWizardPage";
            this.selectProfileWizardPage.Size = new System.Drawing.Size(934, 415);
            this.selectProfileWizardPage.Text = "Excel Import Source";
            // 
            // standardImportUserControl1
            // 
            this.standardImportUserControl1.Location = new System.Drawing.Point(3, 3);
            this.standardImportUserControl1.Name = "standardImportUserControl1";
            this.standardImportUserControl1.Size = new System.Drawing.Size(931, 412);
            this.standardImportUserControl1.TabIndex = 0;
            // 
            // mappingWizardPage
            // 
            this.mappingWizardPage.Controls.Add(this.standardMappingWizardUserControl1);
            this.mappingWizardPage.DescriptionText = "Please specify the fields mappings on the left hand side. And then click next to do" +
                " the data transformation.";
            this.mappingWizardPage.Name = "mappingWizardPage";
            this.mappingWizardPage.Size = new System.Drawing.Size(934, 415);
            this.mappingWizardPage.Text = "Fields Mapping";
            // 
            // standardMappingWizardUserControl1
            // 
            this.standardMappingWizardUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.standardMappingWizardUserControl1.Location = new System.Drawing.Point(0, 0);
            this.standardMappingWizardUserControl1.Name = "standardMappingWizardUserControl1";
            this.standardMappingWizardUserControl1.Size = new System.Drawing.Size(934, 415);
            this.standardMappingWizardUserControl1.TabIndex = 0;
            // 
            // summaryWizardPage
            // 
            this.summaryWizardPage.AllowBack = false;
            this.summaryWizardPage.AllowCancel = false;
            this.summaryWizardPage.Controls.Add(this.standardSummaryWizardUserControl1);
            this.summaryWizardPage.DescriptionText = "";
            this.summaryWizardPage.Name = "summaryWizardPage";
            this.summaryWizardPage.Size = new System.Drawing.Size(934, 415);
            this.summaryWizardPage.Text = "Summary Page";
            // 
            // standardSummaryWizardUserControl1
            // 
            this.standardSummaryWizardUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.standardSummaryWizardUserControl1.Location = new System.Drawing.Point(0, 0);
            this.standardSummaryWizardUserControl1.Name = "standardSummaryWizardUserControl1";
            this.standardSummaryWizardUserControl1.Size = new System.Drawing.Size(934, 415);
            this.standardSummaryWizardUserControl1.TabIndex = 0;
            // 
            // valueValidationWizardPage
            // 
            this.valueValidationWizardPage.AllowBack = false;
            this.valueValidationWizardPage.Controls.Add(this.standardValueValidationWizardUserControl1);
            this.valueValidationWizardPage.DescriptionText = "Please correct the validation errors if there is any or remove rows you don\'t want" +
                " to be imported into the database. Then click next to save them into MyData";
            this.valueValidationWizardPage.Name = "valueValidationWizardPage";
            this.valueValidationWizardPage.Size = new System.Drawing.Size(934, 415);
            this.valueValidationWizardPage.Text = "Value Validation";
            // 
            // standardValueValidationWizardUserControl1
            // 
            this.standardValueValidationWizardUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.standardValueValidationWizardUserControl1.Location = new System.Drawing.Point(0, 0);
            this.standardValueValidationWizardUserControl1.Name = "standardValueValidationWizardUserControl1";
            this.standardValueValidationWizardUserControl1.Size = new System.Drawing.Size(934, 415);
            this.standardValueValidationWizardUserControl1.TabIndex = 0;
            // 
            // selectExcelFileWizardPage
            // 
            this.selectExcelFileWizardPage.DescriptionText = "Please select or configure the source ";
            this.selectExcelFileWizardPage.Name = "selectExcelFileWizardPage";
            this.selectExcelFileWizardPage.Size = new System.Drawing.Size(934, 415);
            this.selectExcelFileWizardPage.Text = "Select or configure import source";
            // 
            // selectSourceTypeWizardPage
            // 
            this.selectSourceTypeWizardPage.Controls.Add(this.selectDataExchangeSourceTypeUserControl1);
            this.selectSourceTypeWizardPage.DescriptionText = "Please select the type of source you are going to import from";
            this.selectSourceTypeWizardPage.Name = "selectSourceTypeWizardPage";
            this.selectSourceTypeWizardPage.Size = new System.Drawing.Size(934, 415);
            this.selectSourceTypeWizardPage.Text = "Select Data Exchange Source";
            // 
            // selectDataExchangeSourceTypeUserControl1
            // 
            this.selectDataExchangeSourceTypeUserControl1.Location = new System.Drawing.Point(3, 3);
            this.selectDataExchangeSourceTypeUserControl1.Name = "selectDataExchangeSourceTypeUserControl1";
            this.selectDataExchangeSourceTypeUserControl1.Size = new System.Drawing.Size(418, 64);
            this.selectDataExchangeSourceTypeUserControl1.TabIndex = 0;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // DataExchangeWizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(966, 560);
            this.Controls.Add(this.wizardControl1);
            this.Name = "DataExchangeWizardForm";
            this.Text = "Bulk Create/Update Work Items Wizard Form";
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).EndInit();
            this.wizardControl1.ResumeLayout(false);
            this.completionWizardPage1.ResumeLayout(false);
            this.selectProfileWizardPage.ResumeLayout(false);
            this.mappingWizardPage.ResumeLayout(false);
            this.summaryWizardPage.ResumeLayout(false);
            this.valueValidationWizardPage.ResumeLayout(false);
            this.selectSourceTypeWizardPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraWizard.WizardControl wizardControl1;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage1;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
        private DevExpress.XtraWizard.WizardPage selectProfileWizardPage;
        private DevExpress.XtraWizard.WizardPage mappingWizardPage;
        private DevExpress.XtraWizard.WizardPage summaryWizardPage;
        private StandardExcelImportUserControl standardImportUserControl1;
        private StandardMappingWizardUserControl standardMappingWizardUserControl1;
        private DevExpress.XtraWizard.WizardPage valueValidationWizardPage;
        private StandardValueValidationWizardUserControl standardValueValidationWizardUserControl1;
        private StandardSummaryWizardUserControl standardSummaryWizardUserControl1;
        private DevExpress.XtraWizard.WizardPage selectExcelFileWizardPage;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.LinkLabel saveProfileLinkLabel;
        private DevExpress.XtraWizard.WizardPage selectSourceTypeWizardPage;
        private SelectDataExchangeSourceTypeUserControl selectDataExchangeSourceTypeUserControl1;
    }
}

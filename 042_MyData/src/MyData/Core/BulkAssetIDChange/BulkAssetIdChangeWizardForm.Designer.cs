namespace MyData.Core.BulkAssetIDChange
{
    partial class BulkAssetIdChangeWizardForm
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
            this.completionWizardPage = new DevExpress.XtraWizard.CompletionWizardPage();
            this.selectExcelPage = new DevExpress.XtraWizard.WizardPage();
            this.selectSourceUserControl1 = new MyData.Core.BulkAssetIDChange.SelectSource.SelectSourceUserControl();
            this.columnMappingPage = new DevExpress.XtraWizard.WizardPage();
            this.ColumnMappingUserControl = new Cysalix.Controls.DataExchange.DefineColumnMappingUserControl();
            this.previewDataPage = new DevExpress.XtraWizard.WizardPage();
            this.viewDataUserControl1 = new MyData.Core.BulkAssetIDChange.ViewData.ViewDataUserControl();
            this.loadProfileUserPage = new DevExpress.XtraWizard.WizardPage();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.loadProfileUserControl = new Cysalix.Controls.DataExchange.Wizards.UseProfileUserControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).BeginInit();
            this.wizardControl1.SuspendLayout();
            this.selectExcelPage.SuspendLayout();
            this.columnMappingPage.SuspendLayout();
            this.previewDataPage.SuspendLayout();
            this.loadProfileUserPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControl1
            // 
            this.wizardControl1.Controls.Add(this.welcomeWizardPage1);
            this.wizardControl1.Controls.Add(this.completionWizardPage);
            this.wizardControl1.Controls.Add(this.selectExcelPage);
            this.wizardControl1.Controls.Add(this.columnMappingPage);
            this.wizardControl1.Controls.Add(this.previewDataPage);
            this.wizardControl1.Controls.Add(this.loadProfileUserPage);
            this.wizardControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl1.Location = new System.Drawing.Point(0, 0);
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage1,
            this.selectExcelPage,
            this.loadProfileUserPage,
            this.columnMappingPage,
            this.previewDataPage,
            this.completionWizardPage});
            this.wizardControl1.Size = new System.Drawing.Size(725, 464);
            this.wizardControl1.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardControl1_SelectedPageChanging);
            this.wizardControl1.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl1_NextClick);
            this.wizardControl1.PrevClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl1_PrevClick);
            // 
            // welcomeWizardPage1
            // 
            this.welcomeWizardPage1.IntroductionText = "This wizard guides you through the steps required to change multiple asset ids.";
            this.welcomeWizardPage1.Name = "welcomeWizardPage1";
            this.welcomeWizardPage1.Size = new System.Drawing.Size(508, 331);
            // 
            // completionWizardPage
            // 
            this.completionWizardPage.AllowBack = false;
            this.completionWizardPage.AllowCancel = false;
            this.completionWizardPage.Name = "completionWizardPage";
            this.completionWizardPage.Size = new System.Drawing.Size(508, 331);
            this.completionWizardPage.Text = "Finished";
            // 
            // selectExcelPage
            // 
            this.selectExcelPage.Controls.Add(this.selectSourceUserControl1);
            this.selectExcelPage.DescriptionText = "Select the excel file and worksheet containing the list of asset ids to be change" +
                ".";
            this.selectExcelPage.Name = "selectExcelPage";
            this.selectExcelPage.Size = new System.Drawing.Size(693, 319);
            this.selectExcelPage.Text = "Select asset id change list";
            this.selectExcelPage.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.selectExcelPage_PageValidating);
            // 
            // selectSourceUserControl1
            // 
            this.selectSourceUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectSourceUserControl1.Location = new System.Drawing.Point(0, 0);
            this.selectSourceUserControl1.Name = "selectSourceUserControl1";
            this.selectSourceUserControl1.Size = new System.Drawing.Size(693, 319);
            this.selectSourceUserControl1.TabIndex = 0;
            // 
            // columnMappingPage
            // 
            this.columnMappingPage.Controls.Add(this.ColumnMappingUserControl);
            this.columnMappingPage.DescriptionText = "Map the columns";
            this.columnMappingPage.Name = "columnMappingPage";
            this.columnMappingPage.Size = new System.Drawing.Size(693, 319);
            this.columnMappingPage.Text = "Map the columns";
            this.columnMappingPage.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.columnMappingPage_PageValidating);
            // 
            // ColumnMappingUserControl
            // 
            this.ColumnMappingUserControl.DataFocus = Cysalix.DataExchange.Core.Util.DataFocus.Source;
            this.ColumnMappingUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ColumnMappingUserControl.IgnoreEmptyData = false;
            this.ColumnMappingUserControl.Location = new System.Drawing.Point(0, 0);
            this.ColumnMappingUserControl.Name = "ColumnMappingUserControl";
            this.ColumnMappingUserControl.SaveProfile = null;
            this.ColumnMappingUserControl.Size = new System.Drawing.Size(693, 319);
            this.ColumnMappingUserControl.TabIndex = 0;
            // 
            // previewDataPage
            // 
            this.previewDataPage.AllowBack = false;
            this.previewDataPage.Controls.Add(this.viewDataUserControl1);
            this.previewDataPage.DescriptionText = "Preview the asset id change list. Also correct any incorrect data.";
            this.previewDataPage.Name = "previewDataPage";
            this.previewDataPage.Size = new System.Drawing.Size(693, 319);
            this.previewDataPage.Text = "Preview asset id change list";
            this.previewDataPage.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.previewDataPage_PageValidating);
            // 
            // viewDataUserControl1
            // 
            this.viewDataUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewDataUserControl1.Location = new System.Drawing.Point(0, 0);
            this.viewDataUserControl1.Name = "viewDataUserControl1";
            this.viewDataUserControl1.Size = new System.Drawing.Size(693, 319);
            this.viewDataUserControl1.TabIndex = 0;
            // 
            // loadProfileUserPage
            // 
            this.loadProfileUserPage.Controls.Add(this.layoutControl1);
            this.loadProfileUserPage.DescriptionText = "Choose a profile to restore the saved mapping";
            this.loadProfileUserPage.Name = "loadProfileUserPage";
            this.loadProfileUserPage.Size = new System.Drawing.Size(693, 319);
            this.loadProfileUserPage.Text = "Select bulk asset id change profile";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.loadProfileUserControl);
            this.layoutControl1.Location = new System.Drawing.Point(3, 5);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(615, 301);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // loadProfileUserControl
            // 
            this.loadProfileUserControl.Location = new System.Drawing.Point(2, 2);
            this.loadProfileUserControl.Name = "loadProfileUserControl";
            this.loadProfileUserControl.Size = new System.Drawing.Size(611, 297);
            this.loadProfileUserControl.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(615, 301);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.loadProfileUserControl;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(615, 301);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // BulkAssetIdChangeWizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 464);
            this.Controls.Add(this.wizardControl1);
            this.Name = "BulkAssetIdChangeWizardForm";
            this.Text = "Bulk Asset Id Change Wizard";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).EndInit();
            this.wizardControl1.ResumeLayout(false);
            this.selectExcelPage.ResumeLayout(false);
            this.columnMappingPage.ResumeLayout(false);
            this.previewDataPage.ResumeLayout(false);
            this.loadProfileUserPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }
 
        #endregion

        private DevExpress.XtraWizard.WizardControl wizardControl1;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage1;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage;
        private DevExpress.XtraWizard.WizardPage selectExcelPage;
        private SelectSource.SelectSourceUserControl selectSourceUserControl1;
        private DevExpress.XtraWizard.WizardPage columnMappingPage;
        private Cysalix.Controls.DataExchange.DefineColumnMappingUserControl ColumnMappingUserControl;
        private DevExpress.XtraWizard.WizardPage previewDataPage;
        private ViewData.ViewDataUserControl viewDataUserControl1;
        private DevExpress.XtraWizard.WizardPage loadProfileUserPage;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private Cysalix.Controls.DataExchange.Wizards.UseProfileUserControl loadProfileUserControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;


    }
}

using Cysalix.DataExchange.Views.TableMapping;
using MyData.Components.Control;

namespace MyData.Components.ValuationPeriod.DataExchange.Wizard
{
  partial class WizardForm : MyDataBaseForm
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
      this.selectCategoryPage = new DevExpress.XtraWizard.WizardPage();
      this.selectAssetCategoryUserControl1 = new MyData.Components.ValuationPeriod.DataExchange.Wizard.SelectAssetCategory.SelectAssetCategoryUserControl();
      this.completionWizardPage1 = new DevExpress.XtraWizard.CompletionWizardPage();
      this.selectXLSPage = new DevExpress.XtraWizard.WizardPage();
      this.selectExcelFileUserControl1 = new MyData.Components.ValuationPeriod.DataExchange.Wizard.SelectExcelFile.SelectExcelFileUserControl();
      this.mapComponentPage = new DevExpress.XtraWizard.WizardPage();
      this.tableMappingUserControl1 = new Cysalix.DataExchange.Views.TableMapping.TableMappingUserControl();
      this.setFinancialYearPage = new DevExpress.XtraWizard.WizardPage();
      this.selectFinancialYearUserControl1 = new MyData.Components.ValuationPeriod.DataExchange.Wizard.SelectFinancialYear.SelectFinancialYearUserControl();
      this.fixConversionErrorsPage = new DevExpress.XtraWizard.WizardPage();
      this.fixErrorsUserControl1 = new MyData.Components.ValuationPeriod.DataExchange.Wizard.FixErrors.FixErrorsUserControl();
      this.fixIntegrityErrorsPage = new DevExpress.XtraWizard.WizardPage();
      this.integrityErrorsUserControl1 = new MyData.Components.ValuationPeriod.DataExchange.Wizard.IntegrityErrors.IntegrityErrorsUserControl();
      ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).BeginInit();
      this.wizardControl1.SuspendLayout();
      this.selectCategoryPage.SuspendLayout();
      this.selectXLSPage.SuspendLayout();
      this.mapComponentPage.SuspendLayout();
      this.setFinancialYearPage.SuspendLayout();
      this.fixConversionErrorsPage.SuspendLayout();
      this.fixIntegrityErrorsPage.SuspendLayout();
      this.SuspendLayout();
      // 
      // wizardControl1
      // 
      this.wizardControl1.Controls.Add(this.welcomeWizardPage1);
      this.wizardControl1.Controls.Add(this.selectCategoryPage);
      this.wizardControl1.Controls.Add(this.completionWizardPage1);
      this.wizardControl1.Controls.Add(this.selectXLSPage);
      this.wizardControl1.Controls.Add(this.mapComponentPage);
      this.wizardControl1.Controls.Add(this.setFinancialYearPage);
      this.wizardControl1.Controls.Add(this.fixConversionErrorsPage);
      this.wizardControl1.Controls.Add(this.fixIntegrityErrorsPage);
      this.wizardControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.wizardControl1.Location = new System.Drawing.Point(0, 0);
      this.wizardControl1.Name = "wizardControl1";
      this.wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage1,
            this.setFinancialYearPage,
            this.selectCategoryPage,
            this.selectXLSPage,
            this.mapComponentPage,
            this.fixConversionErrorsPage,
            this.fixIntegrityErrorsPage,
            this.completionWizardPage1});
      this.wizardControl1.Size = new System.Drawing.Size(466, 353);
      this.wizardControl1.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardControl1_SelectedPageChanging);
      this.wizardControl1.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl1_NextClick);
      this.wizardControl1.PrevClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl1_PrevClick);
      // 
      // welcomeWizardPage1
      // 
      this.welcomeWizardPage1.IntroductionText = "This wizard will guide you through the steps required to import closing financial " +
          "year data into myData.\r\n\r\nNOTE: Please ensure the asset for the valuation data i" +
          "s already in the system.";
      this.welcomeWizardPage1.Name = "welcomeWizardPage1";
      this.welcomeWizardPage1.Size = new System.Drawing.Size(249, 220);
      // 
      // selectCategoryPage
      // 
      this.selectCategoryPage.Controls.Add(this.selectAssetCategoryUserControl1);
      this.selectCategoryPage.DescriptionText = "Select the asset category for the financial data.";
      this.selectCategoryPage.Name = "selectCategoryPage";
      this.selectCategoryPage.Size = new System.Drawing.Size(434, 208);
      this.selectCategoryPage.Text = "Select asset category";
      this.selectCategoryPage.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.selectCategoryPage_PageValidating);
      // 
      // selectAssetCategoryUserControl1
      // 
      this.selectAssetCategoryUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.selectAssetCategoryUserControl1.Location = new System.Drawing.Point(0, 0);
      this.selectAssetCategoryUserControl1.Name = "selectAssetCategoryUserControl1";
      this.selectAssetCategoryUserControl1.Size = new System.Drawing.Size(434, 208);
      this.selectAssetCategoryUserControl1.TabIndex = 0;
      // 
      // completionWizardPage1
      // 
      this.completionWizardPage1.AllowBack = false;
      this.completionWizardPage1.AllowCancel = false;
      this.completionWizardPage1.FinishText = "You have successfully imported closing financial year data for {0}.";
      this.completionWizardPage1.Name = "completionWizardPage1";
      this.completionWizardPage1.Size = new System.Drawing.Size(249, 220);
      // 
      // selectXLSPage
      // 
      this.selectXLSPage.Controls.Add(this.selectExcelFileUserControl1);
      this.selectXLSPage.DescriptionText = "Select the Excel file containing the closing financial year data.";
      this.selectXLSPage.Name = "selectXLSPage";
      this.selectXLSPage.Size = new System.Drawing.Size(434, 208);
      this.selectXLSPage.Text = "Select source data";
      this.selectXLSPage.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.selectXLSPage_PageValidating);
      // 
      // selectExcelFileUserControl1
      // 
      this.selectExcelFileUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.selectExcelFileUserControl1.Location = new System.Drawing.Point(0, 0);
      this.selectExcelFileUserControl1.Name = "selectExcelFileUserControl1";
      this.selectExcelFileUserControl1.Size = new System.Drawing.Size(434, 208);
      this.selectExcelFileUserControl1.TabIndex = 0;
      // 
      // mapComponentPage
      // 
      this.mapComponentPage.Controls.Add(this.tableMappingUserControl1);
      this.mapComponentPage.DescriptionText = "Configure the mappings for each asset component.";
      this.mapComponentPage.Name = "mapComponentPage";
      this.mapComponentPage.Size = new System.Drawing.Size(434, 208);
      this.mapComponentPage.Text = "Set component mappings";
      this.mapComponentPage.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.mapComponentPage_PageValidating);
      // 
      // tableMappingUserControl1
      // 
      this.tableMappingUserControl1.DataFocus = Cysalix.DataExchange.Core.Util.DataFocus.Target;
      this.tableMappingUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableMappingUserControl1.Location = new System.Drawing.Point(0, 0);
      this.tableMappingUserControl1.Name = "tableMappingUserControl1";
      this.tableMappingUserControl1.Size = new System.Drawing.Size(434, 208);
      this.tableMappingUserControl1.TabIndex = 0;
      // 
      // setFinancialYearPage
      // 
      this.setFinancialYearPage.Controls.Add(this.selectFinancialYearUserControl1);
      this.setFinancialYearPage.DescriptionText = "Input the financial year the closing balance represents.";
      this.setFinancialYearPage.Name = "setFinancialYearPage";
      this.setFinancialYearPage.Size = new System.Drawing.Size(434, 208);
      this.setFinancialYearPage.Text = "Set financial year";
      this.setFinancialYearPage.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.setFinancialYearPage_PageValidating);
      // 
      // selectFinancialYearUserControl1
      // 
      this.selectFinancialYearUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.selectFinancialYearUserControl1.Location = new System.Drawing.Point(0, 0);
      this.selectFinancialYearUserControl1.Name = "selectFinancialYearUserControl1";
      this.selectFinancialYearUserControl1.Size = new System.Drawing.Size(434, 208);
      this.selectFinancialYearUserControl1.TabIndex = 0;
      // 
      // fixConversionErrorsPage
      // 
      this.fixConversionErrorsPage.Controls.Add(this.fixErrorsUserControl1);
      this.fixConversionErrorsPage.DescriptionText = "There are invalid data in the spreadsheet.Double click each entry to fix the error" +
          ".";
      this.fixConversionErrorsPage.Name = "fixConversionErrorsPage";
      this.fixConversionErrorsPage.Size = new System.Drawing.Size(434, 208);
      this.fixConversionErrorsPage.Text = "Fix data errors";
      this.fixConversionErrorsPage.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.fixErrorsPage_PageValidating);
      // 
      // fixErrorsUserControl1
      // 
      this.fixErrorsUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.fixErrorsUserControl1.Location = new System.Drawing.Point(0, 0);
      this.fixErrorsUserControl1.MappingDetails = null;
      this.fixErrorsUserControl1.Name = "fixErrorsUserControl1";
      this.fixErrorsUserControl1.Size = new System.Drawing.Size(434, 208);
      this.fixErrorsUserControl1.TabIndex = 0;
      // 
      // fixIntegrityErrorsPage
      // 
      this.fixIntegrityErrorsPage.AllowBack = false;
      this.fixIntegrityErrorsPage.Controls.Add(this.integrityErrorsUserControl1);
      this.fixIntegrityErrorsPage.DescriptionText = "Change any import data before it is saved to the database. Click \"View Data Before" +
          " Import\" button to change import data.";
      this.fixIntegrityErrorsPage.Name = "fixIntegrityErrorsPage";
      this.fixIntegrityErrorsPage.Size = new System.Drawing.Size(434, 208);
      this.fixIntegrityErrorsPage.Text = "Preview import data";
      this.fixIntegrityErrorsPage.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.fixIntegrityErrorsPage_PageValidating);
      // 
      // integrityErrorsUserControl1
      // 
      this.integrityErrorsUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.integrityErrorsUserControl1.Location = new System.Drawing.Point(0, 0);
      this.integrityErrorsUserControl1.MappingDetails = null;
      this.integrityErrorsUserControl1.Name = "integrityErrorsUserControl1";
      this.integrityErrorsUserControl1.Size = new System.Drawing.Size(434, 208);
      this.integrityErrorsUserControl1.TabIndex = 0;
      // 
      // WizardForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(466, 353);
      this.Controls.Add(this.wizardControl1);
      this.Name = "WizardForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Valuation Data Import Wizard";
      ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).EndInit();
      this.wizardControl1.ResumeLayout(false);
      this.selectCategoryPage.ResumeLayout(false);
      this.selectXLSPage.ResumeLayout(false);
      this.mapComponentPage.ResumeLayout(false);
      this.setFinancialYearPage.ResumeLayout(false);
      this.fixConversionErrorsPage.ResumeLayout(false);
      this.fixIntegrityErrorsPage.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraWizard.WizardControl wizardControl1;
    private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage1;
    private DevExpress.XtraWizard.WizardPage selectCategoryPage;
    private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
    private Wizard.SelectAssetCategory.SelectAssetCategoryUserControl selectAssetCategoryUserControl1;
    private DevExpress.XtraWizard.WizardPage selectXLSPage;
    private Wizard.SelectExcelFile.SelectExcelFileUserControl selectExcelFileUserControl1;
    private DevExpress.XtraWizard.WizardPage mapComponentPage;
    private TableMappingUserControl tableMappingUserControl1;
      private DevExpress.XtraWizard.WizardPage setFinancialYearPage;
      private Wizard.SelectFinancialYear.SelectFinancialYearUserControl selectFinancialYearUserControl1;
      private DevExpress.XtraWizard.WizardPage fixConversionErrorsPage;
      private MyData.Components.ValuationPeriod.DataExchange.Wizard.FixErrors.FixErrorsUserControl fixErrorsUserControl1;
      private DevExpress.XtraWizard.WizardPage fixIntegrityErrorsPage;
      private IntegrityErrors.IntegrityErrorsUserControl integrityErrorsUserControl1;
    }
}

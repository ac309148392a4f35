/*
 * Drives an import wizard for closing financial year data. Each Next click hands the values of the
 * page being left to a WizardDataContext, and SelectedPageChanging calls the context's Before...
 * hooks just before certain pages are entered. The context is built with this form, and the
 * internal methods at the end let a caller load categories, share one MappingDetails across three
 * controls, refresh error lists, fill in the finish text and show or close a progress form.
 * navigationDirection is set on every Next or Prev click. Validators read it to skip their checks
 * when moving back, and the page-skip logic reads it to pick a neighbouring page. Page order comes
 * from the Pages.AddRange call in the designer file.
 */
using System;
using System.Windows.Forms;
using Cysalix.Data.Database;
using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Views.TableMapping;
using Cysalix.Controls.ProgressControl;
using DevExpress.XtraWizard;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod.DataExchange.Wizard.SelectFinancialYear;

namespace MyData.Components.ValuationPeriod.DataExchange.Wizard
{
  public partial class WizardForm : Control.MyDataBaseForm
  {
    /// <summary>
    /// The single context built in the constructor; every page event below is routed through it.
    /// </summary>
    WizardDataContext dataContext;
    /// <summary>
    /// Written only by the Next and Prev click handlers, and read by the validators and by the
    /// fix-errors skip.
    /// </summary>
    Direction navigationDirection;

    public WizardForm(IAssetRegisterService assetRegisterService, IDatabaseService IDatabaseService)
      : base()
    {
      // Must run first, because it creates the controls used on the next lines.
      InitializeComponent();

      this.selectAssetCategoryUserControl1.SetServices(assetRegisterService,IDatabaseService);
      // The context receives this form, which gives it access to the internal methods below.
      dataContext = new WizardDataContext(this,IDatabaseService);
    }

    private void wizardControl1_NextClick(object sender, WizardCommandButtonClickEventArgs e)
    {
      navigationDirection = Direction.Forward;
      // e.Page is the page being left, so each branch passes that page's collected input to the
      // matching context step.
      if (e.Page == this.setFinancialYearPage)
      {
          dataContext.OnFinancialYearNext(
            this.selectFinancialYearUserControl1.FinancialYear, 
            this.selectFinancialYearUserControl1.CloseingFinancialYearBalanceType);
      }

      if (e.Page == this.selectCategoryPage)
      {
        dataContext.OnCategoryNext(this.selectAssetCategoryUserControl1.SelectedAssetCategory);
      }

      if (e.Page == this.selectXLSPage)
      {
        dataContext.OnExcelFileNext(this.selectExcelFileUserControl1.ExcelFilePath);
      }

      if (e.Page == this.mapComponentPage)
      {
        dataContext.OnMapComponentNext();
      }

      if (e.Page == this.fixConversionErrorsPage)
      {
        dataContext.OnFixErrorsNext();
      }

      if (e.Page == this.fixIntegrityErrorsPage)
      {
        dataContext.OnFixIntegrityErrorsNext();
      }
    }

    private void wizardControl1_PrevClick(object sender, WizardCommandButtonClickEventArgs e)
    {
      navigationDirection = Direction.Backward;
    }

    private void wizardControl1_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
    {
      // Here e.Page is the page about to be shown, so these hooks prepare data before the user
      // sees it.
      if (e.Page == this.selectCategoryPage)
      {
        dataContext.BeforeSelectAssetCategory();
      }

      if (e.Page == this.mapComponentPage)
      {
        dataContext.BeforeMappingComponent();
      }

      // The conversion-errors page is shown only while the fix-errors control reports errors;
      // otherwise it is passed over.
      if (e.Page == this.fixConversionErrorsPage && !haveMappingErrors)
      {
        var currentPageIndex = wizardControl1.Pages.IndexOf(this.fixConversionErrorsPage);
        // Skips the fix-errors page by retargeting to its neighbour in Pages order in the direction
        // of travel. This relies on fixIntegrityErrorsPage following fixConversionErrorsPage in the
        // AddRange order, and it applies in both directions, so going back from a later page also
        // passes over it.
        e.Page = wizardControl1.Pages[currentPageIndex + (navigationDirection == Direction.Backward ? -1 : 1)];
      }

      if (e.Page == this.fixIntegrityErrorsPage)
      {
        dataContext.BeforeDataIntegrityCheck();
      }

      if (e.Page == this.completionWizardPage1)
      {
        dataContext.BeforeFinish();
      }
    }

    private void selectCategoryPage_PageValidating(object sender, WizardPageValidatingEventArgs e)
    {
    }

    private void selectXLSPage_PageValidating(object sender, WizardPageValidatingEventArgs e)
    {
      // When moving back, e.Valid is left untouched, so leaving the page backwards is never
      // blocked.
      if (navigationDirection == Direction.Backward)
        return;

      // ErrorText is set every time, but the wizard shows it only when Valid is false.
      e.Valid = dataContext.CanNextOnXlsPage();
      e.ErrorText = "An excel file must be selected.";
    }

    private void mapComponentPage_PageValidating(object sender, WizardPageValidatingEventArgs e)
    {
      if (navigationDirection == Direction.Backward)
        return;
      // A null or empty string means the mappings are acceptable, while any other text both blocks
      // Next and becomes the message shown.
      var error = dataContext.CanNextOnComponentMappingPage();

      var valid = string.IsNullOrEmpty(error);

      e.ErrorText = error;
      e.Valid = valid;
    }

    private void setFinancialYearPage_PageValidating(object sender, WizardPageValidatingEventArgs e)
    {
      if (navigationDirection == Direction.Backward)
        return;

      e.Valid = this.selectFinancialYearUserControl1.IsValid;
      e.ErrorText = "Enter a valid financial year.";
    }

    private void fixErrorsPage_PageValidating(object sender, WizardPageValidatingEventArgs e)
    {
      if (navigationDirection == Direction.Backward)
        return;

      // Next stays blocked while the fix-errors control reports any remaining error.
      e.Valid = !haveMappingErrors;
      e.ErrorText = "Please fix the errors before proceeding.";
    }

    private void fixIntegrityErrorsPage_PageValidating(object sender, WizardPageValidatingEventArgs e)
    {
      if (navigationDirection == Direction.Backward)
        return;

      // The same rule applies here, using the integrity-errors control.
      e.Valid = !haveDataIntegrityErrors;
      e.ErrorText = "Please fix the errors before proceeding.";
    }

    private bool haveMappingErrors
    {
      get { return this.fixErrorsUserControl1.HasErrors; }
    }

    private bool haveDataIntegrityErrors
    {
      get { return this.integrityErrorsUserControl1.HasErrors; }
    }

    /// <summary>
    /// Passes the chosen year and balance type to the category control so it can load the matching
    /// categories.
    /// </summary>
    internal void LoadFinancialYearData(int financialYear, MyData.Components.ValuationPeriod.DataExchange.Wizard.SelectFinancialYear.ClosingFinancialYearBalanceType closingFinancialYearBalanceType)
    {
      this.selectAssetCategoryUserControl1.LoadData(financialYear, closingFinancialYearBalanceType);
    }

    internal void SetMappingDetails(MappingDetails mappingDetails)
    {
      // All three controls get the same instance, so changes made on one page are seen on the
      // later pages.
      this.tableMappingUserControl1.MappingDetails = mappingDetails;
      this.fixErrorsUserControl1.MappingDetails = mappingDetails;
      this.integrityErrorsUserControl1.MappingDetails = mappingDetails;
    }

    internal void RefreshMappings()
    {
      // Reads MappingDetails from the mapping control, so SetMappingDetails must have run first;
      // it is cleared before PerformMapping rebuilds it.
      this.tableMappingUserControl1.MappingDetails.ClearMappings();
      this.tableMappingUserControl1.PerformMapping();
    }

    internal void RefreshMappingErrors()
    {
      this.fixErrorsUserControl1.RefreshErrors();
    }

    internal void RefreshDataIntegrityErrors()
    {
      this.integrityErrorsUserControl1.RefreshErrors();
    }

    internal void SetCompleteText(string text)
    {
      // FinishText holds a {0} placeholder from the designer; for example, "Roads" gives "...data
      // for Roads.". After the first call the placeholder is gone, so any later call leaves the
      // text unchanged.
      this.completionWizardPage1.FinishText = string.Format(this.completionWizardPage1.FinishText, text);
    }

    internal void ShowProgressForm(string status)
    {
      // The marquee progress form is shown against this form and closed later by
      // CloseProgressForm.
      MarqueeProgressHelper.ShowProgressForm(this, status);
    }

    internal void CloseProgressForm()
    {
      MarqueeProgressHelper.CloseProgressForm(this);
    }


    
  }
}

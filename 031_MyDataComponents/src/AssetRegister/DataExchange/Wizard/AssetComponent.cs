/*
 * Supplies what an asset-category import or export needs: a lazily built AssetDataContainer, an
 * AssetParentFormDataProvider, an AssetDomainDescriptor and an AssetImportWizard. GetImportWizard
 * and BeforeExchange each open a valuation-period token for the current financial-year start date,
 * scoped to this category's metadata. The exchange token in session is released in AfterExchange,
 * and the wizard token is released in Dispose. copyData is true only for exports and goes into the
 * data container.
 */
using System.Windows.Forms;
using Cysalix.Common.Util;
using Cysalix.Controls.DataExchange.Wizards;
using Cysalix.Controls.DataExchange.Wizards.Options;
using Cysalix.DataExchange.Core;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssetRegister.DataExchange.AssetParentForm;
using MyData.Components.ValuationPeriod;
using static MyData.Components.ValuationPeriod.Data.ValuationPeriodDataSet;
using ValuationPeriodManager = MyData.Components.ValuationPeriod.ValuationPeriodManager;

namespace MyData.Components.AssetRegister.DataExchange.Wizard
{
  public class AssetComponent : BindingObject, IImportWizardFactory
  {
    #region Constructors and Destructors

    /// <summary>
    /// objectFactory becomes the IDatabaseService used by the provider and the container;
    /// ComponentName appends " Assets" to the display name, so "Vehicles" gives "Vehicles Assets".
    /// </summary>
    public AssetComponent(IAssetCategoryMetadata metaData, ExchangeAction action, Cysalix.Data.Database.IDatabaseService objectFactory, bool isMyDataAssetIdMaster, bool isAssetIdGenerationOn)
    {
      this.IDatabaseService = objectFactory;
      this.isMyDataAssetIdMaster = isMyDataAssetIdMaster;
      this.isAssetIdGenerationOn = isAssetIdGenerationOn;
      this.metaData = metaData;
      this.ComponentName = metaData.UIMetadata.DisplayName + " Assets";
      this.copyData = action == ExchangeAction.Export;
    }

    #endregion

    #region Methods

    public override IDataExchangeWizard GetImportWizard(IImportStrategyBase importStrategy, IWizardOptions options)
    {
      // A container that is null or not an IXmlFormDataContainer throws InvalidOperationException
      // before any token is opened.
      var dataContainer = (importStrategy.DataContainer) as IXmlFormDataContainer;
      if (dataContainer == null)
      {
        throw new System.InvalidOperationException("DataContainer is invalid");
      }

      ValuationPeriodsRow valuationPeriod = ValuationPeriodManager.Instance.GetValuationPeriod(FinancialYearHelper.Instance.CurrentStartDate, null);
      // Kept in token until Dispose, so the valuation-period data stays open for the wizard's
      // lifetime.
      token = ValuationPeriodManager.Instance.CreateTokenWithData(valuationPeriod, new [] { metaData },null);

      return new AssetImportWizard(importStrategy, options);
    }

    public override void BeforeExchange()
    {
      base.BeforeExchange();

      ValuationPeriodsRow valuationPeriod = ValuationPeriodManager.Instance.GetValuationPeriod(FinancialYearHelper.Instance.CurrentStartDate, null);
      // A separate token for the same period, held in session only for the duration of the
      // exchange.
      session = ValuationPeriodManager.Instance.CreateTokenWithData(valuationPeriod, new[] { metaData },null);
    }

    public override void AfterExchange()
    {
      base.AfterExchange();

      // The null check lets AfterExchange run without a prior BeforeExchange, and resetting to
      // null keeps a second call from disposing twice.
      if (session != null)
      {
        session.Dispose();
        session = null;
      }
    }

    #endregion

    #region Properties

    #region Get Properties

    public override IXmlFormDataContainer DataContainer
    {
      get
      {
        // Built once on first read, with disposed assets excluded by the provider flag, and
        // registered with disposalHelper, whose Dispose runs from Dispose.
        if (dataContainer == null)
        {
          // The cast requires GetDataProvider to return an AssetParentFormDataProvider.
          var prov = (AssetParentFormDataProvider)GetDataProvider();
          prov.GetDisposedAsset = false;
          dataContainer = new AssetDataContainer(metaData, prov, copyData, IDatabaseService, isAssetIdGenerationOn);
          disposalHelper.AddDisposalItems((AssetDataContainer)dataContainer);
        }

        return dataContainer;
      }
    }

    #endregion

    #endregion

    #region Implementation of IDisposable

    /// <summary>
    /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
    /// </summary>
    public override void Dispose()
    {
      // Disposes the helper-held items first, then the wizard token if GetImportWizard created
      // one; session is left to AfterExchange.
      base.Dispose();
        if (token != null)
        {
            token.Dispose();
        }
    }

    #endregion
    public override IDataProvider GetDataProvider()
    {
      // Returns a new provider on each call; DataContainer calls it once and keeps the result.
      return new AssetParentFormDataProvider(metaData, IDatabaseService);
    }

    public override IDomainDescriptor GetDomainDescriptor()
    {
      // Reading DataContainer here builds the container if it does not exist yet.
      return new AssetDomainDescriptor(DataContainer, isMyDataAssetIdMaster, isAssetIdGenerationOn);
    }

    #region Fields

    private readonly IAssetCategoryMetadata metaData;
    /// <summary>
    /// True only when the action is Export.
    /// </summary>
    private readonly bool copyData;
    private readonly Cysalix.Data.Database.IDatabaseService IDatabaseService;
    private readonly bool isMyDataAssetIdMaster;
    private readonly bool isAssetIdGenerationOn;
    /// <summary>
    /// Non-null only between BeforeExchange and AfterExchange.
    /// </summary>
    private IToken session = null;
    private IXmlFormDataContainer dataContainer;
    /// <summary>
    /// Set by GetImportWizard and disposed in Dispose.
    /// </summary>
    private IToken token;
    #endregion

  }
}

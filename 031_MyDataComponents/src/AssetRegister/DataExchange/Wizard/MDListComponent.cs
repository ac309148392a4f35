/*
 * Supplies a list import or export for one metadata item under a parent category. It provides a
 * lazily built DataContainer, whose DataProvider carries the parent category identifier, and a
 * GenericImportWizard. It holds no state beyond the constructor values and the cached container.
 * It keeps BindingObject's empty BeforeExchange and AfterExchange and its default domain
 * descriptor.
 */
using Cysalix.Common.Util;
using Cysalix.Controls.DataExchange.Wizards;
using Cysalix.Controls.DataExchange.Wizards.Options;
using Cysalix.DataExchange.Core;
using MyData.Components.Component;
using MyData.Components.MDList.DataExchange;
using MyData.Components.Services;

namespace MyData.Components.AssetRegister.DataExchange.Wizard
{
  public class MDListComponent : BindingObject, IImportWizardFactory
  {
    #region Constructors and Destructors

    /// <summary>
    /// ComponentName is the display name unchanged, and copyData is true only for Export.
    /// </summary>
    public MDListComponent(IMetadata metadata, string parentCategoryIdentifier,IAssetRegisterService assetRegisterService, ExchangeAction action, Cysalix.Data.Database.IDatabaseService objectFactory)
    {
      this.metadata = metadata;
      this.IDatabaseService = objectFactory;
      this.parentCategoryIdentifier = parentCategoryIdentifier;
      this.ComponentName = metadata.UIMetadata.DisplayName;
      this.copyData = action == ExchangeAction.Export;
      this.assetRegisterService = assetRegisterService;
    }


    #endregion

    #region Methods

    public override IDataExchangeWizard GetImportWizard(IImportStrategyBase importStrategy, IWizardOptions options)
    {
      // Throws InvalidOperationException unless the strategy's container is a non-null
      // IXmlFormDataContainer.
      var dataContainer = (importStrategy.DataContainer) as IXmlFormDataContainer;
      if (dataContainer == null)
      {
        throw new System.InvalidOperationException("DataContainer is invalid");
      }

     return new Cysalix.Controls.DataExchange.Wizards.GenericImportWizard(importStrategy, options);
    }

    #endregion

    #region Properties

    #region Get Properties

    public override IXmlFormDataContainer DataContainer
    {
      get
      {
        // Built once on first read; the parent identifier is set on the provider before the
        // container receives it.
        if (dataContainer == null)
        {
          // The cast requires GetDataProvider to return a DataProvider.
          var prov = (DataProvider)GetDataProvider();
          prov.ParentCategoryIdentifier = parentCategoryIdentifier;

          dataContainer = new MyData.Components.MDList.DataExchange.DataContainer(metadata, prov, copyData, IDatabaseService);
          // Registered so that disposalHelper, disposed from BindingObject.Dispose, holds the
          // container.
          disposalHelper.AddDisposalItems(dataContainer);
        }

        return dataContainer;
      }
    }

    #endregion

    public override IDataProvider GetDataProvider()
    {
      // Returns a new provider on each call; only DataContainer sets its ParentCategoryIdentifier.
      return new DataProvider(metadata, assetRegisterService, IDatabaseService);
    }

    #endregion

    #region Fields

    private readonly IMetadata metadata;
    private readonly string parentCategoryIdentifier;
    private readonly IAssetRegisterService assetRegisterService;
    private readonly bool copyData;
    private readonly Cysalix.Data.Database.IDatabaseService IDatabaseService;
    /// <summary>
    /// Null until DataContainer is first read, then holds the MDList DataContainer built there.
    /// </summary>
    private XmlFormDataContainer dataContainer;
    #endregion

  }
}

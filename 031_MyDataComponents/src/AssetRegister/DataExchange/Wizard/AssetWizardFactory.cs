/*
 * Supplies import wizards: an import strategy and wizard options go in, and an IDataExchangeWizard
 * comes out. ExchangeAction names the exchange direction.
 */
using Cysalix.Controls.DataExchange.Wizards;
using Cysalix.Controls.DataExchange.Wizards.Options;
using Cysalix.DataExchange.Core;

namespace MyData.Components.AssetRegister.DataExchange.Wizard
{
    public enum ExchangeAction
    {
        Import,
        Export
    }

    public interface IImportWizardFactory
    {
        IDataExchangeWizard GetImportWizard(IImportStrategyBase importStrategy, IWizardOptions options);
    }
}

/*
 * Exposes the shared data context of a data exchange wizard.
 */
namespace Cysalix.Controls.DataExchange.Wizards
{
    public interface IDataExchangeWizard
    {
        WizardDataContext DataContext { get; }
    }
}

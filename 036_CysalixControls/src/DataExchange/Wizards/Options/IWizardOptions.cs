/*
 * Groups the profile and preview option sets for a data exchange wizard.
 */
namespace Cysalix.Controls.DataExchange.Wizards.Options
{
    public interface IWizardOptions
    {
        IProfileOptions ProfileOptions { get; }
        IPreviewOptions PreviewOptions { get; }
    }
}

/*
 * Plain settings holder: service URL, asset category and the names of the selected fields.
 */
namespace Cysalix.Controls.DataExchange.Providers.WebService
{
    public class DataImportSettings
    {
        public string WebServiceUrl { get; set; }

        public string AssetCategory { get; set; }

        public string[] SelectedFields { get; set; }
    }
}

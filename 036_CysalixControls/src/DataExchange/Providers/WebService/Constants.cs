/*
 * Defines the FILE_TYPE string constant for the web service provider namespace.
 */
namespace Cysalix.Controls.DataExchange.Providers.WebService
{
    public class Constants
    {
        public const string FILE_TYPE = "MyData Web Service";       
    }
}

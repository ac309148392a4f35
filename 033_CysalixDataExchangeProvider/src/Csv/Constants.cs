/*
 * CSV domain tag for containers and the extension given to exported files.
 */
namespace Cysalix.DataExchange.Provider.Csv
{
	internal class Constants
	{
		public const string DOMAIN_NAME = "CSV";

		public const string SURFIX = ".csv";
	}
}

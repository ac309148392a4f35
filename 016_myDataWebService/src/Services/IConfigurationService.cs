/*
 * Exposes read-only configuration values: a connection string, a share directory, the current
 * IInstance and its base path.
 */
using myDataWebService.Configuration;

namespace myDataWebService.Services
{
    public interface IConfigurationService
    {
        string ConnectionString
        {
            get;
        }

        string ShareDirectory
        {
            get;
        }

        IInstance CurrentInstanceConfiguration
        {
            get;
        }

        string CurrentInstanceBasePath
        {
            get;
        }
    }
}

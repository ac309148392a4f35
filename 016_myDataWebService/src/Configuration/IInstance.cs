/*
 * Describes one configured instance by three readable and writable strings: an identifier, a URL
 * and a physical directory path.
 */
namespace myDataWebService.Configuration
{
    public interface IInstance
    {
        string InstanceID
        {
            get;
            set;
        }

        string InstanceURL
        {
            get;
            set;
        }

        string InstancePhysicalDirectoryPath
        {
            get;
            set;
        }
    }
}

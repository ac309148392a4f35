/*
 * Declares two access checks, one for a file and one for a folder, each taking a name and
 * reporting its result as a string.
 */
namespace myDataWebService.Configuration
{
    public interface IFileAccessHelper
    {
        string CheckFileAccess(string filedirectoryName);

        string CheckFolderAccessPermission(string directoryName);
    }
}

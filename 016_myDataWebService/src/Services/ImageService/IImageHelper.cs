/*
 * Declares file operations for asset images, found by category identifier, asset id and file name:
 * size, type, bytes, existence, thumbnail and resized copies, upload and path building.
 */
namespace myDataWebService.Services.ImageService
{
    public interface IImageHelper
    {
        long GetFileSize(string categoryIdentifier, string assetId, string filename);

        string GetFileType(string filename);

        byte[] GetData(string categoryIdentifier, string assetId, string filename);

        bool FileExist(string categoryIdentifier, string assetId, string filename);

        byte[] GetThumbnailImage(string categoryIdentifier, string assetId, string fileName);

        byte[] GetResizeImage(string categoryIdentifier, string assetId, string fileName);

        /// <summary>
        /// Writes to the given path, which GetPath can build from category, asset and file name.
        /// </summary>
        void Upload(byte[] fileData, string fileType, string path);

        string GetPath(string categoryIdentifier, string assetId, string fileName);
    }
}

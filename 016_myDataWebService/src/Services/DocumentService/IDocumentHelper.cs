/*
 * Declares file operations for asset documents, each found by category identifier, asset id and
 * file name: size, bytes, existence, creation time, type from name, shortcut creation, upload and
 * path building.
 */
using System;
using System.Security.Principal;

namespace myDataWebService.Services.DocumentService
{
    public interface IDocumentHelper
    {
        long GetFileSize(string categoryIdentifier, string assetId, string filename);

        byte[] GetData(string categoryIdentifier, string assetId, string filename);

        /// <summary>
        /// Uses parentName and parentId where the other members use categoryIdentifier and assetId.
        /// </summary>
        bool FileExist(string parentName, string parentId, string filename);

        DateTime GetFileCreationTime(string categoryIdentifier, string assetId, string filename);

        string GetFileType(string filename);

        string CreateCustomerRequestDocumentShortcut(int customerRequestId, string documentName, string url);

        /// <summary>
        /// Takes a full path, which callers can build with GetPath.
        /// </summary>
        void Upload(byte[] fileData, string fileType, string path);

        string GetPath(string categoryIdentifier, string assetId, string fileName);
    }
}

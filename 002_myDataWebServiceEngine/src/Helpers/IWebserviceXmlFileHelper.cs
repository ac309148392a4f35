/*
 * Declares the operations that find descriptor XML files under a base path and read one into a
 * Fields object.
 */
using System.Collections.Generic;
using Cysalix.Common.WebService;

namespace myDataWebService.Engine.Helpers
{
    public interface IWebserviceXmlFileHelper
    {
        IEnumerable<string> ProcessWebserviceXmlFiles(string basePath);

        bool FileExist(string filePath);

        Fields GetFieldsFromXml(string webServiceXmlFilePath);

        string GetXmlFileForSpecificCategory(IEnumerable<string> files, string assetCategoryIdentifier);
    }
}

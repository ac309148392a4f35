/*
 * Finds and reads descriptor XML files. ProcessWebserviceXmlFiles lists the candidate files,
 * GetXmlFileForSpecificCategory picks one of them by category, and GetFieldsFromXml deserialises
 * the chosen path into Fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Cysalix.Common.WebService;
using Cysalix.Common.Xml;
using log4net;
using myDataWebService.Engine.SelviLia;

namespace myDataWebService.Engine.Helpers
{
    public class WebserviceXmlFileHelper : IWebserviceXmlFileHelper
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof (WebSchema));

        public IEnumerable<string> ProcessWebserviceXmlFiles(string basePath)
        {
            try
            {
                // Only .xml files directly inside basePath\Descriptors\Fields are returned, not
                // those in subfolders. Any failure, such as a missing folder, is logged with the
                // base path and rethrown unchanged.
                return Directory.GetFiles(string.Format(@"{0}\Descriptors\Fields", basePath),
                    "*.xml",
                    SearchOption.TopDirectoryOnly);
            }
            catch (Exception exc)
            {
                Log.Error(string.Format("Error occurred while getting list of XML files from {0}", basePath), exc);
                throw;
            }
        }

        public bool FileExist(string webServiceXmlFilePath)
        {
            return File.Exists(webServiceXmlFilePath);
        }

        public Fields GetFieldsFromXml(string webServiceXmlFilePath)
        {
            return XmlHelper.Deserialise<Fields>(webServiceXmlFilePath);
        }

        public string GetXmlFileForSpecificCategory(IEnumerable<string> files,
            string assetCategoryIdentifier)
        {
            // The category is the second dot-separated part of the file name, so each name that
            // reaches the match needs at least one dot. For example, ...\Fields.Road.xml splits
            // into ["Fields","Road","xml"] and matches "Road". The comparison is case-sensitive,
            // the first match wins, and null is returned when nothing matches.
            var requestedXmlFile = files.Select(file => new
            {
                file = file,
                name = Path.GetFileName(file)
            })
                .Where(f => f.name != null)
                .Select(f => new
                {
                    file = f,
                    fileName = f.name.Split('.')
                })
                .Where(f => f.fileName[1].Equals(assetCategoryIdentifier))
                .Select(f => f.file.file).FirstOrDefault();

            return requestedXmlFile;
        }
    }
}

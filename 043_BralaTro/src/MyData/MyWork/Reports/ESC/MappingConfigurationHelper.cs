/*
 * Loads and saves the report mapping collection as one XML file in the shared directory, using
 * XmlSerializer in both directions. Loading always returns a non-null collection: an empty one
 * when the file is absent or deserializes to null. Saving creates the folder if needed and
 * rewrites the whole file.
 */
namespace MyData.MyWork.Reports.ESC
{
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;

    using MyData.Util;

    internal class MappingConfigurationHelper
    {
        private static string MappingConfigurationFilePath
        {
            // The path is rebuilt from the shared directory on every access, with a backslash
            // separator.
            get { return MyData.Util.MDUtilities.MDPSharedDirPath + @"\Report\ESC\Mappings.xml"; }
        }

        public static ReportMappingCollection LoadMappingCollection()
        {
            ReportMappingCollection mappingCollection;
            if (File.Exists(MappingConfigurationFilePath))
            {
                using (
                    FileStream fs = File.Open(MappingConfigurationFilePath, FileMode.OpenOrCreate, FileAccess.Read))
                using (XmlReader reader = XmlReader.Create(fs, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(ReportMappingCollection));
                    mappingCollection = (ReportMappingCollection)xs.Deserialize(reader);
                }
            }
            else
            {
                mappingCollection = new ReportMappingCollection();
            }
            // This guard turns a null deserialization result into an empty collection.
            if (mappingCollection == null)
            {
                mappingCollection = new ReportMappingCollection();
            }

            return mappingCollection;
        }

        public static void SaveMappingCollection(ReportMappingCollection mappingCollection)
        {
            if (!File.Exists(MappingConfigurationFilePath))
            {
                string dirPath = Path.GetDirectoryName(MappingConfigurationFilePath);
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }
            }
            // FileMode.Create truncates an existing file, so each save replaces all earlier
            // content with the full collection.
            using (FileStream fs = File.Open(MappingConfigurationFilePath, FileMode.Create, FileAccess.ReadWrite))
            {
                XmlSerializer xs = new XmlSerializer(typeof(ReportMappingCollection));
                xs.Serialize(fs, mappingCollection);
            }
        }
    }
}

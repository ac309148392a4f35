/*
 * Maps each XmlType to a dotted resource-name prefix under a fixed root name, and appends a file
 * name to that prefix to form a full manifest resource path.
 */
namespace MyData.Resource.XmlResource
{
    public class EmbeddedXmlResourcePathMapper : IXmlResourcePathMapper
    {
        private readonly string _resourceName;

        public EmbeddedXmlResourcePathMapper(string resourceName)
        {
            _resourceName = resourceName;
        }

        public string TranslateFilePath(XmlType type, string filename)
        {
            // For example, root "Res", type View and file "Main.xml" give "Res.XML.GUI.Main.xml".
            return TranslatePath(type) + filename;
        }

        public string TranslatePath(XmlType type)
        {
            switch (type)
            {
                case XmlType.View:
                    return string.Format("{0}.XML.GUI.", _resourceName);
                case XmlType.Database:
                    return string.Format("{0}.XML.DB.", _resourceName);
                case XmlType.AssetIndex:
                    return string.Format("{0}.XML.", _resourceName);
                case XmlType.ReportDatabase:
                    return string.Format("{0}.XML.ReportDB.", _resourceName);
                // A value with no case here yields null, and TranslateFilePath then returns the
                // file name alone.
                default:
                    return null;
            }
        }
    }
}

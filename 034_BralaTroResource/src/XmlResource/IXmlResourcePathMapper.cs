/*
 * Turns an XmlType, and optionally a file name, into a resource path.
 */
namespace MyData.Resource.XmlResource
{
    public interface IXmlResourcePathMapper
    {
        string TranslateFilePath(XmlType type, string filename);
        string TranslatePath(XmlType type);
    }
}

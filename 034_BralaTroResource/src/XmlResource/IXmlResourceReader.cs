/*
 * Reads, checks for and lists XML resources by XmlType; the pattern overload filters names with *
 * wildcards.
 */
using System.Collections.Generic;
using System.Xml;
using MyData.Resource;
namespace MyData.Resource.XmlResource
{
    public interface IXmlResourceReader
    {
        XmlDocument Read(XmlType type, string filename);
        bool Exists(XmlType type, string filename);
        IEnumerable<string> Enumerate(XmlType type);
        IEnumerable<string> Enumerate(XmlType type, string pattern);
    }
}

/*
 * Supplies XML documents by type and file name. AssetIndexXmlParser calls only GetAssetIndex and
 * never disposes the service, so disposal stays with whoever created it.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using MyData.Resource.XmlResource;

namespace MyData.Resource
{
    public interface IXmlResourceService : IDisposable
    {
        XmlDocument GetAssetIndex();

        XmlDocument GetDocument(XmlType type, string filename);

        IEnumerable<XmlDocument> GetDocuments(XmlType type);

        IEnumerable<XmlDocument> GetAssetDocuments(XmlType type);

        IEnumerable<XmlDocument> GetSystemDocuments(XmlType type);

        IEnumerable<string> GetCouncilAssetCategories();
    }
}

/*
 * Reads the metadata XML documents through two file readers over the same base path, one for the
 * normal folders and one for their extension folders. GetDocument is the only place that merges.
 * Every list method enumerates names from the normal reader and passes each name through
 * GetDocument, so an extension file without a normal namesake is never read. The merger lives as
 * long as the service and is released by Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using MyData.Components.XmlResource.XmlResourcePathMapper;
using MyData.Components.XmlResource.XmlResourceReader;
using MyData.Components.XmlSynthesis;
using MyData.Resource;
using MyData.Resource.XmlResource;

namespace MyData.Components.Services
{
    /// <summary>
    /// The metadata XML under a base path: XML\AssetsIndex.xml and the XML\DB, XML\GUI and
    /// XML\ReportDB documents. A document with a namesake in its folder's Extension subfolder comes
    /// merged with it. "System." documents describe the system tables, the others the asset
    /// categories.
    /// </summary>
    public class XmlResourceService : IXmlResourceService
    {
        private const string AssetIndexFileName = "AssetsIndex.xml";
        private const string SystemDocumentPattern = "System.*.xml";

        private readonly IXmlResourceReader _reader;
        /// <summary>
        /// Reads the same type and file name as _reader, but through the extension path mapper.
        /// </summary>
        private readonly IXmlResourceReader _extensionReader;
        private readonly XmlMerge _xmlMerge = new XmlMerge();

        public XmlResourceService(string basePath)
        {
            _reader = new FileSystemResourceReader(new NormalXmlResourcePathMapper(basePath));
            _extensionReader = new FileSystemResourceReader(new ExtensionXmlResourcePathMapper(basePath));
        }

        public XmlDocument GetAssetIndex()
        {
            return _reader.Read(XmlType.AssetIndex, AssetIndexFileName);
        }

        public XmlDocument GetDocument(XmlType type, string filename)
        {
            // The normal document is always read first; a missing normal file fails here even when
            // an extension exists.
            var document = _reader.Read(type, filename);
            // The asset index has no extension.
            if (type == XmlType.AssetIndex || !_extensionReader.Exists(type, filename))
            {
                return document;
            }

            // Views merge by the GUI strategy; every other type merges by the DB strategy.
            var strategy = type == XmlType.View ? (XmlMergeStrategy)new XmlGuiMergeStrategy() : new XmlDbMergeStrategy();
            return _xmlMerge.Merge(document, _extensionReader.Read(type, filename), strategy);
        }

        public IEnumerable<XmlDocument> GetDocuments(XmlType type)
        {
            // Deferred: each enumeration of the result lists the folder again, then re-reads and
            // re-merges every document.
            return _reader.Enumerate(type, "*.xml").Select(name => GetDocument(type, name));
        }

        public IEnumerable<XmlDocument> GetAssetDocuments(XmlType type)
        {
            // Names matching both patterns are dropped, so no System. document appears here;
            // Except also collapses duplicate names.
            return _reader.Enumerate(type, "*.xml").Except(_reader.Enumerate(type, SystemDocumentPattern)).Select(name => GetDocument(type, name));
        }

        public IEnumerable<XmlDocument> GetSystemDocuments(XmlType type)
        {
            return _reader.Enumerate(type, SystemDocumentPattern).Select(name => GetDocument(type, name));
        }

        public IEnumerable<string> GetCouncilAssetCategories()
        {
            throw new NotSupportedException();
        }

        public void Dispose()
        {
            _xmlMerge.Dispose();
        }
    }
}

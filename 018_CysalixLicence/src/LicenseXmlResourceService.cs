/*
 * Resource service that reads XML documents embedded in the named assembly, supporting only
 * single-document lookups: the asset index, and GetDocument by type and file name. The members
 * that return collections throw NotSupportedException, and Dispose releases nothing.
 */
using System;
using System.Collections.Generic;
using MyData.Resource;
using System.Xml;

using MyData.Resource.XmlResource;
using log4net;

namespace Cysalix.Licence
{
    public class LicenseXmlResourceService : IXmlResourceService, IDisposable
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(LicenseXmlResourceService));
        private readonly IXmlResourceReader _embeddedResourceReader;

        public LicenseXmlResourceService(String assemblyName)
        {
            // The path mapper is built from the same assembly name, so reader and mapper resolve
            // resources against one assembly.
            _embeddedResourceReader = new EmbeddedResourceReader(assemblyName, new EmbeddedXmlResourcePathMapper(assemblyName));
        }

        public XmlDocument GetAssetIndex()
        {
            return GetDocument(XmlType.AssetIndex, "AssetsIndex.xml");
        }

        public XmlDocument GetDocument(XmlType type, String filename)
        {
            XmlDocument doc = null;
            
            Logger.Debug(String.Format("Reading embedded resource's [{0}] file.", filename));
			
            // The debug messages bracket the read; an exception from the reader skips the second
            // message and propagates to the caller.
            doc = _embeddedResourceReader.Read(type, filename);

            Logger.Debug(String.Format("[{0}] File have been loaded/parsed successfully.", filename));
            
            return doc;
        }
		public IEnumerable<string> GetCouncilAssetCategories()
		{
		    throw new NotSupportedException();
		}

        public IEnumerable<XmlDocument> GetDocuments(XmlType type)
        {
            throw new NotSupportedException();
        }

        public IEnumerable<XmlDocument> GetAssetDocuments(XmlType type)
        {
            throw new NotSupportedException();
        }

        public IEnumerable<XmlDocument> GetSystemDocuments(XmlType type)
        {
            throw new NotSupportedException();
        }

        public void Dispose()
        {
            
        }
    }
}

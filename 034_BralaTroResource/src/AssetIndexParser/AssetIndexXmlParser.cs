/*
 * Builds a dictionary of asset categories from the asset index XML document supplied by an
 * IXmlResourceService. Each asset element becomes an AssetCategoryBase keyed by its name
 * attribute. The parse either succeeds for every element or throws on the first invalid or
 * duplicate entry, so callers never receive a partial dictionary.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using MyData.Resource;
using MyData.Resource.AssetIndexParser;

namespace MyData.Resource.AssetIndexParser
{
    public class AssetIndexXmlParser
    {
        private readonly IXmlResourceService _xmlResourceService;
        /// <summary>
        /// AssetIndexXmlParser.ctor(
        /// </summary>
        /// <param name="xmlResourceService">xmlResourceService providing the asset index xml</param>
        public AssetIndexXmlParser(IXmlResourceService xmlResourceService)
        {
            // A null service is rejected at construction, so GenerateAssetDictionary can call it
            // without further checks.
            if (xmlResourceService == null)
                throw new ArgumentNullException("xmlResourceService");

            _xmlResourceService = xmlResourceService;
        }

        /// <summary>
        /// AssetIndexXmlParser.GenerateAssetDictionary()
        /// </summary>
        /// <returns>Asset dictionary read from asset index xml</returns>
        public IDictionary<string, IAssetCategoryBase> GenerateAssetDictionary()
        {
            // A new dictionary is built on every call. Keys use the default ordinal,
            // case-sensitive string comparer, so "Pump" and "pump" would be separate categories.
            IDictionary<string, IAssetCategoryBase> ASSET_NAMES = new Dictionary<string, IAssetCategoryBase>();

            XmlDocument xml = _xmlResourceService.GetAssetIndex();
            // GetElementsByTagName matches asset elements at any depth in the document, in
            // document order.
            XmlNodeList assetList = xml.GetElementsByTagName("asset");

            foreach (XmlNode asset in assetList)
            {
                // These seven attributes are read without a guard. If any of them is absent,
                // GetNamedItem returns null and the Value access throws, which stops the whole
                // parse.
                string xmlCategoryIdentifier = asset.Attributes.GetNamedItem("name").Value;
                string xmlDisplayName = asset.Attributes.GetNamedItem("label").Value;
                string xmlGuiFileName = asset.Attributes.GetNamedItem("gui").Value;
                string xmlDbFileName = asset.Attributes.GetNamedItem("db").Value;
                string xmlModules = asset.Attributes.GetNamedItem("module").Value;
                string xmlCategoryType = asset.Attributes.GetNamedItem("categoryType").Value;
                string xmlCategoryParent = asset.Attributes.GetNamedItem("parent").Value;
                string xmlHelpString, xmlAspec, xmlAdac, xmlValuationType;

                // The four optional attributes fall back to an empty string through the catch when
                // they are missing.
                try
                {
                    xmlHelpString = asset.Attributes.GetNamedItem("helpString").Value;
                }
                catch
                {
                    xmlHelpString = "";
                }
                try
                {
                    xmlAspec = asset.Attributes.GetNamedItem("aspec").Value;
                }
                catch
                {
                    xmlAspec = "";
                }
                try
                {
                    xmlAdac = asset.Attributes.GetNamedItem("adac").Value;
                }
                catch
                {
                    xmlAdac = "";
                }

                try
                {
                    xmlValuationType = asset.Attributes.GetNamedItem("valuationType").Value;
                }
                catch
                {
                    xmlValuationType = "";
                }

                // Only name, label, gui and db must be non-empty; module, categoryType and parent
                // must be present but may be empty strings.
                if (!String.IsNullOrEmpty(xmlCategoryIdentifier)
                    && !String.IsNullOrEmpty(xmlDisplayName)
                    && !String.IsNullOrEmpty(xmlGuiFileName)
                    && !String.IsNullOrEmpty(xmlDbFileName))
                {
                    // Arguments follow the constructor's order: db comes before gui, and module
                    // comes before parent.
                    var category = new AssetCategoryBase(xmlCategoryIdentifier,
                                                       xmlDisplayName,
                                                       xmlDbFileName,
                                                       xmlGuiFileName,
                                                       xmlModules,
                                                       xmlCategoryParent,
                                                       xmlCategoryType,
                                                       xmlHelpString,
                                                       xmlAspec,
                                                       xmlAdac,
                                                       xmlValuationType);

                    // A repeated name throws instead of overwriting the earlier entry; for
                    // example, two elements with name="Pipe" abort the parse at the second one.
                    if (!ASSET_NAMES.ContainsKey(xmlCategoryIdentifier))
                    {
                        ASSET_NAMES.Add(xmlCategoryIdentifier, category);
                    }
                    else
                        throw new System.Exception("Duplicate asset name existed in asset index file");
                }
                else
                    throw new System.Exception(
                        String.Format("Invalid xml name: {0}, label: {1}, db file: {2}, gui file: {3}",
                        xmlCategoryIdentifier,
                        xmlDisplayName,
                        xmlDbFileName,
                        xmlGuiFileName));
            }
            return ASSET_NAMES;
        }
    }
}

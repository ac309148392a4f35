/*
 * Converts the category records that AssetIndexXmlParser reads through the XML resource service
 * into AssetCategoryMetadata objects under the same keys. Each call creates a new parser and a new
 * dictionary, so the index is read again on every call rather than cached. The constructor rejects
 * a null resource service.
 */
using System;
using System.Collections.Generic;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Resource;
using MyData.Resource.AssetIndexParser;

namespace MyData.Components.Component
{
    public class AssetIndexXmlPhase1Parser : IAssetIndexParser
    {
        private readonly IXmlResourceService _xmlResourceService;

        public AssetIndexXmlPhase1Parser(IXmlResourceService xmlResourceService)
        {
            if (xmlResourceService == null) throw new ArgumentNullException("xmlResourceService");
            _xmlResourceService = xmlResourceService;
        }

        public IDictionary<string, IAssetCategoryMetadata> GenerateAssetDictionary()
        {
            Dictionary<string, IAssetCategoryMetadata> assetDictionary = new Dictionary<string, IAssetCategoryMetadata>();
            AssetIndexXmlParser parser = new AssetIndexXmlParser(_xmlResourceService);
            IDictionary<string, IAssetCategoryBase> input = parser.GenerateAssetDictionary();
            
            foreach (KeyValuePair<string, IAssetCategoryBase> item in input)
            {
                // Eleven values are copied positionally and must follow the AssetCategoryMetadata
                // constructor's parameter order. The metadata object is new, so later changes to
                // it do not touch the source record.
                var assetCategoryMetadata = new AssetCategoryMetadata(
                    item.Value.CategoryIdentifier, 
                    item.Value.DisplayName, 
                    item.Value.DB_File, 
                    item.Value.GUI_File, 
                    item.Value.CategoryModules, 
                    item.Value.CategoryParent,
                    item.Value.CategoryType, 
                    item.Value.HelpString, 
                    item.Value.ASPECMapping, 
                    item.Value.ADACMapping, 
                    item.Value.ValuationType);

                // A key already present aborts the whole build with a plain Exception, and no
                // partial dictionary is returned.
                if (!assetDictionary.ContainsKey(item.Key))
                    assetDictionary.Add(item.Key, assetCategoryMetadata);
                else
                    throw new Exception("Duplicate asset name existed in asset index file");
            }
            return assetDictionary;
        }
    }
}

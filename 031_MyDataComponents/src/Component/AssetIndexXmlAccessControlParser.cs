/*
 * Wraps another asset index parser and keeps only the categories the current user may read.
 * GenerateAssetDictionary takes the wrapped parser's full dictionary and checks each category
 * identifier against the planning access-control descriptor for read rights. Entries that pass are
 * copied into a new dictionary. When the manager has no current user, the result is empty.
 */
using System;
using System.Collections.Generic;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Security;

namespace MyData.Components.Component
{
    public class AssetIndexXmlAccessControlParser : IAssetIndexParser
    {
        private readonly IAccessControlManager _accessControlManager;
        private readonly IAssetIndexParser _assetIndexParser;

        public AssetIndexXmlAccessControlParser(IAssetIndexParser assetIndexParser, IAccessControlManager accessControlManager)
        {
            if (assetIndexParser == null) throw new ArgumentException("access control can not be null", "assetIndexParser");
            if (accessControlManager == null) throw new ArgumentException("access control can not be null", "accessControlManager");
            _assetIndexParser = assetIndexParser;
            _accessControlManager = accessControlManager;
        }

        /// <summary>
        /// Builds and returns a new dictionary without modifying the one from the wrapped parser.
        /// Kept entries share the same metadata objects with it.
        /// </summary>
        public IDictionary<string, IAssetCategoryMetadata> GenerateAssetDictionary()
        {
            Dictionary<string, IAssetCategoryMetadata> assetDictionary = new Dictionary<string, IAssetCategoryMetadata>();
            IDictionary<string, IAssetCategoryMetadata> input = _assetIndexParser.GenerateAssetDictionary();

            foreach (KeyValuePair<string, IAssetCategoryMetadata> item in input)
            {
                // Each entry is checked on its own, so one refused category does not hide others
                // with the same parent.
                if (_accessControlManager != null && _accessControlManager.CurrentUser != null &&
                    _accessControlManager.CurrentUser.CheckPermission(item.Value.Identifier,
                                                                      AssetCategoryAccessControlDescriptors.
                                                                          PlanningDescriptor.Identifier,
                                                                          AccessRight.Read))
                    assetDictionary.Add(item.Key, item.Value);
            }
            return assetDictionary;
        }
    }
}

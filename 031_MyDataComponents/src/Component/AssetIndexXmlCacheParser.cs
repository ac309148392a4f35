/*
 * Wraps another IAssetIndexParser and memoizes its asset dictionary. The first
 * GenerateAssetDictionary call delegates and keeps the result, and later calls return that same
 * instance while counting hits.
 */
using System.Collections.Generic;
using Cysalix.DataExchange.Core;
using Cysalix.Data.Entity;
using MyData.Components.AssetRegister.Data.Metadata;
using log4net;

namespace MyData.Components.Component
{
    public class AssetIndexXmlCacheParser : IAssetIndexParser
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AssetIndexXmlCacheParser));
        private readonly IAssetIndexParser _assetIndexParser;
        /// <summary>
        /// Stays null until the first call. If the inner parser returns null, the next call asks it
        /// again.
        /// </summary>
        private IDictionary<string, IAssetCategoryMetadata> _assetDictionaryCache;
        private int _cacheHitCount = 0;
        public AssetIndexXmlCacheParser(IAssetIndexParser parser)
        {
            _assetIndexParser = parser;
        }

        public IDictionary<string, IAssetCategoryMetadata> GenerateAssetDictionary()
        {
            if (_assetDictionaryCache == null)
            {
                Logger.Debug("We don't have asset dictionary, please generate new one for me.");
                _assetDictionaryCache = _assetIndexParser.GenerateAssetDictionary();
            }
            else
            {
                // The first call is not counted, so the third call logs a count of 2.
                _cacheHitCount++;
            }
            Logger.DebugFormat("I just saved you reloading metadata {0} time(s).", _cacheHitCount);
            return _assetDictionaryCache;
        }
    }
}

using System.Collections.Generic;

using MyData.Util;
using MyData.Metadata;
using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.Components.Component
{
    /// <summary>
    /// Provides method for parsing source sxml document to 
    /// MyData IMD(Interactive Metadata) format. 
    /// </summary>
    public interface IAssetIndexParser
    {
        /// <summary>
        /// Generates a dictionary of IAssetCategoryMetaData and insert into 
        /// the dictionary.
        /// </summary>
        IDictionary<string, IAssetCategoryMetadata> GenerateAssetDictionary();
    }
}

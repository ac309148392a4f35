using System.Collections.Generic;

namespace MyData.Components.AssetMerge.DataContext
{
    /// <summary>
    /// The values the merged record takes, by field (reference) name, as entered in the merge
    /// wizard's component page.
    /// </summary>
    public class AssetMergeInfo
    {
        public Dictionary<string, object> AssetMergeInfoKeyValuePairs { get; set; }
    }
}

/*
 * Carries one asset's split data: its ID and unique ID, its split percentage, and dimension,
 * original and modified unit values keyed by name.
 */
using System.Collections.Generic;

namespace MyData.Components.AssetSplit
{
    public class AssetSplitInfo
    {
        public const int DecimalDigit = 10;

        public string AssetID { get; set; }

        public double AssetSplitPercentage { get; set; }

        public Dictionary<string, double> DimensionKeyValuePairs { get; set; }

        public Dictionary<string, double> OriginalUnitValues { get; set; }

        public Dictionary<string, double> ModifiedUnitValues { get; set; }

        public int AssetUniqueId { get; set; }
    }
}

/*
 * Validates a proposed split of one asset into several new ones and stops at the first check that
 * fails. It requires at least two non-empty IDs and no duplicate IDs. It then requires either that
 * the split percentages sum to exactly 100, or that, for each component, the modified unit values
 * across all rows add up to the original value. The result is an AssetSplitValidatorResponse
 * carrying a code and a message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysalix.Common.Util;

namespace MyData.Components.AssetSplit
{
    public class SplitAssetDataValidator : ISplitAssetDataValidator
    {
        private readonly List<AssetSplitInfo> _assetSplitInfos;

        public SplitAssetDataValidator(List<AssetSplitInfo> assetSplitInfos)
        {
            _assetSplitInfos = assetSplitInfos;
        }
        
        public AssetSplitValidatorResponse ValidateAssetSplitInfo()
        {
            // Only entries with a non-empty AssetID count toward the minimum of two.
            var newSplitAssetIDs = _assetSplitInfos.Where(item => !string.IsNullOrEmpty(item.AssetID)).Select(assetSplitInfoItem => assetSplitInfoItem.AssetID).ToList();
            if (newSplitAssetIDs.Count < 2)
            {
                return new AssetSplitValidatorResponse(ResponseCode.Failed, "There must be at least 2 new records; which have AssetID's populated");
            }
            // Unlike the count above, the duplicate check covers every entry, including those with
            // empty IDs.
            var allNewSplitAssetIds = _assetSplitInfos.Select(assetSplitInfoItem => assetSplitInfoItem.AssetID).ToList();


            var assetId = allNewSplitAssetIds.FindFirstDuplicate();

            if (assetId != null)
            {
                return new AssetSplitValidatorResponse(ResponseCode.Failed, string.Format("Asset ID {0} is already in the list of new split assets.", assetId));
            }



            var assetSplitPercentages = _assetSplitInfos.Select(assetSplitInfoItem => assetSplitInfoItem.AssetSplitPercentage).ToList();
            double totalAssetSplitPercentage = assetSplitPercentages.Sum();
            // Exact floating-point comparison; a sum such as 99.99 falls through to the
            // per-component unit check instead of failing outright.
            if (totalAssetSplitPercentage != 100)
            {
                var originalUnits = _assetSplitInfos.Select(x => x.OriginalUnitValues).ToList();
                var assetSplitedUnits = _assetSplitInfos.Select(x => x.ModifiedUnitValues).ToList();
                
                var newAssetCount = _assetSplitInfos.Count;
                
                // Both lists hold one entry per split row, empty IDs included, so any row whose
                // unit values are missing makes these counts differ from newAssetCount and fails here.
                if (originalUnits.Count(u => u != null) != newAssetCount || assetSplitedUnits.Count(u => u != null) != newAssetCount)
                {
                    return new AssetSplitValidatorResponse(ResponseCode.Failed, string.Format("Missing unit value"));
                }


                // Component names come from the first row's original units only.
                var componentNames = originalUnits.Select(s => s.Keys).First();
                var countMissMatch = 0;
                foreach (var componentName in componentNames)
                {
                    var total = 0.0;
                    // Sums the modified value for this component across all rows; a row that lacks
                    // the component adds nothing.
                    foreach (var unit in assetSplitedUnits)
                    {
                        if (unit.ContainsKey(componentName))
                        {
                            var val = 0.0;
                            unit.TryGetValue(componentName, out val);
                            total = total + val;
                        }
                        
                    }
                    var orginalVal = 0.0;
                    // TryGetValue is used as the predicate only to fill orginalVal, and the result
                    // of First is discarded. Since the names come from the first row, that row
                    // always matches, so orginalVal is the first row's value.
                    originalUnits.First(x => x.TryGetValue(componentName, out orginalVal));
                    // Rounding to nine decimals absorbs floating-point noise: a total of
                    // 10.0000000001 against an original of 10 gives a difference of 1e-10, which
                    // rounds to 0.
                    var diff = Math.Round((total - orginalVal), 9);


                    if (diff != 0)
                    {
                        countMissMatch++;
                    }

                }
                // A mismatch in any single component fails the whole split.
                if (countMissMatch > 0)
                {
                    return new AssetSplitValidatorResponse(ResponseCode.Failed, string.Format("Asset split parts from original asset doesn't sum to 100%"));
                }
                
            }

            return new AssetSplitValidatorResponse(ResponseCode.Success);
            
        }
    }

    public class AssetSplitValidatorResponse
    {
        /// <summary>
        /// Derives the message from the code, so a code outside the switch throws at construction.
        /// </summary>
        public AssetSplitValidatorResponse(ResponseCode responseCode)
            : this(responseCode, getMessage(responseCode))
        {
        }

        public AssetSplitValidatorResponse(ResponseCode responseCode, string message)
        {
            // Stored as an int, so callers compare against the enum's numeric values.
            ResponseCode = (int)responseCode;
            Message = message;
        }

        public int ResponseCode
        {
            get;
            set;
        }

        public string Message
        {
            get;
            set;
        }

        private static string getMessage(ResponseCode responseCode)
        {
            switch (responseCode)
            {
                case AssetSplit.ResponseCode.Success:
                    return "Successful";
                case AssetSplit.ResponseCode.Failed:
                    return "Failed";
                case AssetSplit.ResponseCode.Unavailable:
                    return "Server unavailable";
            }

            throw new ArgumentOutOfRangeException("responseCode");
        }
    }
}

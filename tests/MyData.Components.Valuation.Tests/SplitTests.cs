/*
 * Tests the validator for splitting one asset into new parts. Each part needs an asset ID unique
 * among the parts, at least two parts must have one, each part needs unit values, and the parts
 * must add up to the original asset. Every part built here has an original deckArea of 100, so the
 * modified deckAreas of all the parts must sum to 100.
 */
using System.Collections.Generic;
using MyData.Components.AssetSplit;
using Xunit;

namespace MyData.Components.Valuation.Tests
{
    public class SplitTests
    {
        private static AssetSplitInfo part(string assetId, double percentage, double deckArea)
        {
            return new AssetSplitInfo
            {
                AssetID = assetId,
                AssetSplitPercentage = percentage,
                OriginalUnitValues = new Dictionary<string, double> { { "deckArea", 100 } },
                ModifiedUnitValues = new Dictionary<string, double> { { "deckArea", deckArea } }
            };
        }

        private static AssetSplitValidatorResponse validate(params AssetSplitInfo[] parts)
        {
            return new SplitAssetDataValidator(new List<AssetSplitInfo>(parts)).ValidateAssetSplitInfo();
        }

        [Fact]
        public void ASplitWhosePartsDoNotMakeTheWholeAssetIsRefused()
        {
            Assert.Equal((int)ResponseCode.Success, validate(part("B-1a", 60, 60), part("B-1b", 40, 40)).ResponseCode);

            // 50 + 30 makes neither 100 percent nor the original deckArea of 100, so the split is
            // refused.
            var refused = validate(part("B-1a", 50, 50), part("B-1b", 30, 30));
            Assert.Equal((int)ResponseCode.Failed, refused.ResponseCode);
            Assert.Equal("Asset split parts from original asset doesn't sum to 100%", refused.Message);

            // Percentages off 100 pass when the units still add up to the original's.
            Assert.Equal((int)ResponseCode.Success, validate(part("B-1a", 50, 70), part("B-1b", 30, 30)).ResponseCode);
        }

        [Fact]
        public void ASplitNeedsTwoDistinctNewAssetIDs()
        {
            // One part with an empty ID leaves only one new record, short of the two required.
            Assert.Equal("There must be at least 2 new records; which have AssetID's populated", validate(part("B-1a", 100, 100), part("", 0, 0)).Message);
            Assert.Equal("Asset ID B-1a is already in the list of new split assets.", validate(part("B-1a", 60, 60), part("B-1a", 40, 40)).Message);
        }

        [Fact]
        public void APartWhoseUnitValuesWereNeverEnteredIsRefusedAsMissing()
        {
            // the parts' details not opened: no unit values, and shares that do not make 100
            var refused = validate(new AssetSplitInfo { AssetID = "B-1a", AssetSplitPercentage = 50 }, new AssetSplitInfo { AssetID = "B-1b", AssetSplitPercentage = 30 });
            // With no unit values at all, the missing-value check answers first, even though the
            // shares also fail to make 100.
            Assert.Equal((int)ResponseCode.Failed, refused.ResponseCode);
            Assert.Equal("Missing unit value", refused.Message);
        }
    }
}

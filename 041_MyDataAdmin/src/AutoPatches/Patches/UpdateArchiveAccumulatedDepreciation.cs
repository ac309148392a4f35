/*
 * For each asset category returned by the asset register service, fills NULL accumulated
 * depreciation on the category's archived table as its RV column minus its WDV column. This
 * happens once per valuation output and once more for the category totals. The commands are built
 * in the constructor from the categories' metadata, so the list depends wholly on the service
 * passed in.
 */
using System.Linq;
using MyData.Components.Patch;
using MyData.Components.Services;
using MyData.Components.AssetRegister;
using System;
using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.Admin.AutoPatches.Patches
{
    /// <summary>
    /// Sets the 'archived' total for all asset categories
    /// </summary>
    internal class UpdateArchiveAccumulatedDepreciation : SqlPatch
    {
        /// <summary>
        /// Holds the service given to the constructor, assigned only when that argument is
        /// non-null.
        /// </summary>
        private readonly IAssetRegisterService _assetRegisterService;

        public override Guid ID
        {
            get { return new Guid("{81FB278C-B3E6-4F5A-BD38-F47ED5CD1321}"); }
        }

        public override string Description
        {
            get { return "Updates accumulated depreciation for archive records which generated before adding the column"; }
        }

        internal UpdateArchiveAccumulatedDepreciation(IAssetRegisterService assetRegisterService)
        {
            // Set to true here, while the other patches in this document that set it use false.
            IgnoreError = true;

            // With a null service the constructor returns before adding any commands.
            if(assetRegisterService == null) return;
            _assetRegisterService = assetRegisterService;

            string archivedTable;
            string archivedAccumulatedDepreciationField;
            foreach (var assetCategory in _assetRegisterService.GetAllAssetCategories())
            {
                // Example: a category with Identifier Roads targets the table Roads_archived.
                archivedTable = assetCategory.Identifier + "_archived";
                foreach (var valuationOutput in assetCategory.ValuationOutputs)
                {
                    // The AD column name is the output's Prefix plus AD, so prefix pave gives
                    // paveAD; RV and WDV are taken directly from the output.
                    archivedAccumulatedDepreciationField = valuationOutput.Prefix + "AD";

                    // All three columns must exist before the EXEC runs. Only rows whose AD is
                    // NULL are filled, so values already present are kept: RV 1000 and WDV 600
                    // give 400, and a NULL in either leaves AD NULL.
                    base.SqlQueryCommand.Add(@"IF (EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = '" + archivedTable + @"' and COLUMN_NAME='" + valuationOutput.RV + @"') AND
                                              EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = '" + archivedTable + @"' and COLUMN_NAME='" + valuationOutput.WDV + @"') AND
                                              EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = '" + archivedTable + @"' and COLUMN_NAME='" + archivedAccumulatedDepreciationField + @"'))
	                                          BEGIN
	                                                EXEC('UPDATE " + archivedTable + @" SET [" + archivedAccumulatedDepreciationField + @"] = [" + valuationOutput.RV + @"] - [" + valuationOutput.WDV + @"] WHERE [" + archivedAccumulatedDepreciationField + @"] IS NULL')
	                                          END");
                }

                // This is added once per category, after that category's per-output commands, and
                // fills TotalAD the same way from TotalRV and TotalWDV.
                base.SqlQueryCommand.Add(@"IF (EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = '" + archivedTable + @"' and COLUMN_NAME='TotalRV') AND
                                          EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = '" + archivedTable + @"' and COLUMN_NAME='TotalWDV') AND
                                          EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = '" + archivedTable + @"' and COLUMN_NAME='TotalAD'))
	                                      BEGIN
	                                            EXEC('UPDATE " + archivedTable + @" SET [TotalAD] = [TotalRV ] - [TotalWDV ] WHERE [TotalAD] IS NULL')
	                                      END");

            }
        }

    }
}

/*
 * Reports a missing opening balance for each valuation component of an asset row that needs one at
 * the statement date but has none. Components that need no opening balance never reach the lookup.
 */
using System;
using MyData.Components.AssetDisposal;
using System.Collections.Generic;
using System.Data;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.Core.CoreReporting.DataValidation.Validators
{
    /// <summary>
    /// This validator is responsible detecting missing OB
    /// </summary>
    public class MissingOBValidator : IAssetDataReportingValidator
    {
        private readonly IAssetDisposalManager disposalManager;

        public MissingOBValidator(IAssetDisposalManager disposalManager)
        {
            this.disposalManager = disposalManager;
        }

        public IEnumerable<DataError> Validate(DataRow assetRow, IAssetCategoryMetadata assetCategory, DateTime statementDate)
        {
            var errors = new List<DataError>();
            foreach (var valuationComponent in assetCategory.ValuationOutputs)
            {
                // The disposal manager is used only here, handed to the requirement check together
                // with the statement date. The final argument is passed as null.
                bool requireOpeningBalance = assetRow.RequireOpeningBalance(assetCategory, valuationComponent, statementDate, disposalManager, null);
                if (!requireOpeningBalance)
                    continue;

                var ob = assetRow.GetOpeningBalance(assetCategory, valuationComponent, statementDate);
                if (ob == null)
                {
                    // One error is added per failing component, naming its description, so several
                    // components can each add an error for the same row.
                    string error = string.Format("Missing opening balance for component '{0}'", valuationComponent.Description);
                    errors.Add(new DataError(error, null));
                }
            }
            return errors;
        }
    }
}

/*
 * Flags valuation components of a disposed asset whose revaluation date on the row falls after the
 * disposal date held by the disposal manager. Assets with no disposal record return an empty
 * result before any component is examined.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.Core.CoreReporting.DataValidation.Validators
{
    /// <summary>
    /// This validator is responsible to check if asset register tells the system to report disposed asset even before it had a revaluation date
    /// </summary>
    public class RevaluedAfterDisposedValidator : IAssetDataReportingValidator
    {
        private readonly IAssetDisposalManager disposalManager;

        public RevaluedAfterDisposedValidator(IAssetDisposalManager disposalManager)
        {
            this.disposalManager = disposalManager;
        }

        public IEnumerable<DataError> Validate(DataRow assetRow, IAssetCategoryMetadata assetCategory, DateTime statementDate)
        {
            // The record is looked up by the category identifier and the row's unique ID, the same
            // key the other disposal checks use.
            var disposedAssetRecord = disposalManager.GetDisposedAssetRecord(assetCategory.Identifier, assetRow.GetUniqueID());
            if (disposedAssetRecord == null)
                return new DataError[] { };

            var errors = new List<DataError>();
            foreach (var valuationComponent in assetCategory.ValuationOutputs)
            {
                object revalObj = assetRow[valuationComponent.ValuationDate];
                // A component without a valuation date cannot conflict with the disposal and is
                // skipped.
                if (revalObj == null || revalObj == DBNull.Value)
                    continue;

                var reval = (DateTime)revalObj;
                // Only a strictly later date is an error, so a revaluation on the disposal date
                // itself passes. Example: with disposal on day D, a revaluation on D passes, and
                // one on D+1 adds an error for that component.
                if (reval <= disposedAssetRecord.DisposalDate)
                    continue;

                string error = string.Format("'{0}' component is revalued after it was already disposed.", valuationComponent.Description);
                errors.Add(new DataError(error, null));
            }

            return errors;
        }
    }
}

/*
 * Flags any disagreement between the disposed flag stored on an asset row and whether the disposal
 * manager holds a disposal record for the same category identifier and unique ID.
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
    /// This validator is mainly used different indication of whether assets is disposed in the asset register and this system.
    /// </summary>
    public class MismatchDisposedAssetValidator : IAssetDataReportingValidator
    {
        private readonly IAssetDisposalManager disposalManager;

        public MismatchDisposedAssetValidator(IAssetDisposalManager disposalManager)
        {
            this.disposalManager = disposalManager;
        }

        public IEnumerable<DataError> Validate(DataRow assetRow, IAssetCategoryMetadata assetCategory, DateTime statementDate)
        {
            List<DataError> errors = new List<DataError>();

            // The row counts as disposed in the register when it is invisible in its default row
            // version.
            bool isDisposedInRow = assetRow.IsInvisible(DataRowVersion.Default);
            bool isAssetDisposed = disposalManager.GetDisposedAssetRecord(assetCategory.Identifier, assetRow.GetUniqueID()) != null;

            // The two conditions exclude each other, so at most one error is returned. When the
            // flag and the record agree, the list stays empty.
            if (isDisposedInRow && !isAssetDisposed)
            {
                errors.Add(new DataError("Asset is marked as disposed, but does not have corresponding disposed asset record.", null));
            }

            if (!isDisposedInRow && isAssetDisposed)
            {
                errors.Add(new DataError("Asset is not marked as disposed, but has a corresponding disposed asset record.", null));
            }

            return errors;
        }
    }
}

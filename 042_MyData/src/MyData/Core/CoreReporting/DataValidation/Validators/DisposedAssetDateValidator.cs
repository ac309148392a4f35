/*
 * Checks that an asset's disposal state, read from the row's invisible flag, agrees with the
 * disposal record held by the disposal manager, and that the record's time of day matches the rule
 * for how the asset left the register. Validate first asks a SplitMergeValidator for the asset's
 * association records and keeps them in a field, so each call overwrites the previous asset's
 * records. When the latest association is a merge or split, the asset must be disposed and its
 * disposal time must be exactly midnight. Otherwise, only disposed assets may have a record, and
 * its time must be exactly 23:59:59.997.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using Cysalix.Data.Database;

namespace MyData.Core.CoreReporting.DataValidation.Validators
{
    public class DisposedAssetDateValidator : IAssetDataReportingValidator
    {
        #region private readonly members
        readonly IAssetDisposalManager _disposalManager;
        readonly ISplitMergeAssociationManager _assetAssociationManager;
        /// <summary>
        /// Built here from the same disposal and association managers plus the archive factory and
        /// database service; it supplies the association lookup and latest-type check that Validate
        /// uses.
        /// </summary>
        readonly SplitMergeValidator _splitMergeValidator;
        #endregion
        /// <summary>
        /// Set by every Validate call and read only within that call, so it holds the records of
        /// whichever asset was validated last.
        /// </summary>
        private DataRow[] assetAssociationRow;
        public DisposedAssetDateValidator(IAssetDisposalManager disposalManager, ISplitMergeAssociationManager splitMergeAssociationManager, IArchiveHelperFactory archiveHelperFactory, IDatabaseService databaseService)
        {
            if (disposalManager == null)
                throw new ArgumentNullException("disposalManager");
            if (splitMergeAssociationManager == null)
                throw new ArgumentNullException("assetAssociationManager");

            _disposalManager = disposalManager;
            _assetAssociationManager = splitMergeAssociationManager;


            _splitMergeValidator = new SplitMergeValidator(disposalManager, splitMergeAssociationManager, archiveHelperFactory, databaseService);
            
            
        }

        public IEnumerable<DataError> Validate(DataRow assetRow, IAssetCategoryMetadata assetCategory, DateTime statementDate)
        {
                int assetUniqueId = AssetDataRowHelper.GetUniqueID(assetRow);
                var categoryIdentifier = assetCategory.Identifier;
                assetAssociationRow = _splitMergeValidator.FetchAssociationRecords(assetUniqueId, categoryIdentifier, _assetAssociationManager);
                //If Asset is of a Merged or Split category, check for disposal based on association manager
                if(assetAssociationRow.Length > 0)
                {
                    // If the latest association type is neither merge nor split, control falls
                    // through to the normal-asset rule below.
                    var association_type = SplitMergeValidator.GetLatestAssociationType(assetUniqueId, assetAssociationRow);
                //For merge asset
                    if(association_type == (int)AssociationType.AssetMerge)
                        return validateSplitMergeDisposedRecord(AssetDataRowHelper.IsInvisible(assetRow), categoryIdentifier, assetUniqueId).ToList();
                    //For split asset
                    if (association_type == (int)AssociationType.AssetSplit)
                        return validateSplitMergeDisposedRecord(AssetDataRowHelper.IsInvisible(assetRow), categoryIdentifier, assetUniqueId).ToList();
                }
                //For normal asset
                return validateNormalAssetDisposedRecord(AssetDataRowHelper.IsInvisible(assetRow), categoryIdentifier, assetUniqueId);
        }

        /// <summary>
        /// For a live asset, any disposal record is an error. For a disposed asset, a missing
        /// record or a time other than end of day is an error. Each path makes exactly one disposal
        /// lookup.
        /// </summary>
        IEnumerable<DataError> validateNormalAssetDisposedRecord(bool isDisposed, string category, int assetUniqueId)
        {
            var dataError = new List<DataError>();
            if(!isDisposed)
            {
                var disposedAsset = _disposalManager.GetDisposedAssetRecord(category, assetUniqueId);
                if (disposedAsset != null)
                    dataError.Add(new DataError("Asset is not disposed, should not have disposal record."));
                //No disposed record is found or no proper error
                return dataError;
            }

            var disposedRecord = _disposalManager.GetDisposedAssetRecord(category, assetUniqueId);

            if (disposedRecord == null)
                dataError.Add(new DataError("Asset is disposed, should have disposal record."));
            else if (!isValidDisposalDate(disposedRecord.DisposalDate))
                dataError.Add(new DataError("Asset is disposed, should have valid disposal date (end of the day)."));
            return dataError;

        }

        IEnumerable<DataError> validateSplitMergeDisposedRecord(bool isDisposed, string category, int assetUniqueId)
        {
            var dataError = new List<DataError>();
            
            var disposedRecord = _disposalManager.GetDisposedAssetRecord(category, assetUniqueId);
            // A live asset and a missing record give the same single error, and the date check is
            // skipped because there is no record to test.
            if (!isDisposed || disposedRecord == null)
                return new List<DataError>() { new DataError("Asset has been merged or split, should be disposed.") };
            if (!isValidDisposalDate(disposedRecord.DisposalDate,true))
                dataError.Add(new DataError("Asset is disposed due to split or merge operation, should have valid disposal date (start of the day)."));
            return dataError;

        }

        /// <summary>
        /// Compares whole ticks, so only the exact instant passes. For a normal disposal,
        /// 23:59:59.997 passes but 23:59:59.000 fails. For a split or merge, 00:00:00.000 passes
        /// and any later moment that day fails.
        /// </summary>
        public bool isValidDisposalDate(DateTime disposedDate, bool isSplitMerge=false)
        {
            var dateLastSecondOfTheDay = !isSplitMerge ? new DateTime(disposedDate.Year, disposedDate.Month, disposedDate.Day, 23, 59, 59, 997) : new DateTime(disposedDate.Year, disposedDate.Month, disposedDate.Day, 0, 0, 0, 0);
            return disposedDate.CompareTo(dateLastSecondOfTheDay) == 0;
            
        }
    }
}

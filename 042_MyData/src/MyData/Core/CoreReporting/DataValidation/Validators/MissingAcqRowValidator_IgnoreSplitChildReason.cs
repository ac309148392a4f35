/*
 * Decides whether an asset created by a split should be skipped by the missing-acquisition-row
 * check. ShouldIgnore refreshes the asset's split/merge associations. Only for an asset added by a
 * split does it find the earliest split date and read the asset's archive at that date. It then
 * tests whether that date falls inside the closed valuation periods covering each component's
 * acquisition date.
 */
using MyData.Components.AssociatedAssets.Helper;
using System;
using System.Linq;
using Cysalix.Data.Database;
using MyData.Util;
using MyData.Components;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.ValuationPeriod;
using MyData.Components.ValuationPeriod.Data;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Cysalix.Common.Util;
using MyData.Components.Helper;
using PostSharp.Aspects;


namespace MyData.Core.CoreReporting.DataValidation.Validators
{
    public class MissingAcqRowValidator_IgnoreSplitChildReason : IReasonsToIgnoreRow
    {
        private readonly ISplitMergeAssociationManager _splitMergeAssociationManager;
        private readonly IArchiveHelperFactory _archiveHelperFactory;
        private readonly IDatabaseService _databaseService;
        private readonly IValuationPeriodManager _valuationPeriodManager;

        /// <summary>
        /// All four dependencies are required. A null argument throws ArgumentNullException naming
        /// that parameter.
        /// </summary>
        public MissingAcqRowValidator_IgnoreSplitChildReason(ISplitMergeAssociationManager splitMergeAssociationManager,
                                                             IArchiveHelperFactory archiveHelperFactory,
                                                             IDatabaseService databaseService,
                                                             IValuationPeriodManager valuationPeriodManager)
        {
            if (splitMergeAssociationManager == null)
            {
                throw new ArgumentNullException("splitMergeAssociationManager");
            }
            if (archiveHelperFactory == null)
            {
                throw new ArgumentNullException("archiveHelperFactory");
            }
            if (databaseService == null)
            {
                throw new ArgumentNullException("databaseService");
            }
            if (valuationPeriodManager == null)
            {
                throw new ArgumentNullException("valuationPeriodManager");
            }

            _splitMergeAssociationManager = splitMergeAssociationManager;
            _archiveHelperFactory = archiveHelperFactory;
            _databaseService = databaseService;
            _valuationPeriodManager = valuationPeriodManager;
        }

        public bool ShouldIgnore(DataRow assetRow, IAssetCategoryMetadata categoryMetadata, DbConnection connection = null)
        {
            int assetRowId = assetRow.GetUniqueID();

            // The refresh runs before IsAddedDueToSplit and the later association load for this
            // asset. The optional connection is passed through so the lookups can share the
            // caller's open connection.
            _splitMergeAssociationManager.LoadAndRefreshAssetAssociationsForAsset(categoryMetadata.Identifier, assetRowId, connection);
            var isAddedAfterSplit = _splitMergeAssociationManager.IsAddedDueToSplit(categoryMetadata.Identifier, assetRowId);
            if (isAddedAfterSplit)
            {
                IArchiveHelper archiveHelper = _archiveHelperFactory.Create(categoryMetadata, _databaseService);
                DateTime associationDate = GetEarliestSplitAssociationDate(assetRowId, categoryMetadata.Identifier);
                // Only the first archive row is examined. A null or empty archive leaves the asset
                // subject to validation.
                DataTable assetArchives = archiveHelper.GetArchive(assetRowId, associationDate, connection);
                if (assetArchives != null && assetArchives.Rows.Count > 0)
                {
                    var assetArchive = assetArchives.Rows[0];
                    // Example: a component's acquisition date falls in a closed valuation period,
                    // and the split date lies outside that period's start-to-close2 range. The
                    // split then counts as not in the same year, so the asset is ignored.
                    if (!IsSplitInSameYearAsParentAcqYear(assetArchive, categoryMetadata, associationDate, connection))
                        return true;
                } //if (assetArchives != null)
            } //if (isAddedAfterSplit)

            return false;
        }

        private IEnumerable<DataRow> FetchAssociationRecord(int assetRowId, string categoryIdentifier)
        {
            // This is reached only after ShouldIgnore has run the refresh for the same asset.
            IList<AssociationPair> associations = _splitMergeAssociationManager.LoadAssetAssociationsForAsset(categoryIdentifier, assetRowId).ToList();
            // Each association pair is copied into a typed SubAssets row. The caller casts the
            // rows back and reads associationDate, childUniqueID and type.
            var filteredAssociations = new AssetAssociationDataSet.SubAssetsDataTable();
            foreach (AssociationPair kvp in associations)
            {
                AssetAssociationDataSet.SubAssetsRow row = filteredAssociations.NewSubAssetsRow();
                row.BeginEdit();
                row.parentName = kvp.Parent.AssetCategoryName;
                row.parentUniqueID = kvp.Parent.AssetUniqueId;
                row.childName = kvp.Child.AssetCategoryName;
                row.childUniqueID = kvp.Child.AssetUniqueId;
                row.type = (int)kvp.Type;
                row.associationDate = kvp.AssociationDate;
                row.splitPercentage = kvp.SplitPercentage;
                row.EndEdit();
                filteredAssociations.Rows.Add(row);
            }

            var assocationRecords = new DataRow[filteredAssociations.Rows.Count];
            filteredAssociations.Rows.CopyTo(assocationRecords, 0);
            filteredAssociations.Dispose();

            return assocationRecords;
        }

        private DateTime GetEarliestSplitAssociationDate(int assetId, string categoryIdentifier)
        {
            IEnumerable<DataRow> associationRecords = FetchAssociationRecord(assetId, categoryIdentifier);
            // Rows are sorted by association date, ascending, and the first split association with
            // this asset as child is taken. Rows where the asset is the parent, or where the type
            // is not a split, are passed over. With split rows dated D1 < D2 the result is D1.
            // First throws InvalidOperationException when no row matches.
            return associationRecords.Cast<AssetAssociationDataSet.SubAssetsRow>().OrderBy(row => row.associationDate).First(row => row.childUniqueID == assetId && row.type == (int)AssociationType.AssetSplit).associationDate;
        }

        private bool IsSplitInSameYearAsParentAcqYear(DataRow childArchive, IAssetCategoryMetadata category, DateTime associationDate, DbConnection connection)
        {
            // Counts components whose acquisition falls in a closed period that does not contain
            // the split date. The result is true only while the count stays zero.
            int notSameYear = 0;
            foreach (var component in category.ValuationOutputs)
            {
                object acqDateObj = childArchive[component.AcqusitionDate];
                // Components without an acquisition date in the archived row are skipped and
                // cannot make the result false.
                if (acqDateObj == null || acqDateObj == DBNull.Value)
                    continue;

                DateTime acqDateTime = MDUtilities.ConvertToDateTime(acqDateObj);
                DateTime finStartDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(acqDateTime);
                ValuationPeriodDataSet.ValuationPeriodsRow valuationPeriod = _valuationPeriodManager.GetValuationPeriod(finStartDate, connection);
                // A missing or still open valuation period leaves the count unchanged, so only
                // closed periods can place the split in another year.
                if (valuationPeriod != null && valuationPeriod.closed)
                {
                    if (!associationDate.IsBetween(valuationPeriod.startDate, valuationPeriod.close2Timestamp))
                        notSameYear++;
                }
            }

            return notSameYear == 0;
        }
    }
}

/*
 * Defines how asset associations are recorded and queried. AssociationType lists three kinds, each
 * with a Description for display. IAssetAssociationManager checks, creates and removes pairs, one
 * at a time or in bulk. IAssetAssociationService builds a tree for one asset.
 * ISplitMergeAssociationManager reads split and merge links to answer per-asset questions about
 * disposal, addition, parent and dates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using Cysalix.Common.Util;
using MyData.Components.Helper;

namespace MyData.Components.AssociatedAssets.Helper
{
    /// <summary>
    /// The Description text holds a spaced display name for each member.
    /// </summary>
    public enum AssociationType
    {
        /// <summary>
        /// Parent Child
        /// </summary>
        [Description("Parent Child")]
        ParentChild,

        /// <summary>
        /// Asset Split
        /// </summary>
        [Description("Asset Split")]
        AssetSplit,

        /// <summary>
        /// Asset Merge
        /// </summary>
        [Description("Asset Merge")]
        AssetMerge
    }

    public interface IAssetAssociationManager
    {
        /// <summary>
        /// Returns a bool for the given pair, which callers can check before Associate.
        /// </summary>
        bool AlreadyAssociated(AssociationPair associationPair);

        void RefreshData();
        /// <summary>
        /// The connection parameter is optional and defaults to null. The bulk overload below takes
        /// a sequence of pairs with the same default.
        /// </summary>
        void Associate(AssociationPair associationPair, DbConnection connection = null);

        void Associate(IEnumerable<AssociationPair> associationPairs, DbConnection connection = null);

        /// <summary>
        /// Unassociates the asset associationPair. Unassociates the assets set in the association 
        /// pair where (child.Category = provided.Category    &amp;&amp;
        ///        child.UniqueID = provided.UniqueID) || 
        ///       (parent.Category = provided.Category &amp;&amp;
        ///        parent.UniqueID = provided.UniqueID)
        /// </summary>
        /// <param name="associationPair">The association pair.</param>
        void Unassociate(AssociationPair associationPair);

        /// <summary>
        /// Unassociates the asset associationPair in bulk action.
        /// </summary>
        /// <param name="associationPairs">The association pairs.</param>
        void Unassociate(IEnumerable<AssociationPair> associationPairs);

        IEnumerable<DataRow> LoadAssetAssociationsForCategory(string categoryName);
    }

    public interface IAssetAssociationService
    {
        /// <summary>
        /// Returns the association tree for one asset, found by unique ID and category name.
        /// </summary>
        IEnumerable<MyData.Components.AssociatedAssets.DataModel.TreeStructure> GetAssetAssociation(int selectedUniqueId, string selectedAssetCategory);
        /// <summary>
        /// IsProcError has a getter only, so callers can read the flag but not reset it.
        /// </summary>
        bool IsProcError { get; }
    }

    public interface ISplitMergeAssociationManager
    {
        void RefreshData();
        IEnumerable<DataRow> LoadAssetAssociationsForCategory(string categoryName);
        /// <summary>
        /// Returns AssociationPair values, while the other Load methods return DataRows.
        /// </summary>
        IEnumerable<AssociationPair> LoadAssetAssociationsForAsset(string categoryName, Int32 assetUniqueID);
        IEnumerable<DataRow> LoadChildAssets(string categoryName, Int32 parentId);
        IEnumerable<DataRow> LoadParentAssets(string categoryName, Int32 childId);
        IEnumerable<DataRow> LoadAndRefreshAssetAssociationsForAsset(string childName, Int32 assetUniqueID, DbConnection connection = null);
        /// <summary>
        /// Each disposal or addition check takes an optional valuation period row, null by default,
        /// and answers for one asset in one category.
        /// </summary>
        bool IsDisposedDueToSplitMerge(String categoryIdentifier, int uniqueId, ValuationPeriod.Data.ValuationPeriodDataSet.ValuationPeriod_DataRow valuationPeriodDataRow = null);
        bool IsDisposedDueToSplit(String categoryIdentifier, Int32 uniqueId, ValuationPeriod.Data.ValuationPeriodDataSet.ValuationPeriod_DataRow valuationPeriodDataRow = null);
        bool IsDisposedDueToMerge(String categoryIdentifier, Int32 uniqueId, ValuationPeriod.Data.ValuationPeriodDataSet.ValuationPeriod_DataRow valuationPeriodDataRow = null);
        /// <summary>
        /// The addition checks also take an optional component acquisition type string, null by
        /// default.
        /// </summary>
        bool IsAddedDueToSplit(String categoryIdentifier, Int32 uniqueId, ValuationPeriod.Data.ValuationPeriodDataSet.ValuationPeriod_DataRow valuationPeriodDataRow = null, String componentAcqusitionType = null);
        bool IsAdditionDueToMerge(String categoryIdentifier, Int32 uniqueId, ValuationPeriod.Data.ValuationPeriodDataSet.ValuationPeriod_DataRow valuationPeriodDataRow = null, String componentAcqusitionType = null);
        Int32 GetSplitParentID(String categoryIdentifier, Int32 uniqueId);
        AssetAssociationDataSet.SubAssetsRow GetSplitData(String categoryIdentifier, Int32 uniqueId);
        /// <summary>
        /// includeParentData defaults to false. GetSplitData returns a single row, while this
        /// method returns an array.
        /// </summary>
        AssetAssociationDataSet.SubAssetsRow[] GetAllSplitData(String categoryIdentifier, Int32 uniqueId, bool includeParentData=false);
        /// <summary>
        /// Merge data comes back as a sequence of SubAssetsRow rather than one row.
        /// </summary>
        IEnumerable<AssetAssociationDataSet.SubAssetsRow> GetMergeData(String categoryIdentifier, Int32 uniqueId);
        bool IsSplitMergeRelatedAsset(String categoryIdentifier, Int32 uniqueId, ValuationPeriod.Data.ValuationPeriodDataSet.ValuationPeriod_DataRow valuationPeriodDataRow = null);
        DateTime GetSplitDate(String categoryIdentifier, Int32 uniqueId);
    }
}

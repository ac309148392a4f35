using System;
using System.Collections.Generic;
using System.Linq;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using MyData.Components.Helper;
using MyData.Components.ValuationPeriod.Data;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using log4net;

namespace MyData.Components.AssociatedAssets.Helper
{
    /// <summary>
    /// Answers split, merge and parent-child questions about assets. Lookups go through two sorted
    /// views over one shared SubAssets table, so their results depend on whichever Load or Fill
    /// call ran last.
    /// </summary>
    public class SplitMergeAssociationManager : ISplitMergeAssociationManager
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(SplitMergeAssociationManager));

        private readonly AssetAssociationDataSet _dataSet;

        private readonly DataView _parentView;

        private readonly DataView _childView;

        private bool isDisposed;

        /// <summary>
        /// Gets or sets the database service
        /// </summary>
        /// <value>
        /// The database service.
        /// </value>
        public IDatabaseService DatabaseService{get;set;}

		/// <summary>
		/// Initializes a new instance of the <see cref="SplitMergeAssociationManager"/> class.
		/// </summary>
		/// <param name="databaseService">The database service.</param>
        public SplitMergeAssociationManager(IDatabaseService databaseService)
        {
            DatabaseService = databaseService;
            _dataSet = new AssetAssociationDataSet();
            _dataSet.SubAssets.DatabaseService = DatabaseService;
            // The sort keys must stay in the same order as the key arrays passed to FindRows:
            // name, unique id, then type. The Unchanged row state means added, modified or deleted
            // rows that have not been accepted are never found.
            _parentView = new DataView(_dataSet.SubAssets, "", "parentName, parentUniqueId, type", DataViewRowState.Unchanged);
            // This is the same table seen from the child side. A split is looked up here for the
            // new asset, and a merge is looked up here for the asset that went away.
            _childView = new DataView(_dataSet.SubAssets, "", "childName, childUniqueId, type", DataViewRowState.Unchanged);
        }

        /// <summary>
        /// Refreshes the data.
        /// </summary>
        public void RefreshData()
        {
            // This refills the shared table that both views read, so every later Is... or Get...
            // call sees the refilled rows.
            _dataSet.SubAssets.Fill();
        }

        /// <summary>
        /// Loads the asset associations for category.
        /// </summary>
        /// <param name="categoryName">Name of the category.</param>
        /// <returns></returns>
        public IEnumerable<DataRow> LoadAssetAssociationsForCategory(string categoryName)
        {
            // This replaces what the shared views search. Callers that enumerate the returned rows
            // afterwards see the table as it is at that moment, not a snapshot.
            _dataSet.SubAssets.LoadAssetAssociationByCategory(categoryName);
            return _dataSet.SubAssets.Rows.Cast<DataRow>();
        }

        /// <summary>
        /// This uses a private data set so the shared table and its views stay untouched. Parent
        /// rows are read first, then child rows, and both go into one list. An association that
        /// matches both queries appears twice.
        /// </summary>
        public IEnumerable<AssociationPair> LoadAssetAssociationsForAsset(string categoryName, int assetUniqueID)
        {
            var result = new List<AssociationPair>();

            using (var dataset = new AssetAssociationDataSet())
            {
                dataset.SubAssets.DatabaseService = DatabaseService;
                dataset.SubAssets.LoadParentAssets(categoryName, assetUniqueID);
                foreach (AssetAssociationDataSet.SubAssetsRow row in dataset.SubAssets.Rows)
                {
                    AssociationPair associationPair = new AssociationPair(row.associationDate) 
                        { 
                            Parent = new AssociationInfo(row.parentName, row.parentUniqueID),
                            Child = new AssociationInfo(row.childName, row.childUniqueID),
                            Type = (AssociationType)row.type
                        };
                   
                    if (associationPair.Type == AssociationType.AssetSplit)
                    {
                        // The pair's setter already stores 0 for any type other than AssetSplit.
                        // This check only avoids reading splitPercentage for other types.
                        associationPair.SplitPercentage = row.splitPercentage;
                    }
                    result.Add(associationPair);
                }

                // This reload replaces the parent rows loaded above. The first loop has already
                // copied them into the result, so they are not lost.
                dataset.SubAssets.LoadChildAssets(categoryName, assetUniqueID);
                foreach (AssetAssociationDataSet.SubAssetsRow row in dataset.SubAssets.Rows)
                {
                    AssociationPair associationPair = new AssociationPair(row.associationDate)
                    {
                        Parent = new AssociationInfo(row.parentName, row.parentUniqueID),
                        Child = new AssociationInfo(row.childName, row.childUniqueID),
                        Type = (AssociationType)row.type
                    };

                    if (associationPair.Type == AssociationType.AssetSplit)
                    {
                        associationPair.SplitPercentage = row.splitPercentage;
                    }
                    result.Add(associationPair);
                }
            }

            return result;
        }

        /// <summary>
        /// Loads the and refresh asset associations for asset.
        /// </summary>
        /// <param name="categoryName">Name of the category.</param>
        /// <param name="assetUniqueID">The asset unique ID.</param>
        /// <param name="connection">The connection.</param>
        /// <returns></returns>
        public IEnumerable<DataRow> LoadAndRefreshAssetAssociationsForAsset(string categoryName, int assetUniqueID, DbConnection connection = null)
        {
            // The optional connection is passed straight to the load. When it is null, the table
            // picks its own connection.
            _dataSet.SubAssets.LoadAssetAssociationByAsset(categoryName, assetUniqueID, connection);
            return _dataSet.SubAssets.Rows.Cast<DataRow>();
        }

        /// <summary>
        /// Loads the child assets.
        /// </summary>
        /// <param name="categoryName">Name of the category.</param>
        /// <param name="parentUniqueId">The parent unique id.</param>
        /// <returns></returns>
        public IEnumerable<DataRow> LoadChildAssets(string categoryName, int parentUniqueId)
        {
            _dataSet.SubAssets.LoadChildAssets(categoryName, parentUniqueId);
            return _dataSet.SubAssets.Rows.Cast<DataRow>();
        }

        /// <summary>
        /// Loads the parent assets.
        /// </summary>
        /// <param name="categoryName">Name of the category.</param>
        /// <param name="childUniqueId">The child unique id.</param>
        /// <returns></returns>
        public IEnumerable<DataRow> LoadParentAssets(string categoryName, int childUniqueId)
        {
            _dataSet.SubAssets.LoadParentAssets(categoryName, childUniqueId);
            return _dataSet.SubAssets.Rows.Cast<DataRow>();
        }

        /// <summary>
        /// Determines whether the specified id is split or merge asset.
        /// </summary>
        /// <param name="categoryIdentifier">The category identifier.</param>
        /// <param name="uniqueId">The unique id.</param>
        /// <param name="valuationPeriodDataRow">The valuation period data row.</param>
        /// <returns>
        ///   <c>true</c> if the specified unique id is split or merge asset; otherwise, <c>false</c>.
        /// </returns>
        public bool IsSplitMergeRelatedAsset(string categoryIdentifier, int uniqueId, ValuationPeriodDataSet.ValuationPeriod_DataRow valuationPeriodDataRow = null)
        {
            // This short-circuits at the first true check, so the order only affects how many
            // lookups run. The result is true if the asset is on either side of any split or
            // merge.
            return IsDisposedDueToSplit(categoryIdentifier, uniqueId, valuationPeriodDataRow) 
                || IsDisposedDueToMerge(categoryIdentifier, uniqueId, valuationPeriodDataRow) 
                || IsDisposedDueToSplitMerge(categoryIdentifier, uniqueId, valuationPeriodDataRow)
                || IsAddedDueToSplit(categoryIdentifier, uniqueId, valuationPeriodDataRow)
                || IsAdditionDueToMerge(categoryIdentifier, uniqueId, valuationPeriodDataRow);
        }

        /// <summary>
        /// Determines whether the specified id is split or merge asset.
        /// </summary>
        /// <param name="categoryIdentifier">The category identifier.</param>
        /// <param name="uniqueId">The unique id.</param>
        /// <param name="valuationPeriodDataRow">The valuation period data row.</param>
        /// <returns>
        ///   <c>true</c> if the specified unique id is split or merge asset; otherwise, <c>false</c>.
        /// </returns>
        public bool IsDisposedDueToSplitMerge(string categoryIdentifier, int uniqueId, ValuationPeriodDataSet.ValuationPeriod_DataRow valuationPeriodDataRow = null)
        {
            return IsDisposedDueToSplit(categoryIdentifier, uniqueId, valuationPeriodDataRow)
                || IsDisposedDueToMerge(categoryIdentifier, uniqueId, valuationPeriodDataRow);
        }

        /// <summary>
        /// Determines whether the specified id is an asset that was disposed due to split.
        /// </summary>
        /// <param name="categoryIdentifier">The category identifier.</param>
        /// <param name="uniqueId">The unique id.</param>
        /// <param name="valuationPeriodDataRow">The valuation period data row.</param>
        /// <returns>
        ///   <c>true</c> if the specified unique id is split or merge asset; otherwise, <c>false</c>.
        /// </returns>
        public bool IsDisposedDueToSplit(string categoryIdentifier, int uniqueId, ValuationPeriodDataSet.ValuationPeriod_DataRow valuationPeriodDataRow = null)
        {
            // The enum is converted to int because the view sorts on the stored integer type
            // column. Passing the enum value itself would not match the sort key.
            int type = Convert.ToInt32(AssociationType.AssetSplit);
            // A split parent is the asset that was disposed, so this searches by parent key.
            var rowView = _parentView.FindRows(new object[] { categoryIdentifier, uniqueId, type });
            return valuationPeriodDataRowChecker(rowView, valuationPeriodDataRow);
        }

        /// <summary>
        /// Checks if all links are in valuationPeriodDataRow valuation period.
        /// </summary>
        /// <param name="rowView">The row view.</param>
        /// <param name="valuationPeriodDataRow">The valuation period data row.</param>
        /// <returns>
        ///   <c>true</c> if all links are in valuationPeriodDataRow valuation period; otherwise, <c>false</c>.
        /// </returns>
        private bool valuationPeriodDataRowChecker(DataRowView[] rowView, ValuationPeriodDataSet.ValuationPeriod_DataRow valuationPeriodDataRow)
        {
            // With no period given, any matching link counts. With a period given, at least one
            // link must have a real date inside that period. The summary says "all", but the code
            // uses Any.
            if (rowView == null)
            {
                return false;
            }
            if (valuationPeriodDataRow == null)
            {
                return rowView.Any();
            }

            if (!rowView.Any())
            {
                return false;
            }
            return rowView.Any(r =>
            {
                var associationDate = r.Row.GetPropertyValue<DateTime>("associationDate");
                // A date equal to SqlDateTime.MinValue is treated as "no date", so that link never
                // counts as falling inside a period.
                return associationDate != SqlDateTime.MinValue.Value && valuationPeriodDataRow.ValuationPeriodsRow.IsInValuationPeriod(r.Row.GetPropertyValue<DateTime>("associationDate"));
            });
        }

        /// <summary>
        /// Determines whether the specified id is an asset that was disposed due to merge.
        /// </summary>
        /// <param name="categoryIdentifier">The category identifier.</param>
        /// <param name="uniqueId">The unique id.</param>
        /// <param name="valuationPeriodDataRow">The valuation period data row.</param>
        /// <returns>
        ///   <c>true</c> if the specified unique id is split or merge asset; otherwise, <c>false</c>.
        /// </returns>
        public bool IsDisposedDueToMerge(string categoryIdentifier, int uniqueId, ValuationPeriodDataSet.ValuationPeriod_DataRow valuationPeriodDataRow = null)
        {
            int type = Convert.ToInt32(AssociationType.AssetMerge);
            // A merge child is the asset that was disposed, so this searches by child key.
            var rowView = _childView.FindRows(new object[] { categoryIdentifier, uniqueId, type });
            return valuationPeriodDataRowChecker(rowView, valuationPeriodDataRow);
        }

        /// <summary>
        /// Determines whether the specified id is an asset that was created due to split.
        /// </summary>
        /// <param name="categoryIdentifier">The category identifier.</param>
        /// <param name="uniqueId">The unique id.</param>
        /// <param name="valuationPeriodDataRow">The valuation period data row.</param>
        /// <param name="componentAcquisitionType">Type of the component acqusition.</param>
        /// <returns>
        ///   <c>true</c> if the specified unique id is split or merge asset; otherwise, <c>false</c>.
        /// </returns>
        public bool IsAddedDueToSplit(string categoryIdentifier, int uniqueId, ValuationPeriodDataSet.ValuationPeriod_DataRow valuationPeriodDataRow = null, string componentAcquisitionType = null)
        {
            // A non-empty acquisition type that differs from the AssetSplit description rules the
            // asset out before any lookup. Null or empty skips this filter.
            if (!String.IsNullOrEmpty(componentAcquisitionType) && componentAcquisitionType != Cysalix.Common.Util.EnumHelper.GetDescription(AssociationType.AssetSplit))
            {
                return false;
            }
            int type = Convert.ToInt32(AssociationType.AssetSplit);
            // The children of a split are the assets it produced.
            var rowView = _childView.FindRows(new object[] { categoryIdentifier, uniqueId, type });
            return valuationPeriodDataRowChecker(rowView, valuationPeriodDataRow);
        }

        /// <summary>
        /// Determines whether the specified id is an asset that was created due to merge.
        /// </summary>
        /// <param name="categoryIdentifier">The category identifier.</param>
        /// <param name="uniqueId">The unique id.</param>
        /// <param name="valuationPeriodDataRow">The valuation period data row.</param>
        /// <param name="componentAcqusitionType">Type of the component acqusition.</param>
        /// <returns>
        ///   <c>true</c> if the specified unique id is split or merge asset; otherwise, <c>false</c>.
        /// </returns>
        public bool IsAdditionDueToMerge(string categoryIdentifier, int uniqueId, ValuationPeriodDataSet.ValuationPeriod_DataRow valuationPeriodDataRow = null, string componentAcqusitionType= null)
        {
            if (!String.IsNullOrEmpty(componentAcqusitionType) && componentAcqusitionType != Cysalix.Common.Util.EnumHelper.GetDescription(AssociationType.AssetMerge))
            {
                return false;
            }
            int type = Convert.ToInt32(AssociationType.AssetMerge);
            // The parent of a merge is the asset it produced.
            var rowView = _parentView.FindRows(new object[] { categoryIdentifier, uniqueId, type });
            return valuationPeriodDataRowChecker(rowView, valuationPeriodDataRow);
        }

        /// <summary>
        /// Gets the split date.
        /// </summary>
        /// <param name="categoryIdentifier">The category identifier.</param>
        /// <param name="uniqueId">The unique id.</param>
        /// <returns></returns>
        public DateTime GetSplitDate(string categoryIdentifier, int uniqueId)
        {
            int  type = Convert.ToInt32(AssociationType.AssetSplit);
            var rowView = _childView.FindRows(new object[] { categoryIdentifier, uniqueId, type });
            // When the asset has several split parents, the date comes from the first row in sort
            // order. No rows at all throws an exception.
            if (rowView == null || !rowView.Any())
            {
                throw new Exception("Invalid split");
            }
            return rowView.First().Row.GetPropertyValue<DateTime>("associationDate");
        }

        /// <summary>
        /// Gets the split parent ID.
        /// </summary>
        /// <param name="categoryIdentifier">The category identifier.</param>
        /// <param name="uniqueId">The uniqueId.</param>
        /// <returns>ParentID as int</returns>
        public int GetSplitParentID(string categoryIdentifier, int uniqueId)
        {
            var splitData = this.GetSplitData(categoryIdentifier, uniqueId);
            return splitData.parentUniqueID;
        }

        /// <summary>
        /// Gets the split data.
        /// </summary>
        /// <param name="categoryIdentifier">The category identifier.</param>
        /// <param name="uniqueId">The uniqueId.</param>
        /// <returns></returns>
        /// <exception cref="System.Exception">Invalid split</exception>
        public AssetAssociationDataSet.SubAssetsRow GetSplitData(string categoryIdentifier, int uniqueId)
        {
            int type = Convert.ToInt32(AssociationType.AssetSplit);
            var rowView = _childView.FindRows(new object[] { categoryIdentifier, uniqueId, type });
            // Exactly one split parent is required. Zero rows, or two or more, throws the same
            // "Invalid split" exception.
            if (rowView == null || rowView.Count() != 1)
            {
                throw new Exception("Invalid split");
            }

            return rowView.First().Row as AssetAssociationDataSet.SubAssetsRow;
        }

        /// <summary>
        /// Gets all split data.
        /// </summary>
        /// <param name="categoryIdentifier">The category identifier.</param>
        /// <param name="uniqueId">The unique id.</param>
        /// <param name="includeParentData"></param>
        /// <returns></returns>
        public AssetAssociationDataSet.SubAssetsRow[] GetAllSplitData(string categoryIdentifier, int uniqueId, bool includeParentData = false)
        {
            List<AssetAssociationDataSet.SubAssetsRow> result = new List<AssetAssociationDataSet.SubAssetsRow>();
            int type = Convert.ToInt32(AssociationType.AssetSplit);
            var childRowView = _childView.FindRows(new object[] { categoryIdentifier, uniqueId, type });
            // Child rows come before parent rows in the result. When nothing matches, the result
            // is an empty array.
            result.AddRange(childRowView.Select(item => (AssetAssociationDataSet.SubAssetsRow) item.Row));
            if (includeParentData)
            {
                var parentRowView = _parentView.FindRows(new object[] { categoryIdentifier, uniqueId, type });
                result.AddRange(parentRowView.Select(item => (AssetAssociationDataSet.SubAssetsRow)item.Row));
            }
            return result.ToArray();
        }

        /// <summary>
        /// Gets all data where the specified id is part of a merge operation
        /// </summary>
        /// <param name="categoryIdentifier">The category identifier.</param>
        /// <param name="uniqueId">The unique id.</param>
        /// <returns></returns>
        /// <exception cref="System.Exception">Invalid merge</exception>
        public IEnumerable<AssetAssociationDataSet.SubAssetsRow> GetMergeData(string categoryIdentifier, int uniqueId)
        {
            int type = Convert.ToInt32(AssociationType.AssetMerge);
            var rowView = _parentView.FindRows(new object[] { categoryIdentifier, uniqueId, type });
            // An asset that was never the result of a merge throws instead of returning an empty
            // list.
            if (rowView == null || !rowView.Any())
            {
                throw new Exception("Invalid merge");
            }
            // The rows are copied into a list here, so later reloads of the shared table do not
            // change which rows the caller holds.
            return rowView.Select(item => item.Row as AssetAssociationDataSet.SubAssetsRow).ToList();
        }


        /// <summary>
        /// Gets a value indicating whether this instance is disposed.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is disposed; otherwise, <c>false</c>.
        /// </value>
        public bool IsDisposed
        {
            get
            {
                return isDisposed;
            }
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Call the virtual Dispose method
            Dispose(true);

            // This waits for pending finalizers without calling GC.SuppressFinalize, so the
            // finalizer below still runs for this instance later.
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Executes in two distinct scenarios.
        /// 
        /// 1. If disposing equals true, the method has been called directly
        /// or indirectly by a user's code. Managed and unmanaged resources
        /// can be disposed.
        /// 
        /// 2. If disposing equals false, the method has been called by the
        /// runtime from inside the finalizer and you should not reference
        /// other objects. Only unmanaged resources can be disposed.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        /// <remarks>
        /// If any exceptions are thrown, that is fine.
        /// If the method is being done in a finalizer, it will be ignored.
        /// If it is thrown by client code, it is handled correctly it.
        /// </remarks>
        public virtual void Dispose(bool disposing)
        {
            // If you need thread safety, use a lock around these  
            // operations, as well as in your methods that use the resource.
            if (IsDisposed)
                return;

            // If disposing equals true, dispose all managed 
            // and unmanaged resources.
            if (disposing)
            {
                // Dispose managed resources
                if (_dataSet != null)
                {
                    _dataSet.Dispose();
                }
            }

            // Note that this is not thread safe.
            // Another thread could start disposing the object
            // after the managed resources are disposed,
            // but before the disposed flag is set to true.
            // If thread safety is necessary, it must be
            // implemented by the client.
            isDisposed = true;
        }

        /// <summary>
        /// The finalizer disposes the data set again, even after Dispose(true) has already run.
        /// </summary>
        ~SplitMergeAssociationManager()
        { 
            _dataSet.Dispose();
        }
    }
}

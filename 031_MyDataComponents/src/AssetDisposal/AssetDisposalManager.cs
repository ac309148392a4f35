/*
 * Records asset disposals in the database, checks and fetches them, and keeps a per-instance cache
 * of disposal rows. The static methods each open their own DisposedAssetDataSet from
 * DatabaseService.TEMPHACK, validate through the static AssetDisposalValidationService when one is
 * set, and return a ValidationResults for each asset instead of throwing. Instance methods share
 * one data set, _ds, created and initialised in the constructor. LoadAll or LoadData fill _ds,
 * after which GetDisposedAssetRecord and ReviveDisposedAsset read from or change those rows.
 * Disposing the manager disposes _ds.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Cysalix.Data.Database;
using log4net;
using MyData.Components.AssetDisposal.Data;
using MyData.Components.Services;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Cysalix.Common.Util;

namespace MyData.Components.AssetDisposal
{
    /// <summary>
    /// Manages a collections of DisposedAsset's within a connection context.
    /// </summary>
    public class AssetDisposalManager : IAssetDisposalManager, IDisposable, IDBFactory
    {
        #region Private Fields

        private static readonly ILog Logger = LogManager.GetLogger(typeof(AssetDisposalManager));
        /// <summary>
        /// Instance data set shared by the load, lookup, revive and clear-cache methods; it is
        /// owned by this manager and released in Dispose(true).
        /// </summary>
        private readonly DisposedAssetDataSet _ds;
        public IDatabaseService DatabaseService { get; set; }
        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AssetDisposalManager"/> class.
        /// </summary>
        /// <param name="databaseService">The object that provides access to the underlying MyData database</param>
        public AssetDisposalManager(IDatabaseService databaseService)
        {
            DatabaseService = databaseService;
            // The data set receives the injected service, unlike the static methods, which build
            // their own data sets from DatabaseService.TEMPHACK.
            _ds = new DisposedAssetDataSet(databaseService);
            _ds.InitDataSet();
        }

        #endregion Constructors

        #region Util functions
        public static ValidationResults DisposeAsset(DisposedAsset disposedAsset, DbConnection connection = null)
        {
            // The single asset is both the only input and the lookup key, so the indexer finds the
            // entry that DisposeAssets added for that same reference.
            return DisposeAssets(new[] {disposedAsset}, connection)[disposedAsset];
        }

        public static ValidationResults DisposeAsset(DisposedAssetWrapper disposedAssetWrapper, DbConnection connection = null)
        {
            // Failed validation returns before any conversion or database work happens; when it
            // passes, DisposeAssets validates the converted asset again.
            var validationResults = ValidDisposedAsset(disposedAssetWrapper, connection);
            if (validationResults.Any())
            {
                return validationResults;
            }

            var disposedAsset = ConvertDisposedAsset(disposedAssetWrapper);

            var results = DisposeAssets(new[] { disposedAsset }, connection);
            return results[disposedAsset];
        }

        /// <summary>
        /// Static and shared by all callers; while it is null, every asset passes with empty
        /// results and is sent on to the data set.
        /// </summary>
        public static IAssetDisposalValidationService AssetDisposalValidationService { get; set; }

        private static ValidationResults ValidDisposedAsset(DisposedAssetWrapper disposedAssetWrapper, DbConnection connection = null)
        {            
            // A null wrapper yields empty, valid results here, because the validation service is
            // never called for it.
            if (disposedAssetWrapper == null)
            {
                return new ValidationResults();
            }

            if (AssetDisposalValidationService != null)
            {
                return AssetDisposalValidationService.Validate(disposedAssetWrapper, connection);
            }

            return new ValidationResults();
        }
        
        private static DisposedAsset ConvertDisposedAsset(DisposedAssetWrapper disposedAssetWrapper)
        {
            // Only these fields are copied, so any other wrapper state is dropped before the asset
            // is saved.
            var disposedAsset = new DisposedAsset(disposedAssetWrapper.Username, disposedAssetWrapper.ParentName, disposedAssetWrapper.ParentUniqueId);
            disposedAsset.Buyer = disposedAssetWrapper.Buyer;
            disposedAsset.Comments = disposedAssetWrapper.Comments;
            disposedAsset.DisposalDate = disposedAssetWrapper.DisposalDate;
            disposedAsset.SellValue = disposedAssetWrapper.SellValue;
            return disposedAsset;
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Returns one ValidationResults per input asset: an asset is valid only if it passed
        /// validation and the update reported no conflict for it. A null sequence throws from Any,
        /// and the sequence is enumerated more than once.
        /// </summary>
        public static Dictionary<DisposedAsset, ValidationResults> DisposeAssets(
            IEnumerable<DisposedAsset> disposedAssets,
            DbConnection connection = null)
        {
            var results = new Dictionary<DisposedAsset, ValidationResults>();
            if (!disposedAssets.Any())
            {
                return results;
            }

            foreach (var disposedAsset in disposedAssets)
            {
                // Every asset starts with empty, valid results. This runs outside the try, so a
                // repeated asset makes Add throw to the caller.
                results.Add(disposedAsset, new ValidationResults());
            }

            try
            {
                using (var ds = new DisposedAssetDataSet(Cysalix.Data.Database.DatabaseService.TEMPHACK))
                {
                    ds.InitDataSet();

                    foreach (var disposedAsset in disposedAssets)
                    {
                        if (AssetDisposalValidationService != null)
                        {
                            var validationResults = AssetDisposalValidationService.Validate(new DisposedAssetWrapper(disposedAsset), connection);
                            results[disposedAsset] = validationResults;
                        }
                        // Only valid assets are added to the data set; invalid ones keep their
                        // validation messages and are not written.
                        if (results[disposedAsset].IsValid)
                        {
                            ds.DisposedAssets.AddDisposedAsset(disposedAsset, connection);
                        }
                    }

                    // UpdateDataSet hands back the rows it treats as already disposed; each is
                    // matched back to an input asset by ParentName and ParentId.
                    var rows = ds.UpdateDataSet(connection);
                    if (rows != null && rows.Any())
                    {
                        foreach (var row in rows)
                        {
                            var parentUniqueId = row.GetPropertyValue<int>("ParentId");
                            var parentName = row.GetPropertyValue<string>("ParentName");
                            // FirstOrDefault on the dictionary gives a default pair with a null
                            // Key when nothing matches, so the warning is still logged but no
                            // result is changed.
                            var failingAsset = results.FirstOrDefault(r => r.Key.ParentName == parentName && r.Key.ParentUniqueId == parentUniqueId);
                            var message = string.Format("DisposeAssets(): Asset '{0}' in asset category '{1}' is already disposed", parentUniqueId, parentName);

                            Logger.Warn(message);
                            if (failingAsset.Key != null)
                            {
                                // Adding a result makes IsValid false for that asset, even though
                                // its other rows may already have been written.
                                results[failingAsset.Key].AddResult(new ValidationResult(message, "", "", "", null));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                var message = string.Format("DisposeAssets(): Exception occurred. Message: {0}", ex.Message);
                Logger.Warn(message);
                var validation = new ValidationResults();
                validation.AddResult(new ValidationResult(message, "", "", "", null));
                // On any exception, every asset, including ones that were valid, is given the same
                // shared ValidationResults instance that holds the exception message.
                results.Keys.ToList().ForEach(da => results[da] = validation);
            }

            return results;
        }

        /// <summary>
        /// Queries through a fresh data set on each call and does not read or change this class's
        /// cached _ds.
        /// </summary>
        public static bool IsAssetDisposed(
            string assetCategory, 
            int uniqueId, 
            DbConnection connection = null)
        {
            using (var ds = new DisposedAssetDataSet(Cysalix.Data.Database.DatabaseService.TEMPHACK))
            {
                ds.InitDataSet();
                return ds.DisposedAssets.RowExistInDB(assetCategory, uniqueId, connection);
            }
        }

        public static DisposedAsset GetDisposedAsset(
            string assetCategory, 
            int uniqueId, 
            DbConnection connection = null)
        {
            using (var ds = new DisposedAssetDataSet(Cysalix.Data.Database.DatabaseService.TEMPHACK))
            {
                ds.InitDataSet();
                // The returned record comes from a data set that is disposed as the using block
                // ends.
                return ds.DisposedAssets.GetDataRecord(assetCategory, uniqueId, connection);
            }
        }

        /// <summary>
        /// Remove any records that exist in the AssetDisposal table.
        /// </summary>
        /// <param name="assetCategory">The DisposedAsset's Parent asset category.</param>
        /// <param name="uniqueId">The DisposedAsset's Parent asset id.</param>
        /// <param name="connection">The database connection.</param>
        /// <returns>True if the record was deleted; false otherwise.</returns>
        public bool ReviveDisposedAsset(
            string assetCategory, 
            int uniqueId, 
            DbConnection connection = null)
        {
            // Looks for the row in the instance data set _ds, which LoadAll or LoadData fill. It
            // returns false without touching the database when no row is found there.
            var assetDisposalRow = _ds.DisposedAssets.FindRow(assetCategory, uniqueId);

            if (assetDisposalRow == null)
            {
                return false;
            }

            // Delete only marks the row; UpdateDataTable then sends that deletion to the database
            // using the given connection.
            assetDisposalRow.Delete();

            _ds.DisposedAssets.UpdateDataTable(connection);

            return true;
        }

        /// <summary>
        /// Load all asset disposals.
        /// </summary>
        /// <param name="connection">The database connection.</param>
        public void LoadAll(DbConnection connection = null)
        {
            // Fills the instance cache that GetDisposedAssetRecord and ReviveDisposedAsset read.
            _ds.FillDataSet(connection);
        }

        /// <summary>
        /// Load data for the disposed asset data cache.
        /// </summary>
        /// <param name="categories">Categories to load into the cache</param>
        /// <param name="connection">The database connection.</param>
        public void LoadData(string[] categories, DbConnection connection = null)
        {
            // An empty array returns without filling the cache; a null array throws on Length.
            if (categories.Length == 0)
            {
                return;
            }
            _ds.FillDataSet(categories, connection);
        }

        /// <summary>
        /// returns the cached disposed asset without any extra queries.
        /// </summary>
        /// <param name="parentName">Related camelized typename of the asset.</param>
        /// <param name="parentId">Id of the asset.</param>
        /// <returns>DisposedAsset Record.</returns>
        public DisposedAsset GetDisposedAssetRecord(string parentName, int parentId)
        {
            var disposedAssetRecord =  _ds.DisposedAssets.FindRow(parentName, parentId);
            // Returns null when the row is not in the cache, even if the asset is disposed in the
            // database.
            return disposedAssetRecord != null ? disposedAssetRecord.ToDisposedAsset() : null;
        }

        #endregion Public Methods

        #region IDisposable Members

        public void ClearCache()
        {
            // Clears rows cached in _ds, so later lookups return null until LoadAll or LoadData
            // runs again.
            _ds.ClearCache();
        }

        /// <summary>
        /// True if this object has been disposed.
        /// </summary>
        public bool IsDisposed
        {
            get { return isDisposed; }
        }

        /// <summary>
        /// Dispose this object, calls <see cref="IDisposable.Dispose"/>.
        /// This causes actual class cleanup to occur.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // GC.SuppressFinalize is not called, so the finalizer still runs later; Dispose(false)
            // then returns early because isDisposed is already true.
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Dispose of this component.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        public virtual void Dispose(bool disposing)
        {
            if (IsDisposed)
                return;

            // Only an explicit Dispose releases _ds; the finalizer path passes false and leaves
            // managed objects alone.
            if (disposing && _ds != null)
                _ds.Dispose();

            isDisposed = true;
        }

        /// <summary>
        /// Class destructor, or finalizer, calls <see cref="Dispose(bool)"/>
        /// </summary>
        ~AssetDisposalManager()
        {
            Dispose(false);
        }

        #endregion IDisposable Members
        /// <summary>
        /// Set once by Dispose(bool) so that repeated calls do no further work.
        /// </summary>
        private bool isDisposed;
    }
}

/*
 * Normalises the time part of every disposal date in the disposed-assets table so the dates line
 * up for AFR reporting. Execute loads all disposed assets, and separately the sub-asset
 * association rows of type 1 or 2. Each association lookup and table fill opens its own connection
 * from the database service. Each disposed asset linked to such an association has its date moved
 * to the start of its day; every other one is moved to the end of its day. The edited table is
 * then written back over the connection the patch runner passes in.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using log4net;
using MyData.Components.AssetDisposal.Data;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Patch;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod;
using MyData.Metadata;

namespace MyData.Admin.AutoPatches.Patches
{
    /// <summary>
    /// Runs as a SqlPatch. The runner supplies the connection used for the final write and reads
    /// the boolean result.
    /// </summary>
    public class UpdateDisposedAssetsDisposedDateForAFR : SqlPatch
    {
        private readonly IDatabaseService _databaseService;
        private readonly ICysalixDataTableHelperCreator _cysalixDataTableHelperCreator;
        private readonly IAssetRegisterService _assetRegisterService;


        /// <summary>
        /// The ID is a fixed constant, so the patch is recognised as the same patch on every run.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("67647E55-8EC2-4211-BFB8-10DEECF628FD");}
        }

        public override string Description
        {
            get { return "Update disposed assets disposed date for reporting in AFR."; }
        }

        /// <summary>
        /// The logger is only used to record the exception that makes Execute return false.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(UpdateDisposedAssetsDisposedDateForAFR));

        /// <summary>
        /// Uses the default helper creator for the final write-back. The other constructor lets a
        /// caller supply its own creator.
        /// </summary>
        public UpdateDisposedAssetsDisposedDateForAFR(IAssetRegisterService assetRegisterService, IDatabaseService databaseService)
            : this(assetRegisterService, databaseService, CysalixDataTableHelper.DefaultCreator.Instance) { }

        public UpdateDisposedAssetsDisposedDateForAFR(IAssetRegisterService assetRegisterService, IDatabaseService databaseService, ICysalixDataTableHelperCreator cysalixDataTableHelperCreator)
        {
            _databaseService = databaseService;
            _cysalixDataTableHelperCreator = cysalixDataTableHelperCreator;
            _assetRegisterService = assetRegisterService;
        }

        public override bool Execute(DbConnection connection)
        {
            DataTable disposedAssetsDataTable = null;
            DataTable assetsAssociatedBySplitDataTable = null;
            try
            {
                if (FinancialYearHelper.Instance.CurrentStartDate == DateTime.MinValue)
                {
                    //Since we are just running this on startup, it may not have been run yet, when components that use it get used... (i.e. Patches/future GIS functionality that interrogates overdue maintenence/life expiry)
                    FinancialYearHelper.Instance = new FinancialYearHelper(_databaseService);
                }

                // Both tables are filled before any row is edited. Every disposed row is then
                // checked against the full set of association rows.
                disposedAssetsDataTable = GetDisposedAssets();
                assetsAssociatedBySplitDataTable = GetSplitMergeAssets();

                foreach (DataRow disposedAsset in disposedAssetsDataTable.Rows)
                {
                    // The disposed row's parentName and parentID are matched against the
                    // association rows. disposalDate is the value rewritten below.
                    string disposedParentName = disposedAsset.GetPropertyValue<string>("parentName");
                    int disposedUniqueID = disposedAsset.GetPropertyValue<int>("parentID");
                    var disposedDate = disposedAsset.GetPropertyValue<DateTime>("disposalDate");

                    // Each Select wraps the previous anonymous object. That is why
                    // a.a.a.a.subassetParentName reaches the first projection and
                    // a.associationType the last. A row matches when its parentName equals the
                    // disposed asset's, and the disposed parentID equals either its parentUniqueID
                    // or its childUniqueID, with type 1 or 2. Any single match is enough to mark
                    // the asset as split.
                    bool isSplit = assetsAssociatedBySplitDataTable.Rows.Cast<DataRow>().Select(subAssetRow => new
                    {
                        subAssetRow,
                        subassetParentName = subAssetRow.GetPropertyValue<string>("parentName"),
                    })
                    .Select(a => new
                    {
                        a,
                        subassetUniqueIDForSplit = a.subAssetRow.GetPropertyValue<int>("parentUniqueID"),
                    })
                    .Select(a => new
                    {
                        a,
                        subassetUniqueIDForMerge = a.a.subAssetRow.GetPropertyValue<int>("childUniqueID"),
                    })
                    .Select(a => new
                    {
                        a,
                        associationType = a.a.a.subAssetRow.GetPropertyValue<int>("type"),
                    })
                    .Where(a =>
                        disposedParentName.Equals(a.a.a.a.subassetParentName)
                        && (disposedUniqueID.Equals(a.a.a.subassetUniqueIDForSplit) || disposedUniqueID.Equals(a.a.subassetUniqueIDForMerge))
                        && (a.associationType == 1 || a.associationType == 2)
                    )
                    .Select(a=>a.a.a.a.subassetParentName)
                    .Any();

                    // Note: Addign sig figures, as when searching on the actual origninal date, and the refresh of the search results (data view)
                    // returns 0 rows (due to the in-memory date item being set to the milliseconds (even not including the decimals that aren't displayed (single precsion point)
                    // being different from the origial item due to it being case to a datetime (if previous validation caught this, then it wouldn't be the issue... but .NET algorithm based defaults are kind of whacky.
                    if (isSplit)
                    {
                        // For example, a linked asset disposed at 14:22 gets 00:00 on the same
                        // day. Taking .Date first drops the original time before ToStartofDay is
                        // applied.
                        disposedDate = disposedDate.Date.ToStartofDay();
                    }
                    else
                    {
                        // For example, an unlinked asset disposed at 14:22 is moved by
                        // ToEndOfDay997Milliseconds to the end of that same day.
                        disposedDate = disposedDate.Date.ToEndOfDay997Milliseconds();
                    }
                    // Only the in-memory row changes here. Nothing reaches the database until the
                    // helper update below.
                    disposedAsset.SetPropertyValue("disposalDate", disposedDate);
                }

                // Only columns accepted by DataMetadata.IsPersistantColumn are handed to the
                // helper. The update runs on the runner's connection, not the service's.
                using (var cysalixDataTableHelper = _cysalixDataTableHelperCreator.CreateDataTableHelper(
                    disposedAssetsDataTable,
                    DataMetadata.IsPersistantColumn,
                    _databaseService
                    ))
                {
                    cysalixDataTableHelper.UpdateDataTable(
                        connection,
                        false);
                }
                return true;
            }
            catch (Exception exception)
            {
                // Any failure, including one from either fill or from the update, is logged and
                // reported as false rather than thrown.
                Logger.Error("Unable to execute the patch", exception);
                return false;
            }
            finally
            {
                // Both tables are disposed whether the patch succeeds or fails. Each is checked
                // for null because a fill may have thrown before assignment.
                if (disposedAssetsDataTable != null)
                {
                    disposedAssetsDataTable.Dispose();
                }
                if (assetsAssociatedBySplitDataTable != null)
                {
                    assetsAssociatedBySplitDataTable.Dispose();
                }
            }
        }

        private DataTable GetSplitMergeAssets()
        {
            using (var subassetsDataTable = new AssetAssociationDataSet.SubAssetsDataTable())
            {
                var cysalixDataTableHelper = new CysalixDataTableHelper(subassetsDataTable, _databaseService);
                // The SQL fragment restricts the fill to association types 1 and 2, the same types
                // the match in Execute accepts.
                WherePackage whereFragment = new WherePackage(
                    string.Format("[type] in (1,2)")
                );
                // The connection is created, opened and disposed here, independent of the
                // connection Execute receives.
                using (var dbConnection = _databaseService.CreateConnection())
                {
                    dbConnection.Open();
                    cysalixDataTableHelper.FillDataTable(whereFragment, dbConnection);
                }

                return subassetsDataTable;
            }
        }

        private DataTable GetDisposedAssets()
        {
            using (var disposedAssetsDataTable = new DisposedAssetDataSet.DisposedAssetsDataTable())
            {
                var cysalixDataTableHelper = new CysalixDataTableHelper(disposedAssetsDataTable, _databaseService);
                using (var dbConnection = _databaseService.CreateConnection())
                {
                    dbConnection.Open();
                    // No where package is passed, so unlike GetSplitMergeAssets this fill adds no
                    // filter of its own.
                    cysalixDataTableHelper.FillDataTable((WherePackage)null, dbConnection);
                }

                return disposedAssetsDataTable;
            }
        }
    }
}

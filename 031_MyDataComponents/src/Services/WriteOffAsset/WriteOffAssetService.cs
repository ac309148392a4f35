/*
 * Records disposals against an asset's taxation rows and can undo them. Every operation follows
 * the same path. It looks up the disposed asset's category, builds a DataTable from that
 * category's "Taxation" metadata and fills it through the table helper. The filter matches the
 * asset's parent name and parent ID and checks whether writeOffDate is set. It then edits the rows
 * and saves them on the optionally supplied connection. WriteOff stamps a write-off date and sale
 * proceeds on rows that have no write-off date yet. RevertWriteOff clears both fields on rows that
 * have one, and HaveWrittenOff reports whether any asset still has rows left to write off.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Cysalix.Data.Database;
using Cysalix.Common.Util;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister;
using MyData.Components.ValuationPeriod;
using MyData.Metadata;
using MyData.Util;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace MyData.Components.Services.WriteOffAsset
{
    public class WriteOffAssetService : IWriteOffAssetService
    {
        private IDatabaseService databaseService;
        private IAssetRegisterService assetRegisterService;

        public WriteOffAssetService(IDatabaseService databaseService, IAssetRegisterService assetRegisterService)
        {
            this.databaseService = databaseService;
            this.assetRegisterService = assetRegisterService;
        }

        [SilenceLogger]
        public bool HaveWrittenOff(IEnumerable<DisposedAsset> disposedAssets, DbConnection connection = null)
        {
            foreach (DisposedAsset disposedAsset in disposedAssets)
            {
                WherePackage wherePackage = GetQuery(disposedAsset);
                var foundAsset = assetRegisterService.GetAssetCategoryByIdentifier(disposedAsset.ParentName);
                IDataMetadata disposedAssetMetadata = foundAsset.GetMDListMetadata("Taxation").DataMetadata;
                using (var dataTable = disposedAssetMetadata.ToDataTable())
                using (var assetItemTableHelper = new CysalixDataTableHelper(dataTable, DataMetadata.IsPersistantColumn, databaseService))
                {
                    assetItemTableHelper.FillDataTable(wherePackage, connection);
                    var cysalixRows = assetItemTableHelper.DataTable.Rows;
                    if (cysalixRows.Count != 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        [SilenceLogger]
        public WriteOffResult WriteOff(IEnumerable<DisposedAsset> disposedAssets, DbConnection connection = null)
        {
            var writtenOffDisposedAssets = new List<DisposedAsset>();
            var unWrittenOffDisposedAssets = new List<UnWrittenOffDisposedAsset>();

            foreach (var disposedAsset in disposedAssets)
            {
                // The disposal date is cut to the start of its day, so the effective-date
                // comparison below ignores any time part.
                var writeOffDate = DateTimeHelper.ToStartofDay(disposedAsset.DisposalDate);
                var saleProceed = disposedAsset.SellValue;
                // The checks run in order (missing date as DateTime.MinValue, date after now,
                // outside the financial year), and only the first failure is reported. A date
                // later today passes the future check once it is cut to midnight.
                var errorMessage =
                    writeOffDate == DateTime.MinValue ?
                        "'Write Off Date' is not provided" :
                        writeOffDate > DateTime.Now ?
                            "'Write Off Date' cannot be in future date" :
                            !FinancialYearHelper.Instance.WithInFinancialYear(writeOffDate) ?
                                string.Format("'Write Off Date' must be within financial year") :
                                string.Empty;
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    unWrittenOffDisposedAssets.Add(GetUnWrittenOffDisposedAsset(errorMessage, disposedAsset));
                }
                else
                {
                    // Only rows not yet written off are loaded, so a repeated call does not
                    // overwrite dates already stored.
                    WherePackage wherePackage = GetQuery(disposedAsset);
                    var foundAsset = assetRegisterService.GetAssetCategoryByIdentifier(disposedAsset.ParentName);
                    IDataMetadata disposedAssetMetadata = foundAsset.GetMDListMetadata("Taxation").DataMetadata;
                    using (var dataTable = disposedAssetMetadata.ToDataTable())
                    using (var assetItemTableHelper = new CysalixDataTableHelper(dataTable, DataMetadata.IsPersistantColumn, databaseService))
                    {
                        assetItemTableHelper.FillDataTable(wherePackage, connection);
                        var cysalixRows = assetItemTableHelper.DataTable.Rows;
                        bool hasError = false;
                        // Rows with no effective date are stamped without a check. The first row
                        // whose effective date is later than the write-off date records one
                        // failure for the asset and stops the loop.
                        foreach (DataRow row in cysalixRows)
                        {
                            DateTime? effectiveDate = row.Field<DateTime?>("effectiveDate");
                            if (effectiveDate.HasValue)
                            {
                                if (effectiveDate > writeOffDate)
                                {
                                    unWrittenOffDisposedAssets.Add(GetUnWrittenOffDisposedAsset("'Write Off Date' must be later than or equal to effective date", disposedAsset));
                                    hasError = true;
                                    break;
                                }
                            }
                            // Rows edited before a failing row stay changed only in the in-memory
                            // table, which is disposed without being saved.
                            row.BeginEdit();
                            row.SetField<DateTime>("writeOffDate", writeOffDate);
                            row.SetField<double>("saleProceeds", saleProceed);
                            row.EndEdit();
                        }

                        // An asset with no matching rows still counts as written off, because
                        // hasError stays false and the empty table is saved.
                        if (!hasError)
                        {
                            writtenOffDisposedAssets.Add(disposedAsset);
                            assetItemTableHelper.UpdateDataTable(connection, true);
                        }
                    }
                }
            }

            return new WriteOffResult(writtenOffDisposedAssets, unWrittenOffDisposedAssets);
        }

        [SilenceLogger]
        public void RevertWriteOff(IEnumerable<DisposedAsset> disposedAssets, DbConnection connection = null)
        {
            foreach (DisposedAsset disposedAsset in disposedAssets)
            {
                // Selects only rows that already carry a write-off date, the reverse of the filter
                // WriteOff uses.
                WherePackage wherePackage = GetWrittenOffQuery(disposedAsset);
                var foundAsset = assetRegisterService.GetAssetCategoryByIdentifier(disposedAsset.ParentName);
                IDataMetadata disposedAssetMetadata = foundAsset.GetMDListMetadata("Taxation").DataMetadata;
                using (var dataTable = disposedAssetMetadata.ToDataTable())
                using (var assetItemTableHelper = new CysalixDataTableHelper(dataTable, DataMetadata.IsPersistantColumn, databaseService))
                {
                    assetItemTableHelper.FillDataTable(wherePackage, connection);
                    var cysalixRows = assetItemTableHelper.DataTable.Rows;
                    //This implementation is based on assumption that Write Off assets are less in number
                    foreach (DataRow data in cysalixRows)
                    {
                        data.BeginEdit();
                        // Both fields go back to DBNull, which returns the rows to the state that
                        // GetQuery and HaveWrittenOff treat as not written off.
                        data.SetField<DBNull>("writeOffDate", DBNull.Value);
                        data.SetField<DBNull>("saleProceeds", DBNull.Value);
                        data.EndEdit();
                    }
                    // Saved for every asset, even when no rows matched.
                    assetItemTableHelper.UpdateDataTable(connection, true);
                }
            }
        }

        private WherePackage GetQuery(DisposedAsset disposedAsset)
        {
            // Column names are placed into the bracketed SQL text, and the asset values go in as
            // parameters whose names must match the @ placeholders. The only difference from
            // GetWrittenOffQuery is IS NULL against IS NOT NULL on writeOffDate.
            const string condition = " [{0}] = @assetCategory and [{1}] = @internalId and [{2}] is NULL";
            string str = string.Format(condition,
                                  "parentName",
                                  "parentID",
                                  "writeOffDate");

            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("@assetCategory", disposedAsset.ParentName);
            parameters.Add("@internalId", disposedAsset.ParentUniqueId);
            return new WherePackage(str, parameters);
        }

        private static WherePackage GetWrittenOffQuery(DisposedAsset disposedAsset)
        {
            const string condition = " [{0}] = @assetCategory and [{1}] = @internalId and [{2}] is NOT NULL";
            string str = string.Format(condition,
                                  "parentName",
                                  "parentID",
                                  "writeOffDate");

            Dictionary<string, object> parameters = new Dictionary<string, object>
                                        {
                                            {"@assetCategory", disposedAsset.ParentName},
                                            {"@internalId", disposedAsset.ParentUniqueId}
                                        };
            return new WherePackage(str, parameters);
        }

        private UnWrittenOffDisposedAsset GetUnWrittenOffDisposedAsset(string message, DisposedAsset disposedAsset)
        {
            // Wraps a single message in a ValidationResults so that a failed asset carries its
            // reason in the same shape as other validation output.
            var validationResult = new ValidationResult(message, string.Empty, "Taxataion", string.Empty, null);
            var validationResults = new ValidationResults();
            validationResults.AddResult(validationResult);
            var fpWrittenOffDisposedAsset = new UnWrittenOffDisposedAsset(disposedAsset, validationResults);
            return fpWrittenOffDisposedAsset;
        }
    }
    /// <summary>
    /// Pairs the assets that were written off with those rejected and their reasons. The properties
    /// have private setters, so the result cannot be pointed at other sequences once built.
    /// </summary>
    public class WriteOffResult
    {
        public WriteOffResult(IEnumerable<DisposedAsset> writtenOffDisposedAssets , IEnumerable<UnWrittenOffDisposedAsset> unWrittenOffDisposedAssets)
        {
            WrittenOffDisposedAssets = writtenOffDisposedAssets;
            UnWrittenOffDisposedAssets = unWrittenOffDisposedAssets;
        }

        /// <summary>
        /// Gives a result with two empty lists, so callers can enumerate both without null checks.
        /// </summary>
        public WriteOffResult()
        {
            WrittenOffDisposedAssets = new List<DisposedAsset>();
            UnWrittenOffDisposedAssets = new List<UnWrittenOffDisposedAsset>();
        }
        public IEnumerable<DisposedAsset> WrittenOffDisposedAssets { get; private set; }
        public IEnumerable<UnWrittenOffDisposedAsset> UnWrittenOffDisposedAssets { get; private set; }
    }
}

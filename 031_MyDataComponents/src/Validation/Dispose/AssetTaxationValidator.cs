/*
 * Prevents an asset from being disposed or deleted while it still has taxation records with no
 * write-off date. The wrapper overload takes the parent name and id and passes them to the
 * string/int overload. That overload builds a table from the category's "Taxation" list metadata,
 * fills it through the helper with a parameterized filter, and counts the rows. Any count above
 * zero produces one validation result; otherwise the results are empty.
 */
#region

using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using Cysalix.Data.Database;

using MyData.Components.AssetDisposal.Data;
using MyData.Components.Services;
using MyData.Metadata;

using ValidationResult = Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult;
using ValidationResults = Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults;
using Validator = Microsoft.Practices.EnterpriseLibrary.Validation.Validator;

#endregion

namespace MyData.Components.Validation.Dispose
{
    public class AssetTaxationValidator : IDisposeAssetValidator, IDeleteAssetValidator, IDBFactory
    {
        #region Constructors and Destructors

        public AssetTaxationValidator(IAssetRegisterService assetRegisterService, IDatabaseService databaseService)
        {
            _assetRegisterService = assetRegisterService;
            DatabaseService = databaseService;
        }

        #endregion

        #region Fields

        private readonly IAssetRegisterService _assetRegisterService;

        #endregion

        #region Properties

        public IDatabaseService DatabaseService { get; set; }

        #endregion

        #region Public Methods

        public ValidationResults Validate(DisposedAssetWrapper disposedAsset, DbConnection connection = null)
        {
            // A null wrapper returns empty results, so the asset counts as valid.
            if (disposedAsset == null) return new ValidationResults();
            return Validate(disposedAsset.ParentName, disposedAsset.ParentUniqueId, connection);
        }

        public ValidationResults Validate(string assetCategory, int internalId, DbConnection connection = null)
        {
            var results = new ValidationResults();
            var assesstable = 0;

            // Only the bracketed column names are formatted into the text; the values are bound
            // through the @assetCategory and @internalId parameters in searchArgs.
            var where = string.Format(" [{0}] = @assetCategory and [{1}] = @internalId and [{2}] is NULL",
                                      "parentName",
                                      "parentID",
                                      "writeOffDate");

            var searchArgs = new Dictionary<string, object> { { "@assetCategory", assetCategory }, { "@internalId", internalId } };
            var package = new WherePackage(where, searchArgs);
            var category = _assetRegisterService.GetAssetCategoryByIdentifier(assetCategory);
            // The "Taxation" metadata defines the table's columns, and IsPersistantColumn selects
            // which columns the helper treats as persisted.
            IDataMetadata metadata = category.GetMDListMetadata("Taxation").DataMetadata;
            using (DataTable assetDataTable = metadata.ToDataTable())
            {
                using (var adh = new CysalixDataTableHelper(assetDataTable, DataMetadata.IsPersistantColumn, DatabaseService))
                {
                    // The connection may be null by default and is handed to the helper unchanged.
                    adh.FillDataTable(package, connection);
                    assesstable = adh.DataTable.Rows.Count;
                }
            }

            // Two matching rows give one result reading "Asset has 2 Depreciation Schedule(s)
            // without Write Off", not one result per row.
            if (assesstable > 0)
            {
                var message = string.Format("Asset has {0} Depreciation Schedule(s) without Write Off", assesstable);
                results.AddResult(new ValidationResult(message, "", "Taxataion", "", null));
            }

            return results;
        }

        #endregion
    }
}

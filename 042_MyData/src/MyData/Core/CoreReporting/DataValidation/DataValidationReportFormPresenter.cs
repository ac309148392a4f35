/*
 * Validates the asset data of a set of categories and collects the errors as rows for a bound
 * view. ValidateData opens one connection and builds the validators once around a shared
 * AssetDisposalManager. For each category it loads that category's disposal data, reads the rows
 * in batches of MAX_RECORDS_BATCH and hands each batch to DataErrorGenerator. Errors are flattened
 * into BindingObject rows in Results, which is cleared at the start of each run. Category events
 * are raised before and after each category, and the generator's row events are passed on with the
 * presenter as sender.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Component;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod;
using MyData.Core.CoreReporting.DataValidation.Validators;
using MyData.Metadata;

namespace MyData.Core.CoreReporting.DataValidation
{
    public class DataValidationReportFormPresenter
    {
        /// <summary>
        /// Row count requested from GetSpecificRows for each batch in ValidateData.
        /// </summary>
        private const int MAX_RECORDS_BATCH = 20000;
        private readonly IEnumerable<IAssetCategoryMetadata> _assetCategories;
        private readonly IAssetNavigationService _navigationService;
        private readonly IDatabaseService _databaseService;
        private readonly BindingList<BindingObject> _results;
        private ISplitMergeAssociationManager _splitMergeAssociationManager;
        private IArchiveHelperFactory _archiveHelperFactory;

        public event EventHandler<EventArgs<IAssetCategoryMetadata>> CategoryValidating;
        public event EventHandler<EventArgs<IAssetCategoryMetadata>> CategoryValidated;
        public event EventHandler<DataErrorGenerator.RowValidateEventArgs> RowValidating;
        public event EventHandler<DataErrorGenerator.RowValidateEventArgs> RowValidated;

        public DataValidationReportFormPresenter(IEnumerable<IAssetCategoryMetadata> assetCategories, IAssetNavigationService navigationService, IDatabaseService databaseService)
        {
            _assetCategories = assetCategories;
            _navigationService = navigationService;
            _databaseService = databaseService;
            _results = new BindingList<BindingObject>();
        }

        /// <summary>
        /// The getter builds the manager and calls RefreshData only on first access; an instance
        /// given through the setter is used as is, without a refresh. getValidators reads this
        /// property, so the first ValidateData triggers the load.
        /// </summary>
        public ISplitMergeAssociationManager SplitMergeAssociationManager
        {
            get
            {
                if (_splitMergeAssociationManager == null)
                {
                    _splitMergeAssociationManager = new SplitMergeAssociationManager(_databaseService);
                    _splitMergeAssociationManager.RefreshData();
                }
                return _splitMergeAssociationManager;
            }
            set
            {
                _splitMergeAssociationManager = value;
            }
        }

        public IArchiveHelperFactory ArchiveHelperFactory
        {
            // Created on first read unless one was set; getValidators passes the same instance to
            // every validator that takes one.
            get { return _archiveHelperFactory ?? (_archiveHelperFactory = new ArchiveHelperFactory()); }
            set { _archiveHelperFactory = value; }
        }

        public DateTime StatementDate { get; set; }
        /// <summary>
        /// The same list instance lasts for the presenter's lifetime; ValidateData clears and
        /// refills it rather than replacing it, so a view bound to it keeps its binding.
        /// </summary>
        public BindingList<BindingObject> Results { get { return _results; } }

        public void GotoAsset(string categoryIdentifier, string assetId)
        {
            _navigationService.GoToAsset(categoryIdentifier, assetId, null);
        }

        /// <summary>
        /// Sums the row counts of all categories; no categories gives 0.
        /// </summary>
        public int GetTotalAssetRowCount()
        {
            using (var connection = _databaseService.CreateConnection())
            {
                connection.Open();
                return _assetCategories.Sum(assetCategoryMetadata => GetRowCount(assetCategoryMetadata));
            }
        }

        public int GetRowCount(IAssetCategoryMetadata category)
        {
            return new AssetDatabaseRepository(category, _databaseService).GetRowCount(true);
        }

        public void ValidateData()
        {
            // Earlier results are dropped so each run shows only its own errors.
            Results.Clear();
            var generator = new DataErrorGenerator();
            // The generator's row events are raised again from this presenter with new event args,
            // so listeners subscribe here and not on the generator.
            generator.RowValidating += (sender, args) => fireRowValidating(args.AssetCategoryMetadata, args.DataRow);
            generator.RowValidated += (sender, args) => fireRowValidated(args.AssetCategoryMetadata, args.DataRow);
            using (DbConnection dbConn = _databaseService.CreateConnection())
            {
                dbConn.Open();
                using (var disposalManager = new AssetDisposalManager(_databaseService))
                {
                    // Built once per run and reused for all categories; the validators given
                    // disposalManager see whichever category it loaded last.
                    IEnumerable<IAssetDataReportingValidator> validators = getValidators(disposalManager);
                    foreach (IAssetCategoryMetadata assetCategory in _assetCategories)
                    {
                        // Offset of the next batch within the category, restarted at 0 for each
                        // category.
                        int currentRow = 0;
                        fireCategoryValidating(assetCategory);
                        disposalManager.LoadData(new[] { assetCategory.Identifier }, dbConn);
                        var repository = new AssetDatabaseRepository(assetCategory, _databaseService);
                        int totalRows = repository.GetRowCount(true, dbConn);

                        // Ceiling division: 45,000 rows give 2 full batches plus a remainder of
                        // 5,000, so 3 iterations. 40,000 rows give exactly 2, and 0 rows give
                        // none, yet the category events still fire.
                        int numOfIterations = (totalRows % MAX_RECORDS_BATCH > 0 ? totalRows / MAX_RECORDS_BATCH + 1 : totalRows / MAX_RECORDS_BATCH);
                        for (int i = 0; i < numOfIterations; i++)
                        {
                            using (DataTable dataSource = repository.GetSpecificRows(currentRow, MAX_RECORDS_BATCH, true, dbConn))
                            {
                                // The offset advances by the count the repository reports as
                                // fetched, not by the batch size, so a short final batch leaves it
                                // at the real end of the data read.
                                int rowsRead = repository.FetchedRecordCount;
                                var result = generator.Validate(dataSource.Rows.Cast<DataRow>(), assetCategory, StatementDate, validators);

                                // Only batches with at least one error add rows.
                                if (result.Results.Any())
                                    addError(result);
                                currentRow += rowsRead;
                            }
                        }
                        fireCategoryValidated(assetCategory);
                        // The disposal data of this category is dropped before the next one is
                        // loaded.
                        disposalManager.ClearCache();
                    }
                }
            }
        }

        private void fireRowValidating(IAssetCategoryMetadata metadata, DataRow row)
        {
            if (RowValidating != null)
            {
                RowValidating(this, new DataErrorGenerator.RowValidateEventArgs(metadata, row));
            }
        }

        private void fireRowValidated(IAssetCategoryMetadata metadata, DataRow row)
        {
            if (RowValidated != null)
            {
                RowValidated(this, new DataErrorGenerator.RowValidateEventArgs(metadata, row));
            }
        }

        private void fireCategoryValidating(IAssetCategoryMetadata assetCategory)
        {
            if (CategoryValidating != null)
            {
                CategoryValidating(this, new EventArgs<IAssetCategoryMetadata>(assetCategory));
            }
        }

        private void fireCategoryValidated(IAssetCategoryMetadata assetCategory)
        {
            if (CategoryValidated != null)
            {
                CategoryValidated(this, new EventArgs<IAssetCategoryMetadata>(assetCategory));
            }
        }

        /// <summary>
        /// Flattens the result: each entry's key becomes the asset id and each error in its value
        /// becomes one row. For example, two assets with 3 and 1 errors add 4 rows, all tagged with
        /// the category's display name and identifier.
        /// </summary>
        private void addError(DataErrorGenerator.ValidationResult result)
        {
            IEnumerable<BindingObject> validationResults = result.Results.SelectMany(validationResult => validationResult.Value, (validationResult, dataError) => new BindingObject(result.Category.UIMetadata.DisplayName, result.Category.Identifier, validationResult.Key, dataError.ErrorMessage, dataError.RelatedFields));
            foreach (var validationResult in validationResults)
            {
                Results.Add(validationResult);
            }
        }

        /// <summary>
        /// Builds the validator list in a fixed order. The disposal manager, the split/merge
        /// manager and the archive helper factory are shared, so every validator works on the same
        /// instances.
        /// </summary>
        private IEnumerable<IAssetDataReportingValidator> getValidators(IAssetDisposalManager disposalManager)
        {
            var validators = new List<IAssetDataReportingValidator>();
            validators.Add(new MissingOBValidator(disposalManager));

            validators.Add(new MetadataRulesValidator());

            validators.Add(new RevaluedAfterDisposedValidator(disposalManager));
            // The acquisition-row validator gets a single reason to ignore a row, built with the
            // same shared managers.
            var reasonToIgnoreSplitChild = new MissingAcqRowValidator_IgnoreSplitChildReason(
                SplitMergeAssociationManager, ArchiveHelperFactory, _databaseService, ValuationPeriodManager.Instance);
            validators.Add(new MissingAcquisitionRowValidator(ValuationPeriodManager.Instance, _databaseService,
                new IReasonsToIgnoreRow[] { reasonToIgnoreSplitChild }
                ));

            validators.Add(new MismatchDisposedAssetValidator(disposalManager));
            validators.Add(new SplitMergeValidator(disposalManager, SplitMergeAssociationManager, ArchiveHelperFactory, _databaseService));
            validators.Add(new DisposedAssetDateValidator(disposalManager, SplitMergeAssociationManager, ArchiveHelperFactory, _databaseService));

            return validators;
        }

        /// <summary>
        /// Read-only row of the results list: the constructor fixes all values and turns the
        /// related fields into text once, so reading Fields does no work.
        /// </summary>
        public class BindingObject
        {
            private readonly string assetId;
            private readonly string categoryDisplayName;
            private readonly string categoryIdentifier;
            private readonly string errorMessage;
            private readonly string fields;

            public BindingObject(string categoryDisplayName, string categoryIdentifier, string assetId, string errorMessage, IEnumerable<IFieldItem> relatedFields)
            {
                this.categoryDisplayName = categoryDisplayName;
                this.categoryIdentifier = categoryIdentifier;
                this.assetId = assetId;
                this.errorMessage = errorMessage;

                fields = convertToString(relatedFields);
            }

            public string Category
            {
                get { return categoryDisplayName; }
            }

            public string CategoryIdentifier
            {
                get { return categoryIdentifier; }
            }

            public string AssetId
            {
                get { return assetId; }
            }

            public string ErrorMessage
            {
                get { return errorMessage; }
            }

            public string Fields
            {
                get { return fields; }
            }

            /// <summary>
            /// Null or empty input gives "N/A". Otherwise the descriptions are joined with ", " and
            /// the trailing separator is removed, so fields described "Cost" and "Date" give "Cost,
            /// Date".
            /// </summary>
            private string convertToString(IEnumerable<IFieldItem> fieldItems)
            {
                if (fieldItems == null || !fieldItems.Any())
                {
                    return "N/A";
                }

                var builder = new StringBuilder();
                foreach (var fieldItem in fieldItems)
                {
                    builder.Append(fieldItem.Description + ", ");
                }
                if (builder.Length > 0)
                    builder.Remove(builder.Length - 2, 2);
                return builder.ToString();
            }
        }
    }
}

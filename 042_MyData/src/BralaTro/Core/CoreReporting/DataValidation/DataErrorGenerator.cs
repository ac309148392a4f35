/*
 * Runs a set of row validators over asset data grouped by asset category and collects their errors
 * per asset ID. The category-level Validate calls the per-category overload once for each category
 * and keeps only the categories that produced errors. For each row, the per-category overload
 * raises RowValidating, asks every validator for errors and records any it gets under the row's
 * asset ID. It then raises RowValidated.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Data;
using MyData.Metadata;

namespace MyData.Core.CoreReporting.DataValidation
{
    /// <summary>
    /// A single validation message plus the fields it concerns; RelatedFields is null when no
    /// fields were given.
    /// </summary>
    public class DataError
    {
        private readonly string errorMessage;
        private readonly IEnumerable<IFieldItem> relatedFields;

        public DataError(string errorMessage, IEnumerable<IFieldItem> relatedFields = null)
        {
            this.errorMessage = errorMessage;
            this.relatedFields = relatedFields;
        }
        public IEnumerable<IFieldItem> RelatedFields
        {
            get
            {
                return relatedFields;
            }
        }

        public string ErrorMessage
        {
            get
            {
                return errorMessage;
            }
        }
    }

    public class DataErrorGenerator
    {
        public class RowValidateEventArgs : EventArgs
        {
            public RowValidateEventArgs(IAssetCategoryMetadata assetCategoryMetadata, DataRow dataRow)
            {
                AssetCategoryMetadata = assetCategoryMetadata;
                DataRow = dataRow;
            }

            public IAssetCategoryMetadata AssetCategoryMetadata { get; private set; }

            public DataRow DataRow { get; private set; }
        }

        /// <summary>
        /// Holds the errors for one category, keyed by asset ID. Each value is the List created by
        /// AddErrors, which is what lets AddErrors cast it back and append to it.
        /// </summary>
        public class ValidationResult
        {
            private readonly IAssetCategoryMetadata category;

            private readonly Dictionary<string, IEnumerable<DataError>> results;

            public ValidationResult(IAssetCategoryMetadata category)
            {
                this.category = category;
                results = new Dictionary<string, IEnumerable<DataError>>();
            }

            public IAssetCategoryMetadata Category
            {
                get
                {
                    return category;
                }
            }

            public IEnumerable<KeyValuePair<string, IEnumerable<DataError>>> Results
            {
                get
                {
                    return results;
                }
            }

            /// <summary>
            /// Rows that share an asset ID share one entry, so errors from several validators, or
            /// from several rows with the same ID, collect in one list in the order they were
            /// added.
            /// </summary>
            public void AddErrors(DataRow assetRow, IEnumerable<DataError> errors)
            {
                string assetId = assetRow.GetAssetID();
                if (!results.ContainsKey(assetId))
                {
                    results.Add(assetId, new List<DataError>());
                }
                ((List<DataError>)results[assetId]).AddRange(errors);
            }
        }

        /// <summary>
        /// Each category key in assetData must be distinct, because adding a second result for the
        /// same key makes Dictionary.Add throw. A category whose rows all pass is left out, so an
        /// empty dictionary means no errors were found.
        /// </summary>
        public Dictionary<IAssetCategoryMetadata, ValidationResult> Validate(
            IEnumerable<KeyValuePair<IAssetCategoryMetadata, IEnumerable<DataRow>>> assetData, DateTime statementDate,
            IEnumerable<IAssetDataReportingValidator> validators)
        {
            Dictionary<IAssetCategoryMetadata, ValidationResult> invalidResults =
                new Dictionary<IAssetCategoryMetadata, ValidationResult>();
            foreach (KeyValuePair<IAssetCategoryMetadata, IEnumerable<DataRow>> assetCatToDataSet in assetData)
            {
                var results = Validate(assetCatToDataSet.Value, assetCatToDataSet.Key, statementDate, validators);

                if (results.Results.Any())
                {
                    invalidResults.Add(assetCatToDataSet.Key, results);
                }
            }
            return invalidResults;
        }

        public ValidationResult Validate(IEnumerable<DataRow> data, IAssetCategoryMetadata assetCategory,
                                         DateTime statementDate, IEnumerable<IAssetDataReportingValidator> validators)
        {
            ValidationResult result = new ValidationResult(assetCategory);
            // An empty row sequence gives a result with no entries, and no events are raised for
            // it.
            foreach (DataRow row in data)
            {
                fireRowValidating(assetCategory, row);

                //validate the data
                foreach (IAssetDataReportingValidator validator in validators)
                {
                    // Validators run in the order given. An empty error sequence is not recorded,
                    // so rows that pass every validator get no key in the result.
                    IEnumerable<DataError> errors = validator.Validate(row, assetCategory, statementDate);
                    //sort the errors out:
                    if (errors.Any())
                    {
                        result.AddErrors(row, errors);
                    }
                }
                fireRowValidated(assetCategory, row);
            }
            return result;
        }

        public event EventHandler<RowValidateEventArgs> RowValidating;
        public event EventHandler<RowValidateEventArgs> RowValidated;

        /// <summary>
        /// When no handler is attached nothing is raised; otherwise each handler receives the
        /// category and the row being validated.
        /// </summary>
        private void fireRowValidating(IAssetCategoryMetadata metadata, DataRow row)
        {
            if (RowValidating != null)
            {
                RowValidating(this, new RowValidateEventArgs(metadata, row));
            }
        }

        private void fireRowValidated(IAssetCategoryMetadata metadata, DataRow row)
        {
            if (RowValidated != null)
            {
                RowValidated(this, new RowValidateEventArgs(metadata, row));
            }
        }

    }

}

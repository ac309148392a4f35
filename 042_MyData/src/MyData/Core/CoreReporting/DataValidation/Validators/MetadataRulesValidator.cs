/*
 * Runs every validation rule defined in an asset category's metadata against one asset row. Each
 * rule that fails adds one DataError, so a category with no rules, or a row that passes all of
 * them, yields an empty list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.Core.CoreReporting.DataValidation.Validators
{
    /// <summary>
    /// This class is responsible for validating data using validation rules in the metadata
    /// </summary>
    public class MetadataRulesValidator : IAssetDataReportingValidator
    {
        public IEnumerable<DataError> Validate(DataRow assetRow, IAssetCategoryMetadata assetCategory, DateTime statementDate)
        {
            List<DataError> errors = new List<DataError>();

            IEnumerable<MyData.Metadata.IValidator> validators = assetCategory.DataMetadata.GetAllValidators();
            foreach (var validator in validators)
            {
                if (!validator.Validate(assetRow))
                {
                    // Each parameter name of the failed rule is resolved to its metadata field
                    // item, so the error points at the fields that rule checked.
                    var invalidFields = validator.Parameters.Select(parameter => assetCategory.DataMetadata.GetFieldItem(parameter)).ToList();
                    errors.Add(new DataError(validator.ErrorMessage, invalidFields));
                }
            }

            return errors;
        }
    }
}

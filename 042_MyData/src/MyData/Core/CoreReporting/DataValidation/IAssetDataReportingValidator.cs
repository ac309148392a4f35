/*
 * Checks one asset row against its category metadata at a statement date and returns any data
 * errors as a sequence.
 */
using System.Collections.Generic;
using System.Data;
using MyData.Components.AssetRegister.Data.Metadata;
using System;

namespace MyData.Core.CoreReporting.DataValidation
{
    public interface IAssetDataReportingValidator
    {
        IEnumerable<DataError> Validate(DataRow assetRow, IAssetCategoryMetadata assetCategory, DateTime statementDate);
    }
}

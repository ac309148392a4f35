/*
 * Signature of a void routine that fills a TaxationDataSet for one asset category at a statement
 * date, with no report filter passed.
 */
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Core.CoreReporting.Data;
using System;

namespace MyData.Core.CoreReporting.Generators
{
    public delegate void TaxationReportGenerationDelegate(IAssetCategoryMetadata assetCategory, TaxationDataSet dataSet, DateTime statementDate);
}

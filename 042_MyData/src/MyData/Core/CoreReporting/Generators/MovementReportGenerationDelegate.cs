/*
 * Signature of a void routine that fills an AssetMovementDataSet for one asset category.
 * XtraAssetMovementReportEngine calls a list of these against one shared dataset.
 */
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Core.CoreReporting.Data;
using System;

namespace MyData.Core.CoreReporting.Generators
{
    public delegate void MovementReportGenerationDelegate(IAssetCategoryMetadata assetCategory, AssetMovementDataSet dataSet, IReportFilter filter, DateTime statementDate);
}

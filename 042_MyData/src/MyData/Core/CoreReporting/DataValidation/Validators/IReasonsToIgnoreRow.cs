/*
 * Decides whether an asset row is skipped, given its category metadata and a database connection
 * the check can query.
 */
using System.Data;
using System.Data.Common;
using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.Core.CoreReporting.DataValidation.Validators
{
    public interface IReasonsToIgnoreRow
    {
        bool ShouldIgnore(DataRow assetRow, IAssetCategoryMetadata categoryMetadata, DbConnection connection);
    }
}

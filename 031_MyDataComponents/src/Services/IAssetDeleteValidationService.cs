/*
 * Contract for validating deletion of an asset identified by category and internal id.
 */
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace MyData.Components.Services
{
    public interface IAssetDeleteValidationService
    {
        ValidationResults Validate(string assetCategory, int internalId, DbConnection connection = null);
    }
}

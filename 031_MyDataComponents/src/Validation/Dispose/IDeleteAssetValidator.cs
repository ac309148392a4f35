using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace MyData.Components.Validation.Dispose
{
    /// <summary>
    /// Validates whether an asset can be deleted or not
    /// </summary>
    public interface IDeleteAssetValidator
    {
        /// <summary>
        /// Validate deletion of asset.
        /// </summary>
        /// <param name="assetCategory"></param>
        /// <param name="internalId"></param>
        /// <param name="connection"></param>
        /// <returns></returns>
        ValidationResults Validate(string assetCategory, int internalId, DbConnection connection = null);
    }
}

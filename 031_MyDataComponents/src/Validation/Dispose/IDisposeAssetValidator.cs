using System.Data.Common;
using MyData.Components.AssetDisposal.Data;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace MyData.Components.Validation.Dispose
{
    /// <summary>
    /// Interface of DisposeAssetValidator
    /// </summary>
    public interface IDisposeAssetValidator
    {
        /// <summary>
        /// Validate disposal of asset.
        /// </summary>
        /// <param name="disposedAsset"></param>
        /// <param name="connection"></param>
        /// <returns></returns>
        ValidationResults Validate(DisposedAssetWrapper disposedAsset, DbConnection connection = null);
    }
}

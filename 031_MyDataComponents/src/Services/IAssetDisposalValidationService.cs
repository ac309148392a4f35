/*
 * Contract for validating a wrapped disposed asset and returning Enterprise Library validation
 * results; the connection argument is optional.
 */
using System.Data.Common;
using MyData.Components.AssetDisposal.Data;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace MyData.Components.Services
{
    public interface IAssetDisposalValidationService
    {
        ValidationResults Validate(DisposedAssetWrapper disposedAssetWrapper, DbConnection connection = null);
    }
}

/*
 * Runs every injected disposal validator against one disposed asset and merges the results of
 * those that fail into a single ValidationResults.
 */
using System.Data.Common;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using MyData.Components.AssetDisposal.Data;
using MyData.Components.Validation.Dispose;

namespace MyData.Components.Services
{
    public class AssetDisposalValidationService : IAssetDisposalValidationService
    {
        /// <summary>
        /// Validators run in array order, and the whole array is always walked with no stop after
        /// the first failure.
        /// </summary>
        private readonly IDisposeAssetValidator[] _disposeAssetValidators;

        public AssetDisposalValidationService( IDisposeAssetValidator[] disposeAssetValidator)
        {
            _disposeAssetValidators = disposeAssetValidator;
        }

        public ValidationResults Validate(DisposedAssetWrapper disposedAssetWrapper, DbConnection connection = null)
        {
            var validationResult = new ValidationResults();
            // A null or empty validator array returns an empty ValidationResults, which Enterprise
            // Library reports as valid.
            if (_disposeAssetValidators == null || _disposeAssetValidators.Count() == 0)
            {
                return validationResult;
            }

            foreach (var validator in _disposeAssetValidators)
            {
                var result = validator.Validate(disposedAssetWrapper, connection);
                // Passing results are dropped, so the merged set holds only failure entries and is
                // valid only when every validator passed.
                if (!result.IsValid)
                {
                    validationResult.AddAllResults(result);
                }
            }

            return validationResult;
        }
    }
}

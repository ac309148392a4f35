using System.Linq;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using MyData.Components.Validation.Dispose;

namespace MyData.Components.Services
{
    /// <summary>
    /// Asset delete validation service
    /// </summary>
    public class AssetDeleteValidationService : IAssetDeleteValidationService
    {
          private readonly IDeleteAssetValidator[] _disposeAssetValidators;

          public AssetDeleteValidationService(IDeleteAssetValidator[] disposeAssetValidator)
          {
            _disposeAssetValidators = disposeAssetValidator;   
          }

          /// <summary>
          /// Validates the specified asset category.
          /// </summary>
          /// <param name="assetCategory">The asset category.</param>
          /// <param name="internalId">The internal id.</param>
          /// <param name="connection">The connection.</param>
          /// <returns>ValidationResults</returns>
          public ValidationResults Validate(string assetCategory, int internalId, DbConnection connection = null)
          {
              var validationResults = new ValidationResults();
              
              // With no validators, or an empty array, the result set is empty, which counts as
              // valid, so the delete is allowed.
              if (_disposeAssetValidators == null || _disposeAssetValidators.Count() == 0) // return empty resultSet given default behaviour is allow dispose if nothing is prepared to validate against
                  return validationResults;

              // Every validator runs, even after one has failed, so the caller gets the failures
              // from all of them at once.
              foreach (var disposeValidator in _disposeAssetValidators)
              {
                  // The connection is passed to each validator as given, even when it is null.
                  var results = disposeValidator.Validate(assetCategory, internalId, connection);

                  // Only failing result sets are merged, so the returned results contain failures
                  // only.
                  if (!results.IsValid)
                  {
                      validationResults.AddAllResults(results);
                  }
              }                
              return validationResults;
          }
    }
}

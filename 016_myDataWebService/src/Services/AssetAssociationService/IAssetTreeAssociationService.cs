/*
 * Returns the association contracts for one asset, which is found by category identifier and an
 * int internal id.
 */
using System.Collections.Generic;
using myDataWebService.Data.AssetRegisterContracts;

namespace myDataWebService.Services.AssetAssociationService
{
    public interface IAssetTreeAssociationService
    {
        IEnumerable<AssetAssociationContract> GetAssetAssociation(string categoryIdentifier, int internalId);
    }
}

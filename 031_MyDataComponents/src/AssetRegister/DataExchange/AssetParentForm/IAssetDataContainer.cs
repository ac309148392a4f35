/*
 * Exposes the exchange rows that were left out and the key column's name.
 */
using System.Collections.Generic;
using Cysalix.DataExchange.Core;

namespace MyData.Components.AssetRegister.DataExchange.AssetParentForm
{
    public interface IAssetDataContainer
    {
        List<IRow> GetIgnoredRows();
        string GetKeyColumn();
    }
}

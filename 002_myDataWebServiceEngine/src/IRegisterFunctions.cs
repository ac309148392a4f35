/*
 * Declares splitting one asset into several asset ids and merging several internal ids into one,
 * as of an effective date.
 */
using System;
using MyData.Components.AssetSplit;
using MyData.Components.AssetRegister.Data.Metadata;

namespace myDataWebService.Engine
{
    public interface IRegisterFunctions
    {
        string Split(string username, string categoryTableName, int internalId, string[] assetIds, DateTime effectiveDate);
        string Merge(string username, string categoryTableName, int internalId, int[] internalIds, DateTime effectiveDate);
    }
}

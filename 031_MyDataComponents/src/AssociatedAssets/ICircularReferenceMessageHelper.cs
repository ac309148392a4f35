/*
 * Turns circular reference info into a message string. One overload takes a list of entries and
 * the asset register service, the other takes one entry and its category metadata. Both take an
 * optional connection.
 */
using System.Data.Common;
using MyData.Components.AssetRegister.Data.Metadata;
using System.Collections.Generic;
using MyData.Components.Services;

namespace MyData.Components.AssociatedAssets
{
    public interface ICircularReferenceMessageHelper
    {
        string GetMessage(IList<CircularReferenceException.CircularReferenceInfo> circularReferenceInfo, IAssetRegisterService assetRegisterService, DbConnection connection = null);
        string GetMessage(CircularReferenceException.CircularReferenceInfo circularReferenceInfo, IAssetCategoryMetadata categoryMetadata, DbConnection connection = null);
    }
}

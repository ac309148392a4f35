/*
 * Declares an earlier service contract of five operations built on the plain data types, with no
 * declared faults; its interface name and namespace match the current contract, so WCF gives both
 * the same contract name.
 */
using System.ServiceModel;
using myDataWebService.Data;

namespace myDataWebService.OldWebService
{
    [System.ServiceModel.ServiceContract(Namespace = "urn://webservices.cysalix.com")]
    public interface IMyDataService
    {
        [OperationContract]
        AssetRecord AddWithData(string assetCategory, FieldValuePair[] assetData);

        [OperationContract]
        FieldSchema[] GetSchema(string assetCategory);

        [OperationContract]
        Response[] UpdateMultiple(AssetRecord[] records);

        [OperationContract]
        AssetRecord[] Search(string assetCategory, string keyword, string[] fields);

        [OperationContract]
        AssetRecord[] SearchExact(string assetCategory, FieldValuePair[] criteria);
    }
}

/*
 * Calls the myData web service through WCF: each method forwards its arguments to the matching
 * IMyDataService operation on the ClientBase channel and returns the reply unchanged. The caller
 * supplies binding and endpoint, and a failed call surfaces as the WCF exception the channel
 * throws.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using myDataWebService.Data;
using myDataWebService.Data.AssetRegisterContracts;

namespace Cysalix.DataExchange.Provider.MyDataServiceReference
{
    /// <summary>
    /// Client of the myData web service over the contracts of myDataWebService.Data, with the
    /// operations the web service provider calls.
    /// </summary>
    public class MyDataServiceClient : ClientBase<IMyDataService>
    {
        /// <summary>
        /// No configuration file is read; binding and address come only from the arguments.
        /// </summary>
        public MyDataServiceClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public int GetVersion()
        {
            return Channel.GetVersion();
        }

        public CategoryValuesContract[] GetCategory()
        {
            return Channel.GetCategory();
        }

        public FieldSchemaContract[] GetSchema(string assetCategory)
        {
            return Channel.GetSchema(assetCategory);
        }

        public AssetRecordContract[] RetrieveAll(string assetCategory, string[] fields)
        {
            return Channel.RetrieveAll(assetCategory, fields);
        }

        public AssetRecordContract[] SearchLike(string assetCategory, FieldValuePairContract[] criteria)
        {
            return Channel.SearchLike(assetCategory, criteria);
        }
    }
}

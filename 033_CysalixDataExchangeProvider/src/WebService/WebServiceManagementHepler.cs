/*
 * Wraps a WCF service client over a basic HTTP binding to list categories, read a category's field
 * schema, fetch its records as a DataTable, and probe the endpoint. The constructor fixes one
 * endpoint address. Each public call builds a fresh binding and client and disposes the client
 * after its requests. GetFieldValueTable runs a filtered search or a full retrieval depending on
 * whether any schema carries a filter, then passes the records to
 * WebServiceDataTableHelper.ToDataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Cysalix.DataExchange.Provider.MyDataServiceReference;
using myDataWebService.Data;

namespace Cysalix.DataExchange.Provider.WebService
{
    public class WebServiceManagementHepler
    {
        private const string assetRegisterSvc = "MyDataService.svc";

        private EndpointAddress endpointAddress;

        #region Create ServiceClient

        public WebServiceManagementHepler(string endpoint)
        {
            // The service file name is appended with no separator, so the base must end in "/";
            // otherwise the last path segment and the file name run together.
            endpointAddress = new EndpointAddress(endpoint + assetRegisterSvc);
        }

        #endregion

        #region Methods

        public Dictionary<string, string> GetCategoryList()
        {
            var binding = GenerateBasicHttpBinding();

            using (var wsClient = new MyDataServiceClient(binding, endpointAddress))
            {
                var categories = wsClient.GetCategory();
                if (categories != null && categories.Any())
                {
                    // Category becomes the key and DisplayName the value; a repeated Category
                    // makes ToDictionary throw.
                    return categories.ToDictionary(x => x.Category, x => x.DisplayName);
                }

                // A null or empty reply gives an empty dictionary, never null.
                return new Dictionary<string, string>();
            }
        }

        public IEnumerable<FieldSchema> GetFieldList(string categoryIdentifier)
        {
            var binding = GenerateBasicHttpBinding();

            using (var wsClient = new MyDataServiceClient(binding, endpointAddress))
            {
                // ToList builds the list inside the using block, so callers get finished
                // FieldSchema objects with FieldLabel copied into FieldDescription.
                return wsClient.GetSchema(categoryIdentifier).Select(schema => new FieldSchema
                {
                    FieldName = schema.FieldName,
                    FieldDescription = schema.FieldLabel,
                    FieldType = schema.FieldType
                }).ToList();
            }
        }

        public DataTable GetFieldValueTable(string categoryIdentifier, IEnumerable<FieldSchema> fieldschemas)
        {
            var binding = GenerateBasicHttpBinding();

            using (var wsClient = new MyDataServiceClient(binding, endpointAddress))
            {
                var valuePairContract = CreateCriteria(fieldschemas);

                AssetRecordContract[] assetRecords = null;
                // With schemas A (filter "x") and B (no filter), only A forms a criterion and
                // SearchLike runs; if no schema has a filter, RetrieveAll receives every field
                // name.
                if (valuePairContract.Count > 0)
                {
                    assetRecords = wsClient.SearchLike(categoryIdentifier, valuePairContract.ToArray());
                }
                else
                {
                    var fieldNames = fieldschemas.Select(x => x.FieldName).ToArray();
                    assetRecords = wsClient.RetrieveAll(categoryIdentifier, fieldNames);
                }


                return WebServiceDataTableHelper.ToDataTable(fieldschemas, assetRecords, categoryIdentifier);
            }
        }

        private List<FieldValuePairContract> CreateCriteria(IEnumerable<FieldSchema> fieldschemas)
        {
            var list = new List<FieldValuePairContract>();
            if (fieldschemas != null && fieldschemas.Any())
            {
                // Schemas whose FieldFilter is null or empty add no criterion.
                list.AddRange(from f in fieldschemas.Where(f => !string.IsNullOrEmpty(f.FieldFilter)) select new FieldValuePairContract(f.FieldName, f.FieldFilter));
            }
            return list;
        }

        public bool IsValidEndpoint()
        {
            try
            {
                var binding = GenerateBasicHttpBinding();
                // Any exception while building the client or calling it makes the method return
                // false; the version value itself is discarded.
                using (var wsClient = new MyDataServiceClient(binding, endpointAddress))
                {
                    wsClient.GetVersion();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static BasicHttpBinding GenerateBasicHttpBinding()
        {
            // Buffer and message size limits are raised to int.MaxValue so large record sets are
            // not rejected, while nesting depth stays capped at 32.
            var binding = new BasicHttpBinding { Name = "myDataWebService", MaxBufferSize = int.MaxValue, MaxReceivedMessageSize = int.MaxValue };
            binding.ReaderQuotas.MaxDepth = 32;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            return binding;
        }

        #endregion
    }
}

/*
 * Builds the per-asset data for splitting one register asset. CreateAssetSplitInfos makes one
 * entry per requested asset id. For each entry it calls GetFirstAssetDimensionKeyValuePair, which
 * loads the source row through GetDataTableAssetRow and reads the dimension fields found through
 * the category's valuation outputs. The injected metadata and database services are held for the
 * lifetime of the instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.Data.Database;
using log4net;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssetSplit;
using MyData.Components.Component;
using MyData.Data;
using MyData.Metadata;
using myDataWebService.Data;
using myDataWebService.Engine.SelviLia;
using Cysalix.Common.Util;
using MyData.Util;

namespace myDataWebService.Engine
{
    public class RegisterFunctions : IRegisterFunctions
    {
        private static readonly ILog log = LogManager.GetLogger(typeof (RegisterFunctions));
        private readonly IMetadataService _metadataService;
        private readonly IDatabaseService _databaseService;

        public RegisterFunctions(IMetadataService metadataService, IDatabaseService databaseService)
        {
            _metadataService = metadataService;
            _databaseService = databaseService;
        }

        public string Split(string username, string categoryTableName, int internalId, string[] assetIds,
            DateTime effectiveDate)
        {
            throw new NotSupportedException("Coming soon");
        }

        public string Merge(string username, string categoryTableName, int internalId, int[] internalIds,
            DateTime effectiveDate)
        {
            throw new NotSupportedException("Coming soon");
        }

        public IEnumerable<AssetSplitInfo> CreateAssetSplitInfos(int internalId, string[] assetIds,
            IAssetCategoryMetadata assetCategoryMetadata)
        {

            // With no asset ids the loop does not run, and an empty array is returned.
            IList<AssetSplitInfo> assetSplitInfos = new List<AssetSplitInfo>();
            var i = 0;
            // The flag is set on the second asset and never reset, so only the first entry carries
            // real dimension values.
            bool provideZeroDimensions = false;
            foreach (var assetId in assetIds)
            {
                var assetSplitInfo = new AssetSplitInfo { AssetID = assetId };
                i++;

                // For example, with ids ["A","B","C"], A receives 100 percent and the row's
                // values, while B and C receive 0 percent and every dimension set to 0.
                if (i == 1)
                {
                    assetSplitInfo.AssetSplitPercentage = 100;
                    assetSplitInfo.DimensionKeyValuePairs = GetFirstAssetDimensionKeyValuePair(internalId,
                        assetCategoryMetadata, provideZeroDimensions);
                    assetSplitInfos.Add(assetSplitInfo);
                }
                else
                {
                    provideZeroDimensions = true;
                    assetSplitInfo.AssetSplitPercentage = 0;
                    // The database row is still fetched for zeroed entries, so a missing asset row
                    // throws here as well.
                    assetSplitInfo.DimensionKeyValuePairs = GetFirstAssetDimensionKeyValuePair(internalId,
                        assetCategoryMetadata, provideZeroDimensions);
                    assetSplitInfos.Add(assetSplitInfo);
                }
            }
            return assetSplitInfos.ToArray();
        }

        public Dictionary<string, double> GetFirstAssetDimensionKeyValuePair(int internalId,
            IAssetCategoryMetadata assetCategoryMetadata,
            bool provideZeroDimensions)
        {

            var dataTableAssetRow = GetDataTableAssetRow(internalId, assetCategoryMetadata);

            var dimensionKeyValuePairs = new Dictionary<string, double>();
            var fieldItems = new List<IFieldItem>();
            foreach (var component in assetCategoryMetadata.ValuationOutputs)
            {
                // For each valuation output, the fields whose RefName equals the output's Unit and
                // its URR are looked up, and the dependent fields of each are collected. Those
                // dependents become the dimension keys.
                var unitField = assetCategoryMetadata.DataMetadata.Fields.FirstOrDefault(f => f.RefName == component.Unit);
                fieldItems.AddRange(assetCategoryMetadata.GetAllDependentFields(unitField).ToList());

                var urrField = assetCategoryMetadata.DataMetadata.Fields.FirstOrDefault(f => f.RefName == component.URR);
                fieldItems.AddRange(assetCategoryMetadata.GetAllDependentFields(urrField).ToList());
            }

            //distinct the fields which are common.
            var distinctedFieldItems = (from field in fieldItems
                group field by field.RefName into g
                select g.First()).ToList();

            foreach (var fieldItem in distinctedFieldItems)
            {
                // The value is read even when zeros are requested; only non-zero mode converts it
                // with MDUtilities.ConvertToDouble.
                var value = dataTableAssetRow.GetPropertyValue(fieldItem.RefName);
                if (provideZeroDimensions)
                {
                    dimensionKeyValuePairs.Add(fieldItem.RefName, 0);
                }
                else
                {
                    dimensionKeyValuePairs.Add(fieldItem.RefName, MDUtilities.ConvertToDouble(value));
                }
            }
            return dimensionKeyValuePairs;
        }

        private DataRow GetDataTableAssetRow(int internalId, IAssetCategoryMetadata assetCategoryMetadata)
        {
            // A repository is built for each call from the category's data metadata and the
            // injected database service.
            var dataRepositoryFactory = new DatabaseRepositoryFactory();
            IDatabaseRepository dataRepository = dataRepositoryFactory.Create(assetCategoryMetadata.DataMetadata,
                _databaseService);

            // The id is matched against the uniqueID column through the @internalId parameter, not
            // by inserting the value into the text.
            var whereClause = string.Format("{0} = @internalId", "uniqueID");
            var wherePackage = new WherePackage(whereClause, new Dictionary<string, object>()
            {
                {"@internalId", internalId}
            });

            var dt = dataRepository.GetRows(wherePackage, null);
            // An empty result throws InvalidDataException. When rows exist, only the first is
            // used.
            if (dt.Rows.Count == 0)
                throw new System.IO.InvalidDataException("Asset row missing in database");
            var assetRow = dt.Rows[0];
            return assetRow;
            
        }
    }
}

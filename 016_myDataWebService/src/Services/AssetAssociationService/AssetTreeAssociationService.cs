/*
 * Builds the web-facing list of associated-asset tree nodes for one asset. GetAssetAssociation
 * fetches tree records from the association service and copies each into a contract. For every
 * node, the metadata service is asked whether its category has a web schema, and if so the reader
 * service loads that node's assetID and assetName. Nodes whose category has no schema, or whose
 * record cannot be read, keep their place in the tree but carry a placeholder instead of their
 * identity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.AssociatedAssets.Helper;
using myDataWebService.Data.AssetRegisterContracts;
using myDataWebService.Engine.SelviLia;
using myDataWebService.Services.ReaderService;
using MyData.Util;

namespace myDataWebService.Services.AssetAssociationService
{

    public class AssetTreeAssociationService : IAssetTreeAssociationService
    {
        /// <summary>
        /// Placeholder written into AssetID, AssetName and CategoryIdentifier of nodes whose
        /// details are not shown.
        /// </summary>
        public const string INFO_NOT_AVAILABLE = "Information not available";
        private readonly IAssetAssociationService _assetAssociationService;
        private readonly MyDataReaderService _myDataReaderService;
        private readonly IMetadataService _metadataService;

        /// <summary>
        /// All three collaborators are required; a null argument throws here at construction rather
        /// than on first use.
        /// </summary>
        public AssetTreeAssociationService(IAssetAssociationService assetAssociationService, MyDataReaderService myDataReaderService, IMetadataService metadataService)
        {
            if (assetAssociationService == null) throw new ArgumentNullException("assetAssociationService");
            if (myDataReaderService == null) throw new ArgumentNullException("myDataReaderService");
            if (metadataService == null) throw new ArgumentNullException("metadataService");

            _metadataService = metadataService;
            _assetAssociationService = assetAssociationService;
            _myDataReaderService = myDataReaderService;
        }

        public IEnumerable<AssetAssociationContract> GetAssetAssociation(string categoryIdentifier, int internalId)
        {
            // The argument order differs between the two services: the association service takes
            // internalId first and the category second.
            var treeRecords = _assetAssociationService.GetAssetAssociation(internalId, categoryIdentifier);
            return convertTreeStructureToContract(treeRecords);
        }

        private IEnumerable<AssetAssociationContract> convertTreeStructureToContract(IEnumerable<MyData.Components.AssociatedAssets.DataModel.TreeStructure> treeRecords)
        {
            var result = new List<AssetAssociationContract>();
            // The output keeps the input order and holds exactly one contract per record, so
            // LocalID and LocalParentID still link up even when some nodes are hidden.
            foreach (var treeRecord in treeRecords)
            {
                var assetAssociationContract = new AssetAssociationContract();
                assetAssociationContract.LocalID = treeRecord.LocalID;
                assetAssociationContract.LocalParentID = treeRecord.LocalParentID;
                assetAssociationContract.UniqueID = treeRecord.UniqueID;
                assetAssociationContract.CategoryDisplayName = treeRecord.CategoryDisplayName;
                assetAssociationContract.CanHighlight = treeRecord.CanHighlight;
                assetAssociationContract.ImmediateChildList = treeRecord.ImmediateChildList;
                assetAssociationContract.IsParent = treeRecord.IsParent;

                var webSchema = _metadataService.GetWebSchema(treeRecord.CategoryIdentifier);
                // The order of this check matters: the record is read only when the category has a
                // web schema, and assignAssetInfo writes AssetID and AssetName onto treeRecord
                // before they are copied below.
                if (webSchema != null && assignAssetInfo(treeRecord))
                {
                    assetAssociationContract.IsVisibleCategory = true;
                    assetAssociationContract.AssetID = treeRecord.AssetID;
                    assetAssociationContract.AssetName = treeRecord.AssetName;
                    assetAssociationContract.CategoryIdentifier = treeRecord.CategoryIdentifier;
                    
                }
                else
                {
                    assetAssociationContract.IsVisibleCategory = false;
                    assetAssociationContract.AssetID = INFO_NOT_AVAILABLE;
                    assetAssociationContract.AssetName = INFO_NOT_AVAILABLE;
                    assetAssociationContract.CategoryIdentifier = INFO_NOT_AVAILABLE;
                }
                result.Add(assetAssociationContract);
            }

            return result;
        }

        /// <summary>
        /// Reads assetID and assetName for the node through the reader service and stores them on
        /// the tree record, returning true. It returns false when no record, or no value pairs,
        /// come back.
        /// </summary>
        private bool assignAssetInfo(MyData.Components.AssociatedAssets.DataModel.TreeStructure treeRecord)
        {
            // Converts UniqueID to the numeric internal ID that GetRecord expects.
            int internalID = MDUtilities.ConvertToInt32(treeRecord.UniqueID);
            var assetRecord = _myDataReaderService.GetRecord(treeRecord.CategoryIdentifier, internalID, new string[] { "assetID", "assetName" });
            if (assetRecord != null && assetRecord.ValuePairs != null)
            {
                // First throws InvalidOperationException if the requested field is absent from the
                // value pairs, and a null FieldValue throws on ToString; either exception
                // propagates out of GetAssetAssociation.
                treeRecord.AssetID = assetRecord.ValuePairs.First((x) => x.FieldName == "assetID").FieldValue.ToString();
                treeRecord.AssetName = assetRecord.ValuePairs.First((x) => x.FieldName == "assetName").FieldValue.ToString();
                return true;
            }
            return false;
        }
    }
}

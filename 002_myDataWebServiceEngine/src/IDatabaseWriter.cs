/*
 * Declares the write operations: update, insert and dispose, each with single and batch forms,
 * plus document, image, key photo and spatial point storage. Most calls take the acting username
 * alongside the target table or category.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Cysalix.Data.Database;
using log4net;
using MyData.Components.AssetRegister.Data;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.Data;
using MyData.Util;
using myDataWebService.Data;
using myDataWebService.Data.AssetRegisterContracts;
using myDataWebService.Data.Parameter_ReturnValueContracts;
using myDataWebService.Engine.SelviLia;

namespace myDataWebService.Engine
{
    public interface IDatabaseWriter
    {
        /// <summary>
        /// UpdateData is a type nested in DatabaseWriter, so this interface depends on that
        /// concrete class.
        /// </summary>
        ResponseDetailsContract Update(string username, string tableName, DatabaseWriter.UpdateData updateData);
        /// <summary>
        /// The batch form returns one response per entry, keyed by an int, instead of a single
        /// response.
        /// </summary>
        Dictionary<int, ResponseDetailsContract> Update(string username, string tableName, IEnumerable<DatabaseWriter.UpdateData> updateData);
        DataRow Insert(string username, string tableName, Dictionary<string, object> data);

        string Dispose(string username, string tableName, DisposalDataContract disposalData);
        /// <summary>
        /// The batch disposal returns one string result per entry, keyed by an int.
        /// </summary>
        Dictionary<int, string> Dispose(string username, string tableName, IEnumerable<DisposalDataContract> disposalDatas);

        bool SaveCustomerRequestDocuments(int customerRequestId, string documentName);

        bool AddImage(ImageDataContract imageDetails);

        bool AddDocument(DocumentMetaDataContract documentDetails);

        void SetKeyPhoto(string currentUser, string assetCategory, int internalId, byte[] keyPhoto);

        /// <summary>
        /// Answers, per asset category, whether asset IDs are generated automatically.
        /// </summary>
        bool IsAssetIDAutoGenerationOn(string assetCategory);

        /// <summary>
        /// Asset points are addressed by category and integer internal id; customer request and
        /// work item points are addressed by a string oid.
        /// </summary>
        void InsertAssetSpatialPointData(string username, string assetCategory, int internalId, GeoPointContract geoPoint);

        void InsertCustomerRequestSpatialPointData(string username, string customerRequestOid, GeoPointContract geoPoint);

        void InsertWorkItemSpatialPointData(string username, string workItemOid, GeoPointContract geoPoint);
    }
}

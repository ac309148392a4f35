/*
 * Defines the WCF service contract that clients call for categories and schemas, asset records and
 * their retrieval, search, update, disposal, split and merge, financial years, documents, images,
 * combo box items and geo projections. OperationContract exposes each method as a request-reply
 * SOAP operation. FaultContract attributes list the typed faults an operation may send, which a
 * client can catch as FaultException of that type; faults of other types reach it only as general
 * faults. Obsolete operations stay callable over the wire, and only code compiled against this
 * interface sees the warning.
 */
using System.ServiceModel;
using myDataWebService.Data;
using myDataWebService.Data.AssetRegisterContracts;
using myDataWebService.Data.FaultContracts;

namespace myDataWebService
{
    /// <summary>
    /// The namespace goes into the default SOAP action and message element names, so changing it
    /// breaks existing clients; the OldWebService contract uses the same value.
    /// </summary>
    [ServiceContract(Namespace = "urn://webservices.cysalix.com")]
    public interface IMyDataService
    {
        [OperationContract]
        int GetVersion();

        [OperationContract]
        LicenseContentContract GetLicenseDetails();

        [OperationContract]
        string GetApplicationVersion();

        [OperationContract]
        CategoryValuesContract[] GetCategory();

        /// <summary>
        /// Declares no faults, so a display name that matches nothing cannot reach the client as a
        /// typed CategoryNotFoundFault.
        /// </summary>
        [OperationContract]
        string GetCategoryIdentifierByDisplayname(string categoryDisplayname);

        /// <summary>
        /// CategoryEmptyFault and CategoryNotFoundFault form the pair declared by most operations
        /// that take a category, here and below.
        /// </summary>
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [OperationContract]
        FieldSchemaContract[] GetSchema(string assetCategory);

        /// <summary>
        /// No IsOneWay flag is set, so the client still waits for the reply even though nothing is
        /// returned.
        /// </summary>
        [OperationContract]
        void ReloadSchema();

        /// <summary>
        /// Takes one internal id plus the names of the fields to return; the plural forms below
        /// take an id array, or no ids at all for RetrieveAll.
        /// </summary>
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [OperationContract]
        AssetRecordContract Retrieve(string assetCategory, int internalId, string[] fields);

        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [OperationContract]
        AssetRecordContract[] RetrieveAll(string assetCategory, string[] fields);

        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [OperationContract]
        AssetRecordContract[] RetrieveMultiple(string assetCategory, int[] internalIds, string[] fields);

        /// <summary>
        /// Adds InvalidInputFault and InvalidColumnFault to the category pair, the only search that
        /// declares them; requiredFields names the fields to return.
        /// </summary>
        [FaultContract(typeof(InvalidInputFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(InvalidColumnFault))]
        [OperationContract]
        AssetRecordContract[] SearchByCriteria(string assetCategory, SearchTermsContract[] criteria, string[] requiredFields);

        /// <summary>
        /// Declares only the category pair, so it has no typed fault for an unknown field name,
        /// unlike SearchByCriteria.
        /// </summary>
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [OperationContract]
        AssetRecordContract[] SearchByKeywordInFields(string assetCategory, string keyword, string[] fields);

        /// <summary>
        /// Declares no faults and carries an Obsolete message pointing to SearchByCriteria;
        /// SearchLike below is marked the same way.
        /// </summary>
        [OperationContract]
        [System.Obsolete("Please use SearchByCriteria method instead")]
        AssetRecordContract[] SearchExact(string assetCategory, FieldValuePairContract[] criteria);

        [System.Obsolete("Please use SearchByCriteria method instead")]
        [OperationContract]
        AssetRecordContract[] SearchLike(string assetCategory, FieldValuePairContract[] criteria);

        /// <summary>
        /// Update and Dispose and their plural forms declare no faults, so a client gets no typed
        /// fault from them; the plural forms return an array of ResponseContract.
        /// </summary>
        [OperationContract]
        ResponseContract Update(AssetRecordContract record);

        [OperationContract]
        ResponseContract[] UpdateMultiple(AssetRecordContract[] records);

        [OperationContract]
        ResponseContract Dispose(string assetCategory, DisposalDataContract disposalData);

        [OperationContract]
        ResponseContract[] DisposeMultiple(string assetCategory, DisposalDataContract[] disposalDatas);

        /// <summary>
        /// Declares AssetNotFoundFault and InvalidColumnFault on top of the category pair;
        /// AddWithData adds DuplicateInputDataFault.
        /// </summary>
        [FaultContract(typeof(AssetNotFoundFault))]
        [FaultContract(typeof(InvalidColumnFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [OperationContract]
        AssetRecordContract Add(string assetCategory, string assetId);

        [FaultContract(typeof(AssetNotFoundFault))]
        [FaultContract(typeof(InvalidColumnFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(DuplicateInputDataFault))]
        [OperationContract]
        AssetRecordContract AddWithData(string assetCategory, FieldValuePairContract[] assetData);

        /// <summary>
        /// Declares the same fault set as AddWithData and also takes raw photo bytes and a
        /// GeoPointContract, whose type sits in a different namespace from the other contracts.
        /// </summary>
        [FaultContract(typeof(InvalidColumnFault))]
        [FaultContract(typeof(DuplicateInputDataFault))]
        [FaultContract(typeof(AssetNotFoundFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [OperationContract]
        AssetRecordContract AddAssetWithKeyPhoto(string assetCategory, FieldValuePairContract[] assetData, byte[] keyPhoto, Data.Parameter_ReturnValueContracts.GeoPointContract geoPoint);

        /// <summary>
        /// Marked Obsolete without a message; SplitWithDate takes the same arguments plus an
        /// effective date, and Merge with MergeWithDate follow the same pattern.
        /// </summary>
        [OperationContract]
        [System.Obsolete]
        ResponseContract Split(string assetCategory, int internalId, string[] assetIds);

        [OperationContract]
        ResponseContract SplitWithDate(string assetCategory, int internalId, string[] assetIds, System.DateTime effectiveDate);

        [OperationContract]
        [System.Obsolete]
        ResponseContract Merge(string assetCategory, int internalId, int[] internalIds);

        [OperationContract]
        ResponseContract MergeWithDate(string assetCategory, int internalId, int[] internalIds, System.DateTime effectiveDate);

        [OperationContract]
        int GetActiveFinancialYear();

        /// <summary>
        /// Returns a plain DateTime array rather than a named pair, so callers read the dates by
        /// index.
        /// </summary>
        [OperationContract]
        System.DateTime[] GetFinancialYearStartAndEndDate(int financialYear);

        /// <summary>
        /// Takes a QueryByAssetRecordContract instead of a category and internal id, and declares
        /// all four record faults; the plural form adds InvalidInputFault.
        /// </summary>
        [FaultContract(typeof(AssetNotFoundFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(InvalidColumnFault))]
        [OperationContract]
        AssetRecordContract RetrieveByAssetId(QueryByAssetRecordContract query);

        [FaultContract(typeof(InvalidInputFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(AssetNotFoundFault))]
        [FaultContract(typeof(InvalidColumnFault))]
        [OperationContract]
        AssetRecordContract[] RetrieveMultipleByAssetId(QueryByAssetRecordContract[] query);

        /// <summary>
        /// Returns the photo as raw bytes; no fault is declared for an asset that has no photo.
        /// </summary>
        [FaultContract(typeof(AssetNotFoundFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [OperationContract]
        byte[] GetKeyPhoto(string assetCategory, string assetID);

        /// <summary>
        /// Document operations address an asset by a string asset id rather than an internal id.
        /// </summary>
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(AssetNotFoundFault))]
        [OperationContract]
        DocumentMetaDataContract[] GetDocumentsMetadata(string categoryIdentifier, string assetId);

        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(AssetNotFoundFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        [OperationContract]
        int GetUploadedDocumentCount(string categoryIdentifier, string assetId);

        /// <summary>
        /// The only operation that declares DocumentRestrictedFault, alongside
        /// DocumentNotFoundFault and the asset and category faults.
        /// </summary>
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(AssetNotFoundFault))]
        [FaultContract(typeof(DocumentNotFoundFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(DocumentRestrictedFault))]
        [OperationContract]
        DocumentContract GetDocument(string categoryIdentifier, string assetId, string filename);

        /// <summary>
        /// Takes QueryByAssetRecordsListContract items and declares the same five faults as
        /// RetrieveMultipleByAssetId.
        /// </summary>
        [FaultContract(typeof(InvalidInputFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(AssetNotFoundFault))]
        [FaultContract(typeof(InvalidColumnFault))]
        [OperationContract]
        AssetRecordContract[] RetrieveMultipleByAssetIDWithFilter(QueryByAssetRecordsListContract[] query);

        /// <summary>
        /// fieldNames is typed as IEnumerable&lt;string&gt;, where other operations take string
        /// arrays for field lists.
        /// </summary>
        [FaultContract(typeof(InvalidColumnFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(InvalidInputFault))]
        [OperationContract]
        ComboValuesContract[] GetComboBoxItems(string assetCategory, System.Collections.Generic.IEnumerable<string> fieldNames);

        /// <summary>
        /// Declares only InvalidInputFault and takes no category; the order of its attributes has
        /// no effect.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(InvalidInputFault))]
        ComboValuesContract[] GetComboBoxItemsByParentForm(string parentFormName, string comboBoxName);

        [FaultContract(typeof(AssetNotFoundFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [OperationContract]
        ImageThumbnailDataContract[] GetImageThumbnails(string categoryIdentifier, string assetId);

        [FaultContract(typeof(AssetNotFoundFault))]
        [FaultContract(typeof(ImageNotFoundFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [OperationContract]
        ImageDataContract GetImageDetails(string categoryIdentifier, string assetId, string filename);

        /// <summary>
        /// isThumbNail selects between the thumbnail and the full image; it is the only operation
        /// that declares ImageInvalidFault.
        /// </summary>
        [FaultContract(typeof(ImageInvalidFault))]
        [FaultContract(typeof(ImageNotFoundFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(AssetNotFoundFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        [OperationContract]
        byte[] GetImage(string categoryIdentifier, string assetId, string filename, bool isThumbNail);

        /// <summary>
        /// Takes a string asset id, while IAssetTreeAssociationService takes an int internal id.
        /// </summary>
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(AssetNotFoundFault))]
        [OperationContract]
        AssetAssociationContract[] GetAssetAssociation(string categoryIdentifier, string assetId);

        /// <summary>
        /// Both uploads return bool and declare FileExistFault and InvalidInputFault; their
        /// attribute order does not matter.
        /// </summary>
        [FaultContract(typeof(AssetNotFoundFault))]
        [FaultContract(typeof(FileExistFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [OperationContract]
        [FaultContract(typeof(InvalidInputFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        bool UploadImage(ImageDataContract imageDetails, byte[] imageData);

        [FaultContract(typeof(AssetNotFoundFault))]
        [FaultContract(typeof(FileExistFault))]
        [FaultContract(typeof(InvalidInputFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [OperationContract]
        [FaultContract(typeof(CategoryEmptyFault))]
        bool UploadDocument(DocumentMetaDataContract documentDetails, byte[] documentData);

        /// <summary>
        /// Takes and returns GeoProjectionContract arrays and declares no faults.
        /// </summary>
        [OperationContract]
        GeoProjectionContract[] GetProjections(GeoProjectionContract[] geoProjectionContracts);
    }
}

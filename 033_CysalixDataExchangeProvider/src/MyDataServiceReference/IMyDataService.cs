using myDataWebService.Data;
using myDataWebService.Data.AssetRegisterContracts;
using myDataWebService.Data.FaultContracts;

namespace Cysalix.DataExchange.Provider.MyDataServiceReference {
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn://webservices.cysalix.com", ConfigurationName="MyDataServiceReference.IMyDataService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IMyDataService {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/GetVersion", ReplyAction="urn://webservices.cysalix.com/IMyDataService/GetVersionResponse")]
        int GetVersion();
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/GetApplicationVersion", ReplyAction="urn://webservices.cysalix.com/IMyDataService/GetApplicationVersionResponse")]
        string GetApplicationVersion();
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/GetCategory", ReplyAction="urn://webservices.cysalix.com/IMyDataService/GetCategoryResponse")]
        CategoryValuesContract[] GetCategory();
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/GetCategoryIdentifierByDisplayname", ReplyAction="urn://webservices.cysalix.com/IMyDataService/GetCategoryIdentifierByDisplaynameResponse" +
            "")]
        string GetCategoryIdentifierByDisplayname(string categoryDisplayname);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/GetSchema", ReplyAction="urn://webservices.cysalix.com/IMyDataService/GetSchemaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryEmptyFault), Action="urn://webservices.cysalix.com/IMyDataService/GetSchemaCategoryEmptyFaultFault", Name="CategoryEmptyFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/GetSchemaCategoryNotFoundFaultFault", Name="CategoryNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        FieldSchemaContract[] GetSchema(string assetCategory);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/ReloadSchema", ReplyAction="urn://webservices.cysalix.com/IMyDataService/ReloadSchemaResponse")]
        void ReloadSchema();
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/Retrieve", ReplyAction="urn://webservices.cysalix.com/IMyDataService/RetrieveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryEmptyFault), Action="urn://webservices.cysalix.com/IMyDataService/RetrieveCategoryEmptyFaultFault", Name="CategoryEmptyFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/RetrieveCategoryNotFoundFaultFault", Name="CategoryNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        AssetRecordContract Retrieve(string assetCategory, int internalId, string[] fields);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/RetrieveAll", ReplyAction="urn://webservices.cysalix.com/IMyDataService/RetrieveAllResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryEmptyFault), Action="urn://webservices.cysalix.com/IMyDataService/RetrieveAllCategoryEmptyFaultFault", Name="CategoryEmptyFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/RetrieveAllCategoryNotFoundFaultFault", Name="CategoryNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        AssetRecordContract[] RetrieveAll(string assetCategory, string[] fields);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/RetrieveMultiple", ReplyAction="urn://webservices.cysalix.com/IMyDataService/RetrieveMultipleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryEmptyFault), Action="urn://webservices.cysalix.com/IMyDataService/RetrieveMultipleCategoryEmptyFaultFault" +
            "", Name="CategoryEmptyFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/RetrieveMultipleCategoryNotFoundFaultFa" +
            "ult", Name="CategoryNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        AssetRecordContract[] RetrieveMultiple(string assetCategory, int[] internalIds, string[] fields);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/SearchByCriteria", ReplyAction="urn://webservices.cysalix.com/IMyDataService/SearchByCriteriaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryEmptyFault), Action="urn://webservices.cysalix.com/IMyDataService/SearchByCriteriaCategoryEmptyFaultFault" +
            "", Name="CategoryEmptyFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/SearchByCriteriaCategoryNotFoundFaul" +
            "tFault", Name="CategoryNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidColumnFault), Action="urn://webservices.cysalix.com/IMyDataService/SearchByCriteriaInvalidColumnFaultFau" +
            "lt", Name="InvalidColumnFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidInputFault), Action="urn://webservices.cysalix.com/IMyDataService/SearchByCriteriaInvalidInputFaultFault" +
            "", Name="InvalidInputFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        AssetRecordContract[] SearchByCriteria(string assetCategory, SearchTermsContract[] criteria);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/SearchByKeywordInFields", ReplyAction="urn://webservices.cysalix.com/IMyDataService/SearchByKeywordInFieldsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/SearchByKeywordInFieldsCategoryNotFound" +
            "FaultFault", Name="CategoryNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryEmptyFault), Action="urn://webservices.cysalix.com/IMyDataService/SearchByKeywordInFieldsCategoryEmptyFaultF" +
            "ault", Name="CategoryEmptyFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        AssetRecordContract[] SearchByKeywordInFields(string assetCategory, string keyword, string[] fields);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/SearchExact", ReplyAction="urn://webservices.cysalix.com/IMyDataService/SearchExactResponse")]
        AssetRecordContract[] SearchExact(string assetCategory, FieldValuePairContract[] criteria);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/SearchLike", ReplyAction="urn://webservices.cysalix.com/IMyDataService/SearchLikeResponse")]
        AssetRecordContract[] SearchLike(string assetCategory, FieldValuePairContract[] criteria);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/Update", ReplyAction="urn://webservices.cysalix.com/IMyDataService/UpdateResponse")]
        ResponseContract Update(AssetRecordContract record);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/UpdateMultiple", ReplyAction="urn://webservices.cysalix.com/IMyDataService/UpdateMultipleResponse")]
        ResponseContract[] UpdateMultiple(AssetRecordContract[] records);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/Dispose", ReplyAction="urn://webservices.cysalix.com/IMyDataService/DisposeResponse")]
        ResponseContract Dispose(string assetCategory, DisposalDataContract disposalData);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/DisposeMultiple", ReplyAction="urn://webservices.cysalix.com/IMyDataService/DisposeMultipleResponse")]
        ResponseContract[] DisposeMultiple(string assetCategory, DisposalDataContract[] disposalDatas);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/Add", ReplyAction="urn://webservices.cysalix.com/IMyDataService/AddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(AssetNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/AddAssetNotFoundFaultFault", Name="AssetNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryEmptyFault), Action="urn://webservices.cysalix.com/IMyDataService/AddCategoryEmptyFaultFault", Name="CategoryEmptyFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/AddCategoryNotFoundFaultFault", Name="CategoryNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidColumnFault), Action="urn://webservices.cysalix.com/IMyDataService/AddInvalidColumnFaultFault", Name="InvalidColumnFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        AssetRecordContract Add(string assetCategory, string assetId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/AddWithData", ReplyAction="urn://webservices.cysalix.com/IMyDataService/AddWithDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(AssetNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/AddWithDataAssetNotFoundFaultFault" +
            "", Name="AssetNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/AddWithDataCategoryNotFoundFaultFaul" +
            "t", Name="CategoryNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryEmptyFault), Action="urn://webservices.cysalix.com/IMyDataService/AddWithDataCategoryEmptyFaultFault", Name="CategoryEmptyFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(DuplicateInputDataFault), Action="urn://webservices.cysalix.com/IMyDataService/AddWithDataDuplicateInputDataFault" +
            "Fault", Name="DuplicateInputDataFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidColumnFault), Action="urn://webservices.cysalix.com/IMyDataService/AddWithDataInvalidColumnFaultFault" +
            "", Name="InvalidColumnFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        AssetRecordContract AddWithData(string assetCategory, FieldValuePairContract[] assetData);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/AddAssetWithKeyPhoto", ReplyAction="urn://webservices.cysalix.com/IMyDataService/AddAssetWithKeyPhotoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidColumnFault), Action="urn://webservices.cysalix.com/IMyDataService/AddAssetWithKeyPhotoInvalidColumnFaultF" +
            "ault", Name="InvalidColumnFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryEmptyFault), Action="urn://webservices.cysalix.com/IMyDataService/AddAssetWithKeyPhotoCategoryEmptyFaul" +
            "tFault", Name="CategoryEmptyFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/AddAssetWithKeyPhotoCategoryNotFoun" +
            "dFaultFault", Name="CategoryNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(AssetNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/AddAssetWithKeyPhotoAssetNotFoundFaul" +
            "tFault", Name="AssetNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(DuplicateInputDataFault), Action="urn://webservices.cysalix.com/IMyDataService/AddAssetWithKeyPhotoDuplicateInp" +
            "utDataFaultFault", Name="DuplicateInputDataFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        AssetRecordContract AddAssetWithKeyPhoto(string assetCategory, FieldValuePairContract[] assetData, byte[] keyPhoto);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/Split", ReplyAction="urn://webservices.cysalix.com/IMyDataService/SplitResponse")]
        ResponseContract Split(string assetCategory, int internalId, string[] assetIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/SplitWithDate", ReplyAction="urn://webservices.cysalix.com/IMyDataService/SplitWithDateResponse")]
        ResponseContract SplitWithDate(string assetCategory, int internalId, string[] assetIds, System.DateTime effectiveDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/Merge", ReplyAction="urn://webservices.cysalix.com/IMyDataService/MergeResponse")]
        ResponseContract Merge(string assetCategory, int internalId, int[] internalIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/MergeWithDate", ReplyAction="urn://webservices.cysalix.com/IMyDataService/MergeWithDateResponse")]
        ResponseContract MergeWithDate(string assetCategory, int internalId, int[] internalIds, System.DateTime effectiveDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/GetActiveFinancialYear", ReplyAction="urn://webservices.cysalix.com/IMyDataService/GetActiveFinancialYearResponse")]
        int GetActiveFinancialYear();
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/GetFinancialYearStartAndEndDate", ReplyAction="urn://webservices.cysalix.com/IMyDataService/GetFinancialYearStartAndEndDateResponse")]
        System.DateTime[] GetFinancialYearStartAndEndDate(int financialYear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/RetrieveByAssetId", ReplyAction="urn://webservices.cysalix.com/IMyDataService/RetrieveByAssetIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidColumnFault), Action="urn://webservices.cysalix.com/IMyDataService/RetrieveByAssetIdInvalidColumnFaultFa" +
            "ult", Name="InvalidColumnFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(AssetNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/RetrieveByAssetIdAssetNotFoundFaultFau" +
            "lt", Name="AssetNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryEmptyFault), Action="urn://webservices.cysalix.com/IMyDataService/RetrieveByAssetIdCategoryEmptyFaultFault" +
            "", Name="CategoryEmptyFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/RetrieveByAssetIdCategoryNotFoundFau" +
            "ltFault", Name="CategoryNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        AssetRecordContract RetrieveByAssetId(QueryByAssetRecordContract query);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/RetrieveMultipleByAssetId", ReplyAction="urn://webservices.cysalix.com/IMyDataService/RetrieveMultipleByAssetIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/RetrieveMultipleByAssetIdCategoryNotF" +
            "oundFaultFault", Name="CategoryNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(AssetNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/RetrieveMultipleByAssetIdAssetNotFoundFa" +
            "ultFault", Name="AssetNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidInputFault), Action="urn://webservices.cysalix.com/IMyDataService/RetrieveMultipleByAssetIdInvalidInputFaultF" +
            "ault", Name="InvalidInputFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryEmptyFault), Action="urn://webservices.cysalix.com/IMyDataService/RetrieveMultipleByAssetIdCategoryEmptyFaul" +
            "tFault", Name="CategoryEmptyFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidColumnFault), Action="urn://webservices.cysalix.com/IMyDataService/RetrieveMultipleByAssetIdInvalidColumnFaul" +
            "tFault", Name="InvalidColumnFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        AssetRecordContract[] RetrieveMultipleByAssetId(QueryByAssetRecordContract[] query);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/GetKeyPhoto", ReplyAction="urn://webservices.cysalix.com/IMyDataService/GetKeyPhotoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/GetKeyPhotoCategoryNotFoundFaultFa" +
            "ult", Name="CategoryNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryEmptyFault), Action="urn://webservices.cysalix.com/IMyDataService/GetKeyPhotoCategoryEmptyFaultFault" +
            "", Name="CategoryEmptyFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(AssetNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/GetKeyPhotoAssetNotFoundFaultFault" +
            "", Name="AssetNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        byte[] GetKeyPhoto(string assetCategory, string assetID);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/GetDocumentsMetadata", ReplyAction="urn://webservices.cysalix.com/IMyDataService/GetDocumentsMetadataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryEmptyFault), Action="urn://webservices.cysalix.com/IMyDataService/GetDocumentsMetadataCategoryEmptyFault" +
            "Fault", Name="CategoryEmptyFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/GetDocumentsMetadataCategoryNotFoundFa" +
            "ultFault", Name="CategoryNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(AssetNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/GetDocumentsMetadataAssetNotFoundFaultF" +
            "ault", Name="AssetNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        DocumentMetaDataContract[] GetDocumentsMetadata(string categoryIdentifier, string assetId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/GetUploadedDocumentCount", ReplyAction="urn://webservices.cysalix.com/IMyDataService/GetUploadedDocumentCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryEmptyFault), Action="urn://webservices.cysalix.com/IMyDataService/GetUploadedDocumentCountCategoryEmptyFa" +
            "ultFault", Name="CategoryEmptyFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/GetUploadedDocumentCountCategoryNotFou" +
            "ndFaultFault", Name="CategoryNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(AssetNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/GetUploadedDocumentCountAssetNotFoundFa" +
            "ultFault", Name="AssetNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        int GetUploadedDocumentCount(string categoryIdentifier, string assetId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/GetDocument", ReplyAction="urn://webservices.cysalix.com/IMyDataService/GetDocumentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(AssetNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/GetDocumentAssetNotFoundFaultFault" +
            "", Name="AssetNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(DocumentNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/GetDocumentDocumentNotFoundFaultFault" +
            "", Name="DocumentNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/GetDocumentCategoryNotFoundFaultFau" +
            "lt", Name="CategoryNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryEmptyFault), Action="urn://webservices.cysalix.com/IMyDataService/GetDocumentCategoryEmptyFaultFault" +
            "", Name="CategoryEmptyFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(DocumentRestrictedFault), Action="urn://webservices.cysalix.com/IMyDataService/GetDocumentDocumentRestrictedFaul" +
            "tFault", Name="DocumentRestrictedFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        DocumentContract GetDocument(string categoryIdentifier, string assetId, string filename);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/RetrieveMultipleByAssetIDWithFilter", ReplyAction="urn://webservices.cysalix.com/IMyDataService/RetrieveMultipleByAssetIDWithFilterResponse" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidColumnFault), Action="urn://webservices.cysalix.com/IMyDataService/RetrieveMultipleByAssetIDWithFilterInvalid" +
            "ColumnFaultFault", Name="InvalidColumnFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(AssetNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/RetrieveMultipleByAssetIDWithFilterAssetNot" +
            "FoundFaultFault", Name="AssetNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidInputFault), Action="urn://webservices.cysalix.com/IMyDataService/RetrieveMultipleByAssetIDWithFilterInvalid" +
            "InputFaultFault", Name="InvalidInputFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryEmptyFault), Action="urn://webservices.cysalix.com/IMyDataService/RetrieveMultipleByAssetIDWithFilterCateg" +
            "oryEmptyFaultFault", Name="CategoryEmptyFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/RetrieveMultipleByAssetIDWithFilterCateg" +
            "oryNotFoundFaultFault", Name="CategoryNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        AssetRecordContract[] RetrieveMultipleByAssetIDWithFilter(QueryByAssetRecordsListContract[] query);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/GetComboBoxItems", ReplyAction="urn://webservices.cysalix.com/IMyDataService/GetComboBoxItemsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryEmptyFault), Action="urn://webservices.cysalix.com/IMyDataService/GetComboBoxItemsCategoryEmptyFaultFault" +
            "", Name="CategoryEmptyFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/GetComboBoxItemsCategoryNotFoundFault" +
            "Fault", Name="CategoryNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidInputFault), Action="urn://webservices.cysalix.com/IMyDataService/GetComboBoxItemsInvalidInputFaultFault" +
            "", Name="InvalidInputFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidColumnFault), Action="urn://webservices.cysalix.com/IMyDataService/GetComboBoxItemsInvalidColumnFaultFaul" +
            "t", Name="InvalidColumnFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        ComboValuesContract[] GetComboBoxItems(string assetCategory, string[] fieldNames);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/GetComboBoxItemsByParentForm", ReplyAction="urn://webservices.cysalix.com/IMyDataService/GetComboBoxItemsByParentFormResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidInputFault), Action="urn://webservices.cysalix.com/IMyDataService/GetComboBoxItemsByParentFormInvalidI" +
            "nputFaultFault", Name="InvalidInputFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        ComboValuesContract[] GetComboBoxItemsByParentForm(string parentFormName, string comboBoxName);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/GetImageThumbnails", ReplyAction="urn://webservices.cysalix.com/IMyDataService/GetImageThumbnailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryEmptyFault), Action="urn://webservices.cysalix.com/IMyDataService/GetImageThumbnailsCategoryEmptyFault" +
            "Fault", Name="CategoryEmptyFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(AssetNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/GetImageThumbnailsAssetNotFoundFaultF" +
            "ault", Name="AssetNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/GetImageThumbnailsCategoryNotFound" +
            "FaultFault", Name="CategoryNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        ImageThumbnailDataContract[] GetImageThumbnails(string categoryIdentifier, string assetId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/GetImageDetails", ReplyAction="urn://webservices.cysalix.com/IMyDataService/GetImageDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/GetImageDetailsCategoryNotFoundFault" +
            "Fault", Name="CategoryNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryEmptyFault), Action="urn://webservices.cysalix.com/IMyDataService/GetImageDetailsCategoryEmptyFaultFaul" +
            "t", Name="CategoryEmptyFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(ImageNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/GetImageDetailsImageNotFoundFaultFaul" +
            "t", Name="ImageNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(AssetNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/GetImageDetailsAssetNotFoundFaultFault" +
            "", Name="AssetNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        ImageDataContract GetImageDetails(string categoryIdentifier, string assetId, string filename);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/GetImage", ReplyAction="urn://webservices.cysalix.com/IMyDataService/GetImageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryEmptyFault), Action="urn://webservices.cysalix.com/IMyDataService/GetImageCategoryEmptyFaultFault" +
            "", Name="CategoryEmptyFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/GetImageCategoryNotFoundFaultFa" +
            "ult", Name="CategoryNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(AssetNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/GetImageAssetNotFoundFaultFault" +
            "", Name="AssetNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(ImageNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/GetImageImageNotFoundFaultFault" +
            "", Name="ImageNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        byte[] GetImage(string categoryIdentifier, string assetId, string filename, bool isThumbNail);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/GetAssetAssociation", ReplyAction="urn://webservices.cysalix.com/IMyDataService/GetAssetAssociationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryEmptyFault), Action="urn://webservices.cysalix.com/IMyDataService/GetAssetAssociationCategoryEmptyFa" +
            "ultFault", Name="CategoryEmptyFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(AssetNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/GetAssetAssociationAssetNotFoundFault" +
            "Fault", Name="AssetNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/GetAssetAssociationCategoryNotF" +
            "oundFaultFault", Name="CategoryNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        AssetAssociationContract[] GetAssetAssociation(string categoryIdentifier, string assetId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/UploadImage", ReplyAction="urn://webservices.cysalix.com/IMyDataService/UploadImageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/UploadImageCategoryNotFoundFaul" +
            "tFault", Name="CategoryNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryEmptyFault), Action="urn://webservices.cysalix.com/IMyDataService/UploadImageCategoryEmptyFaultFault" +
            "", Name="CategoryEmptyFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(AssetNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/UploadImageAssetNotFoundFaultFaul" +
            "t", Name="AssetNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(FileExistFault), Action="urn://webservices.cysalix.com/IMyDataService/UploadImageFileExistFaultFault" +
            "", Name="FileExistFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidInputFault), Action="urn://webservices.cysalix.com/IMyDataService/UploadImageInvalidInputFaultFault" +
            "", Name="InvalidInputFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        bool UploadImage(ImageDataContract imageDetails, byte[] imageData);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn://webservices.cysalix.com/IMyDataService/UploadDocument", ReplyAction="urn://webservices.cysalix.com/IMyDataService/UploadDocumentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidInputFault), Action="urn://webservices.cysalix.com/IMyDataService/UploadDocumentInvalidInputFaultFault" +
            "", Name="InvalidInputFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryEmptyFault), Action="urn://webservices.cysalix.com/IMyDataService/UploadDocumentCategoryEmptyFaultFa" +
            "ult", Name="CategoryEmptyFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(AssetNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/UploadDocumentAssetNotFoundFaultF" +
            "ault", Name="AssetNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(FileExistFault), Action="urn://webservices.cysalix.com/IMyDataService/UploadDocumentFileExistFaultFault" +
            "", Name="FileExistFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        [System.ServiceModel.FaultContractAttribute(typeof(CategoryNotFoundFault), Action="urn://webservices.cysalix.com/IMyDataService/UploadDocumentCategoryNotFoundF" +
            "aultFault", Name="CategoryNotFoundFault", Namespace="http://schemas.datacontract.org/2004/07/myDataWebService.Data.FaultContracts")]
        bool UploadDocument(DocumentMetaDataContract documentDetails, byte[] documentData);
    }
}

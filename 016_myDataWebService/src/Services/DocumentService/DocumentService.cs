/*
 * Serves asset documents to web service callers and records new ones. Reads first check the
 * category against the metadata service. They then find the asset's internal ID in the category
 * wrapper's data, and query the document rows stored under that parent. Rows flagged
 * restrictaccess are dropped from listings and refused on download, while file details and bytes
 * come from the document helper. Uploads check the asset and the file name, then add the database
 * row and write the file inside one TransactionScope. Shortcuts are created only for customer
 * requests found through a UnitOfWork query, and every failure reaches the caller as a typed
 * FaultException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Transactions;
using Cysalix.Data.Database;
using Cysalix.Data.Database.DataManager;
using log4net;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.Components.Attachments.Data;
using myDataWebService.Data;
using myDataWebService.Data.FaultContracts;
using myDataWebService.Engine;
using myDataWebService.Engine.SelviLia;
using myDataWebService.Engine.SelviLia.Metadata;
using MyData.MyWork.Entity.XPO;

namespace myDataWebService.Services.DocumentService
{
    public class DocumentService : IDocumentService
    {
        private readonly IMetadataService _metadataService;
        private readonly IDatabaseService _databaseService;
        private readonly IDocumentHelper _documentHelper;
        private readonly IDatabaseWriter _databaseWriter;
        private static readonly ILog Log = LogManager.GetLogger(typeof (DocumentService));
        /// <summary>
        /// Dependencies are stored without null checks, so a null one fails only when a method
        /// first uses it.
        /// </summary>
        public DocumentService(IMetadataService metadataService, IDatabaseService databaseService, IDocumentHelper documentHelper, IDatabaseWriter databaseWriter)
        {
            _metadataService = metadataService;
            _databaseService = databaseService;
            _documentHelper = documentHelper;
            _databaseWriter = databaseWriter;
        }

        /// <summary>
        /// Returns the metadata of all the documents for the specified asset.
        /// </summary>
        /// <returns>Collection of documentmetadata</returns>
        public IEnumerable<DocumentMetaDataContract> GetDocumentsMetadata(string categoryIdentifier, string assetId)
        {
            // The category is checked before the asset ID, so an empty or unknown category gives
            // CategoryEmptyFault or CategoryNotFoundFault even when the asset ID is also missing.
            GuardCategoryName(categoryIdentifier);
            if (string.IsNullOrEmpty(assetId))
            {
                var msg = string.IsNullOrEmpty(categoryIdentifier)
                    ? "No asset Id specified to find associated document"
                    : string.Format("No asset Id specified to find associated document for category: {0}", categoryIdentifier);
                Log.DebugFormat(msg);
                throw new FaultException<AssetNotFoundFault>(new AssetNotFoundFault(categoryIdentifier, assetId), new FaultReason(msg));
            }

            List<DocumentMetaDataContract> result = new List<DocumentMetaDataContract>();
            // When no asset matches assetId, no rows come back, and the method returns an empty
            // list rather than a fault.
            IEnumerable<object> rows = GetDocumentData(categoryIdentifier, assetId);

            foreach (DataRow row in rows)
            {
                // Restricted rows are skipped without a fault, and rows whose file is missing on
                // disk are logged and skipped, so the result lists only documents that a download
                // call can return.
                if (IsRestricted(row)) continue;
                var documentMetaData = new DocumentMetaDataContract
                {
                    Filename = row.GetValue("filename").ToString(),
                    Category = row.GetValue("category").ToString(),
                    SubCategory = row.GetValue("sub_category").ToString(),
                    CategoryIdentifier = row.GetValue("parentName").ToString(),
                    Description = row.GetValue("description").ToString(),
                    AssetId = assetId
                };

                if (!_documentHelper.FileExist(categoryIdentifier, assetId, documentMetaData.Filename))
                {
					string msg = string.Format("Document (Asset Category: {0}, Asset ID: {1}, File Name {2} no longer exists)", categoryIdentifier, assetId, documentMetaData.Filename);
                    Log.DebugFormat(msg);
                    continue;
                }
                // The FileExist check above ensures the helper finds the file here, so a real size
                // is recorded rather than its long.MinValue not-found value.
                documentMetaData.FileSize = _documentHelper.GetFileSize(categoryIdentifier, assetId, documentMetaData.Filename);
                documentMetaData.FileType = _documentHelper.GetFileType(documentMetaData.Filename);
                documentMetaData.FileCreationTime = _documentHelper.GetFileCreationTime(categoryIdentifier, assetId, documentMetaData.Filename);
                result.Add(documentMetaData);
            }

            return result;
        }

        /// <summary>
        /// Returns the file data for the specified file
        /// </summary>
        /// <returns>document data.</returns>
        public DocumentContract GetDocument(string categoryIdentifier, string assetId, string filename)
        {
            GuardCategoryName(categoryIdentifier);
            if (string.IsNullOrEmpty(assetId))
            {
                string msg = string.IsNullOrEmpty(categoryIdentifier) == true ? "No asset Id specified to find associated document" : string.Format("No asset Id specified to find associated document for category: {0}", categoryIdentifier);
                Log.DebugFormat(msg);
                throw new FaultException<AssetNotFoundFault>(new AssetNotFoundFault(categoryIdentifier, assetId), new FaultReason(msg));
            }

            // Passing filename narrows the query to that one document; if any matching row is
            // restricted, the whole request is refused before the file is read.
            var rows = GetDocumentData(categoryIdentifier, assetId, filename).Cast<DataRow>();
            if (rows.Any(IsRestricted))
            {
                string msg = string.Format("Not authorized to access the document {0}", filename);
                Log.DebugFormat(msg);
                throw new FaultException<DocumentRestrictedFault>(new DocumentRestrictedFault{Message = msg}, new FaultReason(msg));
            }

            var documentContract = new DocumentContract();
            // With no matching row, Any over an empty sequence is false, so the restriction check
            // passes; from here on, only the file on disk must exist.
            if (!_documentHelper.FileExist(categoryIdentifier, assetId, filename))
            {
                string msg = "Unable to find document";
                Log.DebugFormat(msg);
                throw new FaultException<DocumentNotFoundFault>(new DocumentNotFoundFault{Message = msg}, new FaultReason(msg));
            }
            documentContract.Data = _documentHelper.GetData(categoryIdentifier, assetId, filename);
            documentContract.FileType = _documentHelper.GetFileType(filename);            
            return documentContract;
        }

        /// <summary>
        /// Checks the input, looks up the customer request by ID, writes the shortcut file through
        /// the helper, and then records its name in the database, returning the shortcut's file
        /// name.
        /// </summary>
        public string CreateCustomerRequestDocumentShortcut(int customerRequestId, string documentName, string url)
        {
            if (customerRequestId <= 0)
            {
                throw new FaultException<InvalidInputFault>(new InvalidInputFault{Message = "Please specify valid Customer request id with which document to be associated."}, new FaultReason("Please specify valid Customer request id with which document to be associated."));
            }

            if (string.IsNullOrEmpty(documentName))
            {
                throw new FaultException<InvalidInputFault>(new InvalidInputFault{Message = "Please specify Document name to associate with customer request."}, new FaultReason("Please specify Document name to associate with customer request."));
            }

            if (string.IsNullOrEmpty(url))
            {
                throw new FaultException<InvalidInputFault>(new InvalidInputFault{Message = "Please specify document url to associate with customer request."}, new FaultReason("Please specify document url to associate with customer request."));
            }

            using (var uow = new UnitOfWork())
            {
                // The ID is passed as a value for the ? placeholder instead of being written into
                // the criteria text.
                var criteria = CriteriaOperator.Parse("ID = ?", customerRequestId);
                var customerRequests = new XPCollection<CustomerRequest>(uow, criteria);
                if (customerRequests.Count > 0)
                {
                    try
                    {
                        // Count was positive just above, so FirstOrDefault returns a request here.
                        var customerRequest = customerRequests.FirstOrDefault();

                        // The folder and the database row use the entity's CustomerRequestID
                        // property rather than the ID passed in.
                        string filename = _documentHelper.CreateCustomerRequestDocumentShortcut(customerRequest.CustomerRequestID, documentName, url);
                        if (!string.IsNullOrEmpty(filename))
                        {
                            _databaseWriter.SaveCustomerRequestDocuments(customerRequest.CustomerRequestID, filename);
                            
                        }
                        return filename;
                    }
                    catch (Exception ex)
                    {
                        // Any exception from writing the file or the database row, including the
                        // helper's ArgumentExceptions, is wrapped in a
                        // CustomerRequestDocumentFault that carries the original message.
                        var documentAssociationFaultMessage = string.Format("Error occurred while associated document: {0} to customer request:[{1}]: {2}", documentName, customerRequestId, ex.Message);
                        throw new FaultException<CustomerRequestDocumentFault>(new CustomerRequestDocumentFault(documentAssociationFaultMessage), new FaultReason(documentAssociationFaultMessage));
                    }
                }
                
                // Reached only when no customer request has the given ID.
                throw new FaultException<EntityNotFound>(new EntityNotFound(EntityType.CUSTOMER_REQUEST), new FaultReason(string.Format("Customer request with ID: [{0}] was not found in system.", customerRequestId)));
            }
        }


        /// <summary>
        /// Runs the same two category checks as GuardCategoryName, then additionally requires a
        /// non-empty asset ID, in that order.
        /// </summary>
        private void GuardAsset(string categoryIdentifier, string assetId)
        {
            //Check if category
            if (string.IsNullOrEmpty(categoryIdentifier))
            {
                throw new FaultException<CategoryEmptyFault>(new CategoryEmptyFault{Message = "There is no Asset category specified in query to perform required operation"}, new FaultReason("There is no Asset category specified in query to perform required operation"));
            }

            //validate category is enabled for web service
            IWebSchema webSchema = _metadataService.GetWebSchema(categoryIdentifier);
            if (webSchema == null)
            {
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(categoryIdentifier), new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", categoryIdentifier)));
            }

            if (string.IsNullOrEmpty(assetId))
            {
                string msg = string.Format("No asset Id specified to find associated image for category: {0}", categoryIdentifier);
                Log.DebugFormat(msg);
                throw new FaultException<AssetNotFoundFault>(new AssetNotFoundFault(categoryIdentifier, assetId), new FaultReason(msg));
            }

        }

        /// <summary>
        /// Returns true on success; every failure is thrown and is never returned as false.
        /// </summary>
        public bool UploadDocument(DocumentMetaDataContract documentDetails, byte[] documentData)
        {
            //validate for mandatory fields
            if (documentDetails == null)
            {
                string msg = string.Format("Document details cannot be null.");
                Log.DebugFormat(msg);
                throw new FaultException<InvalidInputFault>(new InvalidInputFault(), new FaultReason(msg));
            }

            GuardAsset(documentDetails.CategoryIdentifier, documentDetails.AssetId);

            // The name must be non-empty and contain no directory part; for example, "docs\a.pdf"
            // fails because Path.GetFileName gives "a.pdf".
            if (string.IsNullOrEmpty(documentDetails.Filename) || documentDetails.Filename != Path.GetFileName(documentDetails.Filename))
            {
                throw new FaultException<InvalidInputFault>(new InvalidInputFault {Message = "Please specify valid file name with which document to be associated. "}, new FaultReason("Please specify valid file name with which document to be associated. "));
            }

            // The database row is written first and the file second, inside one scope; if Upload
            // throws, for example a FileExistFault for an existing file, scope.Complete is never
            // reached and the ambient transaction ends without committing.
            using (var scope = new TransactionScope())
            {
                try
                {
                    //First write in database.
                    _databaseWriter.AddDocument(documentDetails);

                    string filePath = _documentHelper.GetPath(documentDetails.CategoryIdentifier,
                                                               documentDetails.AssetId, documentDetails.Filename);

                    _documentHelper.Upload(documentData, documentDetails.Filename, filePath);
                    
                    scope.Complete();
                    return true;
                }
                catch (Exception)
                {
                    scope.Dispose();
                    throw;
                }
            }
        }

        private void GuardCategoryName(string categoryName)
        {
            //Check if category
            if (string.IsNullOrEmpty(categoryName))
            {
                throw new FaultException<CategoryEmptyFault>(new CategoryEmptyFault{Message = "There is no Asset category specified in query to perform required operation"}, new FaultReason("There is no Asset category specified in query to perform required operation"));
            }

            //validate category is enabled for web service
            IWebSchema webSchema = _metadataService.GetWebSchema(categoryName);
            if (webSchema == null)
            {
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(categoryName), new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", categoryName)));
            }
        }

        /// <summary>
        /// Runs two queries. It first filters the category wrapper's data by assetID to find the
        /// asset's row and internal ID, using only the first matching row. It then filters the
        /// documents table by that parent ID and the category name, adding the file name when one
        /// is given.
        /// </summary>
        private IEnumerable<object> GetDocumentData(string categoryIdentifier, string assetId, string fileName = null)
        {
            var attachmentsDataSet = new AttachmentsDataSet.DocumentsDataTable();
            var documentManager = new DataTableManager(attachmentsDataSet, _databaseService);

            var webService = _metadataService.GetWrapper(categoryIdentifier);
            // Each value sits inside single quotes after EscapeSqlValue; for example, O'Brien is
            // written as 'O''Brien'.
            var whereClause = string.Format("{0} = '{1}'", "assetID", EscapeSqlValue(assetId));
            DataTable webServiceData = webService.GetData(_databaseService, new WherePackage(whereClause));

            if (webServiceData.Rows.Count == 0)
            {
                return Enumerable.Empty<object>();
            }

            DataRow webRow = webServiceData.Rows[0];
            int internalId = webRow.GetInternalId();

            string documentsFilterClause;
            if (string.IsNullOrEmpty(fileName))
            {
                documentsFilterClause = string.Format("{0} = '{1}' AND {2} = '{3}'", "parentID", internalId, "parentName", EscapeSqlValue(categoryIdentifier));
            }
            else
            {
                documentsFilterClause = string.Format("{0} = '{1}' AND {2} = '{3}' AND {4} = '{5}'", "parentID", internalId, "parentName", EscapeSqlValue(categoryIdentifier), "filename", EscapeSqlValue(fileName));
            }
            return documentManager.GetData(new WherePackage(documentsFilterClause));
        }

        /// <summary>
        /// Doubles every single quote so that the value remains one string literal inside the
        /// quoted clause; null stays null, which string.Format then writes as an empty string.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// A row counts as restricted only when restrictaccess is non-empty and parses as true;
        /// bool.Parse throws FormatException for any other text, such as "1".
        /// </summary>
        private bool IsRestricted(DataRow dataRow)
        {
            if (!String.IsNullOrEmpty(dataRow.GetValue("restrictaccess").ToString())
                && bool.Parse(dataRow.GetValue("restrictaccess").ToString()))
            {
                return true;
            }
            return false;
        }
    }
}

/*
 * Declares document operations matching the document part of the web contract, plus shortcut
 * creation; metadata comes back as an IEnumerable, not an array.
 */
using System.Collections.Generic;
using myDataWebService.Data;

namespace myDataWebService.Services.DocumentService
{
    public interface IDocumentService
    {
        IEnumerable<DocumentMetaDataContract> GetDocumentsMetadata(string categoryIdentifier, string assetId);

        DocumentContract GetDocument(string categoryIdentifier, string assetId, string filename);

        string CreateCustomerRequestDocumentShortcut(int customerRequestId, string documentName, string url);

        bool UploadDocument(DocumentMetaDataContract documentDetails, byte[] documentData);
    }
}

/*
 * Works with attachment files stored on disk under one document root given at construction. Each
 * lookup method maps a category, an asset ID and a file name to a path through
 * AttachmentUtilities.GetPathAttachmentFile, then reads the file's size, creation time, bytes or
 * existence. Content types come from the mimeTypes configuration section. The class also writes
 * files: uploaded bytes to a caller-supplied path, and internet shortcut files for customer
 * requests under a CustomerRequest subfolder. Exceptions raised while writing are logged and then
 * rethrown unchanged.
 */
using System;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using log4net;
using MyData.Components.Attachments;
using myDataWebService.Data.FaultContracts;

namespace myDataWebService.Services.DocumentService
{
    public class DocumentHelper : IDocumentHelper
    {
        /// <summary>
        /// Root folder for all attachments; when it is null, the size, creation-time and existence
        /// lookups build no path and treat the file as absent.
        /// </summary>
        private readonly string _documentDirPath;
        
       
        private static readonly ILog log = LogManager.GetLogger(typeof(DocumentHelper));

        public DocumentHelper(string documentDirPath)
        {
            _documentDirPath = documentDirPath;
        }

        /// <summary>
        /// returns the size of the required file
        /// </summary>
        public long GetFileSize(string categoryIdentifier, string assetId, string filename)
        {
            string path = null;
            // Uses long.MinValue rather than zero as the not-found result, so an empty file of
            // length 0 can be told apart from one that does not exist.
            long fileSize = long.MinValue;

            if (_documentDirPath != null)
            {
                path = AttachmentUtilities.GetPathAttachmentFile(_documentDirPath, categoryIdentifier, assetId, filename);
            }

            if (path != null && File.Exists(path))
            {
                FileInfo file = new FileInfo(path);
                fileSize = file.Length;
            }
            return fileSize;
        }

        /// <summary>
        /// Returns the file type by file name
        /// </summary>
        /// <param name="filename">The filename</param>
        /// <returns>The file type</returns>
        public string GetFileType(string filename)
        {
            string fileType = GetContentType(filename);
            return fileType;
        }

        public DateTime GetFileCreationTime(string categoryIdentifier, string assetId, string filename)
        {
            string path = null;
            // When the file is not found, the current local time is returned rather than a marker
            // value.
            DateTime result = DateTime.Now;
            if (_documentDirPath != null)
            {
                path = AttachmentUtilities.GetPathAttachmentFile(_documentDirPath, categoryIdentifier, assetId, filename);
            }

            if (path != null && File.Exists(path))
            {
                FileInfo file = new FileInfo(path);
                result = file.CreationTime;                
            }

            return result;
        }

        /// <summary>
        /// Returns the file data to be passed on the client.
        /// </summary>
        public byte[] GetData(string categoryIdentifier, string assetId, string filename)
        {
            string path = null;

            if (_documentDirPath != null)
            {
                path = AttachmentUtilities.GetPathAttachmentFile(_documentDirPath, categoryIdentifier, assetId, filename);
            }

            byte[] bytes;
            // Reads the whole file into one array sized from its length; Convert.ToInt32 throws
            // OverflowException for files larger than int.MaxValue bytes.
            FileStream fs = File.OpenRead(path);
            try
            {
                bytes = new byte[fs.Length];
                fs.Read(bytes, 0, Convert.ToInt32(fs.Length));
                fs.Close();
            }
            finally
            {
                fs.Close();
            }
            return bytes;
        }

        /// <summary>
        /// Verifies whether a file already exists
        /// </summary>
        /// <param name="parentName">The parent name of the file</param>
        /// <param name="parentId">The parent id of the file</param>
        /// <param name="filename">The file name</param>
        /// <returns>bool</returns>
        public bool FileExist(string parentName, string parentId, string filename)
        {
            string path = null;
            // A null or empty name returns false before any path is built.
            if (string.IsNullOrEmpty(filename))
            {
                return false;
            }

            if (_documentDirPath != null)
            {
                path = AttachmentUtilities.GetPathAttachmentFile(_documentDirPath, parentName, parentId, filename);
            }
            return path != null && File.Exists(path);
        }

        public string CreateCustomerRequestDocumentShortcut(int customerRequestId, string documentName, string url)
        {
            if (customerRequestId <= 0)
            {
                throw new ArgumentException("Customer request id is invalid.", "customerRequestId");
            }

            if (string.IsNullOrEmpty(documentName))
            {
                throw new ArgumentException("Document name is invalid.", "documentName");
            }

            if (string.IsNullOrEmpty(url))
            {
                throw new ArgumentException("url is invalid.", "url");
            }

            // Example: documentName " Spec " becomes "Spec.url". Comparing it with
            // Path.GetFileName rejects names that contain a directory part, such as "a\b", so the
            // shortcut is written directly in the request's own folder.
            string filename = documentName.Trim() + ".url";
            if (filename != Path.GetFileName(filename))
            {
                throw new ArgumentException("Document name is invalid.", "documentName");
            }

            // A carriage return or line feed in the URL would start a new line in the shortcut
            // file, so such URLs are rejected.
            if (url.IndexOfAny(new[] { '\r', '\n' }) >= 0)
            {
                throw new ArgumentException("url is invalid.", "url");
            }

            // Example: root R, request 42 and name Spec give R\CustomerRequest\42\Spec.url.
            string filenameWithPath = Path.Combine(_documentDirPath, "CustomerRequest", customerRequestId.ToString(), filename);
            string path = Path.GetDirectoryName(filenameWithPath);

            try
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                // File.CreateText overwrites any existing shortcut of the same name; the file
                // holds an [InternetShortcut] header followed by a single URL line.
                using (StreamWriter writer = File.CreateText(filenameWithPath))
                {
                    writer.WriteLine("[InternetShortcut]");
                    writer.WriteLine("URL={0}", url);
                }

            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }

            // Returns the bare file name, not the full path; DocumentService records this name
            // against the customer request.
            return filename;
        }

        /// <summary>
        /// Writes fileData to path, creating any missing parent folders, and refuses with a
        /// FileExistFault when a file is already there; fileName is used only in the fault
        /// messages.
        /// </summary>
        public void Upload(byte[] fileData, string fileName, string path)
        {
            if (fileData == null)
            {
                throw new FaultException<InvalidInputFault>(new InvalidInputFault{ Message = "Please specify valid file data. "}, new FaultReason("Please specify valid file data. "));
            }

            if (string.IsNullOrEmpty(fileName))
            {
                throw new FaultException<InvalidInputFault>(new InvalidInputFault{ Message = "Please specify valid file name. "}, new FaultReason("Please specify valid file name. "));
            }

            if (string.IsNullOrEmpty(path))
            {
                throw new FaultException<InvalidInputFault>(new InvalidInputFault { Message = "Please specify valid path. " }, new FaultReason("Please specify valid path. "));
            }

            try
            {
                string directoryToBeCreated = Path.GetDirectoryName(path);
                if ((directoryToBeCreated != null) && (!Directory.Exists(directoryToBeCreated)))
                {
                    Directory.CreateDirectory(directoryToBeCreated);
                }

                // The fault is thrown inside the try block, so it is logged by the catch below
                // before being rethrown unchanged.
                if (File.Exists(path))
                {
                    var documentAlreadyExistFault = string.Format("File name {0} . already exists.", fileName);
                    throw new FaultException<FileExistFault>(new FileExistFault { Message = documentAlreadyExistFault }, new FaultReason(documentAlreadyExistFault));
                }

                FileStream fs = System.IO.File.Create(path);
                fs.Write(fileData, 0, fileData.Length);
                fs.Close();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// Uses the same path mapping as the lookups; DocumentService calls this to get the target
        /// path it passes to Upload.
        /// </summary>
        public string GetPath(string categoryIdentifier, string assetId, string filename)
        {
            return AttachmentUtilities.GetPathAttachmentFile(_documentDirPath, categoryIdentifier, assetId, filename);
        }

        /// <summary>
        /// Looks up the content type by the file's extension, including the leading dot; for
        /// example, "report.pdf" is looked up as ".pdf". Any failure inside the try, such as an
        /// unlisted extension whose null entry throws on ContentType, leaves the default
        /// application/octet-stream.
        /// </summary>
        private string GetContentType(string fname)
        {
            var mtsh = (MimeTypesSectionHandler)ConfigurationManager.GetSection("mimeTypes");
            var mimeTypes = mtsh.MimeTypes;
            string contentType = "application/octet-stream";
            try
            {
                contentType = mimeTypes[Path.GetExtension(fname)].ContentType;
            }
            catch
            {
            }
            return contentType;
        }
    }
}

/*
 * Serves image metadata and image bytes for four kinds of parent record (asset, work item,
 * inspection asset and customer request) and stores new uploads. Each public method first runs the
 * guard that matches the image type. A guard throws a WCF FaultException on bad or unknown input.
 * The method then reads rows from the photos table through GetImageData and checks the file on
 * disk through IImageHelper. Asset images are stored against the asset's uniqueID, so GetImageData
 * translates the caller's asset ID before querying. Uploads write the metadata row and then the
 * file inside one TransactionScope.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using Cysalix.Data.Database;
using Cysalix.Data.Database.DataManager;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using MyData.Components.Attachments.Data;
using MyData.MyWork.Entity.XPO;
using MyData.Util;
using myDataWebService.Data;
using myDataWebService.Data.AssetRegisterContracts;
using myDataWebService.Data.FaultContracts;
using myDataWebService.Engine;
using myDataWebService.Engine.SelviLia;
using myDataWebService.Engine.SelviLia.Metadata;
using myDataWebService.ServiceHost;
using log4net;
using System.Transactions;


namespace myDataWebService.Services.ImageService
{
    public class ImageService : IImageService
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(ImageService));
        private readonly IMetadataService _metadataService;
        private readonly IDatabaseService _databaseService;
        private readonly IDatabaseWriter _databaseWriter;
        private readonly IImageHelper _imageHelper;


        /// <summary>
        /// Chooses which guard runs and, for AssetImages only, whether GetImageData translates the
        /// parent ID to a uniqueID.
        /// </summary>
        public enum ImageType
        {
            AssetImages = 0,
            WorkItemImages = 1,
            InspectionImages = 2,
            CustomerRequestImages = 3
        }

        public ImageService(IMetadataService metadataService, IDatabaseService databaseService, IImageHelper imageHelper, IDatabaseWriter databaseWriter)
        {
            _metadataService = metadataService;
            _databaseService = databaseService;
            _imageHelper = imageHelper;
            _databaseWriter = databaseWriter;
        }


        /// <summary>
        /// Lists the images of one parent as thumbnail contracts without image bytes. Rows whose
        /// file is no longer on disk are logged and left out, so the result can be shorter than the
        /// metadata. An asset that is unknown in its category yields an empty list rather than a
        /// fault.
        /// </summary>
        public IEnumerable<ImageThumbnailDataContract> GetImageThumbnails(string parentName, string parentId, ImageType imageType = ImageType.AssetImages)
        {
            #region Checks
            if (imageType == ImageType.AssetImages)
            {
                GuardAsset(parentName, parentId);
            }

            if (imageType == ImageType.WorkItemImages)
            {
                GuardWorkItem(parentName, parentId);
            }
            if (imageType == ImageType.InspectionImages)
            {
                GuardInspectionAsset(parentName, parentId);
            }
            if (imageType == ImageType.CustomerRequestImages)
            {
                GuardCustomerRequest(parentName, parentId);
            }
            #endregion
            var result = new List<ImageThumbnailDataContract>();
            var records = GetImageData(parentName, parentId, imageType);


            foreach (DataRow rw in records)
            {
                var filename = rw.GetValue("filename").ToString();
                // CategoryIdentifier is taken from the row's parentName column. AssetId echoes the
                // caller's ID, which for assets is the asset ID and not the uniqueID the row is
                // stored under.
                var imageThumbnail = new ImageThumbnailDataContract
                {
                    Filename = filename,
                    CategoryIdentifier = rw.GetValue("parentName").ToString(),
                    AssetId = parentId,
                };
                // The file check uses the caller's parent name and ID, not the uniqueID used for
                // the query.
                if (!(_imageHelper.FileExist(parentName, parentId, imageThumbnail.Filename)))
                {
                    // Log Non-existant image which was found in the Metdata.
                    var logMessage =
                        string.Format(
                            "Image (Asset Category: {0}, Asset ID: {1}, File Name {2} no longer exists)",
                            parentName, parentId, imageThumbnail.Filename);
                    Log.DebugFormat(logMessage);
                    continue;
                }
                result.Add(imageThumbnail);
            }
            return result;

        }


        /// <summary>
        /// Returns metadata for one named image. It combines the first matching photos row
        /// (description, category, sub-category) with the file type and size from IImageHelper.
        /// </summary>
        public ImageDataContract GetImageDetails(string parentName, string parentId, string filename, ImageType imageType = ImageType.AssetImages)
        {
            #region Checks
            if (imageType == ImageType.AssetImages)
            {
                GuardAsset(parentName, parentId);
            }

            if (imageType == ImageType.WorkItemImages)
            {
                GuardWorkItem(parentName, parentId);
            }
            if (imageType == ImageType.InspectionImages)
            {
                GuardInspectionAsset(parentName, parentId);
            }
            if (imageType == ImageType.CustomerRequestImages)
            {
                GuardCustomerRequest(parentName, parentId);
            }

            // IsNullOrEmpty is tested first so IsPlainFileName never receives null.
            if (string.IsNullOrEmpty(filename) || !IsPlainFileName(filename))
            {
                throw new FaultException<InvalidInputFault>(
                    new InvalidInputFault
                    {
                        Message = "Please specify valid file name with which image to be associated. "
                    }, new FaultReason("Please specify valid file name with which image to be associated. "));
            }
            #endregion

            var data = GetImageData(parentName, parentId, imageType, filename).Cast<DataRow>();
            // Cast returns its source unchanged when the source already is a DataRow array, so
            // that array is reused here. Otherwise the rows are materialized once, so Any and
            // rows[0] don't enumerate the source twice.
            var rows = data as DataRow[] ?? data.ToArray();
            // Image doesn't exist or filename doesnt match any records
            if (!_imageHelper.FileExist(parentName, parentId, filename) || !rows.Any())
            {
                Log.DebugFormat("Unable to find image");
                throw new FaultException<ImageNotFoundFault>(new ImageNotFoundFault
                {
                    Message = "Unable to find image"
                }, new FaultReason("Unable to find image"));
            }

            // rows[0] is present because the check above faults on an empty result. If several
            // rows match the file name, only the first is used.
            var dataContract = new ImageDataContract
            {
                AssetId = parentId,
                CategoryIdentifier = parentName,
                Filename = filename,
                FileType = _imageHelper.GetFileType(filename),
                FileSize = _imageHelper.GetFileSize(parentName, parentId, filename),
                Description = rows[0].GetValue("description").ToString(),
                Category = rows[0].GetValue("category").ToString(),
                SubCategory = rows[0].GetValue("sub_category").ToString()
            };
            return dataContract;
        }


        /// <summary>
        /// Returns the image bytes, either as a thumbnail or as a resized image produced by
        /// IImageHelper. Unlike the other readers it does not consult the photos table. For assets
        /// it confirms that the asset resolves to a uniqueID, and for every type the file must
        /// exist on disk.
        /// </summary>
        public byte[] GetImage(string parentName, string parentId, string filename, bool isThumbNail, ImageType imageType = ImageType.AssetImages)
        {
            #region Checks

            if (imageType == ImageType.AssetImages)
            {
                GuardAsset(parentName, parentId);
                // -1 is GetUniqueIdByAssetId's not-found value, covering both a category with no
                // metadata wrapper and an asset ID with no matching row.
                if (GetUniqueIdByAssetId(parentName, parentId) == -1)
                {
                    var message = string.Format("Asset with ID '{0}' was not found in category '{1}'.", parentId, parentName);
                    Log.DebugFormat(message);
                    throw new FaultException<AssetNotFoundFault>(new AssetNotFoundFault(parentName, parentId), new FaultReason(message));
                }
            }

            if (imageType == ImageType.WorkItemImages)
            {
                GuardWorkItem(parentName, parentId);
            }
            if (imageType == ImageType.InspectionImages)
            {
                GuardInspectionAsset(parentName, parentId);
            }
            if (imageType == ImageType.CustomerRequestImages)
            {
                GuardCustomerRequest(parentName, parentId);
            }
            if (string.IsNullOrEmpty(filename) || !IsPlainFileName(filename))
            {
                throw new FaultException<InvalidInputFault>(
                    new InvalidInputFault
                    {
                        Message = "Please specify valid file name with which image to be associated. "
                    }, new FaultReason("Please specify valid file name with which image to be associated. "));
            }

            // Image doesn't exist
            if (!_imageHelper.FileExist(parentName, parentId, filename))
            {
                Log.DebugFormat("Unable to find image");
                throw new FaultException<ImageNotFoundFault>(new ImageNotFoundFault
                {
                    Message = "Unable to find image"
                }, new FaultReason("Unable to find image"));
            }

            #endregion

            try
            {
                // An ArgumentException from the helper is reported as an ImageInvalidFault; any
                // other exception propagates as is.
                return isThumbNail ?
                    _imageHelper.GetThumbnailImage(parentName, parentId, filename)
                    : _imageHelper.GetResizeImage(parentName, parentId, filename);
            }
            catch (ArgumentException)
            {
                throw new FaultException<ImageInvalidFault>(new ImageInvalidFault
                {
                    Message = "Cannot load image, there maybe damaged image or the image is not in the correct format."
                }, new FaultReason("Cannot load image, there maybe damaged image or the image is not in the correct format."));

            }
        }


        /// <summary>
        /// Stores a new image. It validates the parent and the file name, inserts the metadata row,
        /// then writes the bytes to the path IImageHelper derives from category, parent ID and file
        /// name. Returns true on success; failures surface as exceptions rather than false.
        /// </summary>
        public bool UploadImage(ImageDataContract imageDetails, byte[] imageData)
        {
            if (imageDetails == null)
            {
                var message = string.Format("Image details cannot be null.");
                Log.DebugFormat(message);
                throw new FaultException<InvalidInputFault>(new InvalidInputFault(), new FaultReason(message));
            }

            // The image type is chosen from CategoryIdentifier: the three fixed type constants
            // select their own guards, and any other value is treated as an asset category name.
            // For example, a value equal to Constants.WorkItemType goes to GuardWorkItem. An asset
            // category goes to GuardAsset, which checks that the category is web-enabled but not
            // that the asset ID exists.
            if (imageDetails.CategoryIdentifier == Constants.WorkItemType)
            {
                GuardWorkItem(imageDetails.CategoryIdentifier, imageDetails.AssetId);
            }
            else if (imageDetails.CategoryIdentifier == Constants.InspectionItemType)
            {
                GuardInspectionAsset(imageDetails.CategoryIdentifier, imageDetails.AssetId);
            }
            else if (imageDetails.CategoryIdentifier == Constants.CustomerRequestType)
            {
                GuardCustomerRequest(imageDetails.CategoryIdentifier, imageDetails.AssetId);
            }
            else
            {
                GuardAsset(imageDetails.CategoryIdentifier, imageDetails.AssetId);
            }


            if (string.IsNullOrEmpty(imageDetails.Filename) || !IsPlainFileName(imageDetails.Filename))
            {
                throw new FaultException<InvalidInputFault>(
                    new InvalidInputFault
                    {
                        Message = "Please specify valid file name with which image to be associated. "
                    }, new FaultReason("Please specify valid file name with which image to be associated. "));
            }

            // The row insert runs before the file write, so a failed insert writes no file.
            // Complete is reached only after both steps succeed, so if Upload throws, the scope
            // ends uncompleted and database work enlisted in it is rolled back.
            using (var scope = new TransactionScope())
            {
                try
                {
                    _databaseWriter.AddImage(imageDetails);
                    var path = _imageHelper.GetPath(imageDetails.CategoryIdentifier, imageDetails.AssetId, imageDetails.Filename);
                    _imageHelper.Upload(imageData, imageDetails.Filename, path);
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

        /// <summary>
        /// Checks, in this order, that a category is given, that the metadata service has a web
        /// schema for it, and that an asset ID is given. A missing web schema is reported as the
        /// category not being enabled. It does not check that the asset exists; readers that need
        /// that go through GetUniqueIdByAssetId.
        /// </summary>
        private void GuardAsset(string categoryIdentifier, string assetId)
        {
            if (string.IsNullOrEmpty(categoryIdentifier))
                throw new FaultException<CategoryEmptyFault>(new CategoryEmptyFault
                {
                    Message = "There is no Asset category specified in query to perform required operation"
                }, new FaultReason("There is no Asset category specified in query to perform required operation"));
            var webSchema = _metadataService.GetWebSchema(categoryIdentifier);
            if (webSchema == null)
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(categoryIdentifier), new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", categoryIdentifier)));

            if (string.IsNullOrEmpty(assetId))
            {
                var message = string.Format("No asset Id specified to find associated image for category: {0}", categoryIdentifier);
                Log.DebugFormat(message);
                throw new FaultException<AssetNotFoundFault>(new AssetNotFoundFault(categoryIdentifier, assetId), new FaultReason(message));
            }
        }

        /// <summary>
        /// Queries the photos table for one parent's rows, optionally narrowed to one file name;
        /// callers treat the items as DataRow. For asset images the stored parentID is the asset's
        /// uniqueID, so the caller's asset ID is translated first. For example, asset ID A17
        /// resolving to uniqueID 42 gives the filter parentID = '42' AND parentName = the category.
        /// An asset that cannot be resolved returns an empty sequence without querying.
        /// </summary>
        private IEnumerable<object> GetImageData(string parentName, string parentId, ImageType imageType, string fileName = null)
        {
            var photoDataTable = new AttachmentsDataSet.PhotosDataTable();
            var photoTableManager = new DataTableManager(photoDataTable, _databaseService);
            if (imageType == ImageType.AssetImages)
            {
                parentId = GetUniqueIdByAssetId(parentName, parentId).ToString();
                if (parentId == "-1")
                {
                    return Enumerable.Empty<object>();
                }
            }
            string whereFilter;
            // A null or empty file name omits the filename condition, so all of the parent's rows
            // are returned.
            if (string.IsNullOrEmpty(fileName))
            {
                whereFilter = string.Format("{0} = '{1}' AND {2} = '{3}'", "parentID",
                    EscapeSql(parentId), "parentName", EscapeSql(parentName));
            }
            else
            {
                whereFilter = string.Format("{0} = '{1}' AND {2} = '{3}' AND {4} = '{5}'", "parentID",
                    EscapeSql(parentId), "parentName", EscapeSql(parentName), "filename", EscapeSql(fileName));
            }

            return photoTableManager.GetData(new WherePackage(whereFilter));

        }

        /// <summary>
        /// Doubles single quotes so values stay inside the quoted literals of the filter; for
        /// example, O'Neil becomes O''Neil. Null is passed through, and string.Format renders it as
        /// an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Rejects names containing any character from Path.GetInvalidFileNameChars, which includes
        /// the '/' separator. It also rejects names made only of spaces and dots, such as ".." or "
        /// . ".
        /// </summary>
        private static bool IsPlainFileName(string filename)
        {
            return filename.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0
                && filename.Trim(' ', '.').Length > 0;
        }

        /// <summary>
        /// Resolves an asset ID to its uniqueID through the category's metadata wrapper, reading
        /// the first returned row. Returns -1 when the category has no wrapper or no row matches,
        /// and callers use that value as the not-found marker.
        /// </summary>
        private int GetUniqueIdByAssetId(string assetCategory, string assetId)
        {
            var metadata = _metadataService.GetWrapper(assetCategory);
            var assetIds = new List<string> { assetId };
            var whereClause = QueryGenerateHelper.WhereIn("assetID", assetIds, true, false);
            DataTable result;
            if (metadata != null)
            {
                result = metadata.GetData(_databaseService, new WherePackage(whereClause));

                if (result.Rows.Count > 0)
                {
                    return MDUtilities.ConvertToInt32(result.Rows[0]["uniqueID"]);
                }
            }
            return -1;
        }

        /// <summary>
        /// Requires parentName to equal the work-item type constant and the ID to be non-empty. It
        /// then looks the work item up by ID in a short-lived UnitOfWork, which is disposed once
        /// the check is done. Each failure throws a FaultException.
        /// </summary>
        private void GuardWorkItem(string parentName, string workItemId)
        {
            if (string.IsNullOrEmpty(parentName) || parentName != Constants.WorkItemType)
            {
                throw new FaultException<InvalidInputFault>(new InvalidInputFault { Message = "parentName cannot be null,empty or other than Work Item." });
            }
            if (string.IsNullOrEmpty(workItemId))
            {
                var errorMessage = string.Format("Work item id cannot be null or empty.");
                Log.Warn(errorMessage);
                throw new FaultException<WorkItemNotFoundFault>(new WorkItemNotFoundFault
                {
                }, new FaultReason(errorMessage));
            }

            #region Finding Work Item with provided ID
            using (var unitOfWork = new UnitOfWork())
            {
                var criteria = CriteriaOperator.Parse("ID = ?", workItemId);
                var workItem = unitOfWork.FindObject<WorkItem>(criteria);
                if (workItem == null)
                {
                    var errorMessage = string.Format("Work item id {0} not existed in myData", workItemId);
                    Log.Warn(errorMessage);
                    throw new FaultException<WorkItemNotFoundFault>(new WorkItemNotFoundFault
                    {
                    }, new FaultReason(errorMessage));
                }
            }
            #endregion
        }

        /// <summary>
        /// Same checks as GuardWorkItem, made against the inspection type constant and
        /// InspectionsAssets records.
        /// </summary>
        private void GuardInspectionAsset(string parentName, string inspectionAssetId)
        {
            if (string.IsNullOrEmpty(parentName) || parentName != Constants.InspectionItemType)
            {
                throw new FaultException<InvalidInputFault>(new InvalidInputFault { Message = "parentName cannot be null,empty or other than Inspection Item." });
            }
            if (string.IsNullOrEmpty(inspectionAssetId))
            {
                var errorMessage = string.Format("Inspection asset id cannot be null or empty.");
                Log.Warn(errorMessage);
                throw new FaultException<InspectionNotFoundFault>(new InspectionNotFoundFault
                {
                }, new FaultReason(errorMessage));
            }
            #region
            using (var unitOfWork = new UnitOfWork())
            {
                var criteria = CriteriaOperator.Parse("ID = ?", inspectionAssetId);
                var inspectionAsset = unitOfWork.FindObject<InspectionsAssets>(criteria);
                if (inspectionAsset == null)
                {
                    var errorMessage = string.Format("Inspection asset id {0} not existed in myData", inspectionAssetId);
                    Log.Warn(errorMessage);
                    throw new FaultException<InspectionNotFoundFault>(new InspectionNotFoundFault
                    {
                    }, new FaultReason(errorMessage));
                }
            }
            #endregion
        }

        /// <summary>
        /// Same checks as GuardWorkItem, made against the customer request type constant and
        /// CustomerRequest records.
        /// </summary>
        private void GuardCustomerRequest(string parentName, string customerRequestId)
        {
            if (string.IsNullOrEmpty(parentName) || parentName != Constants.CustomerRequestType)
            {
                throw new FaultException<InvalidInputFault>(new InvalidInputFault { Message = "parentName cannot be null,empty or other than Customer Request." });
            }
            if (string.IsNullOrEmpty(customerRequestId))
            {
                var errorMessage = string.Format("Customer Request id cannot be null or empty.");
                Log.Warn(errorMessage);
                throw new FaultException<CustomerRequestNotFoundFault>(new CustomerRequestNotFoundFault
                {
                }, new FaultReason(errorMessage));
            }
            #region
            using (var unitOfWork = new UnitOfWork())
            {
                var criteria = CriteriaOperator.Parse("ID = ?", customerRequestId);
                var customerRequest = unitOfWork.FindObject<CustomerRequest>(criteria);

                if (customerRequest == null)
                {
                    var errorMessage = string.Format("Customer Request id {0} not existed in myData", customerRequestId);
                    Log.Warn(errorMessage);
                    throw new FaultException<CustomerRequestNotFoundFault>(new CustomerRequestNotFoundFault
                    {
                    }, new FaultReason(errorMessage));
                }
            }
            #endregion
        }

    }

}

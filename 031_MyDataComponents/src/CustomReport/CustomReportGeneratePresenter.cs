/*
 * Backs the custom report dialogs: it opens the generate and export dialogs, resolves per-category
 * template paths under the custom report folder, copies templates in, and builds the DataSet that
 * a report previews. Asset data comes from all rows of a category, from assets picked in an
 * advanced search, or from the table holding the record view's current record. Picked assets are
 * kept in _searchResult, so IsValidToSelectFromSearchRecords must run before GetDataSet asks for
 * SelectedAssets. GetDataSet then adds photo, disposal and MD-list tables, each linked from the
 * category table's uniqueID to the child's parentID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Cysalix.Data.Database;
using Cysalix.Data.Database.DataManager;
using DevExpress.XtraReports.UI;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetDisposal.Data;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Attachments;
using MyData.Components.Attachments.Data;
using MyData.Components.CustomReport.Data;
using MyData.Components.GIS;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.Data;
using MyData.Util;
using log4net;

namespace MyData.Components.CustomReport
{
    public partial class CustomReportGeneratePresenter : ICustomReportGeneratePresenter
    {
        private readonly IEnumerable<IAssetCategoryMetadata> _reportCategoryList;

        private readonly IDatabaseService _databaseService;

        private readonly IAssetRegisterService _assetRegisterService;

        private readonly IGisProductLocator _gisProductLocator;

        private readonly IAssetSearchService _assetSearchService;

        private readonly AssetRecordViewPresenter _assetRecordViewPresenter;

        private readonly IMessageService _messageService;

        /// <summary>
        /// Captured once in the constructor, so a record that becomes current later is not
        /// reflected.
        /// </summary>
        private readonly bool _haveCurrentRecord;

        /// <summary>
        /// Created anew by IsValidToSelectFromSearchRecords and filled by
        /// CustomReport_AssetsAssigned. GetDataSet copies it for SelectedAssets. It stays null
        /// until the first search.
        /// </summary>
        private DataSet _searchResult;

        public CustomReportGeneratePresenter(IEnumerable<IAssetCategoryMetadata> assetcategories,
            IMessageService messageService,
            IDatabaseService databaseService,
            IAssetRegisterService assetRegisterService,
            IGisProductLocator gisProductLocator,
            IAssetSearchService assetSearchService,
            AssetRecordViewPresenter presenter)
        {
            //init search assetcategories list.
            _reportCategoryList = assetcategories;

            _databaseService = databaseService;
            _assetRegisterService = assetRegisterService;
            _gisProductLocator = gisProductLocator;
            _assetSearchService = assetSearchService;
            _messageService = messageService;

            // A null presenter leaves HaveCurrentRecord false; it also makes CategoryMetadata
            // return null and BelongsToCategory return false.
            if (presenter != null)
            {
                if (presenter.DataManager.CurrentRecord != null)
                {
                    _haveCurrentRecord = true;
                }
            }
            _assetRecordViewPresenter = presenter;
        }

        public IEnumerable<IAssetCategoryMetadata> ReportCategoryList
        {
            get { return _reportCategoryList; }
        }

        public IMessageService MessageService
        {
            get { return _messageService; }
        }

        public bool HaveCurrentRecord
        {
            get { return _haveCurrentRecord; }
        }

        public IAssetCategoryMetadata CategoryMetadata
        {
            get 
            { 
                if (_assetRecordViewPresenter == null)
                    return null;
                // The as-cast yields null when the record view's metadata is not asset category
                // metadata.
                return _assetRecordViewPresenter.Metadata as IAssetCategoryMetadata; 
            }
        }

        public void ShowReportTemplateSelectionDialogue(IWin32Window parentForm)
        {
            // Passing this presenter lets the dialog's control call back into it; ShowDialog
            // blocks until the dialog closes.
            var generateDialog = new CustomReportGenerateDialog(this,parentForm) { StartPosition = FormStartPosition.CenterParent };
            generateDialog.ShowDialog(parentForm);
        }

        public void ShowReportExportDialogue(IWin32Window parentForm)
        {
            // Same pattern as the generate dialog, but hosting the export control.
            var exportDialog = new CustomReportExportDialog(this, parentForm) { StartPosition = FormStartPosition.CenterParent };
            exportDialog.ShowDialog(parentForm);
        }

        public void PreviewReport(string assetCategory, string filename, DataSet reportDataSource)
        {
            // The path is built by GetPath and not checked here; the generate control validates it
            // first with IsValidReportTemplate.
            var path = GetPath(assetCategory, filename);
            var report = XtraReport.FromFile(path, true);
            // The given DataSet replaces whatever data source was stored in the template file.
            report.DataSource = reportDataSource;

            report.ShowPreview();
        }

        public string GetPath(string assetCategoryName, string filename)
        {
            // Example: category "Roads" and file "Summary.repx" give CustomReportPath +
            // "Roads\Summary.repx" on Windows. With a null file name the result ends at the
            // separator, and CopyToDirectory uses that as the folder to create. CustomReportPath
            // is concatenated as is, so it must end with its own separator.
            var reportPath = MDUtilities.CustomReportPath + assetCategoryName + Path.DirectorySeparatorChar;

            if (filename != null)
            {
                reportPath += filename;
            }

            return reportPath;
        }

        public string[] GetFileList(string path)
        {
            string dirname;
            if (!string.IsNullOrEmpty(path))
            {
                // GetDirectoryName drops the last segment. A file path therefore lists its sibling
                // files, while a folder path from GetPath with a null name, ending in a separator,
                // lists that folder itself.
                dirname = Path.GetDirectoryName(path);
            }
            else
            {
                return null;
            }

            if (!string.IsNullOrEmpty(dirname) && Directory.Exists(dirname))
                return Directory.GetFiles(dirname);

            // Null, not an empty array, signals an empty path or a missing folder.
            return null;
        }

        public void CopyToDirectory(string path, string assetCategoryName)
        {
            // Here the argument is a full source path, so isPathSpecified makes the check use it
            // directly. checkExtention also requires "repx" in the name.
            if (IsValidReportTemplate(assetCategoryName, path, true, true))
            {
                var filename = Path.GetFileName(path);
                var sourceFilePath = path;
                var destFilePath = GetPath(assetCategoryName, filename);
                var categoryPath = GetPath(assetCategoryName, null);

                // CreateDirectory also builds any missing parent folders.
                if (!Directory.Exists(categoryPath))
                    Directory.CreateDirectory(categoryPath);

                // The final true overwrites a template of the same name already in the category
                // folder.
                File.Copy(sourceFilePath, destFilePath, true);
            }
        }
        public bool IsValidToSelectFromSearchRecords(IAssetCategoryMetadata assetCategory)
        {
            var validToSelect = true;
            // Reset before the search form opens, so a cancelled search leaves an empty DataSet
            // rather than the previous selection.
            _searchResult = new DataSet();
            var dataRepository = new AssetDatabaseRepository(assetCategory, _databaseService);
            var advancedSearchManager = new AdvancedSearchFormPresenter(_assetRegisterService, _gisProductLocator, _assetSearchService, null, null);
            using (var advancedSearch = advancedSearchManager.CreateSearchForm(dataRepository.AssetCategoryMetadata.Identifier, true, true))
            {
                // Assets chosen in the form arrive through this event and are loaded into
                // _searchResult by CustomReport_AssetsAssigned.
                advancedSearch.AssetsAssigned += CustomReport_AssetsAssigned;
                var result = advancedSearch.ShowDialog();
                // The method returns false when the user confirms with OK and true otherwise, for
                // example after Cancel.
                if (result == DialogResult.OK)
                    validToSelect = false;
            }
            return validToSelect;
        }

        /// <summary>
        /// To generate the dataSet that will be used for the report
        /// </summary>
        /// <param name="customReportDataSetType">to identify what dataset to generate </param>
        /// <param name="assetCategory">Category Metadata </param>
        /// <param name="includePhoto">boolean to identify if include photo relations</param>
        /// <param name="includeMdList">boolean to identify iF Include MDList Information</param>
        /// <param name="includeDisposalInfo">boolean to identify iF Include Disposel Information</param>
        /// <returns></returns>
        public DataSet GetDataSet(CustomReportDataSetType customReportDataSetType, IAssetCategoryMetadata assetCategory,
            bool includePhoto, bool includeMdList, bool includeDisposalInfo)
        {
            var dataSource = new DataSet();
            var repository = new AssetDatabaseRepository(assetCategory, _databaseService);
            // A type outside the three handled cases leaves the new empty DataSet, so the category
            // table lookup finds nothing and no child tables are added.
            switch (customReportDataSetType)
            {
                case CustomReportDataSetType.AllAssets:
                    // The table is copied because a DataTable can belong to only one DataSet.
                    dataSource.Tables.Add(repository.GetAll(true).Copy());
                    break;
                case CustomReportDataSetType.SelectedAssets:
                    // Replaces the new DataSet with a copy of the search result, so a later search
                    // does not alter this report's data. This relies on
                    // IsValidToSelectFromSearchRecords having created _searchResult.
                    dataSource = _searchResult.Copy();
                    break;
                case CustomReportDataSetType.CurrentRecord:
                    // Copies the whole table the current row belongs to, not only that row, so the
                    // report gets every row loaded in that table.
                    dataSource.Tables.Add(_assetRecordViewPresenter.DataManager.CurrentRecord.Row.Table.Copy());
                    break;
            }
            // The lookup is by the category's table name; if no table of that name is present, it
            // yields null and the photo, disposal and md-list steps are skipped.
            var categoryTable = dataSource.Tables[assetCategory.DataMetadata.TableName];
            // These calls fix the table order in the DataSet: photos, then disposal info, then MD
            // lists.
            CreatePhotoRelationship(categoryTable, dataSource, includePhoto);
            CreateDisposalInfoRelationship(categoryTable, dataSource, includeDisposalInfo);
            CreateMdListRelationship(assetCategory, dataSource, categoryTable, includeMdList);

            return dataSource;
        }

        public bool IsValidReportTemplate(string assetCategory, string filename, bool checkExtention = false, bool isPathSpecified = false)
        {
            var isValid = false;
            // With isPathSpecified the filename argument is already a full path and assetCategory
            // is ignored; otherwise GetPath builds the path.
            var path = !isPathSpecified ? GetPath(assetCategory, filename) : filename;

            if (!string.IsNullOrEmpty(path) && File.Exists(path))
                isValid = true;

            if (checkExtention && isValid)
                isValid = Regex.IsMatch(filename, "repx", RegexOptions.IgnoreCase);

            return isValid;
        }

        public bool BelongsToCategory(string assetCategory)
        {
            if (_assetRecordViewPresenter == null)
                return false;
            // String inequality is ordinal and case-sensitive here, so "roads" does not match
            // "Roads".
            if (_assetRecordViewPresenter.Metadata.Identifier != assetCategory)
                return false;
            return true;
        }

        private void CustomReport_AssetsAssigned(IEnumerable<AssignedSearchAsset> assets, bool isArchiveDate)
        {
            // Reuses the array when the event already delivered one, so the sequence is enumerated
            // only once.
            var assignedSearchAssets = assets as AssignedSearchAsset[] ?? assets.ToArray();
            // The category is taken from the first asset alone, so every assigned asset is treated
            // as belonging to it.
            var assetCategory = _assetRegisterService.GetAssetCategoryByIdentifier(assignedSearchAssets[0].AssetCategoryIdentifier);
            // Example: unique IDs 3, 8 and 15 give the filter "uniqueID in (3,8,15)".
            var ids = String.Join(",", assignedSearchAssets.Select(item => item.AssetUniqueID));
            using (var connection = _databaseService.CreateConnection())
            {
                connection.Open();
                var wherePackage = new WherePackage(String.Format("{0} in ({1})", "uniqueID", ids));
                var datarepository = new AssetDatabaseRepository(assetCategory, _databaseService);
                // The fetched rows come back as one table in _searchResult, which GetDataSet later
                // copies and searches by the category's table name.
                _searchResult.Tables.Add(datarepository.GetRows(wherePackage, connection));
            }
        }

        private void CreateDisposalInfoRelationship(DataTable categoryTable, DataSet dataSource, bool includeDisposalInfo)
        {
            // Without a category table there is nothing to relate, so no disposal table is added.
            if (categoryTable == null)
                return;
            // The table is added even when disposal info is not requested; it is then empty, but
            // the relation still exists.
            var disposalDataTable = GetDisposalInfoTable(categoryTable, includeDisposalInfo).Copy();
            dataSource.Tables.Add(disposalDataTable);
            // Links each disposal row's parentID to the asset's uniqueID, giving the report a
            // parent-to-child path.
            dataSource.Relations.Add("categoryDisposalInfo", categoryTable.Columns["uniqueID"], disposalDataTable.Columns["parentID"]);
        }

        private DataTable GetDisposalInfoTable(DataTable assetTable, bool includeDisposalInfo)
        {
            DataTable disposalInfoDataTable = new DisposedAssetDataSet.DisposedAssetsDataTable();
            DataTableManager dataTableManager = new DataTableManager(disposalInfoDataTable, MDDataTableHelper.DefaultCreator.Instance, _databaseService);
            // All disposal records are loaded from the database before the flag is checked;
            // filtering then happens in memory.
            dataTableManager.GetData();
            var output = new CustomReportDataSet.DisposalDataTable();
            if (assetTable == null || !includeDisposalInfo)
                return output;
            // Keeps records whose parentName equals the asset table name, for example "Roads". The
            // loop then keeps only those whose parentID matches a uniqueID in the asset table, so
            // a record with parentID 42 is copied only if asset 42 is in the report data.
            var rows = disposalInfoDataTable.Select(string.Format("{0}='{1}'", "parentName", assetTable.TableName));
            foreach (DataRow dataRow in rows)
            {
                var assetRow = assetTable.Select(String.Format("{0}={1}", "uniqueID", dataRow["parentID"]));
                if (assetRow.Any())
                {
                    // Only the listed columns are copied into the report's own disposal table.
                    var disposalInfoRow = output.NewDisposalRow();
                    disposalInfoRow["parentID"] = dataRow["parentID"];
                    disposalInfoRow["username"] = dataRow["username"];
                    disposalInfoRow["disposalDate"] = dataRow["disposalDate"];
                    disposalInfoRow["comments"] = dataRow["comments"];
                    disposalInfoRow["sellValue"] = dataRow["sellValue"];
                    disposalInfoRow["buyer"] = dataRow["buyer"];
                    disposalInfoRow["disposedBetweenC1andC2"] = dataRow["disposedBetweenC1andC2"];
                    output.AddDisposalRow(disposalInfoRow);
                }
            }
            return output;
        }

        private void CreatePhotoRelationship(DataTable categoryTable, DataSet dataSource, bool includePhoto)
        {
            if (categoryTable == null)
                return;
            // As with disposal info, an empty photo table is still added and related when photos
            // are not requested.
            var photoDataTable = GetPhotoTable(categoryTable, includePhoto).Copy();
            dataSource.Tables.Add(photoDataTable);
            dataSource.Relations.Add("categoryPhotos", categoryTable.Columns["uniqueID"], photoDataTable.Columns["parentID"]);
        }

        private DataTable GetPhotoTable(DataTable assetTable, bool includePhoto)
        {
            DataTable photoDatatable = new AttachmentsDataSet.PhotosDataTable();
            DataTableManager dataTableManager = new DataTableManager(photoDatatable, MDDataTableHelper.DefaultCreator.Instance, _databaseService);
            // The whole photo table is read before the flag and parent filters are applied.
            dataTableManager.GetData();
            var output = new CustomReportDataSet.PhotosDataTable();
            if (assetTable == null || !includePhoto)
                return output;
            var rows = photoDatatable.Select(string.Format("{0}='{1}'", "parentName", assetTable.TableName));
            foreach (DataRow dataRow in rows)
            {
                var assetRow = assetTable.Select(String.Format("{0}={1}", "uniqueID", dataRow["parentID"]));
                if (assetRow.Any())
                {
                    var photoRow = output.NewPhotosRow();
                    photoRow["_Timestamp"] = dataRow["_Timestamp"];
                    photoRow["parentID"] = dataRow["parentID"];
                    photoRow["category"] = dataRow["category"];
                    photoRow["sub_category"] = dataRow["sub_category"];
                    photoRow["uniqueID"] = dataRow["uniqueID"];
                    photoRow["description"] = dataRow["description"];
                    // fullPath combines the shared Photos folder (shared dir, separator, "Photos",
                    // separator), the parent table name, the matched asset's ID and the stored
                    // file name.
                    photoRow.fullPath = AttachmentUtilities.GetPathAttachmentFile(String.Format("{0}{1}{2}{1}", MDUtilities.MDPSharedDirPath, Path.DirectorySeparatorChar, "Photos"), dataRow["parentName"].ToString(), AssetDataRowHelper.GetAssetID(assetRow[0]), dataRow["filename"].ToString());
                    output.AddPhotosRow(photoRow);
                }
            }
            return output;
        }

        private void CreateMdListRelationship(IAssetCategoryMetadata assetCategoryMetadata, DataSet dataSource, DataTable categoryTable, bool includeMDList)
        {
            if (categoryTable == null)
                return;
            // ids is a deferred query over the category rows, so it is evaluated each time WhereIn
            // reads it inside the loop.
            var ids = categoryTable.Rows.Cast<DataRow>().Select(row => AssetDataRowHelper.GetUniqueID(row));
            // Unlike photos and disposal info, no MD-list table or relation is added when this
            // flag is false.
            if (includeMDList)
            {
                foreach (var mdListMetadata in assetCategoryMetadata.GetAllMDListMetaData())
                {
                    var dataRepository = new DatabaseRepository(mdListMetadata.DataMetadata, _databaseService);
                    var idFilter = QueryGenerateHelper.WhereIn("parentID", ids, false, false);
                    // Example: table "Roads" gives "parentName = 'Roads' AND " followed by the
                    // parentID filter built from the ids.
                    var whereClause = String.Format("{0} = '{1}'", "parentName", categoryTable.TableName) + " AND " + idFilter;

                    var childTable = dataRepository.GetRows(new WherePackage(whereClause));
                    dataSource.Tables.Add(childTable);
                    // Each relation is named "category" plus the child table name and links the
                    // child's parentID to the category's uniqueID.
                    dataSource.Relations.Add("category" + childTable.TableName, categoryTable.Columns["uniqueID"], childTable.Columns["parentID"]);
                }
            }
        }
    }
}

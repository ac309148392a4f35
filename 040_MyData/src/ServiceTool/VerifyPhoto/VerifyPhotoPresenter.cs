/*
 * Finds photos whose database record and file on disk do not match, and fills a status view model
 * with each mismatch. RefreshViewModel collects every file under the shared Photos directory. It
 * then loads the photo rows and turns each one into an expected file path through its parent asset
 * row. Paths found on only one side are added as status rows. AddFilenametoStatusRow splits each
 * path back into category, asset ID and file name.
 */
using Cysalix.Data.Database;
using Cysalix.Data.Database.DataManager;
using MyData.Components.AssetRegister;
using MyData.Components.Attachments;
using MyData.Components.Attachments.Data;
using MyData.Components.Services;
using MyData.Data;
using MyData.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace MyData.ServiceTool.VerifyPhoto
{

    class VerifyPhotoPresenter : IVerifyPhotoPresenter
    {
        /// <summary>
        /// Replaced on each refresh, so callers must read ViewModel again afterwards; before the
        /// first refresh it is the empty model.
        /// </summary>
        private PhotoStatusViewModel _viewModel;
        private readonly PhotoStatusViewModel _emptyViewModel;
        private readonly IAssetRegisterService _registerService;
        private readonly IDatabaseService _databaseService;
        private readonly IAssetNavigationService _navigationService;
        private readonly string _photoDirectory;

        public VerifyPhotoPresenter(IAssetRegisterService registerService, IAssetNavigationService navigationService, IDatabaseService databaseService)
        {
            _databaseService = databaseService;
            _navigationService = navigationService;
            _registerService = registerService;

            // Builds the shared directory, "Photos" and a trailing separator, so removing this
            // prefix from a full path leaves "category/id/name".
            _photoDirectory = string.Format(@"{0}{1}{2}{1}", MDUtilities.MDPSharedDirPath, Path.DirectorySeparatorChar, "Photos");

            _emptyViewModel = new PhotoStatusViewModel();
            _viewModel = _emptyViewModel;
        }

        public PhotoStatusViewModel ViewModel { get { return _viewModel; } }
        public PhotoStatusViewModel EmptyViewModel { get { return _emptyViewModel; } }

        public void RefreshViewModel(IProgressView view)
        {
            _viewModel = new PhotoStatusViewModel();

            view.ReportProgress(20, "Retrieving file list from shared directory.");
            // 1. Get List of Files
            HashSet<string> filelist = new HashSet<string>();
            DirectoryInfo info = new DirectoryInfo(_photoDirectory);
            if (info.Exists)
            {
                // Searches recursively so that files in category and asset subfolders are listed;
                // a missing directory gives an empty list.
                foreach (FileInfo file in info.EnumerateFiles("*.*", SearchOption.AllDirectories))
                {
                    filelist.Add(file.FullName);
                }
            }

            view.ReportProgress(40, "Retrieving photo record from database.");
            // 2. Get List of Photos
            // 2.1 Initialize DataTableManager
            AttachmentsDataSet.PhotosDataTable photosTable = new AttachmentsDataSet.PhotosDataTable();
            DataTableManager dataManager = new DataTableManager(photosTable, MDDataTableHelper.DefaultCreator.Instance, _databaseService);
            dataManager.GetData();

            view.ReportProgress(60, "Building photo list");

            // 3. Compare Filelist with list of Photos
            // 3.1 Build HashSet of Filenames from Photos
            HashSet<string> photoList = new HashSet<string>();

            // Maps each category identifier to its loaded table. Duplicate identifiers make
            // ToDictionary throw.
            Dictionary<string, DataTable> dataDictionary = _navigationService.AssetCategoryListPresenters.ToDictionary(x => x.Metadata.Identifier, x => x.Data);

            foreach (AttachmentsDataSet.PhotosRow photorow in photosTable.Rows)
            {
                // Photo rows whose category is not loaded, or whose parent row is not found by
                // key, are skipped. They count as neither recorded nor missing.
                if (dataDictionary.ContainsKey(photorow.parentName))
                {
                    var parent = dataDictionary[photorow.parentName].Rows.Find(photorow.parentID);
                    if (parent != null)
                    {
                        var assetID = parent["assetID"].ToString();
                        var path = AttachmentUtilities.GetPathAttachmentFile(_photoDirectory, photorow.parentName, assetID, photorow.filename);

                        // Paths are compared to FileInfo.FullName as exact strings, so they must
                        // match in form and case.
                        photoList.Add(path);
                    }
                }
            }

            view.ReportProgress(80, "Comparing photo lists");

            // 3.2 Find Files on Record that do not exist in file system
            foreach (var filename in photoList.Except(filelist))
            {
                // Recorded in the database, but no such file is on disk.
                AddFilenametoStatusRow(_viewModel, filename, PhotoStatus.MissingFromFileSystem);
            }

            // 3.3 Fine Files on Diks that have no database entry
            foreach (var filename in filelist.Except(photoList))
            {
                // On disk, but no photo row points to it.
                AddFilenametoStatusRow(_viewModel, filename, PhotoStatus.MissingFromDatabase);
            }

            view.ReportProgress(100, "Complete");
        }

        private void AddFilenametoStatusRow(PhotoStatusViewModel dataset, string filename, PhotoStatus status)
        {
            // Example: "<shared>/Photos/Pumps/A17/front.jpg" becomes "Pumps/A17/front.jpg", which
            // splits into three parts.
            var replace = filename.Replace(_photoDirectory, "");
            var split = replace.Split(Path.DirectorySeparatorChar);
            // Files placed directly in Photos, or nested deeper, give a different count and are
            // dropped without a row.
            if (split.Length == 3)
            {
                var category = split[0];
                var id = split[1];
                var name = split[2];
                // Files under folders that are not registered categories are also dropped.
                if(_registerService.ContainsAsset(category))
                    dataset.Status.AddStatusRow(category, _registerService.GetAssetCategoryByIdentifier(category).UIMetadata.DisplayName,
                        0, id, name, (int)status);

            }
        }
    }
}

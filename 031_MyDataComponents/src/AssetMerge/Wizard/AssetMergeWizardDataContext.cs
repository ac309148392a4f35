using System;
using System.Data;
using MyData.Components.AssetMerge.Presenters;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using Cysalix.Common.Util;
using Cysalix.Controls.Wizard;

namespace MyData.Components.AssetMerge.Wizard
{
    /// <summary>
    /// Wrap fro the Wizard
    /// </summary>
    public class AssetMergeWizardDataContext : WizardDataContext
    {
        #region Private Member

        /// <summary>
        /// Hold the original asset id
        /// </summary>
        private readonly string _originalAssetId;

        /// <summary>
        /// Hold the original unique Id
        /// </summary>
        private readonly int _originalUniqueId;

        /// <summary>
        /// Hold the metadata of category
        /// </summary>
        private readonly IAssetCategoryMetadata _assetcategoryMetaData;

        /// <summary>
        /// Hold the datatable which contains asset data
        /// </summary>
        private readonly DataTable _assetData;

        /// <summary>
        /// Hold the original row data
        /// </summary>
        private readonly DataRow _originalRecord;

        /// <summary>
        /// Hold the Asset Merge Main View
        /// </summary>
        private AssetMergeMainView _assetMergeMain;

        /// <summary>
        /// Hold the AssetMergeDetailPresenter
        /// </summary>
        private AssetMergeDetailPresenter _assetDetailPresenter;
        #endregion

        #region Public Properties
        /// <summary>
        /// Wizard succeed or not?
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// Hold the transaction's effective date
        /// </summary>
        public DateTime EffectiveDate
        {
            // Read from the first page's view on each access, so it reflects whatever date the
            // user last entered there.
            get { return _assetMergeMain.EffectiveDate; }
        }

        /// <summary>
        /// Hold the id of the merged items
        /// </summary>
        public int[] AssetToMergeUniqueIds
        {
            get { return _assetMergeMain.AssetToMergeUniqueIds; }
        }

        /// <summary>
        /// Hold the merged result
        /// </summary>
        public DataContext.AssetMergeInfo AssetMergeInfo
        {
            get 
            { 
                // Computed on each access from the detail presenter, so read it after the wizard
                // finishes to get the final values.
                return _assetDetailPresenter.GetAssetInfo();
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Validates the inputs before any page is built; a null record, category without data
        /// metadata, or null table fails here rather than inside the page views.
        /// </summary>
        public AssetMergeWizardDataContext(DataRow originalRecord, IAssetCategoryMetadata assetcategoryMetaData, DataTable assetData, AssetDatabaseRepository databaseRepository)
        {
            if (originalRecord == null)
            {
                throw new ArgumentException("Current record not found.");
            }
            if (assetcategoryMetaData == null || assetcategoryMetaData.DataMetadata == null)
            {
                throw new ArgumentException("Invalid asset category.");
            }
            if (assetData == null)
            {
                throw new ArgumentException("Invalid data.");
            }

            Success = false;

            ShowInTaskBar = false;
            Title = "Asset Merge Wizard";

            // The original asset id and unique id are read once from the row and handed to the
            // main page, so later edits to the row do not change which asset the merge starts
            // from.
            _originalAssetId = DataSetHelper.GetPropertyValue<string>(originalRecord, "assetID");
            _originalUniqueId = DataSetHelper.GetPropertyValue<int>(originalRecord, "uniqueID");
            _assetcategoryMetaData = assetcategoryMetaData;
            _assetData = assetData;
            _originalRecord = originalRecord;

            // Pages are built last because the page presenters receive this context and read the
            // fields assigned above.
            CreatePages(databaseRepository);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Create new WizardPage for showing
        /// </summary>
        private void CreatePages(AssetDatabaseRepository databaseRepository)
        {
            //initializing the instances
            _assetMergeMain = new AssetMergeMainView(_originalAssetId, _originalUniqueId, _assetcategoryMetaData, _assetData, databaseRepository);
            var mainPagePresenter = new AssetMergeMainPresenter(_assetMergeMain, this);

            _assetDetailPresenter = new AssetMergeDetailPresenter(_assetcategoryMetaData, _originalRecord);
            var detailView = new AssetMergeDetailInfoView(_assetDetailPresenter);
            var detailPresenter = new AssetDetailInfoPagePresenter(detailView, this, _assetDetailPresenter);

            //add the instance to the page list
            wizardPages.Add(mainPagePresenter);
            // Page order is the add order: selection of date and assets first, component values
            // second.
            wizardPages.Add(detailPresenter);
        }
        #endregion

        #region Override Methods
        protected override void Cancel()
        {
            Success = false;
        }

        /// <summary>
        /// Success stays false unless the wizard reaches Finish; Cancel resets it explicitly.
        /// </summary>
        protected override void Finish()
        {
            Success = true;
        }
        #endregion
    }
}

using System.Collections.Generic;
using System.Windows.Forms;

using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;

using Cysalix.Data.Database;

namespace MyData.DeleteAssetCategoryData
{
    /// <summary>
    /// Provides a behaviour for a Presenter to delete selected assets
    /// </summary>
    public interface IDeleteAssetCategoryDataPresenter
    {
        /// <summary>
        /// The parent window owns the dialog, so it stays above the calling form.
        /// </summary>
        void LoadUIDialog(IWin32Window parent);

        /// <summary>
        /// Presenter Asset register data metadata information
        /// Metadata information contains data such as connection parameter to current data registry
        /// </summary>
        IAssetRegisterService PresenterAssetRegisterService
        {
            // Read-only; callers cannot swap the service held by the presenter.
            get;
        }

        IMessageService PresenterMessageService
        {
            get;
        }

        /// <summary>
        /// Presenter DatabaseService information
        /// </summary>
        IDatabaseService PresenterDatabaseService
        { 
            get; 
        }

        /// <summary>
        /// Set the default current Category
        /// </summary>
        IAssetCategoryMetadata DefaultAssetCategory 
        {
            // Settable so the view can preselect a category before the dialog opens.
            get;
            set;
        }

        /// <summary>
        /// Two lists are passed separately, one naming asset register items and one naming work
        /// management items to delete. The return value reports whether the deletion went through.
        /// </summary>
        bool DeleteSelectedAssetCategoryData(IList<string> selectedAssetRegisterItems, IList<string> selectedWorkManagementItemsToBeDeleted);

        /// <summary>
        /// Refresh Category view
        /// </summary>
        /// <param name="selectedAssetCategory">Asset Category to be refrest to current the view</param>
        void RefreshMyDataView(IAssetCategoryMetadata selectedAssetCategory);
    }
}

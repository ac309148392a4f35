using System;
using System.Collections.Generic;
using MyData.Components.AssetRegister;

namespace MyData.Components.Services
{
    /// <summary>
    /// Provide highlevel functions to allow navigation on asset components.
    /// </summary>
    public interface IAssetNavigationService
    {
        /// <summary>
        /// Navigates to the assets' forms.
        /// </summary>
        /// <param name="assetCategory">Asset category</param>
        /// <param name="uniqueID">Unique asset Id</param>
        /// <param name="archivedDate">Archived date for the record</param>
        /// <returns>Returns navigation response.</returns>
        NavigationResponse GoToAsset(string assetCategory, int uniqueID, DateTime? archivedDate = null, string tabIdentity = null );

        /// <summary>
        /// Navigates to the assets' forms.
        /// </summary>
        /// <param name="assetCategory">Asset category</param>
        /// <param name="assetId">Asset Id</param>
        /// <param name="tabIdentity">Identity of the tab to show</param>
        /// <returns>Returns navigation response.</returns>
        NavigationResponse GoToAsset(string assetCategory, string assetId, string tabIdentity = null);

        /// <summary>
        /// Navigates to the asset search form.
        /// </summary>
        /// <returns>Returns navigation response.</returns>
        NavigationResponse GoToAdvanceSearch(string assetCategory, string profile);

        /// <summary>
        /// List of asset category presenters.
        /// </summary>
        IEnumerable<AssetCategoryListPresenter> AssetCategoryListPresenters { get; }

        /// <summary>
        /// Currently selected asset's type.
        /// </summary>
        string CurrentAssetCategoryName { get; }

        /// <summary>
        /// Current form presenter.
        /// </summary>
        AssetRecordViewPresenter CurrentFormPresenter { get; }

        /// <summary>
        /// Fires event with switching asset category event arguments.
        /// </summary>
        event SwitchingAssetCategoryEventHandler AssetCategorySwitching;

        /// <summary>
        /// Fires event with asset category switched event arguments.
        /// </summary>
        event EventHandler<CategorySwitchedEventArgs> AssetCategorySwitched;

        /// <summary>
        /// Fires event with switching asset event arguments.
        /// </summary>
        event SwitchingAssetEventHandler AssetSwitching;

        /// <summary>
        /// Fires event with asset switched event arguments.
        /// </summary>
        event AssetSwitchedEventHandler AssetSwitched;

        /// <summary>
        /// Makes the record view visible if it's not visible.
        /// </summary>
        void EnsureRecordViewVisible();
    }

    /// <summary>
    /// Event handler for asset switched event.
    /// </summary>
    /// <param name="args">Event argumentss</param>
    public delegate void AssetSwitchedEventHandler(AssetSwitchedEventArgs args);

    /// <summary>
    /// Represents a response to a call for navigation to an asset or a category.
    /// </summary>
    public enum NavigationResponse
    {
        /// <summary>
        /// No response
        /// </summary>
        None,

        /// <summary>
        /// Operation cancelled
        /// </summary>
        Cancelled,

        /// <summary>
        /// Operation failed
        /// </summary>
        Failed,

        /// <summary>
        /// Operation was successful.
        /// </summary>
        Successed
    }
}

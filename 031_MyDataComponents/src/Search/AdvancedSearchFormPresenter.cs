/*
 * Creates a single SearchAdvancedAssetForm lazily and returns the same instance afterwards. When
 * both optional collaborators were given, it forwards search results to the tree view's filter and
 * selected assets to the navigation service. Without both, the form runs with no handlers
 * attached.
 */
using System.Collections.Generic;
using Cysalix.Common.Util;
using MyData.Components.GIS;
using MyData.Components.Services;
using MyData.Components.TreeView;

namespace MyData.Components.Search
{
    public class AdvancedSearchFormPresenter
    {
        private readonly IAssetRegisterService _assetRegisterService;
        private readonly IAssetSearchService _assetSearchService;
        private readonly IAssetNavigationService _assetNavigationService;
        private readonly SearchableTreeView _treeView;
        private readonly IGisProductLocator _gisProductLocator;
        private SearchAdvancedAssetForm _form;

        public AdvancedSearchFormPresenter(IAssetRegisterService assetRegisterService,IGisProductLocator gisProductLocator, IAssetSearchService assetSearchService, IAssetNavigationService assetNavigationService = null, SearchableTreeView treeView = null)
        {
            _assetRegisterService = assetRegisterService;
            _assetSearchService = assetSearchService;
            _assetNavigationService = assetNavigationService;
            _treeView = treeView;
            _gisProductLocator = gisProductLocator;
        }

        public SearchAdvancedAssetForm CreateSearchForm(string selectedAssetCategory = null, bool selectToClose = false, bool assetCategoryLimited = false)
        {
            // Arguments matter only on the first call; later calls return the cached form even if
            // they pass a different category or flags.
            if (_form == null)
            {
                _form = new SearchAdvancedAssetForm(_gisProductLocator,_assetRegisterService, _assetSearchService, selectedAssetCategory, selectToClose, assetCategoryLimited);
                // Both handlers are subscribed only when both services exist, so neither is
                // subscribed when just one was supplied.
                if (_assetNavigationService != null && _treeView != null)
                {
                    _form.AssetSelected += form_AssetSelected;
                    _form.SearchResultReturned += form_SearchResultReturned;
                }
            }
            return _form;
        }

        private void form_SearchResultReturned(object sender, Dictionary<string, List<int>> searchResult, bool reduceTree, bool showInvisibleAsset)
        {
            if (_treeView != null)
            {
                // The result map and both flags are passed through unchanged.
                _treeView.FilterTreeView(searchResult, reduceTree, showInvisibleAsset);
            }
        }

        private void form_AssetSelected(AssignedSearchAsset asset)
        {
            if (_assetNavigationService != null)
            {
                _assetNavigationService.GoToAsset(asset.AssetCategoryIdentifier, asset.AssetUniqueID, asset._TimeStamp, null);
            }
        }
    }
}

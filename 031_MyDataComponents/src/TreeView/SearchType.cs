/*
 * Search kinds: quick common-field, advanced, full-text, profile, booking asset and asset
 * category.
 */
namespace MyData.Components.TreeView
{
    public enum SearchType
    {
        QuickSearchAllCommonFields,
        AdvancedSearch,
        FullTextSearch,
        ProfileSearch,
        BookingAssetSearch,
        AssetCategorySearch
    }
}

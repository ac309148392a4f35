using System.Data;

namespace MyData.Components.Search
{
    public interface IAssetSearchService
    {
        /// <summary>
        /// Initialize search using the selected search profile
        /// </summary>        
        /// <returns>reference to the search view details </returns>
        DataView LoadSearchProfile(SearchProfile searchProfile);
    }
}

using System.ComponentModel;
using System.Data;
using MyData.Components.AssetSplit.DataContext;
using MyData.Components.CategoryConfig;

namespace MyData.Components.AssetSplit.Interface
{
    public interface IAssetSplitMainPresenter
    {
        /// <summary>
        /// This methods syncs the dimension values from the respective detail presenter back to 
        /// main datarow corresponding to main asset.
        /// </summary>
        /// <param name="row">DataRow corresponding to the main asset.</param>
        /// <param name="assetID">Asset Id corresponding to the child asset.</param>
        /// <param name="detailPresenter">IAssetSplitDetailPresenter that holds the dimension values corresponding to the child asset.</param>
        bool UpdateDimensionValues(DataRow row, string assetID, IAssetSplitDetailPresenter detailPresenter);

        /// <summary>
        /// Main View Datacontext.
        /// </summary>
        SplitFormDataContext MainViewDataContext { get; set; }

        /// <summary>
        /// Retruns an object of IAssetSplitDetailPresenter matching to the respective child Asset Id.
        /// </summary>
        /// <param name="assetID">Child Asset ID</param>
        IAssetSplitDetailPresenter GetAssetSplitDetailPresenter(string assetID);

        /// <summary>
        /// Returns an array of AssetSplitInfo that is corresponding to each child.
        /// </summary>
        AssetSplitInfo[] GetAssetSplitInfos();

        /// <summary>
        /// Aggregate validity across all child detail presenters.
        /// </summary>
        bool IsValid { get; }

        string[] Errors { get; }

        /// <summary>
        /// Can be false while IsValid is true, for example when other conditions block the split.
        /// </summary>
        bool CanSplit { get; }

        /// <summary>
        /// Sums over the given items. Two children at 60 and 40 give 100.
        /// </summary>
        double GetTotalPercentage(BindingList<AssetSplitItem> assetSplitItems);

        /// <summary>
        /// Plugin manager used to create asset ids for the new child assets.
        /// </summary>
        ICreateNewPluginManager PluginManager { get; }
    }
}

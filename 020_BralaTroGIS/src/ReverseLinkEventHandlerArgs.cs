/*
 * Declares the delegate types behind the GIS provider and product-instance events, plus the
 * immutable arguments of a reverse-link event.
 */
using System;

namespace MyData.GIS
{
    /// <summary>
    /// Unlike the other delegates, this one passes no sender, only the asset info.
    /// </summary>
    public delegate void AssetSelectedWorkManagementEventHandler(AggregateGenericAssetInfo assetInfo);

    public delegate void MapSelectionChangedEventHandler(object sender, MapSelectionChangedEventHandlerArgs args);

    public delegate void ReverseLinkEventHandler(object sender, ReverseLinkEventHandlerArgs args);

    public delegate void MapZoomValueChangedEvent(object sender, MapZoomValueChangedEventArgs e);

    public delegate void NotifyAssetDetailsViewEvent(object sender, NotifyAssetDetailsViewEventArgs e);

    public delegate void NotifyLayersChanged(object sender, LayerSelectionEventArgs e);

    public class ReverseLinkEventHandlerArgs: EventArgs
    {
        private readonly string assetCategory;

        private readonly string assetID;

        /// <summary>
        /// Both values are stored as given, with no null check, and they cannot change afterwards
        /// because the fields are readonly.
        /// </summary>
        public ReverseLinkEventHandlerArgs(string assetCategory, string assetId)
        {
            this.assetCategory = assetCategory;
            this.assetID = assetId;
        }

        public string AssetCategory
        {
            get { return assetCategory; }
        }

        public string AssetId
        {
            get { return assetID; }
        }
    }
}

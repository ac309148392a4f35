namespace MyData.GIS.MapXtreme
{
    /// <summary>
    /// How an instance's map files are loaded: one geoset (.gst), one workspace (.mws) or tables (.tab).
    /// </summary>
    public enum MapInfoLayersLoadingType
    {
        MI_LAYERS_LOADING_TYPE_GST,
        MI_LAYERS_LOADING_TYPE_MWS,
        MI_LAYERS_LOADING_TYPE_TAB
    }
}

namespace MyData.Components.Services
{
    /// <summary>
    /// Event handler for switching asset category
    /// </summary>
    /// <param name="args">Event argument</param>
    public delegate void SwitchingAssetCategoryEventHandler(SwitchingAssetCategoryEventArgs args);

}

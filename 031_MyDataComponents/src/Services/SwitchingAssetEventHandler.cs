namespace MyData.Components.Services
{
    /// <summary>
    /// Event handler for switching asset event.
    /// </summary>
    /// <param name="args">Event arguments</param>
    public delegate void SwitchingAssetEventHandler(SwitchingAssetEventArgs args);
}

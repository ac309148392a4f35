namespace MyData.GIS.MapXtreme
{
    /// <summary>
    /// The map's selection changed: the features now selected.
    /// </summary>
    public delegate void MapInfoSelectionChangedEvent(object sender, MapInfo.Engine.SelectionChangedEventArgs e);
}

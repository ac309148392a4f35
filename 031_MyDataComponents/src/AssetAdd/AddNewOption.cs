namespace MyData.Components.AssetAdd
{
    /// <summary>
    /// Options for adding a new asset
    /// </summary>
    public enum AddNewOption
    {
        /// <summary>
        /// Blank is 0, so an unset AddNewOption reads as Blank.
        /// </summary>
        Blank = 0,
        Template = 1,
        Asset = 2
    }
}

namespace MyData.Data.ConcurrencyResolver
{
///<summary>
/// Conflict resolutions
///</summary>
public enum Resolution
{
    /// <summary>
    /// Merge combines the local and database rows, Overwrite keeps the local row, Discard drops the
    /// local change.
    /// </summary>
    Merge,
    Overwrite,
    Discard
}
}

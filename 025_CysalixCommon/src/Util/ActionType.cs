namespace Cysalix.Common.Util
{

    /// <summary>
    /// Values are explicit, so casts to and from int stay stable if members are reordered.
    /// </summary>
    public enum ActionType
    {
        ItemAdded = 0,
        ItemDeleted = 1,
        Read = 2,

        // Other names the callers use for the same two changes.
        Add = ItemAdded,
        Created = ItemAdded,
        Remove = ItemDeleted,
    }

}

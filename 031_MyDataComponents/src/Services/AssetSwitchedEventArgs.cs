using System;

namespace MyData.Components.Services
{
    /// <summary>
    /// Asset switched event argument containing the category table name and the unique ids of the
    /// record left and of the record now shown.
    /// </summary>
    public class AssetSwitchedEventArgs : EventArgs
    {
        public AssetSwitchedEventArgs(string categoryTableName, int fromUniqueId, int toUniqueId)
        {
            CategoryTableName = categoryTableName;
            FromUniqueId = fromUniqueId;
            ToUniqueId = toUniqueId;
        }

        public string CategoryTableName { get; private set; }

        public int FromUniqueId { get; private set; }

        public int ToUniqueId { get; private set; }
    }
}

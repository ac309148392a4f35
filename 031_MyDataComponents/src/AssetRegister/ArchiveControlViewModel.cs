using System;
using System.Globalization;

namespace MyData.Components.AssetRegister
{
    /// <summary>
    /// The entries of the asset record's archive list: the archive timestamps, headed by a marker
    /// for the live record (Current, or Disposed for a disposed asset) and a separator. The
    /// markers are timestamps no archive can have, so the list stays one of DateTime.
    /// </summary>
    public static class ArchiveControlViewModel
    {
        /// <summary>The live record.</summary>
        public static readonly DateTime Current = DateTime.MaxValue;

        /// <summary>The live record of a disposed asset.</summary>
        public static readonly DateTime Disposed = DateTime.MaxValue.AddTicks(-1);

        /// <summary>The line between the live record and the archives; picking it does nothing.</summary>
        public static readonly DateTime Separator = DateTime.MinValue;

        public static bool IsMarker(DateTime entry)
        {
            return entry == Current || entry == Disposed || entry == Separator;
        }

        /// <summary>The text the list shows for an entry.</summary>
        public static string DisplayText(DateTime entry)
        {
            if (entry == Current)
                return "Current";
            if (entry == Disposed)
                return "Disposed";
            if (entry == Separator)
                return "----------------";
            return entry.ToString("g", CultureInfo.CurrentCulture);
        }
    }
}

/*
 * Holds the Artworks table name, its archive name and its column names as string constants, so
 * callers share one spelling. Columns come in Factor and Range pairs.
 */
namespace MyData.Data.Infos
{
    /// <summary>
    /// The table of the Artworks category, its archive, and the columns the admin patches name.
    /// </summary>
    public static class ArtworksInfo
    {
        public const string ClassName = "Artworks";
        /// <summary>
        /// Resolves to "Artworks_archived". As const values these strings are copied into the code
        /// that uses them at build time, so a change needs that code rebuilt.
        /// </summary>
        public const string ArchivedClassName = ClassName + "_archived";
        public const string FIELD_ACIFactor = "ACIFactor";
        public const string FIELD_ACIRange = "ACIRange";
        public const string FIELD_APIFactor = "APIFactor";
        public const string FIELD_APIRange = "APIRange";
        public const string FIELD_OCIHealthFactor = "OCIHealthFactor";
        public const string FIELD_OCIHealthRange = "OCIHealthRange";
        public const string FIELD_ORIFactor = "ORIFactor";
        public const string FIELD_ORIRange = "ORIRange";
        /// <summary>
        /// The pair for the Artworks-specific column; the eight names above are the same strings in
        /// every class of this folder.
        /// </summary>
        public const string FIELD_artworkHealthFactor = "artworkHealthFactor";
        public const string FIELD_artworkHealthRange = "artworkHealthRange";
        public const string FIELD_miscHealthFactor = "miscHealthFactor";
        public const string FIELD_miscHealthRange = "miscHealthRange";
    }
}

/*
 * Holds the Bridges table name, its archive name and its column names as string constants for the
 * admin code. Every column comes as a Factor with a matching Range, and each value is the
 * constant's name without the FIELD_ prefix, casing included.
 */
namespace MyData.Data.Infos
{
    /// <summary>
    /// The table of the Bridges category, its archive, and the columns the admin patches name.
    /// </summary>
    public static class BridgesInfo
    {
        public const string ClassName = "Bridges";
        /// <summary>
        /// Resolves to "Bridges_archived". Being const, it and every name below are fixed into
        /// calling code at build time; a changed value needs that code rebuilt.
        /// </summary>
        public const string ArchivedClassName = ClassName + "_archived";
        /// <summary>
        /// These first eight names are the same strings in every category class here.
        /// </summary>
        public const string FIELD_ACIFactor = "ACIFactor";
        public const string FIELD_ACIRange = "ACIRange";
        public const string FIELD_APIFactor = "APIFactor";
        public const string FIELD_APIRange = "APIRange";
        public const string FIELD_OCIHealthFactor = "OCIHealthFactor";
        public const string FIELD_OCIHealthRange = "OCIHealthRange";
        public const string FIELD_ORIFactor = "ORIFactor";
        public const string FIELD_ORIRange = "ORIRange";
        /// <summary>
        /// From here Bridges adds six pairs of its own, culvert through surface; miscHealth is
        /// shared with Artworks and Bores.
        /// </summary>
        public const string FIELD_culvertHealthFactor = "culvertHealthFactor";
        public const string FIELD_culvertHealthRange = "culvertHealthRange";
        public const string FIELD_miscHealthFactor = "miscHealthFactor";
        public const string FIELD_miscHealthRange = "miscHealthRange";
        public const string FIELD_railHealthFactor = "railHealthFactor";
        public const string FIELD_railHealthRange = "railHealthRange";
        public const string FIELD_subStrHealthFactor = "subStrHealthFactor";
        public const string FIELD_subStrHealthRange = "subStrHealthRange";
        public const string FIELD_superStrHealthFactor = "superStrHealthFactor";
        public const string FIELD_superStrHealthRange = "superStrHealthRange";
        public const string FIELD_surfaceHealthFactor = "surfaceHealthFactor";
        public const string FIELD_surfaceHealthRange = "surfaceHealthRange";
    }
}

/*
 * Holds the Buildings table name, its archive name and its column names as string constants. Each
 * column is a Factor with a matching Range, and each value is the constant's name without the
 * FIELD_ prefix, casing included. The list of names matches BuildingsInfrastructureInfo one for
 * one; only ClassName differs.
 */
namespace MyData.Data.Infos
{
    /// <summary>
    /// The table of the Buildings category, its archive, and the columns the admin patches name.
    /// </summary>
    public static class BuildingsInfo
    {
        public const string ClassName = "Buildings";
        /// <summary>
        /// Resolves to "Buildings_archived". As const values these strings are copied into calling
        /// code at build time, so changing one requires that code to be rebuilt.
        /// </summary>
        public const string ArchivedClassName = ClassName + "_archived";
        /// <summary>
        /// The same eight names as in every other category class here, so code working on them can
        /// treat the categories alike.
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
        /// From here on there are fourteen Buildings pairs, electrical through transport, in
        /// alphabetical order of their values.
        /// </summary>
        public const string FIELD_electricalHealthFactor = "electricalHealthFactor";
        public const string FIELD_electricalHealthRange = "electricalHealthRange";
        public const string FIELD_envelopeHealthFactor = "envelopeHealthFactor";
        public const string FIELD_envelopeHealthRange = "envelopeHealthRange";
        public const string FIELD_fireHealthFactor = "fireHealthFactor";
        public const string FIELD_fireHealthRange = "fireHealthRange";
        public const string FIELD_fitoutsHealthFactor = "fitoutsHealthFactor";
        public const string FIELD_fitoutsHealthRange = "fitoutsHealthRange";
        /// <summary>
        /// fitoutsInt is a column of its own, separate from fitouts above; the two names differ
        /// only by "Int".
        /// </summary>
        public const string FIELD_fitoutsIntHealthFactor = "fitoutsIntHealthFactor";
        public const string FIELD_fitoutsIntHealthRange = "fitoutsIntHealthRange";
        public const string FIELD_floorHealthFactor = "floorHealthFactor";
        public const string FIELD_floorHealthRange = "floorHealthRange";
        public const string FIELD_hydraulicsHealthFactor = "hydraulicsHealthFactor";
        public const string FIELD_hydraulicsHealthRange = "hydraulicsHealthRange";
        public const string FIELD_otherHealthFactor = "otherHealthFactor";
        public const string FIELD_otherHealthRange = "otherHealthRange";
        public const string FIELD_roofHealthFactor = "roofHealthFactor";
        public const string FIELD_roofHealthRange = "roofHealthRange";
        public const string FIELD_securityHealthFactor = "securityHealthFactor";
        public const string FIELD_securityHealthRange = "securityHealthRange";
        public const string FIELD_servicesHealthFactor = "servicesHealthFactor";
        public const string FIELD_servicesHealthRange = "servicesHealthRange";
        /// <summary>
        /// siteInf and siteServ below are two separate columns with similar names.
        /// </summary>
        public const string FIELD_siteInfHealthFactor = "siteInfHealthFactor";
        public const string FIELD_siteInfHealthRange = "siteInfHealthRange";
        public const string FIELD_siteServHealthFactor = "siteServHealthFactor";
        public const string FIELD_siteServHealthRange = "siteServHealthRange";
        public const string FIELD_transportHealthFactor = "transportHealthFactor";
        public const string FIELD_transportHealthRange = "transportHealthRange";
    }
}

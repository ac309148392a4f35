using System;

namespace myDataWebService.Data
{
    /// <summary>
    /// Shared file names and limits.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// XML namespace of the service's data contracts, the same on the service and its clients.
        /// </summary>
        public const string WEBSERVICE_DATACONTRACT_NAMESPACE = "urn://webservices.cysalix.com/Data";
        public static readonly string ASSET_INDEX_FILENAME = "AssetsIndex.xml";
        /// <summary>
        /// Ends in a backslash, so it can be joined directly before a file name.
        /// </summary>
        public static readonly string FIELD_SCHMEA_DESCRIPTOR_FOLDER = "Fields\\";        
        /// <summary>
        /// Earliest value that the SQL Server datetime type can hold. Use it instead of
        /// DateTime.MinValue, which that type cannot store.
        /// </summary>
        public static readonly DateTime MinSqlDate = new DateTime(1753, 1, 1);
    }
}

using System;
using Cysalix.Data.Database;

namespace MyData.Admin.Patch
{
    /// <summary>
    /// The column type a database server stores a .NET column type as, the same mapping the table
    /// installer uses when it creates columns.
    /// </summary>
    internal static class DataMappingHelper
    {
        /// <summary>
        /// The server's column type for a .NET type name (such as System.String) of the given
        /// length; a string longer than 8000 characters becomes the server's unbounded text type.
        /// </summary>
        public static string GetIntrinsicDbColumnType(string typeName, int length, ConnectionMethod method)
        {
            bool access = method == ConnectionMethod.MsAccess;
            switch (typeName)
            {
                case "System.String":
                    if (length > 8000 || (access && length > 255))
                        return access ? "MEMO" : "VARCHAR(MAX)";
                    return string.Format(access ? "TEXT({0})" : "VARCHAR({0})", length);
                case "System.Double":
                    return access ? "DOUBLE" : "FLOAT";
                case "System.DateTime":
                    return "DATETIME";
                case "System.Guid":
                    return access ? "GUID" : "UNIQUEIDENTIFIER";
                case "System.Boolean":
                    return access ? "YESNO" : "BIT";
                case "System.Byte[]":
                    return access ? "LONGBINARY" : "VARBINARY(MAX)";
                case "System.Int32":
                    return "INTEGER";
                default:
                    throw new ArgumentException(string.Format("No database column type for {0}", typeName), "typeName");
            }
        }
    }
}

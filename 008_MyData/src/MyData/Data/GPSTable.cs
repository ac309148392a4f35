/*
 * Defines the GPS table schema as three parallel arrays read by column index: name, type and
 * maximum length, with 0 for the non-string columns. Index 1, for example, is AssetID, a string of
 * at most 254 characters.
 */
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;
using MyData.Metadata;

namespace MyData.Data
{
    public static class GPSTable
    {
        public const int CONST_INT_GPS_COL_MAXLEN_ASSETID = 254;
        public const int CONST_INT_GPS_NUM_COLUMNS = 4;

        public static readonly string[] GPSColumnNames = new string[] { "GPSID", "AssetID", "X", "Y" };
        public static readonly System.Type[] GPSColumnTypes = new System.Type[] { System.Type.GetType("System.Int32"), System.Type.GetType("System.String"), System.Type.GetType("System.Double"), System.Type.GetType("System.Double") };
        public static readonly int[] GPSColumnLengths = new int[] { 0, CONST_INT_GPS_COL_MAXLEN_ASSETID, 0, 0 };

    }
}

/*
 * Keeps a local cache of per-table last-update times and compares it with the times stored in the
 * AssetManager table, so callers can tell whether their copy of a table is current. IsLatest reads
 * the remote time and checks it against the cache, UpdateTimestamp stamps the remote row with the
 * database clock and copies the result back into the cache, and SyncTimestamp adopts the remote
 * time or creates it when missing. Methods taking an optional connection open, use and dispose
 * their own when given null.
 */
using System;
using System.Data;
using System.Text;
using System.Data.Common;
using System.Collections.Generic;
using Cysalix.Data.Database;
using PostSharp.Aspects;

namespace MyData.Data
{
    public class AssetManager : IDBFactory
    {
        /// <summary>
        /// Maps a table name to the last-update time this instance has seen; entries are added or
        /// overwritten, never removed.
        /// </summary>
        private readonly Dictionary<string, DateTime> mapTimestamp;

        public IDatabaseService DatabaseService { get; set; }

        /// <summary>
        /// This constructor loads the cache at once, while the one taking a service leaves it empty
        /// until LoadTable is called.
        /// </summary>
        public AssetManager()
        {
            mapTimestamp = new Dictionary<string, DateTime>();

            LoadTable();
        }

        public AssetManager(IDatabaseService databaseService)
        {
            this.DatabaseService = databaseService;

            mapTimestamp = new Dictionary<string, DateTime>();
        }

        [ConnectionAspect]
        public void LoadTable(DbConnection connection = null)
        {
            // With no connection supplied, the method opens one from DatabaseService, re-enters
            // itself with it and disposes it afterwards; GetRemoteTimestamp and UpdateTimestamp
            // follow the same pattern.
            if (connection == null)
            {
                using (var ownConnection = ConnectionAspectAttribute.Open(DatabaseService))
                    LoadTable(ownConnection);
                return;
            }

            StringBuilder selectStmt = new StringBuilder();
            selectStmt.Append("SELECT * FROM [").Append("AssetManager").Append("] ");

            DbCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = selectStmt.ToString();

            using (DbDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    string tableName = reader["tableName"].ToString();
                    // The direct cast throws InvalidCastException if lastUpdate is NULL in any
                    // row.
                    DateTime timestamp = (DateTime)reader["lastUpdate"];

                    if (mapTimestamp.ContainsKey(tableName))
                        mapTimestamp[tableName] = timestamp;
                    else
                        mapTimestamp.Add(tableName, timestamp);
                }
            }
        }
        
        [ConnectionAspect]
        public bool UpdateTimestamp(string tableName, DbConnection connection = null)
        {
            if (connection == null)
            {
                using (var ownConnection = ConnectionAspectAttribute.Open(DatabaseService))
                    return UpdateTimestamp(tableName, ownConnection);
            }

            bool flag = false;

            StringBuilder sb = new StringBuilder();
            string timestampFunc = CommandProvider.GetDateFunction(DatabaseService.ConnectionMethod);

            // Whether to UPDATE or INSERT is decided from the local cache, not by querying the
            // table; single quotes in the name are doubled, e.g. Road's is written as 'Road''s'.
            if (mapTimestamp.ContainsKey(tableName))
            {
                sb.Append("UPDATE [").Append("AssetManager").Append("]");
                sb.Append(" SET [").Append("lastUpdate").Append("] = ").Append(timestampFunc);
                sb.Append(" WHERE [").Append("tableName").Append("] = '").Append((tableName ?? string.Empty).Replace("'", "''")).Append("'");
            }
            else
            {
                sb.Append("INSERT INTO [").Append("AssetManager").Append("]([").Append("tableName").Append("], [").Append("lastUpdate").Append("])");
                sb.Append(" VALUES('").Append((tableName ?? string.Empty).Replace("'", "''")).Append("',").Append(timestampFunc).Append(")");
            }

            DbCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = sb.ToString();

            int intAffectedRow = cmd.ExecuteNonQuery();
            // Success means exactly one row changed; the cache is refreshed below whatever this
            // result is.
            if (intAffectedRow == 1)
                flag = true;

            // The time is read back from the database rather than taken from the local clock, so
            // the cached value equals what GetRemoteTimestamp returns later and IsLatest reports
            // true until another writer changes the row.
            DateTime remoteTimestamp = GetRemoteTimestamp(tableName, connection);
            if (mapTimestamp.ContainsKey(tableName))
                mapTimestamp[tableName] = remoteTimestamp;
            else
                mapTimestamp.Add(tableName, remoteTimestamp);

            return flag;
        }

        /// <summary>
        /// Always returns true; a remote time of MinValue means no row exists for the table, and
        /// UpdateTimestamp then creates one.
        /// </summary>
        public bool SyncTimestamp(string tableName)
        {
            // Get the remote timestamp for this table
            DateTime remoteTimestamp = GetRemoteTimestamp(tableName);

            // For some reason, the remote timestamp does not exist
            // Therefore, we assume that the remote timestamp is up to date !!
            if (remoteTimestamp != DateTime.MinValue)
            {
                // Synchronize the local with the remote
                if (mapTimestamp.ContainsKey(tableName))
                    mapTimestamp[tableName] = remoteTimestamp;
                else
                    mapTimestamp.Add(tableName, remoteTimestamp);
            }
            else
                UpdateTimestamp(tableName); // Update the remote timestamp

            return true;
        }

        /// <summary>
        /// True only when the table is cached and the remote time is exactly equal to the cached
        /// one; an unlisted table returns false without a query.
        /// </summary>
        public bool IsLatest(string tableName)
        {
            // Check to see if this table is listed in the timestamp
            if (mapTimestamp.ContainsKey(tableName))
            {
                // Get the remote timestamp for this table
                DateTime remoteTimestamp = GetRemoteTimestamp(tableName);
                // Get the local timestamp for this table
                DateTime localTimestamp = mapTimestamp[tableName];
                // Compare the two timestamps
                int intCompare = DateTime.Compare(remoteTimestamp, localTimestamp);
                // This table is the latest version
                if (intCompare == 0)
                    return true;
            }

            // This table is either not listed in the timestamp or it's out of date
            return false;
        }

        [ConnectionAspect]
        public DateTime GetRemoteTimestamp(string tableName, DbConnection connection = null)
        {
            if (connection == null)
            {
                using (var ownConnection = ConnectionAspectAttribute.Open(DatabaseService))
                    return GetRemoteTimestamp(tableName, ownConnection);
            }

            // MinValue is returned when no row matches; with several matching rows the last one
            // read wins.
            DateTime dtsRemoteTS = DateTime.MinValue;
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT * FROM [").Append("AssetManager").Append("]");
            sb.Append(" WHERE [").Append("tableName").Append("] = '").Append((tableName ?? string.Empty).Replace("'", "''")).Append("'");

            DbCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = sb.ToString();
            using (DbDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    dtsRemoteTS = (DateTime)reader["lastUpdate"];
                }
            }

            return dtsRemoteTS;
        }
    }
}

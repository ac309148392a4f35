/*
 * Reads every column of a SQL Server database in one INFORMATION_SCHEMA query and groups the rows
 * into table objects keyed by name, ignoring case. Each row becomes a column object with its SQL
 * type mapped to a .NET type, its character length, and whether it belongs to the primary key.
 * Refresh must run on an open connection before any lookup. It clears the previous snapshot first,
 * so lookups reflect only the latest read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace Cysalix.Data.Database.Schema
{
    /// <summary>
    /// A snapshot of a SQL Server database's tables and columns, read from INFORMATION_SCHEMA.
    /// </summary>
    public class SqlSchemaReader
    {
        /// <summary>
        /// The left join keeps columns outside any primary key, with IS_KEY 0. Ordering by table
        /// and ordinal keeps each table's rows together and its columns in declared order.
        /// </summary>
        private const string schemaQuery =
            @"SELECT c.TABLE_NAME, c.COLUMN_NAME, c.DATA_TYPE, c.CHARACTER_MAXIMUM_LENGTH,
                     CASE WHEN k.COLUMN_NAME IS NULL THEN 0 ELSE 1 END AS IS_KEY
              FROM INFORMATION_SCHEMA.COLUMNS c
              LEFT JOIN (SELECT ku.TABLE_NAME, ku.COLUMN_NAME
                         FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS tc
                         JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE ku ON ku.CONSTRAINT_NAME = tc.CONSTRAINT_NAME
                         WHERE tc.CONSTRAINT_TYPE = 'PRIMARY KEY') k
                     ON k.TABLE_NAME = c.TABLE_NAME AND k.COLUMN_NAME = c.COLUMN_NAME
              ORDER BY c.TABLE_NAME, c.ORDINAL_POSITION";

        /// <summary>
        /// Keys ignore case, so "Assets" and "ASSETS" find the same table.
        /// </summary>
        private readonly Dictionary<string, SqlTableInfo> tables = new Dictionary<string, SqlTableInfo>(StringComparer.OrdinalIgnoreCase);

        public void Refresh(DbConnection connection)
        {
            tables.Clear();
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.Text;
                command.CommandText = schemaQuery;
                using (DbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string tableName = reader.GetString(0);
                        SqlTableInfo table;
                        // Rows arrive grouped by table, but this lookup also covers a table seen
                        // again.
                        if (!tables.TryGetValue(tableName, out table))
                        {
                            table = new SqlTableInfo(tableName);
                            tables.Add(tableName, table);
                        }
                        // A NULL length, as for non-text types, becomes 0; otherwise the value is
                        // read as an object and converted, whatever integer type the provider
                        // returns.
                        int size = reader.IsDBNull(3) ? 0 : Convert.ToInt32(reader.GetValue(3));
                        // The CASE expression makes IS_KEY 0 or 1, and 1 marks a primary key
                        // column.
                        table.Add(new SqlColumnInfo(reader.GetString(1), ToClrType(reader.GetString(2)), size, Convert.ToInt32(reader.GetValue(4)) == 1));
                    }
                }
            }
        }

        public int TableCount()
        {
            return tables.Count;
        }

        /// <summary>
        /// Null for a table the snapshot does not hold.
        /// </summary>
        public SqlTableInfo GetTableInfo(string tableName)
        {
            SqlTableInfo table;
            return tables.TryGetValue(tableName, out table) ? table : null;
        }

        /// <summary>
        /// The .NET type SqlClient reads a column of the given SQL Server type as.
        /// </summary>
        public static Type ToClrType(string sqlType)
        {
            // The name is lower-cased first, so "NVARCHAR" and "nvarchar" match alike; any name
            // not listed, including the text types, maps to string.
            switch (sqlType.ToLowerInvariant())
            {
                case "bigint": return typeof(long);
                case "int": return typeof(int);
                case "smallint": return typeof(short);
                case "tinyint": return typeof(byte);
                case "bit": return typeof(bool);
                case "float": return typeof(double);
                case "real": return typeof(float);
                case "decimal":
                case "numeric":
                case "money":
                case "smallmoney": return typeof(decimal);
                case "date":
                case "datetime":
                case "datetime2":
                case "smalldatetime": return typeof(DateTime);
                case "datetimeoffset": return typeof(DateTimeOffset);
                case "time": return typeof(TimeSpan);
                case "uniqueidentifier": return typeof(Guid);
                case "binary":
                case "varbinary":
                case "image":
                case "timestamp":
                case "rowversion": return typeof(byte[]);
                case "sql_variant": return typeof(object);
                default: return typeof(string);
            }
        }
    }

    /// <summary>
    /// One table of the snapshot; its columns are added only by the reader, in the order it reads
    /// them.
    /// </summary>
    public class SqlTableInfo
    {
        private readonly List<SqlColumnInfo> columns = new List<SqlColumnInfo>();

        public SqlTableInfo(string tableName)
        {
            TableName = tableName;
        }

        public string TableName { get; private set; }

        internal void Add(SqlColumnInfo column)
        {
            columns.Add(column);
        }

        public int GetColumnCount()
        {
            return columns.Count;
        }

        public IEnumerable<SqlColumnInfo> GetAll()
        {
            return columns;
        }

        /// <summary>
        /// Null for a column the table does not have.
        /// </summary>
        public SqlColumnInfo GetColumnInfo(string columnName)
        {
            // A linear search matching names regardless of case; the first match wins.
            return columns.FirstOrDefault(column => string.Equals(column.ColumnName, columnName, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>
    /// An immutable description of one column as the reader found it.
    /// </summary>
    public class SqlColumnInfo
    {
        public SqlColumnInfo(string columnName, Type columnType, int columnSize, bool isKey)
        {
            ColumnName = columnName;
            ColumnType = columnType;
            ColumnSize = columnSize;
            IsKey = isKey;
        }

        public string ColumnName { get; private set; }

        public Type ColumnType { get; private set; }

        /// <summary>
        /// The character length of a text column, -1 for (max); 0 for other types.
        /// </summary>
        public int ColumnSize { get; private set; }

        public bool IsKey { get; private set; }
    }
}

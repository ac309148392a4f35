/*
 * Receives a table definition as callbacks: begin, the table name, one call per column with its
 * type, default, length and key flags, then end.
 */
using Cysalix.Data.Database;
using MyData.Metadata;
using MyData.Util;

namespace MyData.Data
{
    public interface IAssetDatabaseAction
    {
        void BeginParsing();
        void OnParseTableName(string tableName);
        void OnParseTableColumn(string columnName, string columnType,
            string columnDefault, int length, bool isPrimary, bool isUnique, bool isAuto);
        void EndParsing();
    }
}

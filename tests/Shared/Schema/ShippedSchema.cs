using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using MyData.Components.Services.ScriptServices;

namespace MyData.Tests.Shared
{
    /// <summary>
    /// The tables the admin utility makes on a blank database, from the scripts MyData.exe ships, read
    /// as the utility reads them (031's script services) and split at their GO lines. SQLite takes the
    /// SQL Server scripts as they are but for an identity key, which it spells INTEGER PRIMARY KEY
    /// AUTOINCREMENT.
    /// </summary>
    internal static class ShippedSchema
    {
        private static readonly Regex identity = new Regex(@"\bint IDENTITY\(1,1\) NOT NULL PRIMARY KEY\b");
        private static readonly Regex go = new Regex(@"\r{0,1}\nGO\r{0,1}\n");
        private static readonly Regex createTable = new Regex(@"CREATE TABLE (\w+)");

        internal static string ForSqlite(string script)
        {
            return identity.Replace(script, "INTEGER PRIMARY KEY AUTOINCREMENT");
        }

        private static Dictionary<string, string> statements;

        /// <summary>
        /// The CREATE TABLE statement of the named table of the main database, in SQLite's words.
        /// </summary>
        internal static string Table(string name)
        {
            return Statements()[name];
        }

        /// <summary>Every table of the main database that the blank install makes, in SQLite's words.</summary>
        internal static IEnumerable<string> Tables()
        {
            return Statements().Values;
        }

        private static Dictionary<string, string> Statements()
        {
            if (statements == null)
            {
                statements = new MyDataDBScriptService(AppDomain.CurrentDomain.BaseDirectory).GetDBScripts()
                    .SelectMany(script => go.Split(script))
                    .Where(batch => createTable.IsMatch(batch))
                    .ToDictionary(batch => createTable.Match(batch).Groups[1].Value, ForSqlite);
            }
            return statements;
        }
    }
}

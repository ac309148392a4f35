/*
 * Checks that a live database's schema matches what the application expects, and signals any
 * failure by throwing an exception. Verify opens a connection, loads a schema snapshot into the
 * shared _reader, and checks each system table described by the subclass's XML documents through
 * VerifyTable. It then hands the same connection to the subclass's verifyCore. VerifyTable and
 * VerifyTableExist read only from _reader, so they depend on Refresh having run first. When both
 * subclass lists are empty, the system-table section and Refresh are skipped, but verifyCore still
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text;
using System.Xml;
using Cysalix.Data.Database;
using Cysalix.Data.Database.Schema;
using log4net;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.DatabaseCheckers.Exceptions;
using MyData.Data;
using MyData.Metadata;
using MyData.Resource;

namespace MyData.DatabaseCheckers
{
    /// <summary>
    /// Base for one database's checker; subclasses supply the XML documents and asset metadata, the
    /// extra checks in verifyCore, and an optional cancel rule.
    /// </summary>
    internal abstract class DbChecker
    {
        /// <summary>
        /// Services kept for subclasses, which use them to build dbXmlSystemPathList and
        /// dataMetadataList.
        /// </summary>
        protected readonly IXmlResourceService _resourceService;
        protected readonly IAssetIndexParser _assetIndexParser;
        protected readonly IDatabaseService _databaseService;
        private static readonly ILog logger = LogManager.GetLogger(typeof(DbChecker));
        /// <summary>
        /// Snapshot of the database schema, filled by Refresh in Verify; GetTableInfo returns null
        /// for a table it did not find.
        /// </summary>
        private SqlSchemaReader _reader = new SqlSchemaReader();

        protected DbChecker(IXmlResourceService resourceService, IAssetIndexParser assetIndexParser, IDatabaseService databaseService)
        {
            _resourceService = resourceService;
            _assetIndexParser = assetIndexParser;
            _databaseService = databaseService;
            _reader = new SqlSchemaReader();
        }

        /// <summary>
        /// Returns true at once when cancelVerfiy says so, and otherwise returns verifyCore's
        /// result; schema mismatches surface as DatabaseCheckException instead of false.
        /// </summary>
        public bool Verify()
        {
            if (cancelVerfiy())
            {
                return true;
            }

            using (DbConnection connection = _databaseService.CreateConnection())
            {
                connection.Open();

                var success = false;

                // Each access to these abstract properties runs the subclass getter again, so the
                // lists are rebuilt here and again wherever else they are read.
                if (!dbXmlSystemPathList.Any() && !dataMetadataList.Any())
                {
                    logger.Debug("No database check required.");
                    success = true;
                }

                if (!success)
                {
                    // Loads the schema once per Verify; every later table and column lookup reads
                    // this snapshot.
                    _reader.Refresh(connection);

                    // Zero tables is treated as fatal, since either the database is empty or the
                    // account cannot see its tables.
                    int tableCount = _reader.TableCount();
                    if (tableCount == 0)
                    {
                        logger.Error("No table found in the database. Either this is an empty database or insufficient permission.");
                        throw new DatabaseCheckException();
                    }

                    foreach (XmlDocument item in dbXmlSystemPathList)
                    {
                        TableStructure parseData = new TableStructure();

                        try
                        {
                            // Any parse error is logged with its cause and rethrown as a plain
                            // DatabaseCheckException, which loses the original exception.
                            AssetDatabaseParser.ParseXML(parseData, item, AssetDBParseMode.ASSET_DB_PARSE_MODE_NORMAL);
                        }
                        catch (Exception e)
                        {
                            logger.Error("Error loading db xml.", e);
                            throw new DatabaseCheckException();
                        }

                        List<IFieldItem> fieldItems = getRequiredSystemFields(parseData);
                        string tableName = parseData.TableName;
                        // System tables are checked under their own name, with no suffix added.
                        VerifyTable(connection, tableName, fieldItems, TableType.System);
                    }
                }

                // Runs whether or not the system-table section was skipped.
                var successDbCore = verifyCore(connection);

                logger.Debug("Database check passed.");

                return successDbCore;
            }
        }

        protected abstract IEnumerable<XmlDocument> dbXmlSystemPathList { get; }
        protected abstract IEnumerable<IAssetCategoryMetadata> dataMetadataList { get; }

        protected abstract bool verifyCore(DbConnection connection);

        /// <summary>
        /// By default checking always goes ahead; subclasses override this to skip Verify entirely.
        /// </summary>
        protected virtual bool cancelVerfiy()
        {
            return false;
        }

        /// <summary>
        /// Checks one table in order: it must exist, or the method throws; too few columns is only
        /// logged; any field that fails the content check throws; extra columns are only logged at
        /// info level. For TableType.Archived the name gets a suffix, so "Pump" is checked as
        /// "Pump_archived".
        /// </summary>
        protected void VerifyTable(DbConnection connection, string tableName, List<IFieldItem> fields, TableType tableType)
        {
            if (tableType == TableType.Archived)
            {
                tableName = tableName + "_archived";
            }

            VerifyTableExist(connection, tableName);

            SqlTableInfo schema = _reader.GetTableInfo(tableName);

            // After VerifyTableExist, schema cannot be null here, because a missing table has
            // already thrown.
            if (schema != null && schema.GetColumnCount() < fields.Count)
            {
                logger.Error(String.Format("Table {0} has fewer columns than expected.(Expecting '{1}' found '{2}')", tableName, fields.Count, schema.GetColumnCount()));
            }

            List<string> verifiedColumns = VerifySchemaContent(fields, schema, tableType, tableName);
            // For example, with 5 expected fields and 3 passing columns, this logs '2' and then
            // names the two fields that are missing from the verified list.
            if (verifiedColumns.Count < fields.Count)
            {
                logger.Error(String.Format("'{1}' columns did not pass check from Table {0}.", tableName, Math.Abs(verifiedColumns.Count - fields.Count)));

                // Matching is by field RefName against the column names that VerifySchemaContent
                // returned.
                foreach (IFieldItem field in fields.Where(field => !verifiedColumns.Contains(field.RefName)))
                {
                    logger.Error(String.Format("[{0}].[{1}] is missing or does not pass field check.", tableName, field.RefName));
                }
                throw new DatabaseCheckException(tableName);
            }

            // Extra columns do not fail the check; they are only reported.
            List<string> obsoleteFields = GetObsoleteSchemaContent(fields, schema);
            if (obsoleteFields.Count > 0)
            {
                // Builds a bracketed, comma-joined list of column names for the log line.
                StringBuilder additionalFields = new StringBuilder();
                foreach (string field in obsoleteFields)
                {
                    if (additionalFields.Length > 1)
                    {
                        additionalFields.Append(",");
                    }

                    additionalFields.AppendFormat("[{0}]", field);
                }

                // Placeholders are table {0}, count {1} and column list {2}.
                logger.InfoFormat("{1} obsolete columns exist in the schema for [{0}] being {2}", tableName, obsoleteFields.Count, additionalFields);
            }
        }

        /// <summary>
        /// Throws DatabaseCheckException naming the table when the refreshed snapshot has no entry
        /// for it.
        /// </summary>
        protected void VerifyTableExist(DbConnection connection, string tableName)
        {
            logger.DebugFormat("Checking table {0}...", tableName);

            SqlTableInfo schema = _reader.GetTableInfo(tableName);

            if (schema == null)
            {
                logger.Error(String.Format("Table {0} does not exist.", tableName));
                throw new DatabaseCheckException(tableName);
            }
        }

        /// <summary>
        /// Converts every column parsed from a system XML document into an expected field, keeping
        /// its name, type, default, primary-key and unique flags.
        /// </summary>
        private static List<IFieldItem> getRequiredSystemFields(TableStructure tableStructure)
        {
            List<IFieldItem> fields = new List<IFieldItem>();

            foreach (string name in tableStructure.ColumnNames)
            {
                DataColumnDescriptor column = tableStructure.FindDescriptor(name);
                // Only string columns carry a length, so a string column of length 50 gives 50,
                // while an int column gives -1.
                int length = column.Type == typeof(String) ? column.Length : -1;
                FieldItem field = new FieldItem(column.ColumnName,
                                               column.Type,
                                               true,
                                               column.DefaultValue,
                                               length,
                                               column.PrimaryKey,
                                               column.Unique,
                                               false,
                                               true);

                fields.Add(field);
            }

            return fields;
        }

        private static List<string> GetObsoleteSchemaContent(IEnumerable<IFieldItem> requiredFields, SqlTableInfo schema)
        {
            // Materialises the fields once, because the lambda below scans them for every schema
            // column.
            IFieldItem[] fieldItems = requiredFields as IFieldItem[] ?? requiredFields.ToArray();

            // A column is obsolete when no expected field's RefName equals its name; string !=
            // compares ordinally and is case-sensitive.
            List<string> obsoleteFields = schema.GetAll()
                .Select(row => row.ColumnName)
                .Where(colName => fieldItems.All(fieldItem => fieldItem.RefName != colName))
                .ToList();

            // Sorted so that the logged list comes out in a stable order.
            obsoleteFields.Sort();

            return obsoleteFields;
        }

        /// <summary>
        /// Returns the names of the schema columns that pass. An expected field with no matching
        /// column is skipped without logging, and the caller reports it as missing.
        /// </summary>
        private static List<string> VerifySchemaContent(IEnumerable<IFieldItem> requiredFields, SqlTableInfo schema,
                                                        TableType tableType, string tableName)
        {
            var passChecksColumns = new List<string>();
            foreach (IFieldItem field in requiredFields)
            {
                SqlColumnInfo info = schema.GetColumnInfo(field.RefName);
                // Missing columns are not added, so the caller's count comparison catches them.
                if (info == null) continue;
                var columnName = info.ColumnName;
                var columnType = info.ColumnType;
                var size = info.ColumnSize;
                var isKey = info.IsKey;

                // In archived tables, _Timestamp needs only a matching type and a key flag that is
                // not false, whatever the field's IsPrimary says.
                if (tableType == TableType.Archived && columnName == "_Timestamp")
                {
                    if (columnType == field.FieldType && isKey != false)
                    {
                        passChecksColumns.Add(columnName);
                    }
                    else
                    {
                        logger.Error(String.Format("{0}.{1} type does not match (Expecting '{2}' found '{3}').", tableName, columnName, field.FieldType, columnType));
                    }
                    continue;
                }

                // Other columns need an exact type match and a key flag equal to the field's
                // IsPrimary.
                if (columnType == field.FieldType && isKey == field.IsPrimary)
                {
                    if (columnType == typeof(String))
                    {
                        // A string column passes when its size is -1 or at least the expected
                        // size: expecting 50, a size of 100 passes and a size of 30 fails.
                        if (size == -1 || size >= field.FieldSize)
                        {
                            passChecksColumns.Add(columnName);
                        }
                        else
                        {
                            logger.Error(String.Format("{0}.{1} length does not fit (Expecting '{2}' found '{3}').", tableName, columnName, field.FieldSize, size));
                        }
                    }
                    else
                    {
                        passChecksColumns.Add(columnName);
                    }
                }
                else
                {
                    logger.Error(String.Format("{0}.{1} type does not match (Expecting '{2}' found '{3}').", tableName, columnName, field.FieldType, columnType));
                }
            }

            return passChecksColumns;
        }
    }
}

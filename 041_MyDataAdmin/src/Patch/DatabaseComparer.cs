/*
 * Compares two folders of table XML files and returns their differences as CompareResult objects.
 * Files are paired by file name. TableCompare reads only each file's root name attribute and
 * reports added, removed and renamed tables. ColumnCompare then fully parses every pair found in
 * both folders, and ColumnCompareInternal reports column additions, removals, type or length
 * changes and constraint changes. Compare runs the table pass before the column pass, so every
 * table result comes before every column result, and it logs progress between the passes.
 */
using MyData.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
namespace MyData.Admin.Patch
{
    /// <summary>
    /// This class takes two xml database folder paths and compare for differences
    /// </summary>
    internal class DatabaseComparer
    {
        /// <summary>
        /// Compare two database folder
        /// </summary>
        /// <param name="originalPath">original path</param>
        /// <param name="targetPath">target path</param>
        public static CompareResult[] Compare(string originalPath, string targetPath, IStatusLogger logger)
        {
            List<CompareResult> results = new List<CompareResult>();
            // An empty or null path returns null instead of an empty array, and nothing is logged,
            // so callers must handle both outcomes.
            if (string.IsNullOrEmpty(originalPath) || string.IsNullOrEmpty(targetPath))
            {
                return null;
            }
            logger.AppendStatus("Analyzing database structure...");
            results.AddRange(TableCompare(originalPath, targetPath, logger));

            logger.AppendStatus("Analyzing individual table structure...");
            results.AddRange(ColumnCompare(originalPath, targetPath, logger));

            logger.AppendStatus("SQL command generation completed.");
            return results.ToArray();
        }

        /// <summary>
        /// Compare tables
        /// </summary>
        /// <param name="originalPath">original path</param>
        /// <param name="targetPath">target path</param>
        /// <param name="logger">output logger</param>
        private static CompareResult[] TableCompare(string originalPath, string targetPath, IStatusLogger logger)
        {
            List<CompareResult> results = new List<CompareResult>();
            // The key is the XML file name, not the table name. A file whose root name changed
            // between folders therefore lands in one pair and is reported as a rename, not as an
            // add plus a remove.
            Dictionary<string, TableNamePair> dict = new Dictionary<string, TableNamePair>();

            DirectoryInfo originalInfo = new DirectoryInfo(originalPath);
            // evaluate all xml files in original directory
            foreach (FileInfo file in originalInfo.GetFiles("*.xml"))
            {
                string tableName = FindTableName(file.FullName);
                // Add meets no duplicate here because file names within one folder are distinct.
                // The target side stays null until the second loop fills it.
                dict.Add(file.Name, new TableNamePair(tableName, null));
            }
            DirectoryInfo targetInfo = new DirectoryInfo(targetPath);
            // evaluate all xml files in target directory
            foreach (FileInfo file in targetInfo.GetFiles("*.xml"))
            {
                string tableName = FindTableName(file.FullName);
                if (dict.ContainsKey(file.Name))
                {
                    // TableNamePair is a class, so the indexer returns the stored instance and
                    // setting its field updates the entry in place.
                    dict[file.Name].targetTableName = tableName;
                }
                else
                {
                    dict.Add(file.Name, new TableNamePair(null, tableName));
                }
            }
            // only compare the tables with same xml file name
            foreach (string fileName in dict.Keys)
            {
                TableNamePair pair = dict[fileName];
                // A null side means the file was missing from that folder. FindTableName also
                // returns null for a file without a root name attribute, and such a file takes the
                // same branch. Pairs with equal names on both sides add no result.
                if (pair.originalTableName == null)
                {
                    // table create
                    results.Add(new TableAddResult(pair.targetTableName));
                }
                else if (pair.targetTableName == null)
                {
                    // table remove
                    results.Add(new TableRemoveResult(pair.originalTableName));
                }
                else if (!pair.targetTableName.Equals(pair.originalTableName))
                {
                    // table rename
                    results.Add(new TableRenameResult(pair.originalTableName, pair.targetTableName));
                }
            }
            return results.ToArray();
        }

        /// <summary>
        /// Get table name from database xml file
        /// </summary>
        /// <param name="xmlPath">a path to xml file</param>
        private static string FindTableName(string xmlPath)
        {
            XmlDocument document = new XmlDocument();
            // With no resolver, loading does not fetch external resources such as DTDs or entities
            // that the file refers to.
            document.XmlResolver = null;
            document.Load(xmlPath);
            // The XPath matches only when the root element is named table. For <table
            // name="Users"> it returns the attribute node whose Value is Users, and any other root
            // gives null.
            XmlNode root = document.SelectSingleNode("/table/@name");
            if (root == null)
            {
                return null;
            }
            return root.Value;
        }

        /// <summary>
        /// Compare columns
        /// </summary>
        /// <param name="originalPath">original path</param>
        /// <param name="targetPath">target path</param>
        private static CompareResult[] ColumnCompare(string originalPath, string targetPath, IStatusLogger logger)
        {
            List<CompareResult> results = new List<CompareResult>();
            // Only target files are walked. A file present only in the original folder yields no
            // column results here because TableCompare already reported it as removed.
            DirectoryInfo targetInfo = new DirectoryInfo(targetPath);
            foreach (FileInfo file in targetInfo.GetFiles("*.xml"))
            {
                string originalXmlPath = originalPath + Path.DirectorySeparatorChar + file.Name;
                // A target-only file fails this test and gets no column results, only the table
                // add from TableCompare.
                if (File.Exists(originalXmlPath))
                {
                    // compare the table with same xml file name
                    TableStructure original = new TableStructure();
                    // Each document is loaded without a resolver and parsed in normal mode into
                    // its own fresh TableStructure, and the pair is compared once both are filled.
                    TableStructure current = new TableStructure();

                    XmlDocument originalDoc = new XmlDocument();
                    originalDoc.XmlResolver = null;
                    originalDoc.Load(originalXmlPath);
                    AssetDatabaseParser.ParseXML(original, originalDoc, AssetDBParseMode.ASSET_DB_PARSE_MODE_NORMAL);

                    XmlDocument currentDoc = new XmlDocument();
                    currentDoc.XmlResolver = null;
                    currentDoc.Load(file.FullName);
                    AssetDatabaseParser.ParseXML(current, currentDoc, AssetDBParseMode.ASSET_DB_PARSE_MODE_NORMAL);
                    ColumnCompareInternal(results, original, current);

                    if (file.Name.StartsWith("Asset."))
                    {
                        current = new TableStructure();
                        AssetDatabaseParser.ParseXML(current, currentDoc, AssetDBParseMode.ASSET_DB_PARSE_MODE_NORMAL);
                        ColumnCompareInternal(results, original, current);
                    }
                }
            }
            return results.ToArray();
        }

        /// <summary>
        /// Runs two passes. The first walks the original columns to find removals and changes, and
        /// the second walks the target columns to find additions. Every result names the target
        /// table, so after a rename the column results already use the new name. Example: original
        /// Name string length 50, target Name string length 100 plus a new Email column. This gives
        /// one type/length result for Name carrying the target type and 100, then one add result
        /// for Email.
        /// </summary>
        private static void ColumnCompareInternal(List<CompareResult> results, TableStructure originalTableStructure, TableStructure targetTableStructure)
        {
            foreach (string columnName in originalTableStructure.ColumnNames)
            {
                DataColumnDescriptor targetDescriptor = targetTableStructure.FindDescriptor(columnName);
                // A column absent from the target is reported as removed, and its other properties
                // are not compared.
                if (targetDescriptor == null)
                {
                    // column delete
                    results.Add(new ColumnRemoveResult(columnName, targetTableStructure.TableName));
                }
                else
                {
                    // compare each column
                    DataColumnDescriptor originalDescriptor = originalTableStructure.FindDescriptor(columnName);
                    // Type and length share one result kind. Because of the else-if, a column
                    // whose type and length both change yields one result, and that result carries
                    // the target's type and length.
                    if (!originalDescriptor.Type.Equals(targetDescriptor.Type))
                    {
                        results.Add(new ColumnTypeLengthChangedResult(targetDescriptor.Type.FullName, targetDescriptor.Length, columnName, targetTableStructure.TableName));
                    }
                    else if (!originalDescriptor.Length.Equals(targetDescriptor.Length))
                    {
                        results.Add(new ColumnTypeLengthChangedResult(targetDescriptor.Type.FullName, targetDescriptor.Length, columnName, targetTableStructure.TableName));
                    }
                    // This check is independent of type and length, so one column can yield both a
                    // type/length result and a constraint result. A change in PrimaryKey or Unique
                    // alone is enough to trigger it.
                    if (!originalDescriptor.PrimaryKey.Equals(targetDescriptor.PrimaryKey) || !originalDescriptor.Unique.Equals(targetDescriptor.Unique))
                    {
                        results.Add(new ColumnConstraintChangedResult(columnName, targetTableStructure.TableName));
                    }
                }
            }

            // find any column not in original
            foreach (string columnName in targetTableStructure.ColumnNames)
            {
                DataColumnDescriptor originalDescriptor = originalTableStructure.FindDescriptor(columnName);
                // This pass checks only presence. Columns found in both tables were compared in
                // the first loop, so they are not reported twice.
                if (originalDescriptor == null)
                {
                    results.Add(new ColumnAddResult(columnName, targetTableStructure.TableName));
                }
            }

        }

        /// <summary>
        /// Paired table names from original and target
        /// </summary>
        private class TableNamePair
        {
            /// <summary>
            /// Null on either side means the file was not in that folder or had no table name.
            /// TableCompare fills the original side first and the target side second.
            /// </summary>
            public string originalTableName;
            public string targetTableName;

            public TableNamePair(string originalName, string targetName)
            {
                this.originalTableName = originalName;
                this.targetTableName = targetName;
            }
        }
    }
}

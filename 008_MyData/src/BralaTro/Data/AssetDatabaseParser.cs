/*
 * Reads an XML table-schema description and reports it step by step to an IAssetDatabaseAction:
 * BeginParsing first, then the table name, then one call per column in document order, and
 * EndParsing last even when parsing throws. The table comes from a top-level 'table' element and
 * its columns from its 'column' children; other nodes and attributes are skipped. In archived mode
 * the table name gains an '_archived' suffix and three named columns have one flag each
 * overridden.
 */
using System;
using log4net;
using System.Xml;

namespace MyData.Data
{
    public class AssetDatabaseParser
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(AssetDatabaseParser));

        public static void ParseXML(IAssetDatabaseAction adaAssetDBAction, XmlDocument xmlDocument, bool blnIsArchived)
        {
            // Convenience overload: true selects ARCHIVED mode, false selects NORMAL.
            ParseXML(adaAssetDBAction, xmlDocument, blnIsArchived ? AssetDBParseMode.ASSET_DB_PARSE_MODE_ARCHIVED : AssetDBParseMode.ASSET_DB_PARSE_MODE_NORMAL);
        }

        /// <summary>
        /// Parse the XML file defining the asset database schema
        /// </summary>
        /// <param name="action">Action to be performed depends of the implementation</param>
        /// <param name="doc">XML Document object that holds the database schema</param>
        public static void ParseXML(IAssetDatabaseAction action, XmlDocument doc, AssetDBParseMode parseMode)
        {
            try
            {
                // BeginParsing is called before any node is read, and the finally block pairs it
                // with EndParsing, so every begun parse is ended even if a missing name or a bad
                // length throws.
                action.BeginParsing();

                bool isArchived = false;
                string strTableName = string.Empty;

                // Only the document's direct children are scanned; an XmlDocument holds at most
                // one element there, so at most one table is reported per document, and a root
                // with another name produces only the Begin and End calls.
                XmlNodeList lstTopLevelNodes = doc.ChildNodes;

                for (int iTopLevelCount = 0; iTopLevelCount < lstTopLevelNodes.Count; ++iTopLevelCount)
                {
                    XmlNode topLevelNode = lstTopLevelNodes[iTopLevelCount];

                    if (topLevelNode.Name.Equals("table"))
                    {
                        // Only the 'name' attribute matters here; anything else on the table
                        // element is ignored.
                        for (int iAttrIndex = 0; iAttrIndex < topLevelNode.Attributes.Count; ++iAttrIndex)
                        {
                            string attrName = topLevelNode.Attributes[iAttrIndex].Name;
                            string strValue = topLevelNode.Attributes[iAttrIndex].Value;
                            switch (attrName)
                            {
                                case "name":
                                    strTableName = strValue;
                                    break;
                                default:
                                    break;
                            }
                        }

                        // An absent or empty name aborts the parse with ArgumentException before
                        // any column is reported, though EndParsing still runs.
                        if (string.IsNullOrEmpty(strTableName))
                            throw new ArgumentException("Missing table name");
                        else
                        {
                            // Any mode other than NORMAL counts as archived, e.g. a table named
                            // Assets is reported as Assets_archived and its columns are parsed
                            // with the archive overrides.
                            if (parseMode == AssetDBParseMode.ASSET_DB_PARSE_MODE_NORMAL)
                            {
                                action.OnParseTableName(strTableName);
                            }
                            else
                            {
                                action.OnParseTableName(strTableName + "_archived");
                                isArchived = true;
                            }
                        }

                        ParseSecondLevelNode(action, topLevelNode, isArchived);
                    }
                }
            }
            finally
            {
                action.EndParsing();
            }
        }

        /// <summary>
        /// Parse second level node
        /// </summary>
        /// <param name="action">Action to be performed depends of the implementation</param>
        /// <param name="topLevelNode">Top level node that holds all the second level nodes</param>
        private static void ParseSecondLevelNode(IAssetDatabaseAction action, XmlNode topLevelNode, bool archived)
        {
            XmlNodeList lstNode = topLevelNode.ChildNodes;

            for (int iNodeCount = 0; iNodeCount < lstNode.Count; ++iNodeCount)
            {
                XmlNode secondLevelNode = lstNode[iNodeCount];
                // Only 'column' children are reported; text, comments and other elements between
                // them are skipped.
                if (secondLevelNode.Name.Equals("column"))
                {
                    // Defaults used when an attribute is missing: null name, type and default,
                    // length 0, and every flag false.
                    string strColumnName = null;
                    string strColumnType = null;
                    string strColumnDefaultValue = null;
                    int intLength = 0;
                    bool blnIsPrimaryKey = false;
                    bool blnIsUnique = false;
                    bool blnAutoIncrement = false;

                    for (int iAttrIndex = 0; iAttrIndex < secondLevelNode.Attributes.Count; ++iAttrIndex)
                    {
                        string attrName = secondLevelNode.Attributes[iAttrIndex].Name;
                        string strValue = secondLevelNode.Attributes[iAttrIndex].Value;
                        switch (attrName)
                        {
                            case "name":
                                strColumnName = strValue;
                                break;
                            case "type":
                                strColumnType = strValue;
                                break;
                            case "default":
                                strColumnDefaultValue = strValue;
                                break;
                            case "length":
                                // A non-numeric length throws FormatException out of the whole
                                // parse.
                                intLength = Convert.ToInt32(strValue);
                                break;
                            case "primary":
                                // Flags are set only by the exact lowercase text 'true'; 'True' or
                                // '1' leave them false.
                                blnIsPrimaryKey = strValue.Equals("true");
                                break;
                            case "unique":
                                blnIsUnique = strValue.Equals("true");
                                break;
                            case "auto":
                                blnAutoIncrement = strValue.Equals("true");
                                break;
                            default:
                                break;
                        }
                    }

                    // In archived mode _Timestamp is always reported as a primary key, uniqueID
                    // never as auto-increment and assetID never as unique; every other column, and
                    // every column in normal mode, passes through unchanged.
                    if (archived && (strColumnName == "_Timestamp"))
                        action.OnParseTableColumn(strColumnName, strColumnType, strColumnDefaultValue, intLength, true, blnIsUnique, blnAutoIncrement);
                    else if (archived && (strColumnName == "uniqueID"))
                        action.OnParseTableColumn(strColumnName, strColumnType, strColumnDefaultValue, intLength, blnIsPrimaryKey, blnIsUnique, false);
                    else if (archived && (strColumnName == "assetID"))
                        action.OnParseTableColumn(strColumnName, strColumnType, strColumnDefaultValue, intLength, blnIsPrimaryKey, false, blnAutoIncrement);
                    else
                        action.OnParseTableColumn(strColumnName, strColumnType, strColumnDefaultValue, intLength, blnIsPrimaryKey, blnIsUnique, blnAutoIncrement);
                }
            }
        }
    }
}

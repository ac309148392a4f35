/*
 * Builds a table's structure from parse callbacks: the name is stored, and each column becomes a
 * descriptor kept both in a dictionary keyed by upper-cased name and in a list that keeps parse
 * order and original spelling. BeginParsing must run first because it creates both collections,
 * and calling it again discards earlier columns. Lookups and ColumnCount read the dictionary,
 * while ColumnNames copies the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Util;
using Cysalix.Data.Database;

namespace MyData.Data
{
    public class TableStructure : IAssetDatabaseAction
    {
        private string tableName;

        private Dictionary<string, DataColumnDescriptor> columnDictionary;
        private List<String> columnList;

        #region Structure
        //Properties 
        public string TableName
        {
            get
            {
                return tableName;
            }
        }

        public int ColumnCount
        {
            get
            {
                return columnDictionary.Count;
            }
        }

        public DataColumnDescriptor FindDescriptor(string columnName)
        {
            // Lookup ignores case because keys are upper-cased on insert; for example "Id" and
            // "ID" both find the column stored under "ID". An unknown name returns null.
            string columnKey = columnName.ToUpper();

            if (columnDictionary.ContainsKey(columnKey))
                return columnDictionary[columnKey];

            return null;
        }

        public string[] ColumnNames
        {
            get { return columnList.ToArray(); }
        }
        #endregion

        #region Parsing State
        public void BeginParsing()
        {
            columnDictionary = new Dictionary<string, DataColumnDescriptor>();
            columnList = new List<string>();
        }

        #endregion

        #region Unparsing State
        public void EndParsing()
        {
        }
        #endregion

        #region Parsing Actions
        public void OnParseTableName(string tableName)
        {
            this.tableName = tableName;
        }

        public void OnParseTableColumn(string columnName, string columnType, string columnDefault, int length, bool isPrimary, bool isUnique, bool isAuto)
        {
            // Two columns whose names differ only by case map to one key, so Add throws for the
            // second one.
            columnDictionary.Add(columnName.ToUpper(), new DataColumnDescriptor(columnName, columnDefault, Type.GetType(columnType), length, isPrimary, isUnique));
            columnList.Add(columnName);
        }
        #endregion
    }
}

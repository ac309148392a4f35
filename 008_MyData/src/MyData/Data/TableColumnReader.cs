/*
 * Receives parse callbacks for one table and stores the results in objects the caller supplies:
 * the name goes to the table object, and each column becomes a descriptor appended to the caller's
 * list. BeginParsing and EndParsing do nothing, so columns accumulate across parses unless the
 * caller clears the list.
 */
using System;
using log4net;
using System.Collections.Generic;
using MyData.Util;
using Cysalix.Data.Database;

namespace MyData.Data
{
	public class TableColumnReader : IAssetDatabaseAction
	{
        private ITableObject tableObject;
        private List<DataColumnDescriptor> tableColumns;

		/* Construction */
		public TableColumnReader(ITableObject tableObject, List<DataColumnDescriptor> tableColumns)
		{
            this.tableObject = tableObject;
            this.tableColumns = tableColumns;
       	}
		
		/* Parsing State */
		public void BeginParsing()
		{
		}
		
		/* Parsing Actions */
		public void OnParseTableName(string tableName)
		{
            tableObject.TableName = tableName;
		}
		
		public void OnParseTableColumn(string columnName, string columnType, string columnDefault, int length, bool isPrimary, bool isUnique, bool isAuto)
		{
			// The column type name is resolved with Type.GetType, and the descriptor gets the
			// name, default, resolved type, length and the primary and unique flags.
			tableColumns.Add(new DataColumnDescriptor(columnName, columnDefault, Type.GetType(columnType), length, isPrimary, isUnique));
		}
		
		/* Unparsing State */
		public void EndParsing()
		{
		}
	}
}

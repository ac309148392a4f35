/*
 * Writes SQL text to the class logger at Debug level, optionally tagged with an index, so a batch
 * of queries appears as numbered SQL[0], SQL[1] entries.
 */
using System;
using MyData.Util;
using log4net;

namespace MyData.Data
{
	public static class SQLQueryProcessor
	{
		private static ILog logger = LogManager.GetLogger(typeof(SQLQueryProcessor));
		
		/* Public Interface */
		public static void DumpSQLQuery(string strSQL)
		{
			logger.Debug(strSQL);
		}

		public static void DumpSQLQuery(string strSQL, int intIndex)
		{
			DumpSQLQuery(string.Format("SQL[{0}] = {1}", intIndex, strSQL));
		}
		
		public static void DumpSQLQueries(String[] arrStrSQLs)
		{
			for(int intIndex = 0; intIndex < arrStrSQLs.Length; intIndex++)
				DumpSQLQuery(arrStrSQLs[intIndex], intIndex);
		}
	}
}

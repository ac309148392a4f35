/*
 * Builds SQL Server command strings and appends them, in run order, to a list the caller passes
 * in; nothing here opens a connection or runs SQL. The type migrations share one pattern: fill a
 * "{table}_Temp" copy of the column, drop and re-add the column with the new type, then copy back
 * only values that convert. The SPI migration keeps the old text and a pattern code in the temp
 * table, turns them into a float score through lookup joins, then writes that score and the audit
 * fields back to the rebuilt column. The later regions issue column-copy and combo-item commands
 * through PatchHelper and reset parameter weights. The order of additions matters, because the
 * drop must come after the temp table has been filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MyData.Admin.Helpers
{
    /// <summary>
    /// One-shot patch helper
    /// </summary>
    public static class PatchHelperOneShot
    {
        #region Data Conversion

        #region New API Declaration MDLIST AND NORMAL TABLE

        /// <summary>
        /// Converts a column to float by staging its values in a temp table before the drop; for
        /// table "Roads" the staging table is "Roads_Temp". Always returns true, since it only
        /// queues commands and cannot tell whether they will succeed.
        /// </summary>
        public static bool MigrateColumnToDouble(IList<string> sqlQueryCommand, string sourceTable, string columnName, bool isMDList)
        {
            string tempTableName = string.Format("{0}_Temp", sourceTable);

            // MDList tables and asset tables get different temp-table shapes and merges from
            // PatchHelper. The copy-back join later depends on which kind was chosen.
            if (isMDList)
            {
                PatchHelper.CreateTempMdListTable(sqlQueryCommand, tempTableName);
                PatchHelper.MergeTempMDListTable(sqlQueryCommand, sourceTable, tempTableName, columnName);
            }
            else
            {
                PatchHelper.CreateTempAssetTable(sqlQueryCommand, tempTableName);
                PatchHelper.MergeTempAssetTable(sqlQueryCommand, sourceTable, tempTableName, columnName);
            }

            //drop
            sqlQueryCommand.Add(PatchHelper.DropColumn_Command(sourceTable, columnName));

            //add
            sqlQueryCommand.Add(PatchHelper.AddColumnCommand(sourceTable, columnName, "float", 0, true));

            //update
            if (isMDList)
            {
                // MDList rows are matched on UniqueID alone. Both tests in WHERE are needed:
                // ISNUMERIC('$') is 1, but TRY_CONVERT(float, '$') is NULL, so the TRY_CONVERT
                // check keeps such text out. Rows that fail either test are not updated.
                sqlQueryCommand.Add(
            string.Format(@"UPDATE T SET T.{2} = TRY_CONVERT(float, S.[{2}])
                                                FROM {0} S INNER JOIN {1} T ON S.UniqueID = T.UniqueID
                                                WHERE ISNUMERIC(S.[{2}]) = 1 AND TRY_CONVERT(float, S.[{2}]) IS NOT NULL", tempTableName, sourceTable, columnName));
            }
            else
            {
                // Asset rows are matched on UniqueID plus _timestamp, because a row is identified
                // by that pair. Joining on UniqueID alone could copy one version's value onto
                // another.
                sqlQueryCommand.Add(
            string.Format(@"UPDATE T SET T.{2} = TRY_CONVERT(float, S.[{2}])
                                                FROM {0} S INNER JOIN {1} T ON S.UniqueID = T.UniqueID AND  S._timestamp = T._timestamp
                                                WHERE ISNUMERIC(S.[{2}]) = 1 AND TRY_CONVERT(float, S.[{2}]) IS NOT NULL", tempTableName, sourceTable, columnName));
            }

            return true;
        }

        /// <summary>
        /// Same staging, drop, re-add and copy-back sequence as MigrateColumnToDouble, with "Int"
        /// as the new column type and int as the TRY_CONVERT target.
        /// </summary>
        public static bool MigrateColumnToInt(IList<string> sqlQueryCommand, string sourceTable, string columnName, bool isMDList)
        {
            string tempTableName = string.Format("{0}_Temp", sourceTable);

            if (isMDList)
            {
                PatchHelper.CreateTempMdListTable(sqlQueryCommand, tempTableName);
                PatchHelper.MergeTempMDListTable(sqlQueryCommand, sourceTable, tempTableName, columnName);
            }
            else
            {
                PatchHelper.CreateTempAssetTable(sqlQueryCommand, tempTableName);
                PatchHelper.MergeTempAssetTable(sqlQueryCommand, sourceTable, tempTableName, columnName);
            }
            //drop
            sqlQueryCommand.Add(PatchHelper.DropColumn_Command(sourceTable, columnName));

            //add
            sqlQueryCommand.Add(PatchHelper.AddColumnCommand(sourceTable, columnName, "Int", 0, true));

            //update
            if (isMDList)
            {
                // Only values that ISNUMERIC accepts and that convert to int are copied back.
                // Anything else stays as the re-added column leaves them.
                sqlQueryCommand.Add(
                        string.Format(@"UPDATE T SET T.{2} = TRY_CONVERT(int, S.[{2}])
                                                FROM {0} S INNER JOIN {1} T ON S.UniqueID = T.UniqueID
                                                WHERE ISNUMERIC(S.[{2}]) = 1 AND TRY_CONVERT(int, S.[{2}]) IS NOT NULL", tempTableName, sourceTable, columnName));
            } else
            {
                // The asset-table branch adds _timestamp to the join, for the same reason as in
                // the float migration.
                sqlQueryCommand.Add(
                        string.Format(@"UPDATE T SET T.{2} = TRY_CONVERT(int, S.[{2}])
                                                FROM {0} S INNER JOIN {1} T ON S.UniqueID = T.UniqueID AND  S._timestamp = T._timestamp
                                                WHERE ISNUMERIC(S.[{2}]) = 1 AND TRY_CONVERT(int, S.[{2}]) IS NOT NULL", tempTableName, sourceTable, columnName));
            }
            return true;
        }

        /// <summary>
        /// Unlike the migrations above, this creates no temp table: the caller must supply
        /// tempTableName for a table that already exists. The merge is queued before the verify
        /// command so that the check can compare the copied data with the source before anything is
        /// dropped.
        /// </summary>
        public static bool PurgeObsoleteColumn(IList<string> sqlQueryCommand, string sourceTable, string columnName, string tempTableName)
        {
            //copy data into temp, then verify before dropping
            PatchHelper.MergeTempAssetTable(sqlQueryCommand, sourceTable, tempTableName, columnName);
            sqlQueryCommand.Add(PatchHelper.VerifyBeforeDropColumn_Command(sourceTable, tempTableName, columnName));

            return true;
        }

        /// <summary>
        /// Converts a column to datetime. isMDList defaults to false, so callers that omit it get
        /// the asset-table path with its _timestamp join.
        /// </summary>
        public static bool MigrateColumnToDate(IList<string> sqlQueryCommand, string sourceTable, string columnName, bool isMDList = false)
        {
            string tempTableName = string.Format("{0}_Temp", sourceTable);

            if (isMDList)
            {
                PatchHelper.CreateTempMdListTable(sqlQueryCommand, tempTableName);
                PatchHelper.MergeTempMDListTable(sqlQueryCommand, sourceTable, tempTableName, columnName);
            }
            else
            {
                PatchHelper.CreateTempAssetTable(sqlQueryCommand, tempTableName);
                PatchHelper.MergeTempAssetTable(sqlQueryCommand, sourceTable, tempTableName, columnName);
            }

            //drop
            sqlQueryCommand.Add(PatchHelper.DropColumn_Command(sourceTable, columnName));

            //add
            sqlQueryCommand.Add(PatchHelper.AddColumnCommand(sourceTable, columnName, "datetime", 0, true));

            //update
            if (isMDList)
            {
                // ISDATE filters out text that is not a date. Passing rows are assigned directly,
                // and SQL Server converts them implicitly to datetime; rows that fail the filter
                // are not updated.
                sqlQueryCommand.Add(
                string.Format(@"UPDATE T SET T.{2} = S.{2}
                                                FROM {0} S INNER JOIN {1} T ON S.UniqueID = T.UniqueID
                                                WHERE ISDATE(S.[{2}]) = 1", tempTableName, sourceTable, columnName));
            }
            else
            {
                sqlQueryCommand.Add(
                string.Format(@"UPDATE T SET T.{2} = S.{2}
                                                FROM {0} S INNER JOIN {1} T ON S.UniqueID = T.UniqueID AND  S._timestamp = T._timestamp
                                                WHERE ISDATE(S.[{2}]) = 1", tempTableName, sourceTable, columnName));
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Runs the same SPI migration on the live table and on its "_archived" twin. For example,
        /// "Bridges" is followed by "Bridges_archived". The archive name contains "_archived", and
        /// UpdateSPIColumnValue_Command uses that to skip the audit columns.
        /// </summary>
        public static bool MigrateSPItoDoubleBothTables(IList<string> sqlQueryCommand, string sourceTable, string spiColumnName, string patternColumnName,string conditionColumnName = null)
        {
            MigrateSPItoDouble(sqlQueryCommand, sourceTable, spiColumnName, patternColumnName, conditionColumnName);
            MigrateSPItoDouble(sqlQueryCommand, sourceTable + "_archived", spiColumnName, patternColumnName, conditionColumnName);

            return true;
        }
        /// <summary>
        /// Rebuilds an SPI text column as float. The old text and the pattern code are staged in
        /// the temp table, a score from the pattern lookup is computed there, and the result is
        /// copied back into a freshly added float column in the source table.
        /// </summary>
        public static bool MigrateSPItoDouble(IList<string> sqlQueryCommand, string sourceTable, string spiColumnName, string patternColumnName, string conditionColumnName = null)
		{
			string tempTableName = string.Format("{0}_Temp", sourceTable);
			
			PatchHelper.CreateTempAssetTable(sqlQueryCommand, tempTableName);
            // With conditionColumnName null and spiColumnName "spi", the temp column is "spi_old"
            // and is filled from source column "spi". When a condition column is given, the temp
            // column takes that name and is filled from that column.
            string tempColumnName = conditionColumnName ?? String.Format("{0}_old", spiColumnName);
			// From here on, conditionColumnName names the source column that holds the old values,
			// whether it was given or defaulted.
			conditionColumnName = conditionColumnName ?? spiColumnName;
			MergeTempTableSPI(sqlQueryCommand, sourceTable, tempTableName, tempColumnName, conditionColumnName, patternColumnName);

			
			//work on temp table
			sqlQueryCommand.Add(PatchHelper.AddColumnCommand(tempTableName, spiColumnName, "float", 0, true));
			// The score is computed in the temp table, where the old text is still readable next
			// to the new float column. The source column has not yet been dropped at this point.
			sqlQueryCommand.Add(UpdateSPIColumnValue_Command(tempTableName, tempColumnName , spiColumnName, patternColumnName ));
			
			//work on the original table
			sqlQueryCommand.Add(PatchHelper.DropColumn_Command(sourceTable, spiColumnName));
			// The drop and re-add discard the old text in the source. After this, the data
			// survives only in the temp table's tempColumnName.
			sqlQueryCommand.Add(PatchHelper.AddColumnCommand(sourceTable, spiColumnName, "float", 0, true));
			// Copies the computed score back, together with the audit fields that the update step
			// may have changed. Rows are matched on UniqueID plus _timestamp, the same key the
			// merge used.
			sqlQueryCommand.Add(
				string.Format(@"UPDATE T SET T.{2} = S.{2}
                                                            ,T.auditComment = S.auditComment
                                                            ,T.changeReason = S.changeReason
                                                FROM {0} S INNER JOIN {1} T ON S.UniqueID = T.UniqueID AND  S._timestamp = T._timestamp", tempTableName, sourceTable, spiColumnName));

			return true;
		}
		/// <summary>
		/// Upserts rows from the source into the temp table, keyed on UniqueID plus _timestamp. The
		/// old value lands under tempColumnName, and the pattern code keeps its own name. Both temp
		/// columns are added first as varchar(254), because the MERGE names them in its column
		/// lists.
		/// </summary>
		public static void MergeTempTableSPI(IList<string> sqlQueryCommand, string tableName, string tempTableName, string tempColumnName, string conditionColumnName, string patternColumnName)
		{
			// copy Data in _old temp location
			sqlQueryCommand.Add(PatchHelper.AddColumnCommand(tempTableName, tempColumnName, "varchar", 254, true));
			sqlQueryCommand.Add(PatchHelper.AddColumnCommand(tempTableName, patternColumnName, "varchar", 254, true));

			// The MERGE is held in a string and run through EXEC only after both IF EXISTS checks
			// pass. Because of this, SQL Server does not bind the column names until it knows they
			// exist. If either column is missing from the source table, no rows are copied and no
			// error is raised.
			sqlQueryCommand.Add(
				string.Format(@"DECLARE @STRSQL varchar(max)
                                                   
                                                        --BEGIN TRAN;
                                                    SET @STRSQL = 'MERGE {0} AS T
                                                        USING {1} AS S
                                                        ON (T.UniqueID = S.UniqueID AND T._timestamp = S._timestamp) 
                                                        WHEN NOT MATCHED BY TARGET
                                                            THEN INSERT([uniqueID]
                                                                       ,[assetID]
                                                                       ,[assetName]
                                                                       ,[_Timestamp]
                                                                       ,[invisible]
                                                                       ,[{2}]
                                                                        ,[{4}]
                                                                        ,[auditComment]
                                                                        ,[changeReason]
                                                                              ) VALUES(S.[uniqueID]
                                                                                       ,S.[assetID]
                                                                                       ,S.[assetName]
                                                                                       ,S.[_Timestamp]
                                                                                       ,S.[invisible]
                                                                                       ,S.[{3}]
                                                                                       ,S.[{4}]
                                                                                       ,S.[auditComment]
                                                                                       ,S.[changeReason]
                                                                                        )
                                                        WHEN MATCHED 
                                                            THEN UPDATE SET T.[uniqueID] = S.[uniqueID]
                                                                            ,T.[assetID] = S.[assetID]
                                                                            ,T.[assetName] = S.[assetName]
                                                                            ,T.[_Timestamp] = S.[_Timestamp]
                                                                            ,T.[invisible] = S.[invisible]
                                                                            ,T.[{2}] = S.[{3}]
                                                                            ,T.[{4}] = S.[{4}]
                                                                            ,T.[auditComment] = S.[auditComment]
                                                                            ,T.[changeReason] = S.[changeReason]
                                                       -- WHEN NOT MATCHED BY SOURCE AND T.EmployeeName LIKE ''S%''
                                                         --   THEN DELETE 
                                                        OUTPUT $action, inserted.*, deleted.*;
                                                     --   ROLLBACK TRAN
                                                        '

                                            IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = '{1}' and COLUMN_NAME='{3}')
                                            BEGIN
                                                IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = '{1}' and COLUMN_NAME='{4}')
                                                BEGIN
                                                    EXEC (@STRSQL)
                                                    PRINT @@ROWCOUNT
                                                END
                                            END", tempTableName, tableName, tempColumnName, conditionColumnName, patternColumnName));
		}

		/// <summary>
		/// Returns one command. The UPDATE inside it runs only if the table has the SPI, old-value
		/// and pattern columns. The UPDATE is also built as a string run through EXEC, so that
		/// missing columns are not bound at parse time.
		/// </summary>
		public static string UpdateSPIColumnValue_Command(string sourceTable, string sourceColumnName, string spiColumnName, string patternColumnName)
		{
			// The outer BEGIN and the three nested IF blocks each open a BEGIN. They are closed by
			// the four END lines at the bottom, so adding or removing a check means changing both
			// places.
			StringBuilder builder = new StringBuilder();
			builder.AppendLine("BEGIN");
			builder.AppendLine("DECLARE @updateCommand nvarchar(max)");

			builder.AppendFormat(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = '{0}' and COLUMN_NAME='{1}')", sourceTable, spiColumnName).Append(Environment.NewLine);
			builder.AppendLine("BEGIN");

			builder.AppendFormat(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = '{0}' and COLUMN_NAME='{1}')", sourceTable, sourceColumnName).Append(Environment.NewLine);
			builder.AppendLine("BEGIN");

            builder.AppendFormat(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = '{0}' and COLUMN_NAME='{1}')", sourceTable, patternColumnName).Append(Environment.NewLine);
            builder.AppendLine("BEGIN");

			// Quotes inside @updateCommand are doubled because the whole UPDATE is a T-SQL string
			// literal.
			builder.AppendFormat(@"SET @updateCommand = 'UPDATE ac 
                                        SET {0} = pl.conditionScore ", spiColumnName).Append(Environment.NewLine);


			// Only tables whose name lacks "_archived" record the change in changeReason and
			// auditComment. Archived rows receive the new score but keep their audit text.
			if (!sourceTable.Contains("_archived"))
			{
				// For spiColumnName "spi", an old value "B" and a score of 3, the new comment
				// starts "spi B to 3, " followed by a carriage return and the earlier comment.
				// LEFT cuts the whole text to 253 characters, and isnull keeps a NULL earlier
				// comment from making the result NULL.
				builder.AppendFormat(@", changeReason = ''SPI changed from Condition to Severity''
                                            , auditComment =  LEFT(''{0} '' + {1} + '' to '' + CAST(pl.conditionScore AS varchar(10))  +'', ''+ CHAR(13) + isnull(auditComment,''''),253) ", spiColumnName, sourceColumnName).Append(Environment.NewLine);
			}

			// The score comes from patternLookup, matched by pattern code, and from
			// ParameterState, matched on the old value and on the lookup's combination state. Rows
			// with no match in either join are left as the re-added column holds them.
			builder.AppendFormat(@"FROM {0} AS ac 
                                        INNER JOIN patternLookup pl on pl.patternCode = ac.{2}
                                        INNER JOIN dbo.ParameterState AS ps ON ac.{1} = ps.Value AND pl.wdvCysalixCombStateID = ps.CombinationState'", sourceTable, sourceColumnName, patternColumnName).Append(Environment.NewLine);

			builder.AppendLine("EXEC(@updateCommand)");

			builder.AppendLine("END");
			builder.AppendLine("END");
			builder.AppendLine("END");
			builder.AppendLine("END");

			return builder.ToString();
		}
		#endregion

		#region Migrate API ACI data to the new radio buttons from numberics/currency

        /// <summary>
        /// Fourteen column suffixes that the prefix migration handles in both the live and the
        /// archived table.
        /// </summary>
        public static List<string> SupportingValuationColumnList = new List<string>
                                                  {
                                                      "AcquisitionType", "Capex", "DateAcquisition", "DateBuilt", "FAClass", "FairValue"
                                                      , "FairValueHierarchy", "Far", "FASubclass", "Residual", "UL", "URR", "ValDate", "WIP"
                                                  };


        /// <summary>
        /// Sixteen column suffixes that the prefix migration handles in the archived table only.
        /// </summary>
        public static List<string> SupportingValuationColumnListArchiveOnly = new List<string>
                                                  {
                                                      "AD", "Age", "AgeAtValDate", "ConsumptionGradient", "DailyDep", "EL", "ResidualValue"
                                                      , "RUL", "RULConsumption", "RV", "StartDepWDV"
                                                      , "UnitType", "ValuationStartDate", "WDV", "WdvAtValuationOpen", "WDVConsumption"
                                                  };

		/// <summary>
		/// Queues column-value commands for the condition and holistic columns, rescaling for the
		/// live table, "*" combo items for two MDCB lists, and weight resets. Always returns true.
		/// </summary>
		public static bool MigrateAPIACItoNewColumns(IList<string> sqlQueryCommand, string sourceTable)
		{
			string sourceTableArchive = sourceTable + "_archived";

			#region Slick Condition from old ones

			//Archived
			sqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command(sourceTableArchive, "capacityLevel", "capacityHolisticCond", true));
            // These first two calls target only the archived table. The live table gets its
            // capacity and functionality conditions through MigrateScaling further down.
            sqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command(sourceTableArchive, "functionalityLevel", "functionalityHolisticCond", true));

			//SPI
			sqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command(sourceTable, "capacityLevelRaw", "capacityHolisticRaw", true));
            sqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command(sourceTableArchive, "capacityLevelRaw", "capacityHolisticRaw", true));

            sqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command(sourceTable, "functionalityLevelRaw", "functionalityHolisticRaw", true));
            sqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command(sourceTableArchive, "functionalityLevelRaw", "functionalityHolisticRaw", true));

			// The average index columns are handled for the archive only; no live-table call is
			// queued for them.
			sqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command(sourceTableArchive, "averagePerformanceIndex", "APIRaw", true));
			sqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command(sourceTableArchive, "averageConditionIndex", "ACIRaw", true));
			#endregion

			#region Ensure the minimum existing as 100 not 0
			//Ensure the same scale with spreadsheet model

			PatchHelper.MigrateScaling(sqlQueryCommand, sourceTable, sourceTable, "capacityLevel", "capacityHolisticCond");
			// Source and target table are both the live table here. The scaling is applied to the
			// same table that holds the data.
			PatchHelper.MigrateScaling(sqlQueryCommand, sourceTable, sourceTable, "functionalityLevel", "functionalityHolisticCond");
			#endregion

			#region Broadbrush the MDLIST combo box to have "*", combination value

			// Each call passes the MDCB list name, the "*" item and the raw column name, so every
			// list gets a catch-all entry.
			PatchHelper.InsertMissingComboItems(sqlQueryCommand, sourceTable, "capacityHolisticRawMDCB", "*", "capacityHolisticRaw");
			PatchHelper.InsertMissingComboItems(sqlQueryCommand, sourceTable, "functionalityHolisticRawMDCB", "*", "functionalityHolisticRaw");

			#endregion

			#region Weightings for capacity and functionality Cond: 100

			// Sets the APIRaw weight of both holistic condition parameters to 100 for the form
			// whose FormName equals the table name. Weights of other parameters or forms are not
			// touched.
			sqlQueryCommand.Add(
		string.Format(@"UPDATE pw
	                            SET Weight = 100 
                                --SELECT        w.FormName, w.ResultRef, pw.ParameterRef, pw.Weight
                                FROM            dbo.ParameterWeights AS pw INNER JOIN
                                                         dbo.Weightings AS w ON pw.WeightingID = w.uniqueID
                                WHERE        (w.FormName = '{0}') AND (w.ResultRef = 'APIRaw') 
                                AND (pw.ParameterRef IN ('capacityHolisticCond', 'functionalityHolisticCond'))", sourceTable));

			#endregion

			#region  Weightings for ACI

			// Sets the ACIRaw weight of the three named parameters to 100, matching forms by table
			// name as the previous update does.
			sqlQueryCommand.Add(
		string.Format(@"UPDATE pw
	                            SET Weight = 100 
                                --SELECT        w.FormName, w.ResultRef, pw.ParameterRef, pw.Weight
                                FROM            dbo.ParameterWeights AS pw INNER JOIN
                                                         dbo.Weightings AS w ON pw.WeightingID = w.uniqueID
                                WHERE        (w.FormName = '{0}') AND (w.ResultRef = 'ACIRaw') 
                                AND (pw.ParameterRef IN ('cracking', 'structuralFiss','surfDamage'))", sourceTable));
			#endregion

            return true;
		}

        #endregion

        #region Supporting Valuations beautification

        /// <summary>
        /// Each column is moved from the old prefix to the new one; with oldPrefix "sv" and
        /// newPrefix "val", "svCapex" maps to "valCapex". The method queues 28 commands for the
        /// shared list (two for each of the 14 names) and 16 for the archive-only list, plus
        /// whatever the two combo-item calls add.
        /// </summary>
        public static bool MigrateSupportingValuationFieldsToNewPrefix(IList<string> sqlQueryCommand, string sourceTable, string oldPrefix, string newPrefix)
        {
            string sourceTableArchive = sourceTable + "_archived";

            //normal
            foreach (string column in SupportingValuationColumnList)
            {
                sqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command(sourceTable, oldPrefix + column, newPrefix + column, true));
                sqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command(sourceTableArchive, oldPrefix + column, newPrefix + column, true));
            }

            // Unlike the API/ACI migration, these combo calls pass an empty last argument instead
            // of a column name.
            PatchHelper.InsertMissingComboItems(sqlQueryCommand, sourceTable, newPrefix + "FAClassMDCB", "*", "");
            PatchHelper.InsertMissingComboItems(sqlQueryCommand, sourceTable, newPrefix + "FASubclassMDCB", "*", "");

            //archive only
            foreach (string column in SupportingValuationColumnListArchiveOnly)
            {
                // Archive-only columns get no live-table command.
                sqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command(sourceTableArchive, oldPrefix + column, newPrefix + column, true));
            }


            return true;
        }

        #endregion
    }
}

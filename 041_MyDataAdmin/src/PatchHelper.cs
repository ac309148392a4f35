/*
 * Generates T-SQL patch scripts for SQL Server: guarded column adds, type changes, drops and value
 * copies, combo-box item maintenance, scaling rule creation and migration, temporary lookup
 * tables, temp asset table merges and an archive table rebuild. Most methods either return one
 * script string or append several scripts to a caller-supplied IList<string>. Those lists are
 * meant to run in insertion order, because helpers such as InsertMissingComboItems and
 * UpdateAndScaleColumnValue_Command create a helper object, use it and drop it in successive
 * entries. Names and values are placed into the SQL text as given, and most column scripts test
 * INFORMATION_SCHEMA first, so a step whose column is absent or already present is skipped.
 * CopyColumnValuesFromParams is the one method that works on data directly: it fills the static
 * _copyColumnsList, loads only the columns ColumnChooser admits, copies values row by row and
 * writes them back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MyData.Components.Component;
using MyData.Data;
using MyData.Metadata;
using System.Data.Common;
using Cysalix.Data.Database;
using System.Data;
using log4net;
using Cysalix.Data.ComboBox.Data;
using MyData.Components.Weighting;
using MyData.Components.Scaling.Data;
using MyData.Components.AssetRegister.Data.Metadata;
using System.Globalization;
namespace MyData.Admin
{
    /// <summary>
    /// Every member is static; apart from logger, the only shared state is _copyColumnsList, which
    /// ties CopyColumnValuesFromParams to ColumnChooser.
    /// </summary>
    public static class PatchHelper
    {
        #region SQL templates

        /// <summary>
        /// Script for a temporary stored procedure run by InsertMissingComboItems. It fills
        /// defaults first: an empty parentFormName becomes '-1', '*' becomes the parentCategory,
        /// and an empty fieldName is derived from collectionName by removing 'global' and 'MDCB',
        /// so 'globalCostMDCB' gives 'Cost'. It returns 0 without inserting if a name is still
        /// empty or the table lacks that column. Otherwise it inserts each distinct trimmed
        /// non-empty value of the column that has no LIKE match among the ComboBoxItems rows of
        /// that collection and form, and returns 1.
        /// </summary>
        private const string INSERT_MISSING_COLUMN_PROCEDURE =
@"CREATE PROCEDURE [dbo].[InsertMissingComboItems] 
-- @parentCategory varchar(254) = '',
--@collectionName varchar(254) = '',
--@parentFormName varchar(254) = '-1'
@parentCategory varchar(254),
@collectionName varchar(254),
@parentFormName varchar(254),
@fieldName varchar(254)	
AS
BEGIN
	-- SET NOCOUNT ON added to prevent extra result sets from interfering with SELECT statements.
	SET NOCOUNT ON;
	--FOR SQL 2005
    
    IF (@parentFormName = '')
        SET @parentFormName = '-1'
	
	IF (@parentFormName = '*')
        SET @parentFormName = @parentCategory
        
	--IF (RIGHT(@collectionName,4) != 'MDCB')
      --  SET @collectionName = @collectionName + 'MDCB'
    
	--allow for custom field name
	IF (@fieldName = '')
		SET @fieldName = replace(replace(@collectionName,'global',''),'MDCB','')
    
    IF (@parentCategory = '' OR @collectionName ='' OR @fieldName = '')
		RETURN 0
	
    IF NOT EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = @parentCategory and COLUMN_NAME = @fieldName)
        RETURN 0
	
	DECLARE @command nvarchar(max)    
	SET @command = 'INSERT INTO [dbo].[ComboBoxItems]([collectionName],[parentFormName],[itemValue])
	SELECT DISTINCT cbo.collectionName2, '''+ @parentFormName  + ''' AS pf, LTRIM(RTRIM(cbo.itemValue))
	FROM (SELECT DISTINCT   ''' + @collectionName + ''' as collectionName2, 
		'''+ @parentFormName  + ''' as parentFormName, 
		[' + @fieldName + '] as itemValue 
		FROM dbo.['+ @parentCategory  + ']
		WHERE (isnull([' + @fieldName + '],'''') <> '''')) AS cbo 
		LEFT OUTER JOIN (SELECT collectionName, parentFormName, itemValue
						FROM dbo.ComboBoxItems AS ComboBoxItems_1
						WHERE (parentFormName = '''+ @parentFormName  + ''') and collectionName ='''+ @collectionName +''') AS cb2 ON LTRIM(RTRIM(cbo.itemValue)) LIKE LTRIM(RTRIM(cb2.itemValue)) AND cbo.collectionName2 LIKE cb2.collectionName
		WHERE (cb2.itemValue IS NULL )'
	    EXEC(@command)
	RETURN 1
END";
        #endregion

        /// <summary>
        /// Column names that ColumnChooser admits besides its fixed columns.
        /// CopyColumnValuesFromParams sets it before loading rows and never clears it, so it stays
        /// in effect for later uses of ColumnChooser; when it is null or empty only the fixed
        /// columns pass.
        /// </summary>
        private static List<string> _copyColumnsList;

        /// <summary>
        /// Values that ISNUMERIC rejects or that do not convert to int are set to NULL first, so the
        /// ALTER to int does not fail converting them. Both steps run only if the column exists.
        /// </summary>
        public static string AlterDataTypeFromStringToIntCommand(string tableName, string columnName, bool isNullable = false)
        {
            StringBuilder sb = new StringBuilder();
            // The IF line has no line break before BEGIN; T-SQL still parses it because the
            // closing parenthesis ends the condition.
            sb.AppendFormat("IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = '{0}' and COLUMN_NAME='{1}')", tableName, columnName);
            sb.AppendLine("BEGIN ");
            //convert all non digit to null
            sb.AppendFormat("UPDATE [{0}] SET [{1}] = NULL where ISNUMERIC([{1}]) <> 1 OR TRY_CONVERT(int, [{1}]) IS NULL;", tableName, columnName);
            sb.AppendLine();
            //alter the column to numeric
            sb.AppendFormat("ALTER TABLE [{0}] ALTER COLUMN [{1}] {2} {3}", tableName, columnName, "int", isNullable ? "NULL" : "NOT NULL");
            sb.AppendLine();
            sb.AppendLine("END");
            return sb.ToString();
        }
        public static string AlterDataTypeCommand(string tableName, string columnName, string targetType, int sizeOfTargetType, bool isNullable = false)
        {
            // The size is formatted with the invariant culture, and any size of 8000 or more
            // becomes MAX, so 254 gives varchar(254) and 8000 gives varchar(MAX).
            var sizeText = sizeOfTargetType.ToString(CultureInfo.InvariantCulture);
            if (sizeOfTargetType >= 8000)
            {
                sizeText = "MAX";
            }
            // Wraps the ALTER in an existence test, so asking to alter a column the table lacks
            // produces a script that does nothing.
            string selectQuery = string.Format("IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = '{0}' and COLUMN_NAME='{1}'){2}", tableName, columnName, Environment.NewLine);
            // Only varchar and nvarchar, matched case-sensitively, with a size of zero or more get
            // a length suffix; any other type, or a negative size, is written bare. Example:
            // ("Pipes", "Cost", "float", 0, true) yields ALTER TABLE [Pipes] ALTER COLUMN Cost
            // float NULL, while ("Pipes", "Name", "nvarchar", 100) yields nvarchar(100) NOT NULL.
            if ((targetType.Equals("varchar") || targetType.Equals("nvarchar")) && sizeOfTargetType >= 0)
            {
                selectQuery += string.Format("BEGIN{5}ALTER TABLE [{0}] ALTER COLUMN {1} {2}({3}) {4}{5}END{5}", tableName, columnName, targetType, sizeText, isNullable ? "NULL" : "NOT NULL", Environment.NewLine);
            }
            else
            {
                selectQuery += string.Format("BEGIN{4}ALTER TABLE [{0}] ALTER COLUMN {1} {2} {3}{4}END{4}", tableName, columnName, targetType, isNullable ? "NULL" : "NOT NULL", Environment.NewLine);
            }

            return selectQuery;
        }
        public static string AddColumnCommand(string tableName, string columnName, string targetType, int sizeOfTargetType, bool isNullable = false)
        {
            // Same size rule as AlterDataTypeCommand: 8000 or more becomes MAX.
            var sizeText = sizeOfTargetType.ToString(CultureInfo.InvariantCulture);
            if (sizeOfTargetType >= 8000)
            {
                sizeText = "MAX";
            }

            // Uses IF NOT EXISTS, so a column that is already there keeps its current type and
            // nullability; callers that need a new type, such as MergeTempAssetTable, drop the
            // column first.
            string selectQuery = string.Format("IF NOT EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = '{0}' and COLUMN_NAME='{1}'){2}", tableName, columnName, Environment.NewLine);
            if ((targetType.Equals("varchar") || targetType.Equals("nvarchar")) && sizeOfTargetType >= 0)
            {
                selectQuery += string.Format("BEGIN{5}ALTER TABLE [{0}] ADD {1} {2}({3}) {4}{5}END{5}", tableName, columnName, targetType, sizeText, isNullable ? "NULL" : "NOT NULL", Environment.NewLine);
            }
            else
            {
                // Example: ("Pipes", "Flag", "float", 0, true) gives ALTER TABLE [Pipes] ADD Flag
                // float NULL inside BEGIN and END under the guard; the size is ignored on this
                // branch.
                selectQuery += string.Format("BEGIN{4}ALTER TABLE [{0}] ADD {1} {2} {3}{4}END{4}", tableName, columnName, targetType, isNullable ? "NULL" : "NOT NULL", Environment.NewLine);
            }

            return selectQuery;
        }
        public static string AddColumn_from_SourceColumnCommand(string sourceTable, string sourceColumnName, string destinationColumnName)
        {
            StringBuilder sb = new StringBuilder();
            // The guard tests the destination column on the source table: the new column is added
            // to the same table the source column lives in, and nothing happens if it already
            // exists.
            sb.AppendFormat("IF NOT EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = '{0}' and COLUMN_NAME='{1}')", sourceTable, destinationColumnName).Append(Environment.NewLine);
            sb.AppendLine("BEGIN");
            sb.AppendLine("DECLARE @SQLCommand varchar(MAX)");
            sb.AppendLine("DECLARE @Data_Type varchar(254)");
            sb.AppendLine("DECLARE @Length varchar(254)");
            // The type and length are read from INFORMATION_SCHEMA when the script runs, because
            // the C# side does not know the source column's type; that is why the ALTER is
            // assembled in @SQLCommand and run through EXEC.
            sb.AppendFormat("SET @Data_Type = (SELECT TOP 1 Data_Type FROM INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = '{0}' and COLUMN_NAME='{1}')", sourceTable, sourceColumnName).Append(Environment.NewLine);
            // A maximum length of -1 (varchar(max) and the like, but not xml) gives "(max)"; another
            // NULL or non-positive one gives no suffix, so a type without length, such as int, is
            // added as plain "int"; varchar(50) keeps "(50)".
            sb.AppendFormat("SET @Length = (SELECT TOP 1 CASE WHEN [CHARACTER_MAXIMUM_LENGTH] = -1 AND [DATA_TYPE] <> 'xml' THEN '(max)' WHEN ISNULL([CHARACTER_MAXIMUM_LENGTH],-1) <= 0 THEN '' ELSE '(' + CAST([CHARACTER_MAXIMUM_LENGTH] AS varchar(254)) + ')' END FROM INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = '{0}' and COLUMN_NAME='{1}')", sourceTable, sourceColumnName).Append(Environment.NewLine);
            // Example: a varchar(50) source gives ALTER TABLE [T] ADD Dest varchar(50), and an int
            // source gives ADD Dest int. Only character length is carried over; numeric precision
            // and scale are not read, and no NULL or NOT NULL is written.
            sb.AppendFormat("SET @SQLCommand = 'ALTER TABLE [{0}] ADD {1} ' + @Data_Type + @Length", sourceTable, destinationColumnName).Append(Environment.NewLine);
            sb.AppendLine("EXEC (@SQLCommand)");
            sb.AppendLine("END");
            return sb.ToString();
        }
        public static string DropColumn_Command(string sourceTable, string sourceColumnName)
        {
            StringBuilder sb = new StringBuilder();
            // Drops only when the column exists and, from the NOT EXISTS below, no constraint
            // listed in sys.sysconstraints is attached to it; a column with, for example, a
            // default constraint is left in place and the script does nothing.
            sb.AppendFormat("IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = '{0}' and COLUMN_NAME='{1}')", sourceTable, sourceColumnName).Append(Environment.NewLine);
            sb.AppendFormat(@"AND NOT EXISTS(
		SELECT systemConstraintsObjects.name
			FROM sys.Objects systemObjects

				INNER JOIN sys.Columns systemColumns 
					ON (systemObjects.Object_id = systemColumns.object_id)

				INNER JOIN sys.sysconstraints systemConstraints 
					ON (systemColumns.Object_ID = systemConstraints.id 
						AND systemColumns.column_id = systemConstraints.colid)

				INNER JOIN sys.objects systemConstraintsObjects 
					ON (systemConstraints.Constid = systemConstraintsObjects.object_id)

			WHERE systemObjects.name = '{0}'
				AND systemColumns.name = '{1}'
)", sourceTable, sourceColumnName).AppendLine();
            sb.AppendLine("BEGIN");
            sb.AppendLine("DECLARE @SQLCommand varchar(MAX)");
            // The drop runs as dynamic SQL built inside the guarded block.
            sb.AppendFormat("SET @SQLCommand = 'ALTER TABLE [{0}] DROP COLUMN {1}'", sourceTable, sourceColumnName).Append(Environment.NewLine);
            sb.AppendLine("EXEC (@SQLCommand)");
            sb.AppendLine("END");
            return sb.ToString();
        }
        public static string VerifyBeforeDropColumn_Command(string sourceTable, string tempTable, string sourceColumnName)
        {
            StringBuilder sb = new StringBuilder();
            // Outer guard: nothing runs unless the source table has the column.
            sb.AppendFormat("IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = '{0}' and COLUMN_NAME='{1}')", sourceTable, sourceColumnName).Append(Environment.NewLine);
            sb.AppendLine("BEGIN");
            // @startCmd holds nested dynamic SQL, with quotes doubled once per level. When the
            // temp table also has the column, it counts source rows for which some temp row with
            // the same uniqueId holds a different value, and drops the source column only when
            // that count is 0. A pair where either value is NULL does not count as different,
            // because != with NULL is not true.
            sb.AppendLine("DECLARE @startCmd varchar(max)");
            sb.Append("SET @startCmd = '");
            sb.AppendFormat("IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = ''{0}''' + 'and COLUMN_NAME=' + '''{1}''' + ')'", tempTable, sourceColumnName);
            sb.Append(" + '");
            sb.AppendLine("BEGIN");
            sb.AppendLine("DECLARE @NotMatchCount int");
            sb.AppendFormat("SELECT @NotMatchCount = COUNT(*) FROM {0} s WHERE (SELECT COUNT(*) FROM {1} t WHERE t.[uniqueId] = s.[uniqueId] AND t.[{2}] != s.[{2}] ) > 0", sourceTable, tempTable, sourceColumnName);
            sb.AppendLine("IF @NotMatchCount = 0");
            sb.AppendLine("BEGIN");
            sb.AppendFormat("IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = ''{0}''' + 'and COLUMN_NAME='+ '''{1}''' + ')'", sourceTable, sourceColumnName).Append(Environment.NewLine);
            sb.AppendLine("+'");
            sb.AppendLine("BEGIN");
            sb.AppendLine("DECLARE @SQLCommand varchar(MAX)");
            sb.AppendFormat("SET @SQLCommand = ''ALTER TABLE [{0}] DROP COLUMN {1}''' + '", sourceTable, sourceColumnName).Append(Environment.NewLine);
            sb.AppendLine("EXEC (@SQLCommand)");
            sb.AppendLine("END");
            sb.AppendLine("END");
            sb.AppendLine("END'");
            sb.AppendLine("EXEC(@startCmd)");
            sb.AppendLine("END");
            return sb.ToString();
        }
        public static string UpdateColumnValue_Command(string sourceTable, string sourceColumnName, string destinationColumnName, bool createDestinationColumn = true, bool sourceIsConstant = false)
        {
            StringBuilder sb = new StringBuilder();
            // Everything is wrapped in one BEGIN and END, so the DECLARE of @updateCommand comes
            // first and the optional column-creation script and the guarded update form a single
            // block.
            sb.AppendLine("BEGIN");
            sb.AppendLine("DECLARE @updateCommand nvarchar(max)");
            //create mdlistcolumnT_MDCB
            if (createDestinationColumn)
            {
                // The created destination type follows the source: a constant that parses as a
                // decimal in the current culture gets a nullable float column, any other constant
                // a nullable varchar(254), and a column name a copy of that column's type.
                // Example: sourceColumnName "0" with sourceIsConstant gives float.
                decimal val;
                bool isNumeric = Decimal.TryParse(sourceColumnName, out val);
                if (sourceIsConstant && isNumeric)
                {
                    sb.Append(AddColumnCommand(sourceTable, destinationColumnName,
                                                              "float", 0, true));
                }
                else if (sourceIsConstant && !isNumeric)
                {
                    sb.Append(AddColumnCommand(sourceTable, destinationColumnName,
                                                           "varchar", 254, true));
                }
                else
                {
                    sb.Append(AddColumn_from_SourceColumnCommand(sourceTable, sourceColumnName, destinationColumnName));
                }
            }
            //check mdlist_MDCBColumn exist
            // Cost_MDCB exists
            sb.AppendFormat("IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = '{0}' and COLUMN_NAME='{1}')", sourceTable, destinationColumnName).Append(Environment.NewLine);
            sb.AppendLine("BEGIN");
            // For a column source, a second guard also requires the source column; a constant
            // needs no such test, so the following BEGIN block runs whenever the destination guard
            // passes.
            if (!sourceIsConstant)
            {
                //check mddl column (Sewer_MDCB) exists
                sb.AppendFormat("IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = '{0}' and COLUMN_NAME='{1}')", sourceTable, sourceColumnName).Append(Environment.NewLine);
            }
            sb.AppendLine("BEGIN");
            sb.AppendFormat("SET @updateCommand = 'UPDATE [{0}] SET [{1}] = ", sourceTable, destinationColumnName);
            //do not allow sewer_MDCB = Sewer_MDCB in a combo, if is constant allow it to equal anything
            sb.AppendFormat(sourceIsConstant ? "{0}'" : "[{0}]'", sourceColumnName).Append(Environment.NewLine);
            sb.AppendLine("EXEC(@updateCommand)");
            sb.AppendLine("END");
            sb.AppendLine("END");
            sb.AppendLine("END");
            return sb.ToString();
        }
        public static string UpdateColumnValue_WithWhereClause_Command(string sourceTable, string sourceColumnName, string destinationColumnName, IEnumerable<WhereClauseStructure> whereClauses, bool createDestColumn = true, bool sourceIsConstant = false)
        {
            StringBuilder sb = new StringBuilder();

            // Column creation follows the same three cases as UpdateColumnValue_Command.
            if (createDestColumn)
            {
                decimal val;
                bool isNumeric = Decimal.TryParse(sourceColumnName, out val);
                if (sourceIsConstant && isNumeric)
                {
                    sb.Append(AddColumnCommand(sourceTable, destinationColumnName,
                                                              "float", 0, true));
                }
                else if (sourceIsConstant && !isNumeric)
                {
                    sb.Append(AddColumnCommand(sourceTable, destinationColumnName,
                                                           "varchar", 254, true));
                }
                else
                {
                    sb.Append(AddColumn_from_SourceColumnCommand(sourceTable, sourceColumnName, destinationColumnName));
                }
            }
            // Unlike UpdateColumnValue_Command there is no outer BEGIN, and @updateCommand is
            // declared inside the innermost block, after any column-creation script.
            sb.AppendFormat("IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = '{0}' and COLUMN_NAME='{1}')", sourceTable, destinationColumnName).Append(Environment.NewLine);
            sb.AppendLine("BEGIN ");
            if (!sourceIsConstant)
            {
                sb.AppendFormat("IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = '{0}' and COLUMN_NAME='{1}')", sourceTable, sourceColumnName).Append(Environment.NewLine);
            }
            sb.AppendLine("BEGIN ");
            sb.AppendLine("DECLARE @updateCommand nvarchar(max)");
            sb.AppendFormat("SET @updateCommand = 'UPDATE [{0}] SET [{1}] = ", sourceTable, destinationColumnName);
            // A constant source is inserted unbracketed and a column source bracketed, each
            // followed by a space before WHERE.
            sb.AppendFormat(sourceIsConstant ? "{0} " : "[{0}] ", sourceColumnName);
            sb.AppendLine("WHERE ");
            string whereConditions = string.Empty;
            //construct where clause for update and scaling calculation
            foreach (var whereClause in whereClauses)
            {
                // Each clause is followed by its own operator, which joins it to the next clause;
                // a clause whose operator is neither AND nor OR adds nothing. Example: A with AND
                // then B with OR builds "A AND B OR ".
                switch (whereClause.Operator)
                {
                    case SqlConditionalOperator.AND:
                        whereConditions += string.Format("{0} AND ", whereClause.WhereClauseString);
                        break;
                    case SqlConditionalOperator.OR:
                        whereConditions += string.Format("{0} OR ", whereClause.WhereClauseString);
                        break;
                }
            }
            // TrimEnd with an empty array trims whitespace, so the trailing operator is found and
            // cut at its last occurrence: "A AND B OR " becomes "A AND B ". The operator of the
            // last clause therefore never reaches the SQL.
            if (whereConditions.TrimEnd(new char[] { }).EndsWith("AND"))
            {
                whereConditions = whereConditions.Remove(whereConditions.LastIndexOf("AND", StringComparison.CurrentCultureIgnoreCase));
            }
            else if (whereConditions.TrimEnd(new char[] { }).EndsWith("OR"))
            {
                whereConditions = whereConditions.Remove(whereConditions.LastIndexOf("OR", StringComparison.CurrentCultureIgnoreCase));
            }
            // The condition text closes the @updateCommand literal, so quotes inside
            // WhereClauseString must already be doubled.
            sb.AppendFormat("{0}'", whereConditions).Append(Environment.NewLine);
            sb.AppendLine("EXEC(@updateCommand)");
            sb.AppendLine("END");
            sb.AppendLine("END");
            return sb.ToString();
        }

        private static string CreateProcedure_InsertMissingComboItems()
        {
            StringBuilder sb = new StringBuilder();
            // The procedure text is returned as its own entry because CREATE PROCEDURE must be the
            // first statement of a batch.
            sb.AppendLine(string.Format("{0}{1}{1}", INSERT_MISSING_COLUMN_PROCEDURE, Environment.NewLine));

            return sb.ToString();
        }
        private static string DropProcedure_InsertMissingComboItems()
        {
            StringBuilder sb = new StringBuilder();
            // Types P and PC cover SQL and CLR procedures. Dropping only when present lets the
            // same drop script run both before the create and after the execute.
            sb.AppendLine(string.Format("IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InsertMissingComboItems]') AND type in (N'P', N'PC')){0}DROP PROCEDURE [dbo].[InsertMissingComboItems]", Environment.NewLine));
            return sb.ToString();
        }
        private static string Execute_InsertMissingComboItems(string parentCategory, string collectionName, string parentFormName, string fieldName)
        {
            StringBuilder sb = new StringBuilder();
            // Arguments are passed positionally as quoted literals in the procedure's order:
            // parentCategory, collectionName, parentFormName, fieldName. The return code (0 when
            // skipped, 1 after the insert) is kept in a variable of this batch only.
            sb.AppendLine(string.Format("DECLARE @returnValue int; EXECUTE @returnValue = [dbo].[InsertMissingComboItems] '{0}','{1}','{2}','{3}'", parentCategory, collectionName, parentFormName, fieldName));
            return sb.ToString();
        }

        /// <summary>
        /// Shared staging table for CreateScaling1to1 and MigrateScaling. Each drops it before its
        /// SELECT INTO, which needs the table to be absent, and again afterwards.
        /// </summary>
        private const string DROP_SCALING_TEMP_TABLE =
                                @"--drop temp table
                                IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[scalingTemp]') AND type in (N'U'))
                                    DROP TABLE [dbo].[scalingTemp]";
        /// <summary>
        /// Copies the staged rows into ScalingRules with IDENTITY_INSERT on, so the ruleIDs
        /// computed in scalingTemp are kept, then adds one ScalingRaws row per staged row under the
        /// same ruleID. IDENTITY_INSERT is a session setting, so the ON, the insert and the OFF
        /// stay in one script.
        /// </summary>
        private const string CREATE_SCALING_RULES =
                    @"--create rules
                    SET IDENTITY_INSERT [ScalingRules] ON
                    INSERT INTO [ScalingRules]
                               ([ruleID]
                               ,[collectionName]
                               ,[parentFormName]
                               ,[indexValue])
                         SELECT [ruleid]
                         ,[collectionName]
                          ,[parentFormName]
                          ,[indexValue]
                      FROM [scalingTemp]
                    SET IDENTITY_INSERT [ScalingRules] OFF

                    --create raws
                    INSERT INTO [ScalingRaws]
                               ([ruleID]
                               ,[rawValue])
                             SELECT [ruleid]
			                    ,	[rawValue]	
                      FROM [scalingTemp]";
        public static bool UpdateAndScaleColumnValue_Command(IList<string> sqlQueryCommand, string sourceTable,
                                                            string scalingRawRefColumn, string scalingIndexRefColumn,
                                                            string destinationColumn, bool dropAndCreateDestinationColumn = false)
        {
            // Appends, in order: build ScalingLookup, optionally drop and re-add the destination,
            // the update whose value is the lookup subquery, and drop ScalingLookup. The update
            // reads ScalingLookup, so that order is required.
            CreateScalingView(sqlQueryCommand);
            // GetScalingResult only builds the subquery text here; its quotes are doubled because
            // UpdateColumnValue_Command places it inside a string literal.
            var query = GetScalingResult(sourceTable, scalingRawRefColumn, scalingIndexRefColumn);
            if (dropAndCreateDestinationColumn)
            {
                //drop and recreate the destination column to set it to nullable
                sqlQueryCommand.Add(DropColumn_Command(sourceTable, destinationColumn));
                // If DropColumn_Command skips the drop because a constraint is attached, this add
                // also does nothing and the column keeps its old type and nullability.
                sqlQueryCommand.Add(AddColumnCommand(sourceTable, destinationColumn, "varchar", 254, true));
            }
            
            // sourceIsConstant true inserts the subquery as an expression, and
            // createDestinationColumn true adds a missing destination as nullable varchar(254),
            // since the subquery text does not parse as a number. Every row receives its own
            // lookup result, or NULL when no rule matches; the method returns true in every case.
            sqlQueryCommand.Add(UpdateColumnValue_Command(sourceTable, query,
                                                          destinationColumn, true, true));
            ClearScalingView(sqlQueryCommand);
            return true;
        }
        private static string GetScalingResult(string parentCategory, string scalingRawRefColumn, string scalingIndexRefColumn)
        {
            // Builds a correlated CASE expression for one row of parentCategory; the format
            // arguments are ordered table, index column, raw column. For a numeric raw value it
            // takes the first indexValue of collection '<index>MDCB' on form parentCategory whose
            // rawValue equals the value as varchar or whose [min, max) range contains it; any
            // other value needs an exact rawValue match. Example: ("Pipes", "Diameter", "Size")
            // searches 'SizeMDCB' with Pipes.Diameter, and 150 matches a raw '150' or a range from
            // 100 to 200. TOP 1 has no ORDER BY, so among several matches the server picks.
            var query = string.Format("(CASE WHEN ISNUMERIC({0}.{2}) = 1 THEN\r\n\t                              (SELECT TOP 1 indexValue \r\n\t\t\t                            from ScalingLookup WHERE collectionName = ''{1}MDCB'' AND parentFormName = ''{0}''\r\n\t\t\t                            AND (CONVERT(varchar(254), {0}.{2}) = rawValue OR ({0}.{2} >= [min] AND {0}.{2} < [max]) )) \r\n\t\t\t                            ELSE\r\n\t                            (SELECT  TOP 1 indexValue \r\n\t                            from ScalingLookup  WHERE collectionName = ''{1}MDCB'' AND parentFormName = ''{0}''\r\n\t\t                            AND ({0}.{2} = rawValue)) END)",
                parentCategory, scalingIndexRefColumn, scalingRawRefColumn);
            return query;
        }

        private static string GetScalingResult2(string parentCategory, string scalingRawRefColumn, string scalingIndexRefColumn)
        {
            // Same expression as GetScalingResult but with single quotes, for use directly in a
            // statement rather than inside a string literal.
            var query = string.Format("(CASE WHEN ISNUMERIC({0}.{2}) = 1 THEN\r\n\t                              (SELECT TOP 1 indexValue \r\n\t\t\t                            from ScalingLookup WHERE collectionName = '{1}MDCB' AND parentFormName = '{0}'\r\n\t\t\t                            AND (CONVERT(varchar(254), {0}.{2}) = rawValue OR ({0}.{2} >= [min] AND {0}.{2} < [max]) )) \r\n\t\t\t                            ELSE\r\n\t                            (SELECT  TOP 1 indexValue \r\n\t                            from ScalingLookup  WHERE collectionName = '{1}MDCB' AND parentFormName = '{0}'\r\n\t\t                            AND ({0}.{2} = rawValue)) END)",
                parentCategory, scalingIndexRefColumn, scalingRawRefColumn);
            return query;
        }

        public static bool InsertMissingComboItems(IList<string> SqlQueryCommand, string parentCategory, string collectionName, string parentFormName, string fieldName)
        {
            // Each step is its own entry: drop any existing procedure so CREATE succeeds, create
            // it, run it once, then drop it again so no procedure is left behind. Returns true in
            // every case; the procedure's 0 or 1 result is not reported.
            SqlQueryCommand.Add(DropProcedure_InsertMissingComboItems());
            SqlQueryCommand.Add(CreateProcedure_InsertMissingComboItems());
            SqlQueryCommand.Add(Execute_InsertMissingComboItems(parentCategory, collectionName, parentFormName, fieldName));
            SqlQueryCommand.Add(DropProcedure_InsertMissingComboItems());
            return true;
        }
        public static bool CopyColumnValuesFromParams(IAssetCategoryMetadata assetCategoryMetadata, IDatabaseService databaseService, Dictionary<string, string> sourceDestinationFieldMapping)
        {
            try
            {
                // Reloads the combo-box collections, scaling rules and weighting data before any
                // rows are read.
                ComboBoxItemCollectionManager.CollectionManager.Refresh();
                ScalingRulesManager.Manager.RefreshRules();
                WeightingManager.Instance.Reload(null);
                var repository = new DatabaseRepository(assetCategoryMetadata.DataMetadata, databaseService);
                using (DbConnection connection = databaseService.CreateConnection())
                {
                    // Mapping keys are source fields and values are destination fields. Both sides
                    // are gathered without duplicates, because the loaded table must hold every
                    // field that is read or written.
                    var sourceFields = new List<string>();
                    foreach (KeyValuePair<string, string> keyValue in sourceDestinationFieldMapping)
                    {
                        if (!sourceFields.Contains(keyValue.Key))
                        {
                            sourceFields.Add(keyValue.Key);
                        }
                        if (!sourceFields.Contains(keyValue.Value))
                        {
                            sourceFields.Add(keyValue.Value);
                        }
                    }
                    // Expands non-persistent fields into the persistent fields they depend on and
                    // adds uniqueID. The result is stored in the static field, so ColumnChooser,
                    // used by GetAll and the table helper, loads and saves only these columns
                    // besides its fixed ones.
                    _copyColumnsList = GetDependentFields(assetCategoryMetadata, sourceFields);

                    connection.Open();
                    using (var allItems = repository.GetAll(ColumnChooser, connection))
                    {
                        foreach (DataRow row in allItems.Rows)
                        {
                            foreach (KeyValuePair<string, string> keyValue in sourceDestinationFieldMapping)
                            {
                                // Pairs are applied one after another on the same row, so a field
                                // that is a destination in one pair and a source in another can
                                // pass on a value written earlier on that row. A name that is not
                                // a column of the loaded table makes the indexer throw, which the
                                // catch below logs and rethrows.
                                row[keyValue.Value] = row[keyValue.Key];
                            }
                        }

                        using (var dataTableHelper = new CysalixDataTableHelper(allItems, ColumnChooser, databaseService))
                        {
                            // Writes the changed rows back over the same open connection,
                            // restricted by the same ColumnChooser.
                            dataTableHelper.UpdateDataTable(connection, false);
                        }
                        var assetManager = new AssetManager(databaseService);
                        // After saving, the table's timestamp is updated through AssetManager,
                        // which first loads its table on the same connection.
                        assetManager.LoadTable(connection);
                        assetManager.UpdateTimestamp(allItems.TableName, connection);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // The failure is logged with the exception and rethrown with throw;, which keeps
                // the original stack trace, so true is returned only when every step succeeded.
                logger.Error("Failed to CopyColumnValuesFromParams", ex);
                throw;
            }
        }
        private static bool ColumnChooser(DataColumn column)
        {
            // Non-persistent columns are rejected first, even when they carry one of the fixed
            // names.
            var isValid = MyData.Metadata.DataMetadata.IsPersistantColumn(column);
            if (!isValid)
            {
                return false;
            }
            // uniqueID, assetID, _Timestamp and invisible are kept in every load whatever the copy
            // list holds.
            if (column.ColumnName == "uniqueID" || column.ColumnName == "assetID")
            {
                return true;
            }
            if (column.ColumnName == "_Timestamp")
            {
                return true;
            }
            if (column.ColumnName == "invisible")
            {
                return true;
            }
            if (_copyColumnsList != null)
            {
                // Both sides are lowercased with the current culture: with the list ["uniqueID",
                // "Cost"], a column "COST" is kept and "Name" is not. An empty list, like null,
                // lets only the fixed columns through.
                if (_copyColumnsList.Count > 0)
                    return _copyColumnsList.Any(field => field.ToLower().Equals(column.ColumnName.ToLower()));
            }
            return false;
        }
        public static List<string> GetDependentFields(IAssetCategoryMetadata assetCategoryMetadata, IEnumerable<string> fieldsToSearchFor)
        {
            var identifiedColumns = new List<string>();

            foreach (string fieldToSearch in fieldsToSearchFor)
            {
                // Names without a field item are skipped without error.
                var searchField = assetCategoryMetadata.DataMetadata.GetFieldItem(fieldToSearch);
                if (searchField == null)
                {
                    continue;
                }
                // A persistent field is kept under its own name, once.
                if (searchField.IsPersistent)
                {
                    if (!identifiedColumns.Contains(fieldToSearch))
                    {
                        identifiedColumns.Add(fieldToSearch);
                    }
                }
                else
                {
                    // A non-persistent field is not added itself; the RefNames of all its
                    // dependent fields are, skipping names already collected. Example: with "Cost"
                    // persistent and "Total" whose dependent fields are "Qty" and "Price", the
                    // input ["Cost", "Total"] gives ["Cost", "Qty", "Price", "uniqueID"].
                    var dependentFields = FieldItemHelper.GetAllDependentFields(assetCategoryMetadata, searchField).Select(item => item.RefName).ToList();

                    identifiedColumns.AddRange(dependentFields.Where(columnToAddItem => !identifiedColumns.Contains(columnToAddItem)).ToList());
                }
            }
            // uniqueID is appended when missing (a case-sensitive check), so the returned list is
            // never empty.
            if (!identifiedColumns.Contains("uniqueID"))
            {
                identifiedColumns.Add("uniqueID");
            }

            return identifiedColumns;
        }
        public static string Update_MDCB_Combo_boxItemFrom(string oldCollectionName, string oldParentFormName, string collectionName, string parentFormName)
        {
            StringBuilder sb = new StringBuilder();
            // The four names are stored in T-SQL variables and spliced into a dynamic INSERT,
            // where tripled quotes produce quoted literals in the executed text.
            sb.AppendLine("DECLARE @command varchar(max), @collectionName varchar(254),@parentFormName varchar(254),@oldCollectionName varchar(254),@oldParentFormName varchar(254)");
            sb.AppendLine(string.Format("SET @oldParentFormName  = '{0}'", oldParentFormName));
            sb.AppendLine(string.Format("SET @parentFormName  = '{0}'", parentFormName));
            sb.AppendLine(string.Format("SET @oldCollectionName  = '{0}'", oldCollectionName));
            sb.AppendLine(string.Format("SET @collectionName  = '{0}'", collectionName));
            // Copies each item of the old collection and form into the new pair, skipping values
            // that already have a LIKE match in the target; the old items stay. Example: items 'A'
            // and 'B' under the old pair and 'A' under the new pair add only 'B'.
            sb.AppendLine("SET  @command = 'INSERT INTO [dbo].[ComboBoxItems]\r\n           ([collectionName]\r\n           ,[parentFormName]\r\n           ,[itemValue])\r\nSELECT        cbo.collectionName2, cbo.parentFormName2, cbo.itemValue\r\nFROM            (SELECT ''' + @collectionName + ''' AS collectionName2, ''' + @parentFormName + ''' AS parentFormName2, itemValue\r\n                          FROM            dbo.ComboBoxItems\r\n                          WHERE        (parentFormName = ''' + @oldParentFormName + ''' AND collectionName = ''' + @oldCollectionName + ''')) AS cbo LEFT OUTER JOIN\r\n                             (SELECT        collectionName, parentFormName, itemValue\r\n                               FROM            dbo.ComboBoxItems AS ComboBoxItems_1\r\n                               WHERE        (parentFormName = ''' + @parentFormName +''' AND collectionName = ''' + @collectionName + ''')) AS cb2 ON cbo.itemValue LIKE cb2.itemValue AND cbo.collectionName2 LIKE cb2.collectionName\r\nWHERE        (cb2.itemValue IS NULL)'");
            sb.AppendLine("EXEC(@command)");
            return sb.ToString();
        }
        public static string Remove_MDCB_Combo_boxItemBy(string collectionName, string parentFormName)
        {

            // Both names are matched with LIKE, so % acts as a wildcard: ('CostMDCB', '%') removes
            // that collection from every form.
            return string.Format(@"DELETE FROM [dbo].[ComboBoxItems]
    WHERE [collectionName] LIKE '{0}'
        AND [parentFormName] LIKE '{1}'", collectionName, parentFormName);
        }
        public static string UpdateMDCBItemFrom(string parentFormName, string sourceCollectionName, string targetCollectionName)
        {
            StringBuilder sb = new StringBuilder();
            // Renames a collection in place for one form, with exact matches; items already
            // present under the target name are not checked.
            sb.AppendFormat("UPDATE ComboBoxItems SET collectionName = '{0}'  WHERE collectionName = '{1}' AND parentFormName = '{2}'", targetCollectionName, sourceCollectionName, parentFormName);
            return sb.ToString();
        }
        public static bool CreateScaling1to1(IList<string> sqlQueryCommand, string sourceTable, string sourceField, string destinationCollection)
        {
            // The temporary index name joins the field name with a fixed suffix; both drop steps
            // below test that same name.
            var tempIndexOnTable = string.Format("tempIndex{0}C537855C9210", sourceField);
            // Order: clear any leftover staging table, drop and recreate the temporary index on
            // the source field, stage the new rules, copy them into ScalingRules and ScalingRaws,
            // then drop the index and the staging table.
            sqlQueryCommand.Add(DROP_SCALING_TEMP_TABLE);
            // Dropping a same-named index first keeps the CREATE INDEX below from failing when the
            // index is left over from an earlier run.
            sqlQueryCommand.Add(string.Format("--drop temp index\r\n                                    IF EXISTS(SELECT * FROM sys.indexes WHERE object_id = object_id('dbo.{0}') AND NAME ='tempIndex{1}C537855C9210')\r\n                                        DROP INDEX {2} ON dbo.{0};", sourceTable, sourceField, tempIndexOnTable));
            // The staging query that follows takes each distinct non-null value of the source
            // field that has no raw yet in this collection and form, and stages it as a rule whose
            // indexValue equals its rawValue, a one-to-one scale. The collection name is
            // normalized by removing MDCB and appending it once, so "Cost" and "CostMDCB" both
            // give "CostMDCB".
            sqlQueryCommand.Add(string.Format("--create temp index to improve performance\r\n                                                CREATE INDEX {2} ON dbo.{0}([{1}]);", sourceTable, sourceField, tempIndexOnTable));
            // New rule IDs continue after the current maximum: with max ruleid 40 and three new
            // values the IDs are 41, 42 and 43. If ScalingRules is empty, max() is NULL and is read
            // as 0, so the IDs start at 1.
            sqlQueryCommand.Add(string.Format("SELECT ISNULL((select max(ruleid) from ScalingRules ), 0)+ ROW_NUMBER ( ) \r\n                                    OVER (ORDER BY collectionName, indexValue, rawValue) AS ruleID, collectionName,parentFormName,indexValue,rawValue\r\n                                INTO [dbo].[scalingTemp]\r\n\r\n                                FROM\r\n                                (SELECT DISTINCT TOP (100) PERCENT '{2}' AS collectionName, '{0}' AS parentFormName, sr_1.indexValue as iv, ac.rawField as indexValue, ac.rawField as rawValue, sr_1.ruleID\r\n                                FROM            (SELECT DISTINCT {1} AS rawField\r\n                                                          FROM            dbo.{0}\r\n                                                          WHERE        ({1} IS NOT NULL)) AS ac LEFT OUTER JOIN\r\n                                                             (SELECT        sr.ruleID, sr.collectionName, sr.parentFormName, sr.indexValue, srw.ruleID AS Expr1, srw.rawValue\r\n                                                               FROM            dbo.ScalingRules AS sr INNER JOIN\r\n                                                                                         dbo.ScalingRaws AS srw ON sr.ruleID = srw.ruleID\r\n                                                               WHERE        (sr.parentFormName = N'{0}') AND (sr.collectionName = '{2}')) AS sr_1 ON ac.rawField = sr_1.rawValue\r\n                                WHERE        (sr_1.rawValue IS NULL)) a \r\n                                ", sourceTable, sourceField, string.Format("{0}MDCB", destinationCollection.Replace("MDCB", ""))));
            // Runs after staging so the precomputed ruleIDs exist; a value that already has a raw
            // is never staged, so a second run adds only new values.
            sqlQueryCommand.Add(CREATE_SCALING_RULES);
            sqlQueryCommand.Add(string.Format("--drop temp index\r\n                                    IF EXISTS(SELECT * FROM sys.indexes WHERE object_id = object_id('dbo.{0}') AND NAME ='tempIndex{1}C537855C9210')\r\n                                        DROP INDEX {2} ON dbo.{0};", sourceTable, sourceField, tempIndexOnTable));
            sqlQueryCommand.Add(DROP_SCALING_TEMP_TABLE);
            return  true;
        }
        /// <summary>
        /// Copies existing rules and raws from every form matching sourceTable and every collection
        /// matching sourceCollection (both compared with LIKE, so % matches all) into
        /// destinationTable as new rules. 'Left' and 'Right' are removed from the collection name:
        /// 'CostLeftMDCB' becomes 'CostMDCB'. Without destinationCollection each rule keeps its own
        /// collection name.
        /// </summary>
        public static bool MigrateScaling(IList<string> sqlQueryCommand, string sourceTable, string destinationTable, string sourceCollection = "%", string destinationCollection = null)
        {
            //drop temp table
            sqlQueryCommand.Add(DROP_SCALING_TEMP_TABLE);
           // The staging query numbers rows after the current maximum ruleid, ordered by
           // collection, index value and raw value, as CreateScaling1to1 does.
           var stringBuilder = new StringBuilder();
            // REPLACE also applies to a given destinationCollection literal, so 'CostLeft' is
            // staged as 'Cost'. DISTINCT works after the renaming, so Left and Right rules that
            // map the same raw value to the same index collapse into one new rule.
            stringBuilder.AppendLine(string.Format(@"-- insert scalings into temp table
                    SELECT (select max(ruleid) from ScalingRules ) + ROW_NUMBER ( ) OVER (ORDER BY collectionName, indexValue, rawValue) AS ruleID, 
                    collectionName,
                    parentFormName,
                    indexValue,
                    rawValue
                    INTO [dbo].[scalingTemp]
                    FROM (SELECT DISTINCT TOP (100) PERCENT  REPLACE(REPLACE({0}, 'Left', ''), 'Right', '') AS collectionName, ",
                destinationCollection == null ? "sr.collectionName" : string.Format("'{0}'", destinationCollection)));
            // Every copied rule is assigned to destinationTable as its form.
            stringBuilder.AppendLine(string.Format("'{0}' as parentFormName,", destinationTable));
            stringBuilder.AppendLine(@"sr.indexValue, 
	                    srw.rawValue
	                    FROM dbo.ScalingRules AS sr 
	                    INNER JOIN dbo.ScalingRaws AS srw ON sr.ruleID = srw.ruleID");
            // Because the form filter also uses LIKE, a sourceTable containing % or _ matches
            // several forms.
            stringBuilder.AppendLine(string.Format("WHERE (sr.parentFormName LIKE '{0}')", sourceTable));
            stringBuilder.AppendLine(string.Format(" AND (sr.collectionName LIKE '{0}')", sourceCollection));
            // The ORDER BY inside the derived table is allowed only because of TOP (100) PERCENT;
            // the rule IDs come from ROW_NUMBER's own ordering, not from it.
            stringBuilder.AppendLine(string.Format("ORDER BY collectionName, sr.indexValue, srw.rawValue) a {0}", Environment.NewLine));
            sqlQueryCommand.Add(stringBuilder.ToString());
            //create rules
            sqlQueryCommand.Add(CREATE_SCALING_RULES);
            
            //drop temp table
            sqlQueryCommand.Add(DROP_SCALING_TEMP_TABLE);
            return true;
        }
        public static void CreateValuationPatternView(IList<string> sqlQueryCommand)
        {
            // Materializes patternLookup as a table, one row per valuation pattern state with its
            // pattern's code, condition score and state ID; an existing table is dropped first so
            // SELECT INTO can create it. The existence test uses INFORMATION_SCHEMA.COLUMNS, which
            // lists a table through its columns, and ClearValuationPatternView removes the table
            // again.
            sqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'patternLookup')
BEGIN
	DROP TABLE patternLookup
END

select vp.patternCode as patternCode ,vps.conditionScore as conditionScore, vps.wdvCysalixCombStateID as wdvCysalixCombStateID  into patternLookup
from dbo.ValuationPatternStates AS vps
INNER JOIN dbo.ValuationPatterns AS vp on vps.valuationPatternID = vp.uniqueID");
        }
        public static void ClearValuationPatternView(IList<string> sqlQueryCommand)
        {
            // Removes patternLookup if present, so it can be appended even when the create step
            // did not run.
            sqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'patternLookup')
            BEGIN
	            DROP TABLE patternLookup
            END");
        }
        public static void CreateScalingView(IList<string> sqlQueryCommand)
        {
            // Rebuilds ScalingLookup as a real table. Each rule is left-joined to its ranges and
            // that result right-joined from the raws, so every rule appears, with NULL rawValue
            // when it has no raws and NULL min and max when it has no ranges. A rule with several
            // raws and ranges yields one row per raw and range pair, and GetScalingResult reads
            // this table.
            sqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'ScalingLookup')
                                    BEGIN
	                                    DROP TABLE ScalingLookup
                                    END

                                    SELECT sr.collectionName, sr.parentFormName, sr.indexValue, srw.rawValue, srg.min, srg.max
                                    INTO ScalingLookup FROM            dbo.ScalingRaws AS srw RIGHT OUTER JOIN
                                                             dbo.ScalingRules AS sr LEFT OUTER JOIN
                                                             dbo.ScalingRanges AS srg ON sr.ruleID = srg.ruleID ON sr.ruleID = srw.ruleID");
        }

        public static void ClearScalingView(IList<string> sqlQueryCommand)
        {
            // Drops ScalingLookup when present; each method here that builds it appends this as
            // its last step.
            sqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'ScalingLookup')
                                    BEGIN
	                                    DROP TABLE ScalingLookup
                                    END");
        }
        public static void CreateTempAssetTable(IList<string> sqlQueryCommand, string tempTableName)
        {
            StringBuilder stringBuilder = new StringBuilder();

            // Created only when the table name is absent; an existing table is left unchanged even
            // if its columns differ.
            stringBuilder.AppendLine(string.Format(@"IF NOT EXISTS (SELECT * FROM [INFORMATION_SCHEMA].[TABLES] WHERE TABLE_NAME = '{0}')
                                    BEGIN", tempTableName));
            // The clustered key is (_Timestamp, uniqueID), so one uniqueID can appear once per
            // timestamp. Only the fixed columns are created; MergeTempAssetTable adds the merged
            // column.
            stringBuilder.AppendLine(string.Format(@"CREATE TABLE [dbo].[{0}](
	                                [uniqueID] [int] NOT NULL,
	                                [assetID] [varchar](254) NOT NULL,
	                                [assetName] [varchar](254) NULL,
	                                [_Timestamp] [datetime] NOT NULL,
	                                [invisible] [bit] NULL,
	                                [auditComment] [varchar](254) NULL,
	                                [changeReason] [varchar](254) NULL,
                                 CONSTRAINT [PK_{0}] PRIMARY KEY CLUSTERED 
                                    (
	                                    [_Timestamp] ASC,
	                                    [uniqueID] ASC
                                    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                                    ) ON [PRIMARY]", tempTableName));
            stringBuilder.AppendLine(string.Format(@"END"));
            sqlQueryCommand.Add(stringBuilder.ToString());

        }
        public static void CreateObsoleteAssetTable(IList<string> sqlQueryCommand, string tempTableName, string sourceTable)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Same table as CreateTempAssetTable, but created only if sourceTable exists;
            // sourceTable is used for that test alone.
            stringBuilder.AppendLine(string.Format(@"IF  EXISTS (SELECT * FROM [INFORMATION_SCHEMA].[TABLES] WHERE TABLE_NAME = '{0}')
                                    BEGIN", sourceTable));
            stringBuilder.AppendLine(string.Format(@"IF NOT EXISTS (SELECT * FROM [INFORMATION_SCHEMA].[TABLES] WHERE TABLE_NAME = '{0}')
                                    BEGIN", tempTableName));
            stringBuilder.AppendLine(string.Format(@"CREATE TABLE [dbo].[{0}](
	                                [uniqueID] [int] NOT NULL,
	                                [assetID] [varchar](254) NOT NULL,
	                                [assetName] [varchar](254) NULL,
	                                [_Timestamp] [datetime] NOT NULL,
	                                [invisible] [bit] NULL,
	                                [auditComment] [varchar](254) NULL,
	                                [changeReason] [varchar](254) NULL,
                                 CONSTRAINT [PK_{0}] PRIMARY KEY CLUSTERED 
                                    (
	                                    [_Timestamp] ASC,
	                                    [uniqueID] ASC
                                    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                                    ) ON [PRIMARY]", tempTableName));
            stringBuilder.AppendLine(string.Format(@"END"));
            stringBuilder.AppendLine(string.Format(@"END"));
            sqlQueryCommand.Add(stringBuilder.ToString());

        }

        public static void CreateTempMdListTable(IList<string> sqlQueryCommand, string tempTableName)
        {
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.AppendLine(string.Format(@"IF NOT EXISTS (SELECT * FROM [INFORMATION_SCHEMA].[TABLES] WHERE TABLE_NAME = '{0}')
                                    BEGIN", tempTableName));
            // Here the key is uniqueID alone and _Timestamp is nullable, so each uniqueID occurs
            // at most once; MergeTempMDListTable matches on uniqueID accordingly.
            stringBuilder.AppendLine(string.Format(@"CREATE TABLE [dbo].[{0}](
	                                [uniqueID] [int] NOT NULL,
	                                [_Timestamp] [datetime] NULL,
	                                [parentID] [int] NULL,
	                                [parentName] [varchar](254) NULL,
                                 CONSTRAINT [PK_{0}] PRIMARY KEY CLUSTERED 
                                    (
	                                    [uniqueID] ASC
                                    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                                    ) ON [PRIMARY]", tempTableName));
            stringBuilder.AppendLine(string.Format(@"END"));
            sqlQueryCommand.Add(stringBuilder.ToString());

        }
        public static void MergeTempAssetTable(IList<string> sqlQueryCommand, string tableName, string tempTableName, string sourceColumnName)
        {
            // Dropping and re-adding resets the temp copy of the column to an empty nullable
            // varchar(254); if a constraint blocks the drop, the add is skipped too and the old
            // column stays.
            sqlQueryCommand.Add(DropColumn_Command(tempTableName, sourceColumnName));
            sqlQueryCommand.Add(AddColumnCommand(tempTableName, sourceColumnName, "varchar", 254, true));

            var stringBuilder = new StringBuilder();
            // The merge runs only when the main table has the column. It is wrapped in EXEC, so
            // when the column is missing the MERGE text that refers to it is never compiled.
            stringBuilder.AppendFormat("IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = '{0}' and COLUMN_NAME='{1}')", tableName, sourceColumnName);
            stringBuilder.AppendLine();
            stringBuilder.AppendLine("BEGIN");
            stringBuilder.AppendLine("Declare @sqlCmnd varchar(max)");
            stringBuilder.Append("SET @sqlCmnd = ");
            stringBuilder.Append("'");

            // tempTableName is the MERGE target and tableName the source. Rows of the main table
            // missing from the temp table by (uniqueID, _timestamp) are inserted, matched rows are
            // overwritten, and temp rows without a source row are kept. auditComment and
            // changeReason are not merged, so inserted rows leave them NULL, and OUTPUT returns
            // one result row per inserted or updated row.
            var mergeCommand = string.Format(@" --BEGIN TRAN;
                                                    MERGE {0} AS T
                                                    USING {1} AS S
                                                    ON (T.UniqueID = S.UniqueID AND T._timestamp = S._timestamp) 
                                                    WHEN NOT MATCHED BY TARGET
                                                        THEN INSERT([uniqueID]
                                                                   ,[assetID]
                                                                   ,[assetName]
                                                                   ,[_Timestamp]
                                                                   ,[invisible]
                                                                    ,[{2}]) VALUES(S.[uniqueID]
                                                                                   ,S.[assetID]
                                                                                   ,S.[assetName]
                                                                                   ,S.[_Timestamp]
                                                                                   ,S.[invisible]
                                                                                   ,S.[{2}])
                                                    WHEN MATCHED 
                                                        THEN UPDATE SET T.[uniqueID] = S.[uniqueID]
                                                                        ,T.[assetID] = S.[assetID]
                                                                        ,T.[assetName] = S.[assetName]
                                                                        ,T.[_Timestamp] = S.[_Timestamp]
                                                                        ,T.[invisible] = S.[invisible]
                                                                        ,T.[{2}] = S.[{2}]
                                                   -- WHEN NOT MATCHED BY SOURCE AND T.EmployeeName LIKE  ' + '''S%''' + '
                                                     --   THEN DELETE 
                                                    OUTPUT $action, inserted.*, deleted.*;
                                                 --   ROLLBACK TRAN
                                            ", tempTableName, tableName, sourceColumnName);


            stringBuilder.Append(mergeCommand);
            stringBuilder.AppendLine("'");
            stringBuilder.AppendLine("EXEC(@sqlCmnd)");
            stringBuilder.AppendLine("END");
            sqlQueryCommand.Add(stringBuilder.ToString());

        }
 
public static void MergeTempMDListTable(IList<string> sqlQueryCommand, string tableName, string tempTableName, string sourceColumnName)
        {
            sqlQueryCommand.Add(DropColumn_Command(tempTableName, sourceColumnName));
            sqlQueryCommand.Add(AddColumnCommand(tempTableName, sourceColumnName, "varchar", 254, true));

            // Same merge for list tables, matched on uniqueID alone and copying _Timestamp,
            // parentID, parentName and the merged column.
            sqlQueryCommand.Add(string.Format(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = '{1}' and COLUMN_NAME='{2}')
                                                    BEGIN
                                                    --BEGIN TRAN;
                                                    MERGE {0} AS T
                                                    USING {1} AS S
                                                    ON (T.UniqueID = S.UniqueID) 
                                                    WHEN NOT MATCHED BY TARGET
                                                        THEN INSERT([uniqueID]
                                                                   ,[_Timestamp]
                                                                   ,[parentID]
                                                                   ,[parentName]
                                                                   ,[{2}]) VALUES(S.[uniqueID]
                                                                                   ,S.[_Timestamp]
                                                                                   ,S.[parentID]
                                                                                   ,S.[parentName]
                                                                                   ,S.[{2}])
                                                    WHEN MATCHED 
                                                        THEN UPDATE SET T.[uniqueID] = S.[uniqueID]
                                                                        ,T.[_Timestamp] = S.[_Timestamp]
                                                                        ,T.[parentID] = S.[parentID]
                                                                        ,T.[parentName] = S.[parentName]
                                                                        ,T.[{2}] = S.[{2}]
                                                   -- WHEN NOT MATCHED BY SOURCE AND T.EmployeeName LIKE 'S%'
                                                     --   THEN DELETE 
                                                    OUTPUT $action, inserted.*, deleted.*;
                                                 --   ROLLBACK TRAN
                                            END", tempTableName, tableName, sourceColumnName));
        }



        public static string UpdateAndAverageColumnValue_Command(string sourceTable, IList<string> parameterFields, string resultField, bool isScaling = false)
        {
            StringBuilder sb = new StringBuilder();
            StringBuilder sb2 = new StringBuilder();
            // Builds two sums over the parameter fields: the values cast to float with NULL taken
            // as 0, and the count of non-zero values, each contributing 1.0 or 0.
            foreach (string parameterField in parameterFields)
            {
                sb.AppendFormat("isnull(CAST({0} as float), 0) +", parameterField);
                sb2.AppendFormat("(case when isnull(CAST({0} as float), 0) = 0 then 0 else 1.0 end) +", parameterField);
            }
            // Removes the trailing '+'. An empty parameterFields list leaves the builders empty,
            // and Remove(-1, 1) then throws ArgumentOutOfRangeException.
            sb.Remove(sb.Length - 1, 1);
            sb2.Remove(sb2.Length - 1, 1);
            StringBuilder sb3 = new StringBuilder();
            sb3.AppendFormat(@"UPDATE [{0}] SET {1} = Round((", sourceTable, resultField);
            sb3.Append(sb);
            sb3.Append(")");
            sb3.AppendLine("/");
            // The divisor is the count of non-zero values, or 1.0 when the sum is 0; the count is
            // 0 only when every value is 0, so no division by zero occurs. Example: A=3, B=NULL,
            // C=5 gives (3+0+5)/2 = 4 before Round(..., 0); all zero or NULL gives 0/1.0 = 0, as
            // do 2 and -2.
            sb3.AppendLine("case when " + sb + " = 0 then 1.0 else ");
            sb3.AppendLine("(");
            sb3.AppendLine(sb2.ToString());
            sb3.AppendLine(")");
            sb3.AppendLine(" end, 0)");
            return sb3.ToString();
        }

        public static bool UpdateAndScalingAverageColumnValue_Command(IList<string> sqlQueryCommand, string sourceTable, Dictionary<string, string> rowValueFieldMapping, string resultField)
        {
            // ScalingLookup is built before the UPDATE that reads it and dropped after it; the
            // method returns true in every case.
            CreateScalingView(sqlQueryCommand);
            StringBuilder sb = new StringBuilder();
            StringBuilder sb2 = new StringBuilder();
            foreach (var rowValueField in rowValueFieldMapping)
            {

                // Each mapping key is the raw column and each value the index column, so every
                // term is the scaling lookup for one pair. The doubled quotes from
                // GetScalingResult are collapsed because this UPDATE runs directly, not inside a
                // string literal. A value without a matching rule is NULL, counts as 0 and is left
                // out of the divisor.
                sb.AppendFormat("isnull(CAST(({0}) as float), 0) +",
                                GetScalingResult(sourceTable, rowValueField.Key, rowValueField.Value).Replace("''", "'"));
                sb2.AppendFormat("(case when isnull(CAST(({0}) as float), 0) = 0 then 0 else 1.0 end) +",
                                GetScalingResult(sourceTable, rowValueField.Key, rowValueField.Value).Replace("''", "'"));
            }
            sb.Remove(sb.Length - 1, 1);
            sb2.Remove(sb2.Length - 1, 1);
            StringBuilder sb3 = new StringBuilder();
            sb3.AppendFormat(@"UPDATE [{0}] SET {1} = Round((", sourceTable, resultField);
            sb3.Append(sb);
            sb3.Append(")");
            sb3.AppendLine("/");
            sb3.AppendLine("case when " + sb + " = 0 then 1.0 else ");
            sb3.AppendLine("(");
            sb3.AppendLine(sb2.ToString());
            sb3.AppendLine(")");
            sb3.AppendLine(" end, 0)");
            sqlQueryCommand.Add(sb3.ToString());

            ClearScalingView(sqlQueryCommand);
            return true;
        }


        public static string DropOldArchiveTableAndCreateNewArchiveTable(string assetCategoryArchivedTableName)
        {
            // Rebuilds the archive table through a copy: SELECT INTO creates <name>_new with the
            // data and column types but without keys, defaults or indexes. The default constraints
            // are collected twice from syscolumns.cdefault: as DROP statements for the old table,
            // and as ADD statements with the same names and definitions for the new one.
            var stringBuilder = new StringBuilder();
            // After the copy, the old primary key, defaults and index are dropped first, freeing
            // the constraint names, which must be unique within the schema, before the new table
            // takes them. The old table and both temp tables are then dropped, and sp_rename gives
            // the copy the old name. The script expects PK_<name> and IX_<name>_uniqueID to exist,
            // and nothing runs if the table is absent.
            stringBuilder.AppendFormat(@"
DECLARE @tableName AS VARCHAR(MAX)
DECLARE @newTableName AS VARCHAR(MAX)
DECLARE @primaryKey AS VARCHAR(MAX)
DECLARE @indexName AS VARCHAR(MAX)
SET @tableName = '{0}'
SET @newTableName = @tableName + '_new'
SET @primaryKey = 'PK_' + @tableName
SET @indexName = 'IX_' + @tableName + '_uniqueID'
	
	
	
IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @tableName)
BEGIN
	
	SELECT 'ALTER TABLE ' 
			+ QuoteName(OBJECT_SCHEMA_NAME(columns.id)) + '.' + QUOTENAME(OBJECT_NAME(columns.id)) 
			+ ' DROP CONSTRAINT '
			+ QuoteName(OBJECT_NAME(columns.cdefault)) + CHAR(13) + CHAR(10)
			AS dropConstraintQuery
		INTO #dropConstraint
		FROM syscolumns columns
			INNER JOIN sysobjects AS objects 
				ON columns.cdefault = objects.id
			INNER JOIN syscomments AS comments 
				ON columns.cdefault = comments.id
		WHERE OBJECT_NAME(columns.id) = @tableName
			
	DECLARE @dropConstraint AS VARCHAR(MAX)
	SET @dropConstraint = ''
	SELECT @dropConstraint = @dropConstraint + dropConstraintQuery
		FROM #dropConstraint
		
	SELECT 'ALTER TABLE ' 
			+ QuoteName(OBJECT_SCHEMA_NAME(columns.id)) + '.' + @newTableName 
			+ ' ADD CONSTRAINT ' + QuoteName(OBJECT_NAME(columns.cdefault))
			+ ' DEFAULT ' + comments.text + ' FOR ' + QuoteName(columns.name) + CHAR(13) + CHAR(10)
			AS addConstraintQuery
		INTO #addConstraint
		FROM syscolumns columns
			INNER JOIN sysobjects AS objects 
				ON columns.cdefault = objects.id
			INNER JOIN syscomments AS comments 
				ON columns.cdefault = comments.id
		WHERE OBJECT_NAME(columns.id) = @tableName
			
	DECLARE @addConstraint AS VARCHAR(MAX)
	SET @addConstraint = ''
		
	SELECT @addConstraint = @addConstraint + addConstraintQuery
		FROM #addConstraint
			
	DECLARE @copyTable AS VARCHAR(MAX)
	SET @copyTable = 'SELECT * INTO ' + @newTableName + ' FROM [dbo].[' + @tableName + ']'
		
	DECLARE @dropPrimaryKey AS VARCHAR(MAX)
	SET @dropPrimaryKey = 'ALTER TABLE [dbo].[' + @tableName + '] DROP CONSTRAINT ' + @primaryKey
		
	DECLARE @addPrimaryKey AS VARCHAR(MAX)
	SET @addPrimaryKey = 'ALTER TABLE ' + @newTableName + ' ADD CONSTRAINT ' + @primaryKey 
		+ ' PRIMARY KEY CLUSTERED ([_Timestamp] ASC, [uniqueID] ASC)' + CHAR(13) + CHAR(10)
		+ 'WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 90) ON [PRIMARY]'

	DECLARE @dropIndex AS VARCHAR(MAX)		
	SET @dropIndex = 'DROP INDEX ' + @indexName + ' ON [dbo].[' + @tableName + ']'

	DECLARE @addIndex AS VARCHAR(MAX)
	SET @addIndex = 'CREATE NONCLUSTERED INDEX ' + @indexName + ' ON ' + @newTableName 
		+ '([uniqueID] ASC) ' + CHAR(13) + CHAR(10)
		+ 'WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]'
		
	DECLARE @dropTable AS VARCHAR(MAX)
	SET @dropTable = 
		'DROP TABLE [dbo].[' + @tableName + ']' + CHAR(13)+CHAR(10)
		+ 'DROP TABLE #dropConstraint' + CHAR(13)+CHAR(10)
		+ 'DROP TABLE #addConstraint' + CHAR(13)+CHAR(10)		
				
	EXEC (@copyTable)
	EXEC (@dropPrimaryKey)
	EXEC (@dropConstraint)		
	EXEC (@dropIndex)
	EXEC (@addPrimaryKey)		
	EXEC (@addConstraint)		
	EXEC (@addIndex)
	EXEC (@dropTable)
	EXEC sp_rename @newTableName, @tableName
		
END", assetCategoryArchivedTableName);

            // The script is one batch with no GO, so its variables and #temp tables stay in scope
            // throughout.
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Used only by CopyColumnValuesFromParams to log failures before rethrowing.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(PatchHelper));
    }
}

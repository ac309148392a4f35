/*
 * Builds one T-SQL batch per asset table that copies risk-assessment values into dbo.Risks. The
 * batch finds which of 25 listed risk and action columns exist on the table and concatenates them
 * with COALESCE into an insert list, a select list and a filter. It then runs the assembled INSERT
 * through sp_executesql, so absent columns are never referenced.
 */
using System.Collections.Generic;
using System.Text;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
	public static class RiskPatchHelper
	{
		public static bool CopyValueToRiskTable(IList<string> sqlQueryCommand, string assetCategoryTableName)
		{
			StringBuilder builder = new StringBuilder();

			// Take a table whose only listed columns are rater and criticality. The batch inserts
			// [_Timestamp], [parentID], [parentName] and those two columns, selecting GETDATE(),
			// [uniqueID], the table name and the two values. The filter is WHERE 1 = 0 OR
			// ISNULL(column, '') <> '' for each column, so only rows with a non-empty value are
			// copied; 1 = 0 seeds the OR chain. With no listed column present, the lists stay
			// NULL, and under default null concatenation so does @query.
			builder.AppendFormat(@"
		SELECT COLUMN_NAME 
			INTO #columnNames
			FROM INFORMATION_SCHEMA.COLUMNS
			WHERE TABLE_NAME='{0}'
				AND COLUMN_NAME IN (
					'overallRiskIndexRaw'
					, 'typeOfCustomer'
					, 'noOfCustomer'
					, 'assetLocation'
					, 'outageTime'
					, 'noOfFailure'
					, 'probabilityFailure'
					, 'likelihoodFailure'
					, 'publicHSCriticality'
					, 'environmentalCriticality'
					, 'socialCriticality'
					, 'economicCriticality'
					, 'criticality'
					, 'failurePotential'
					, 'targetRating'
					, 'sizeOfPart'
					, 'difficultyOfRepair'
					, 'costOfRepair'
					, 'rater'
					, 'rateDate'
					, 'recommendedAction'
					, 'estimatedCost'
					, 'actionPriority'
					, 'actionProposedYear'
					, 'raterComments'
				)

		DECLARE @insertColumnNames AS NVARCHAR(MAX)
		SELECT @insertColumnNames = COALESCE(@insertColumnNames + ']' + CHAR(13) + CHAR(10) + '		, ['
				, '		[_Timestamp]
		, [parentID]
		, [parentName]
		, [') + COLUMN_NAME
			FROM #columnNames
		SET @insertColumnNames = @insertColumnNames + '])' + CHAR(13) + CHAR(10)
		


		DECLARE @selectColumnNames AS NVARCHAR(MAX)
		SELECT @selectColumnNames = COALESCE(@selectColumnNames + ']' + CHAR(13) + CHAR(10) + '		, ['
				, 'GETDATE() AS [_tempTimestamp]
		, [uniqueID]
		, ''{0}'' AS [parentName]
		, ['
				) + COLUMN_NAME
			FROM #columnNames
		SET @selectColumnNames = @selectColumnNames + ']' + CHAR(13) + CHAR(10)



		DECLARE @condition AS VARCHAR(MAX)
		SELECT @condition = COALESCE(@condition + '], '''') <> ''''' + CHAR(13) + CHAR(10) + '		OR ISNULL([', '1 = 0' + CHAR(13) + CHAR(10) + '		OR ISNULL([') + COLUMN_NAME
			FROM #columnNames

		SET @condition = @condition + '], '''') <> '''''



		DECLARE @query AS NVARCHAR(MAX)
		SET @query = 
			'INSERT INTO dbo.Risks (' 
			+ CHAR(13) + CHAR(10) 
			+ @insertColumnNames 
			+ CHAR(13) + CHAR(10) 
			+ '	SELECT ' + @selectColumnNames
			+ '	FROM {0}'
			+ CHAR(13) + CHAR(10) 
			+ '	WHERE ' + @condition
					
	
	EXECUTE sp_executesql @query

	DROP TABLE #columnNames", assetCategoryTableName).AppendLine();

			sqlQueryCommand.Add(builder.ToString());

			// There is no false path; true only confirms the batch was appended.
			return true;
		}
	}
}

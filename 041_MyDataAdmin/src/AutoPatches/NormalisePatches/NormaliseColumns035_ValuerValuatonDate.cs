/*
 * Converts valuerValuationDate to datetime in each _archived table that has that column and in the
 * table of the same name without _archived, keeping the old text as valuerValuationDate_strValue.
 * One T-SQL batch collects the table names and then, per table, reads the column's current type.
 * Only when the type is not DATETIME does it rename the old column, add a datetime one and copy
 * across the values that ISDATE accepts. Tables already converted are skipped with a PRINT, so a
 * rerun leaves them untouched.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns035_ValuerValuatonDate : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("{BA4EB64D-2EDB-41D0-81CB-9D9D871A2115}"); }
        }

        public override string Description
        {
            get { return "Normalize Columns 35 - Valuer Date data type change to DateTime"; }
        }

        public NormaliseColumns035_ValuerValuatonDate()
        {            
            IgnoreError = false;

            // Base names come from replace on '_archived', so X_archived adds both X_archived and
            // X, and every archived table is processed before any base table. The type lookup uses
            // sp_executesql with an OUTPUT parameter because the table name is only known inside
            // the cursor loop. Values are converted with CONVERT style 112 (yyyymmdd) and joined
            // back on uniqueID and _Timestamp, the key of #assetData. Text that ISDATE rejects
            // stays only in _strValue, leaving the new column null for that row. The COUNT check
            // skips opening the inner cursor when no row qualifies.
            SqlQueryCommand.Add(@"

CREATE TABLE #allAssetCategoryTables(Id int IDENTITY(1,1) , tableName nvarchar(256)) 

--Add Archive tables
INSERT INTO #allAssetCategoryTables
SELECT TOP (100) PERCENT [TABLE_NAME]
FROM   [INFORMATION_SCHEMA].[COLUMNS] WHERE ([COLUMN_NAME] = 'valuerValuationDate') AND ([TABLE_NAME] LIKE '%_archived')
ORDER BY [TABLE_NAME]

--Add standard tables
INSERT INTO #allAssetCategoryTables
SELECT replace(tableName,'_archived','') FROM	#allAssetCategoryTables

DECLARE @tableToProcess nvarchar(256)
DECLARE @updateCommand nvarchar(max), @renameCommand nvarchar(max), @addColumnCommand nvarchar(max), @insertAssetDataCommand nvarchar(max), @selectCommand nvarchar(max)

DECLARE tableNameCursor CURSOR FOR
SELECT tableName from #allAssetCategoryTables

OPEN tableNameCursor
FETCH NEXT from tableNameCursor into @tableToProcess
WHILE @@FETCH_STATUS = 0
BEGIN	
	DECLARE @columnDataType varchar(50), @paramDefinition  nvarchar(500)
	SET @selectCommand = 'SELECT @columnDataType = DATA_TYPE from [INFORMATION_SCHEMA].[COLUMNS] WHERE [COLUMN_NAME] LIKE ''valuerValuationDate'' AND [TABLE_NAME] = ''' + @tableToProcess  + ''''
	SET @paramDefinition = N'@columnDataType varchar(50) OUTPUT';	
	EXEC sp_executesql @selectCommand, @paramDefinition, @columnDataType=@columnDataType OUTPUT	
	
	IF(UPPER(@columnDataType) <> 'DATETIME')
	BEGIN
		--Rename old varchar column to valuerValuationDate_strValue
		SET @renameCommand = 'sp_rename ''dbo.'+ @tableToProcess +  '.valuerValuationDate'' , ''valuerValuationDate_strValue'' , ''COLUMN'' '	
		EXEC(@renameCommand)
		
		--Add new DateTime [valuerValuationDate] Column
		SELECT @addColumnCommand =  'IF NOT EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = ''' + @tableToProcess + ''' and COLUMN_NAME=''valuerValuationDate'')
		BEGIN
			ALTER TABLE ' + @tableToProcess + ' ADD valuerValuationDate datetime
		END'	
		EXEC(@addColumnCommand)		
		
		--Get all valuerValuationDate's datetime converted Data from asset category having composite primary key on [uniqueID] and [_Timestamp] 
		CREATE TABLE #assetData ([uniqueID] int not null, [_Timestamp] datetime, valuerValuationDate datetime, isDateField bit, PRIMARY KEY ([uniqueID], [_Timestamp]))		
		SET @insertAssetDataCommand = 'insert into #assetData(uniqueID, _timeStamp , valuerValuationDate, isDateField)
		SELECT  uniqueID, _timeStamp , valuerValuationDate_strValue, ISDATE(valuerValuationDate_strValue) from ' + @tableToProcess + 
		' where valuerValuationDate_strValue is not null and ISDATE(valuerValuationDate_strValue) = 1'
		EXEC(@insertAssetDataCommand)
		
		IF  (Select COUNT(*) from #assetData) > 0 
		BEGIN	
			DECLARE @assetUniqueID int
			DECLARE assetDataCursor CURSOR FOR
			SELECT [uniqueID] from #assetData where isDateField = 1
			
			OPEN assetDataCursor
			FETCH NEXT from assetDataCursor into @assetUniqueID
			WHILE @@FETCH_STATUS = 0
			BEGIN				
				--Update asset category column: valuerValuationDate value from old [valuerValuationDate_strValue](varchar) value.
				SET @updateCommand = 'UPDATE mainTable 
				SET [valuerValuationDate] = CONVERT(DATETIME, data.[valuerValuationDate], 112) 
				FROM [' + @tableToProcess + '] mainTable 
				INNER JOIN [#assetData] data on data.[uniqueID] = mainTable.[uniqueID] and data.[_Timestamp] = mainTable.[_Timestamp]
				WHERE data.[uniqueID] = ' + CONVERT(varchar, @assetUniqueID)			
				EXEC(@updateCommand)
			
				FETCH NEXT FROM assetDataCursor INTO @assetUniqueID 
			END		
			CLOSE assetDataCursor
			DEALLOCATE assetDataCursor	
		END		
		DROP TABLE #assetData	
	END
	ELSE 
	BEGIN
		PRINT('Asset category table : ' + @tableToProcess + ' already has [valuerValuationDate] column data-type as DateTime; so ignoring this asset-category changes.')
	END		
	FETCH NEXT FROM tableNameCursor INTO @tableToProcess 
END
CLOSE tableNameCursor
DEALLOCATE tableNameCursor
	  
DROP TABLE #allAssetCategoryTables");
        }
    }
}

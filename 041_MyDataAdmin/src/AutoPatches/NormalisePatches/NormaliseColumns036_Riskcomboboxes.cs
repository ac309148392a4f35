/*
 * Trims eight risk-related text columns, such as difficultyOfRepair, criticality and
 * socialCriticality, in asset tables, and adds any trimmed values not yet present to
 * ComboBoxItems. A temporary procedure, InsertMissingComboItems, is dropped if present, created,
 * called once per table and column, and dropped again at the end. The driving batch finds the
 * columns through INFORMATION_SCHEMA in tables named *_archived and strips that suffix. It then
 * works on the base tables only: the archived tables choose the targets but are not changed
 * themselves.
 */
namespace MyData.Admin.AutoPatches.NormalisePatches
{
    using System;
    using MyData.Components.Patch;

    class NormaliseColumns036_Riskcomboboxes : SqlPatch
    {
        public override Guid ID
        {
            // A fixed literal, so each instance reports the same ID.
            get { return new Guid("{FD747364-9A09-4B79-9A32-2051D205C28F}"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 36 - Risk text to combo boxes"; }
        }

        /// <summary>
        /// The procedure derives its column from the collection name by removing 'global' and
        /// 'MDCB', so 'criticalityMDCB' reads [criticality]. An empty form name becomes '-1', and
        /// an empty argument or derived column returns 0 with no insert. Otherwise it inserts each
        /// distinct non-empty trimmed value that has no LIKE match among items of the same
        /// collection and form, then returns 1. Example: table T_archived with column
        /// socialCriticality gives the row (T, socialCriticality, T), so T is trimmed and the
        /// procedure is called with 'socialCriticalityMDCB' and form 'T'.
        /// </summary>
        public NormaliseColumns036_Riskcomboboxes()
        {
            // The driving batch walks rows by incrementing Id and stops at a '-1' sentinel row
            // appended after the real ones. Because it uses a table variable, the list and the
            // loop must share one command string. Each column is trimmed before its combo items
            // are gathered, so stored values match the inserted items. Dropping the procedure
            // first lets CREATE succeed on a rerun.
            IgnoreError = false;

            //Delete stored procedure if it already exists
            SqlQueryCommand.Add(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InsertMissingComboItems]') AND type in (N'P', N'PC'))
                                DROP PROCEDURE [dbo].[InsertMissingComboItems]");

            //Stored procedure to add missing items
            SqlQueryCommand.Add(@"-- =============================================
                                    -- Author:		<Jdoe>
                                    -- Create date: <2013>
                                    -- Description:	<Inserts missing comboitems based on a selction from datatable>
                                    -- =============================================
                                    CREATE PROCEDURE [dbo].[InsertMissingComboItems] 
	                                    -- Add the parameters for the stored procedure here
	                                   -- @ParentCategory varchar(254) = ''
	                                   -- ,@collectionName varchar(254) = ''
	                                   -- ,@parentFormName varchar(254) = '-1'
                                        @ParentCategory varchar(254)
	                                    ,@collectionName varchar(254)
	                                    ,@parentFormName varchar(254)
	
                                    AS
                                    BEGIN
	                                    -- SET NOCOUNT ON added to prevent extra result sets from
	                                    -- interfering with SELECT statements.
	                                    SET NOCOUNT ON;
	                                    --FOR SQL 2005
                                        IF (@parentFormName = '')
                                            SET @parentFormName = '-1'

	                                    DECLARE @STRSQL varchar(max),@fieldName varchar(254)
                                        SET @STRSQL = ''
	                                    SET @fieldName = replace(replace(@collectionName,'global',''),'MDCB','')
    
                                        IF (@ParentCategory = '' OR @collectionName ='' OR @fieldName = '')
		                                    RETURN 0
	
	                                    SET @STRSQL = 'INSERT INTO [dbo].[ComboBoxItems]
                                               ([collectionName]
                                               ,[parentFormName]
                                               ,[itemValue])
    
			                                     SELECT        cbo.collectionName2, '''+ @parentFormName  + ''' AS pf, LTRIM(RTRIM(cbo.itemValue))
		                                    FROM            (SELECT DISTINCT   ''' + @collectionName + ''' as collectionName2, '''+ @parentFormName  + ''' as parentFormName, [' + @fieldName + '] as itemValue
								                                      FROM            dbo.['+ @ParentCategory  + ']
								                                      WHERE        (isnull([' + @fieldName + '],'''') <> '''')) AS cbo LEFT OUTER JOIN
									                                     (SELECT        collectionName, parentFormName, itemValue
									                                       FROM            dbo.ComboBoxItems AS ComboBoxItems_1
									                                       WHERE        (parentFormName = '''+ @parentFormName  + ''')) AS cb2 ON LTRIM(RTRIM(cbo.itemValue)) LIKE LTRIM(RTRIM(cb2.itemValue)) AND cbo.collectionName2 LIKE cb2.collectionName
		                                    WHERE        (cb2.itemValue IS NULL )'
	                                        EXEC(@STRSQL)
	                                    RETURN 1
                                    END");

            //add list of asset tables to temp table, then normalise each column and add its missing combo items
            SqlQueryCommand.Add(@"DECLARE @table table(Id int IDENTITY(1,1)
					                    ,ParentCategory varchar(254)
	                                    ,collectionName varchar(254)
	                                    ,parentFormName varchar(254))                               --add list of asset tables to temp table
                                INSERT INTO @table
	                                SELECT     TOP (100) PERCENT replace([TABLE_NAME],'_archived',''),[COLUMN_NAME],replace([TABLE_NAME],'_archived','')
	                                FROM         [INFORMATION_SCHEMA].[COLUMNS]
	                                WHERE     ([COLUMN_NAME] IN ('difficultyOfRepair','probabilityFailure','likelihoodFailure','criticality','environmentalCriticality','socialCriticality','economicCriticality','publicHSCriticality') AND ([TABLE_NAME] LIKE '%_archived'))
									ORDER BY TABLE_NAME
	                             
								  --add standard tables
                              	INSERT INTO @table
	                                SELECT '-1','-1','-1'
                                DECLARE @temp varchar(256)
								DECLARE @temp2 varchar(256)
								DECLARE @temp3 varchar(256)
                                DECLARE @strSQL varchar(max)
                                DECLARE @index int
                                SET @index = 1
                                SET @temp2 = ''
                                --begin seelct query
                                WHILE 1=1
	                                BEGIN
		                                SELECT @temp = ParentCategory, @temp2 = collectionName, @temp3 = parentFormName
		                                FROM @table 
		                                WHERE Id = @index
										
										IF @temp = '-1'
			                                BREAK	-- exit when at end of list

										--build change statement
										SET @strSQL =  'UPDATE ' + @temp +' SET [' + @temp2 +'] = RTRIM(LTRIM(ISNULL([' + @temp2 +'],''''))) WHERE [' + @temp2 +'] IS NOT NULL'
										PRINT @strSQL
                                        EXEC (@strSQL) 
    
										SET @strSQL = '[dbo].[InsertMissingComboItems] ''' + @temp +''',''' + @temp2 +'MDCB'',''' + @temp3 +''''
										PRINT @strSQL
                                        EXEC (@strSQL)

										SET @index = @index + 1
									  END ");

            //Delete stored procedure
            SqlQueryCommand.Add(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InsertMissingComboItems]') AND type in (N'P', N'PC'))
                                DROP PROCEDURE [dbo].[InsertMissingComboItems]");
        }


    }
}
